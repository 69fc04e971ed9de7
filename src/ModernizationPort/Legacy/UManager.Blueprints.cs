/*
 * Rewrites unit blueprints in place, setting health, cost, movement and balance multipliers,
 * clothing props, spawned child objects, weapons, icon and riders for each unit name it
 * recognises. EditBlueprint runs a long series of independent name tests on the blueprint it
 * receives, and each test that matches overwrites a fixed set of that blueprint's fields. Props,
 * moves and weapons come from ULoader.VDic by category, and riders from the "blueprints" table of
 * ULoader.MDic under the key UFunctions.AssemName returns, so those entries must be loaded before
 * any call. Icons load from files under the directory field. Riders can chain, as F16 to Tank
 * rider 4 to Tank rider 10 to Tank rider 11.
 */
using BepInEx;
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using UModLoader;
using Landfall.TABS;
using HarmonyLib;

namespace ModernizationPort.Legacy
{
public partial class UManager
{
    /// <summary>
    /// Returns nothing; the result is the changed state of unit and of the side object
    /// LegacyBlueprint.For returns for it. The tests are separate if statements, not an else-if
    /// chain, so every test is checked on every call, and a blueprint that matches several tests
    /// gets each matching block in source order, with later writes winning. A field that a block
    /// does not assign keeps whatever the blueprint already held, so a unit's final state is its
    /// block laid over its earlier values.
    /// </summary>
    public void EditBlueprint(UnitBlueprint unit, Dictionary<string, Dictionary<string, object>> dict, LandfallUnitDatabase db) {
        // Two test styles appear: this one passes the entity through UFunctions.ModName and
        // compares it with the literal passed through UFunctions.ModNamify, while others compare
        // unit.Entity.Name with a raw literal. Switching a block from one style to the other can
        // change which blueprints it matches, so keep the style a block already uses.
        if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Tank")) {
            // Tank's 20500 is the highest finite health in this method apart from the 1000000000
            // given to some riders; the integer literal converts implicitly to the field's
            // floating type.
            unit.health = 20500;
            // Riders go on the side object from LegacyBlueprint.For, not on the blueprint itself.
            // Each entry is looked up by name in the MDic blueprint table and cast to
            // UnitBlueprint, so both named entries must already be in that table when this runs,
            // and the cast throws if an entry holds another type. The two riders get their own
            // values from the Tank rider 1 and Tank rider 2 blocks when this method is given those
            // blueprints.
            LegacyBlueprint.For(unit).Riders = new UnitBlueprint[2] {(UnitBlueprint)ULoader.MDic[UFunctions.AssemName()]["blueprints"][ "Tank rider 1"], (UnitBlueprint)ULoader.MDic[UFunctions.AssemName()]["blueprints"][ "Tank rider 2"]};
            // Both hand slots are cleared, so any weapon in the tank group comes from its riders,
            // and of the two only Tank rider 2 is given one below.
            unit.RightWeapon = null;
            unit.LeftWeapon = null;
            // The unit base comes from the template LegacyTemplates.Base returns for 4; Pac3 and
            // Missile Launcher take the one returned for 12 instead.
            unit.UnitBase = LegacyTemplates.Base(4);
            unit.movementSpeedMuiltiplier = 3.15f;
            // Balance 500000 is exceeded only by the 1000000 set on F16, SR-71 Blackbird, B2
            // Stealth Bomber, Attack helicopter and Drone; every other block uses 10000 or less.
            unit.balanceMultiplier = 500000f;
            // Mass 10 is the largest massMultiplier assigned anywhere in this method; the heaviest
            // infantry, Minigun, uses 5.5.
            unit.massMultiplier = 10f;
            // VocalRef is a plain string key kept on the side object; Tank rider 2 is given the
            // same tankengine key, so both members of the tank group carry it.
            LegacyBlueprint.For(unit).VocalRef = "Modernization/tankengine";
            // Each element is fetched from the moves category of VDic and cast to GameObject. If a
            // lookup or cast here throws, every field assigned above stays changed and nothing
            // after it in the method runs, leaving the blueprint half edited.
            unit.objectsToSpawnAsChildren = new GameObject[2] {(GameObject)ULoader.VDic["moves"]["CavalryCharge"], (GameObject)ULoader.VDic["moves"]["BlockShogun"]};
            // Size 1.55 is set directly, and the random size bounds are left as the blueprint had
            // them, unlike most infantry blocks below that pin them close to 1.
            unit.sizeMultiplier = 1.55f;
            // forceCost is unsigned, so values must stay within 0 to 4294967295.
            unit.forceCost = 3000;
            // GetSprite receives the directory field joined with a slash and a file stem.
            // FilterMode.Point is Unity's nearest-texel filtering, which keeps small icons sharp
            // instead of blending neighbouring pixels. The icon is written to the entity rather
            // than to a blueprint field.
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/tank", null, FilterMode.Point);}
        // Pac3 is matched by its raw entity name with no ModName transform. Apart from its riders,
        // its cost of 15000 against 5000 and its health of 10050 against 5050, it assigns the same
        // values as the Missile Launcher block below.
        if (unit.Entity.Name == "Pac3") {
            unit.balanceMultiplier = 10000f;
            // Riders are Bringer2 and Vehicle1, both configured by their own blocks below;
            // Vehicle1 is given zero movement and is excluded from the win condition, unlike Pac3
            // itself.
            LegacyBlueprint.For(unit).Riders = new UnitBlueprint[2] {(UnitBlueprint)ULoader.MDic[UFunctions.AssemName()]["blueprints"][ "Bringer2"], (UnitBlueprint)ULoader.MDic[UFunctions.AssemName()]["blueprints"][ "Vehicle1"]};
            unit.forceCost = 15000;
            // Same template as Missile Launcher; size 3 makes these two the largest sizeMultiplier
            // values in the method.
            unit.UnitBase = LegacyTemplates.Base(12);
            unit.sizeMultiplier = 3f;
            // Cleared explicitly, so this blueprint does not keep any exclusion it may have
            // carried before; its rider Vehicle1 sets the flag true.
            unit.excludeFromWinCondition = false;
            unit.health = 10050f;
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/Lieutenant", null, FilterMode.Point);
        }
        // Bringer is the first rider of Missile Launcher. This block and the identical one below
        // test the same name, so a Bringer blueprint passes through both, and the second one's
        // values are those left on the blueprint for every field both assign; changing only this
        // copy has no lasting effect.
        if (UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Bringer")) {
            unit.health = 200f;
            // Seven clothing props from the clothes category. The bracketed array size must equal
            // the number of initializers or the code does not compile, so adding or removing a
            // prop means changing both. This same seven-item set recurs across most infantry
            // blocks below.
            unit.m_props = new GameObject[7] {(GameObject)ULoader.VDic["clothes"]["Ancient_Helmet004"], (GameObject)ULoader.VDic["clothes"]["Ancient_Shirt002"], (GameObject)ULoader.VDic["clothes"]["Ancient_ChestArmor003"], (GameObject)ULoader.VDic["clothes"]["Medieval_Pants002"], (GameObject)ULoader.VDic["clothes"]["NinjaShoes001"], (GameObject)ULoader.VDic["clothes"]["Halloween_Archer_Glove002"], (GameObject)ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]};
            // A length-one array holds a single null slot; it is not empty. Blocks below that want
            // no children use new List<GameObject>().ToArray(), which yields a length-zero array,
            // so code walking this array sees one null entry here but none there.
            unit.objectsToSpawnAsChildren = new GameObject[1];
            // Both hand slots cleared; Bringer carries no weapon even though two-handed holding is
            // switched on below.
            unit.RightWeapon = null;
            unit.LeftWeapon = null;
            unit.balanceMultiplier = 5000f;
            // Both size bounds are exactly 1, giving no spread at all, whereas most infantry
            // blocks below use 1.0000001 and 1.00001.
            unit.maxSizeRandom = 1f;
            unit.minSizeRandom = 1f;
            unit.holdinigWithTwoHands = true;
            // Cost 50 is shared by Bringer, Bringer2, Vehicle1 and Vehicle2, far below the 5000
            // and 15000 of the vehicles that carry them.
            unit.forceCost = 50;
            // The Lieutenant icon is reused by many rider and vehicle blocks in this method, not
            // only by Lieutenant.
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/Lieutenant", null, FilterMode.Point);}
        // Matched by raw entity name. Apart from its riders, cost and health, this block assigns
        // the same values as the Pac3 block.
        if (unit.Entity.Name == "Missile Launcher") {
            unit.balanceMultiplier = 10000f;
            // Riders are Bringer and Vehicle2; the Bringer key here must match the MDic entry
            // exactly, and it is also the literal both Bringer blocks test.
            LegacyBlueprint.For(unit).Riders = new UnitBlueprint[2] {(UnitBlueprint)ULoader.MDic[ UFunctions.AssemName()]["blueprints"][ "Bringer"], (UnitBlueprint)ULoader.MDic[UFunctions.AssemName()]["blueprints"][ "Vehicle2"]};
            unit.forceCost = 5000;
            unit.UnitBase = LegacyTemplates.Base(12);
            unit.sizeMultiplier = 3f;
            unit.excludeFromWinCondition = false;
            unit.health = 5050f;
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/Lieutenant", null, FilterMode.Point);}
        // Tests the same name as the Bringer block above and assigns the same fields with the same
        // values, running after it; for every field both set, the values here are the ones that
        // stay, so keep the two blocks in step.
        if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Bringer")) {
            unit.health = 200f;
            unit.m_props = new GameObject[7] {(GameObject)ULoader.VDic["clothes"]["Ancient_Helmet004"], (GameObject)ULoader.VDic["clothes"]["Ancient_Shirt002"], (GameObject)ULoader.VDic["clothes"]["Ancient_ChestArmor003"], (GameObject)ULoader.VDic["clothes"]["Medieval_Pants002"], (GameObject)ULoader.VDic["clothes"]["NinjaShoes001"], (GameObject)ULoader.VDic["clothes"]["Halloween_Archer_Glove002"], (GameObject)ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]};
            unit.objectsToSpawnAsChildren = new GameObject[1];
            unit.RightWeapon = null;
            unit.LeftWeapon = null;
            unit.balanceMultiplier = 5000f;
            unit.maxSizeRandom = 1f;
            unit.minSizeRandom = 1f;
            unit.holdinigWithTwoHands = true;
            unit.forceCost = 50;
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/Lieutenant", null, FilterMode.Point);}
        // Bringer2 is the first rider of Pac3 and repeats the Bringer values field for field; only
        // the name it is matched by differs.
        if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Bringer2")) {
            unit.health = 200f;
            unit.m_props = new GameObject[7] {(GameObject)ULoader.VDic["clothes"]["Ancient_Helmet004"], (GameObject)ULoader.VDic["clothes"]["Ancient_Shirt002"], (GameObject)ULoader.VDic["clothes"]["Ancient_ChestArmor003"], (GameObject)ULoader.VDic["clothes"]["Medieval_Pants002"], (GameObject)ULoader.VDic["clothes"]["NinjaShoes001"], (GameObject)ULoader.VDic["clothes"]["Halloween_Archer_Glove002"], (GameObject)ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]};
            unit.objectsToSpawnAsChildren = new GameObject[1];
            unit.RightWeapon = null;
            unit.LeftWeapon = null;
            unit.balanceMultiplier = 5000f;
            unit.maxSizeRandom = 1f;
            unit.minSizeRandom = 1f;
            unit.holdinigWithTwoHands = true;
            unit.forceCost = 50;
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/Lieutenant", null, FilterMode.Point);}
        // Vehicle1 is the second rider of Pac3. It carries one belt prop, no weapons and a single
        // null child slot, and has zero movement with 2550 health.
        if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Vehicle1")) {
            unit.health = 2550f;
            // A single Ancient_Belt001 prop; the aircraft blocks below use Ancient_Belt004
            // instead.
            unit.m_props = new GameObject[1] {(GameObject)ULoader.VDic["clothes"]["Ancient_Belt001"]};
            unit.objectsToSpawnAsChildren = new GameObject[1];
            unit.RightWeapon = null;
            unit.LeftWeapon = null;
            // Excluded from the win condition, while Pac3, its carrier, is explicitly not.
            unit.excludeFromWinCondition = true;
            unit.balanceMultiplier = 5000f;
            // Zero movement, where the walking infantry below use values from 1 to 1.35.
            unit.movementSpeedMuiltiplier = 0.0f;
            unit.maxSizeRandom = 1f;
            unit.minSizeRandom = 1f;
            unit.holdinigWithTwoHands = true;
            unit.forceCost = 50;
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/Lieutenant", null, FilterMode.Point);}
        // Vehicle2 belongs to Missile Launcher and carries exactly the same values as Vehicle1, so
        // a change meant for both rider vehicles has to be made in both blocks.
        if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Vehicle2")) {
            unit.health = 2550f;
            unit.m_props = new GameObject[1] {(GameObject)ULoader.VDic["clothes"]["Ancient_Belt001"]};
            unit.objectsToSpawnAsChildren = new GameObject[1];
            unit.RightWeapon = null;
            unit.LeftWeapon = null;
            unit.excludeFromWinCondition = true;
            unit.balanceMultiplier = 5000f;
            unit.movementSpeedMuiltiplier = 0.0f;
            unit.maxSizeRandom = 1f;
            unit.minSizeRandom = 1f;
            unit.holdinigWithTwoHands = true;
            unit.forceCost = 50;
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/Lieutenant", null, FilterMode.Point);}
        // Tank rider 1 is Tank's first rider. It has no weapons, 10000 health and cost 1250 and is
        // excluded from the win condition; unlike Tank riders 4 to 10 it keeps movement 1.25 and
        // mass 1.
        if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Tank rider 1")) {
            unit.sizeMultiplier = 1f;
            // These bounds keep the minimum just below the maximum, with a gap under 0.00001, so
            // any size drawn between them stays practically 1; the same pair repeats in most
            // blocks below.
            unit.maxSizeRandom = 1.00001f;
            unit.minSizeRandom = 1.0000001f;
            unit.excludeFromWinCondition = true;
            unit.holdinigWithTwoHands = true;
            unit.m_props = new GameObject[1] {(GameObject)ULoader.VDic["clothes"]["Ancient_Belt001"]};
            unit.movementSpeedMuiltiplier = 1.25f;
            unit.objectsToSpawnAsChildren = new GameObject[1];
            // 10000 health, second only to Tank rider 2's 12000 among the riders that are not
            // given 1000000000.
            unit.health = 10000f;
            unit.forceCost = 1250;
            unit.stepMultiplier = 1f;
            unit.massMultiplier = 1f;
            unit.RightWeapon = null;
            unit.LeftWeapon = null;
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/p90", null, FilterMode.Point);}
        // Tank rider 10 sits in the F16 chain: F16 carries Tank rider 4, which carries this unit,
        // which in turn carries Tank rider 11. Two-handed holding is off because it carries only a
        // right-hand weapon.
        if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Tank rider 10")) {
            unit.sizeMultiplier = 1f;
            unit.maxSizeRandom = 1.00001f;
            unit.excludeFromWinCondition = true;
            unit.minSizeRandom = 1.0000001f;
            // A rider of a rider: the Tank rider 11 entry must already be in the MDic table when
            // this line runs, and that blueprint gets its own values from its block below.
            LegacyBlueprint.For(unit).Riders = new UnitBlueprint[1] {(UnitBlueprint)ULoader.MDic[UFunctions.AssemName()]["blueprints"][ "Tank rider 11"]};
            unit.holdinigWithTwoHands = false;
            // Zero movement and zero mass, matching Tank riders 4 to 9 below.
            unit.movementSpeedMuiltiplier = 0.0f;
            unit.massMultiplier = 0.0f;
            unit.objectsToSpawnAsChildren = new GameObject[1];
            unit.health = 6500f;
            unit.forceCost = 1250;
            unit.stepMultiplier = 1f;
            unit.balanceMultiplier = 10000f;
            unit.LeftWeapon = null;
            // Thrown_Spear is the right-hand weapon here, as for Reinforcer21 and Reinforcer20;
            // the rest of this chain uses Musket or Chukonu.
            unit.RightWeapon = (GameObject)ULoader.VDic["weapons"]["Thrown_Spear"];
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/p90", null, FilterMode.Point);}
        // Tank rider 11 ends the F16 chain and carries no rider. Its one prop slot is null, it
        // keeps movement 1.25 but mass 0, has 5500 health and fires a Musket.
        if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Tank rider 11")) {
            unit.sizeMultiplier = 1f;
            unit.maxSizeRandom = 1.00001f;
            unit.excludeFromWinCondition = true;
            unit.minSizeRandom = 1.0000001f;
            unit.holdinigWithTwoHands = true;
            // A one-slot array with no element, so the props hold a single null entry rather than
            // clothing.
            unit.m_props = new GameObject[1];
            unit.movementSpeedMuiltiplier = 1.25f;
            unit.objectsToSpawnAsChildren = new GameObject[1];
            unit.health = 5500f;
            unit.forceCost = 1250;
            unit.balanceMultiplier = 1000f;
            unit.stepMultiplier = 1f;
            unit.massMultiplier = 0.0f;
            unit.LeftWeapon = null;
            unit.RightWeapon = (GameObject)ULoader.VDic["weapons"]["Musket"];
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/p90", null, FilterMode.Point);}
        // Tank rider 2 is Tank's second rider. It does not assign objectsToSpawnAsChildren, so
        // that field keeps whatever the blueprint held before, unlike Tank rider 1, which sets one
        // null slot.
        if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Tank rider 2")) {
            unit.sizeMultiplier = 1f;
            unit.maxSizeRandom = 1.00001f;
            unit.excludeFromWinCondition = true;
            unit.minSizeRandom = 1.0000001f;
            // The only block in this method that sets removeCloseRangeMiss.
            unit.removeCloseRangeMiss = true;
            unit.holdinigWithTwoHands = true;
            unit.m_props = new GameObject[1] {(GameObject)ULoader.VDic["clothes"]["Ancient_Belt001"]};
            unit.movementSpeedMuiltiplier = 1.25f;
            // 12000 health, the most among riders apart from those given 1000000000.
            unit.health = 12000f;
            unit.forceCost = 1250;
            unit.stepMultiplier = 1f;
            // Shares the tankengine sound key with Tank itself.
            LegacyBlueprint.For(unit).VocalRef = "Modernization/tankengine";
            unit.massMultiplier = 1f;
            unit.LeftWeapon = null;
            unit.RightWeapon = (GameObject)ULoader.VDic["weapons"]["Musket"];
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/p90", null, FilterMode.Point);}
        // Tank rider 3 is carried by Tank rider 5 in the Attack helicopter chain; apart from its
        // 4500 health it matches Tank rider 11 field for field.
        if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Tank rider 3")) {
            unit.sizeMultiplier = 1f;
            unit.maxSizeRandom = 1.00001f;
            unit.excludeFromWinCondition = true;
            unit.minSizeRandom = 1.0000001f;
            unit.holdinigWithTwoHands = true;
            unit.m_props = new GameObject[1];
            unit.movementSpeedMuiltiplier = 1.25f;
            unit.objectsToSpawnAsChildren = new GameObject[1];
            unit.health = 4500f;
            unit.forceCost = 1250;
            unit.balanceMultiplier = 1000f;
            unit.stepMultiplier = 1f;
            unit.massMultiplier = 0.0f;
            unit.LeftWeapon = null;
            unit.RightWeapon = (GameObject)ULoader.VDic["weapons"]["Musket"];
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/p90", null, FilterMode.Point);}
        // P90 sets the pattern most infantry blocks below repeat: the seven props, size bounds
        // 1.0000001 to 1.00001, two-handed holding, 150 health and a Musket in the right hand. The
        // blocks that follow it differ mainly in movement, child moves, cost, mass, weapons and
        // icon.
        if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("P90")) {
            unit.sizeMultiplier = 1f;
            unit.maxSizeRandom = 1.00001f;
            unit.minSizeRandom = 1.0000001f;
            unit.holdinigWithTwoHands = true;
            unit.m_props = new GameObject[7] {(GameObject)ULoader.VDic["clothes"]["Ancient_Helmet004"], (GameObject)ULoader.VDic["clothes"]["Ancient_Shirt002"], (GameObject)ULoader.VDic["clothes"]["Ancient_ChestArmor003"], (GameObject)ULoader.VDic["clothes"]["Medieval_Pants002"], (GameObject)ULoader.VDic["clothes"]["NinjaShoes001"], (GameObject)ULoader.VDic["clothes"]["Halloween_Archer_Glove002"], (GameObject)ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]};
            unit.movementSpeedMuiltiplier = 1.25f;
            // Head and torso armour plus Fencer_Dodge; several later blocks drop the dodge and
            // keep only the two armour pieces.
            unit.objectsToSpawnAsChildren = new GameObject[3] {(GameObject)ULoader.VDic["moves"]["BarrelArmor_Head"], (GameObject)ULoader.VDic["moves"]["BarrelArmor_Torso"], (GameObject)ULoader.VDic["moves"]["Fencer_Dodge"]};
            unit.health = 150f;
            // Cost 600, shared with Dual Uzi and Remington.
            unit.forceCost = 600;
            unit.stepMultiplier = 1f;
            unit.massMultiplier = 1f;
            // Only the right hand is set; LeftWeapon is not touched, so it keeps its previous
            // value.
            unit.RightWeapon = (GameObject)ULoader.VDic["weapons"]["Musket"];
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/p90", null, FilterMode.Point);}
        // The Paratrooper variant repeats P90 field for field, including cost and icon; the two
        // are matched by different names, so tuning one leaves the other unchanged.
        if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("P90(Paratrooper)")) {
            unit.sizeMultiplier = 1f;
            unit.maxSizeRandom = 1.00001f;
            unit.minSizeRandom = 1.0000001f;
            unit.holdinigWithTwoHands = true;
            unit.m_props = new GameObject[7] {(GameObject)ULoader.VDic["clothes"]["Ancient_Helmet004"], (GameObject)ULoader.VDic["clothes"]["Ancient_Shirt002"], (GameObject)ULoader.VDic["clothes"]["Ancient_ChestArmor003"], (GameObject)ULoader.VDic["clothes"]["Medieval_Pants002"], (GameObject)ULoader.VDic["clothes"]["NinjaShoes001"], (GameObject)ULoader.VDic["clothes"]["Halloween_Archer_Glove002"], (GameObject)ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]};
            unit.movementSpeedMuiltiplier = 1.25f;
            unit.objectsToSpawnAsChildren = new GameObject[3] {(GameObject)ULoader.VDic["moves"]["BarrelArmor_Head"], (GameObject)ULoader.VDic["moves"]["BarrelArmor_Torso"], (GameObject)ULoader.VDic["moves"]["Fencer_Dodge"]};
            unit.health = 150f;
            unit.forceCost = 600;
            unit.stepMultiplier = 1f;
            unit.massMultiplier = 1f;
            unit.RightWeapon = (GameObject)ULoader.VDic["weapons"]["Musket"];
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/p90", null, FilterMode.Point);}
        // Matched by raw entity name. The medic holds PriestStaff in both hands with two-handed
        // holding off, costs 500 and has 350 health. It sets no size, movement or mass values, so
        // those stay as the blueprint had them.
        if (unit.Entity.Name == "Battlefield Medic") {
            unit.RightWeapon = (GameObject)ULoader.VDic["weapons"]["PriestStaff"];
            unit.LeftWeapon = (GameObject)ULoader.VDic["weapons"]["PriestStaff"];
            unit.balanceMultiplier = 10f;
            unit.forceCost = 500;
            // Only the targeting component is taken from the template blueprint
            // LegacyTemplates.Blueprint returns for 17; nothing else of that template is applied.
            unit.TargetingComponent = LegacyTemplates.Blueprint(17).TargetingComponent;
            unit.holdinigWithTwoHands = false;
            // A length-zero array, unlike the single-null-slot arrays many other blocks assign.
            unit.objectsToSpawnAsChildren = new List<GameObject>().ToArray();
            unit.m_props = new GameObject[7] {(GameObject)ULoader.VDic["clothes"]["Ancient_Helmet004"], (GameObject)ULoader.VDic["clothes"]["Ancient_Shirt002"], (GameObject)ULoader.VDic["clothes"]["Ancient_ChestArmor003"], (GameObject)ULoader.VDic["clothes"]["Medieval_Pants002"], (GameObject)ULoader.VDic["clothes"]["NinjaShoes001"], (GameObject)ULoader.VDic["clothes"]["Halloween_Archer_Glove002"], (GameObject)ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]};
            unit.health = 350f;
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/medic", null, FilterMode.Point);}
        // Same values as Battlefield Medic, matched on its own raw name; keep both blocks in step
        // when changing either.
        if (unit.Entity.Name == "Battlefield Medic(Paratrooper)") {
            unit.RightWeapon = (GameObject)ULoader.VDic["weapons"]["PriestStaff"];
            unit.LeftWeapon = (GameObject)ULoader.VDic["weapons"]["PriestStaff"];
            unit.balanceMultiplier = 10f;
            unit.forceCost = 500;
            unit.TargetingComponent = LegacyTemplates.Blueprint(17).TargetingComponent;
            unit.holdinigWithTwoHands = false;
            unit.objectsToSpawnAsChildren = new List<GameObject>().ToArray();
            unit.m_props = new GameObject[7] {(GameObject)ULoader.VDic["clothes"]["Ancient_Helmet004"], (GameObject)ULoader.VDic["clothes"]["Ancient_Shirt002"], (GameObject)ULoader.VDic["clothes"]["Ancient_ChestArmor003"], (GameObject)ULoader.VDic["clothes"]["Medieval_Pants002"], (GameObject)ULoader.VDic["clothes"]["NinjaShoes001"], (GameObject)ULoader.VDic["clothes"]["Halloween_Archer_Glove002"], (GameObject)ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]};
            unit.health = 350f;
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/medic", null, FilterMode.Point);}
        // Grenade thrower is the only block that adds Chukonu_Walk to its moves, and it is one of
        // the few infantry blocks with two-handed holding off. Movement 1.35 and step 1.15 are
        // shared with RPG, Javelin Missile Launcher and Grenade Launcher.
        if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Grenade thrower")) {
            unit.sizeMultiplier = 1f;
            unit.holdinigWithTwoHands = false;
            unit.maxSizeRandom = 1.00001f;
            unit.minSizeRandom = 1.0000001f;
            unit.m_props = new GameObject[7] {(GameObject)ULoader.VDic["clothes"]["Ancient_Helmet004"], (GameObject)ULoader.VDic["clothes"]["Ancient_Shirt002"], (GameObject)ULoader.VDic["clothes"]["Ancient_ChestArmor003"], (GameObject)ULoader.VDic["clothes"]["Medieval_Pants002"], (GameObject)ULoader.VDic["clothes"]["NinjaShoes001"], (GameObject)ULoader.VDic["clothes"]["Halloween_Archer_Glove002"], (GameObject)ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]};
            unit.movementSpeedMuiltiplier = 1.35f;
            // Four moves, so the declared size is 4; in every array initializer here the bracketed
            // size and the element count must agree.
            unit.objectsToSpawnAsChildren = new GameObject[4] {(GameObject)ULoader.VDic["moves"]["BarrelArmor_Head"], (GameObject)ULoader.VDic["moves"]["BarrelArmor_Torso"], (GameObject)ULoader.VDic["moves"]["Fencer_Dodge"], (GameObject)ULoader.VDic["moves"]["Chukonu_Walk"]};
            unit.health = 150f;
            unit.forceCost = 1500;
            unit.stepMultiplier = 1.15f;
            unit.massMultiplier = 1f;
            // Thrower_WheelBarrowApple in the right hand, the only block using this weapon.
            unit.RightWeapon = (GameObject)ULoader.VDic["weapons"]["Thrower_WheelBarrowApple"];
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/grenade", null, FilterMode.Point);}
        // RPG, Javelin Missile Launcher and Grenade Launcher share props, size bounds, movement
        // 1.35, the two armour moves, 150 health, step 1.15 and mass 1. RPG and Javelin differ
        // only in cost, 1700 against 5000; Grenade Launcher costs 3500 and uses Chukonu instead of
        // Musket.
        if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("RPG")) {
            unit.sizeMultiplier = 1f;
            unit.holdinigWithTwoHands = true;
            unit.maxSizeRandom = 1.00001f;
            unit.minSizeRandom = 1.0000001f;
            unit.m_props = new GameObject[7] {(GameObject)ULoader.VDic["clothes"]["Ancient_Helmet004"], (GameObject)ULoader.VDic["clothes"]["Ancient_Shirt002"], (GameObject)ULoader.VDic["clothes"]["Ancient_ChestArmor003"], (GameObject)ULoader.VDic["clothes"]["Medieval_Pants002"], (GameObject)ULoader.VDic["clothes"]["NinjaShoes001"], (GameObject)ULoader.VDic["clothes"]["Halloween_Archer_Glove002"], (GameObject)ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]};
            unit.movementSpeedMuiltiplier = 1.35f;
            // Only head and torso armour, without Fencer_Dodge.
            unit.objectsToSpawnAsChildren = new GameObject[2] {(GameObject)ULoader.VDic["moves"]["BarrelArmor_Head"], (GameObject)ULoader.VDic["moves"]["BarrelArmor_Torso"]};
            unit.health = 150f;
            unit.forceCost = 1700;
            unit.stepMultiplier = 1.15f;
            unit.massMultiplier = 1f;
            unit.RightWeapon = (GameObject)ULoader.VDic["weapons"]["Musket"];
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/rocketlauncher", null, FilterMode.Point);}
        // Same values as RPG except forceCost 5000; both also use the rocketlauncher icon.
        if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Javelin Missile Launcher")) {
            unit.sizeMultiplier = 1f;
            unit.holdinigWithTwoHands = true;
            unit.maxSizeRandom = 1.00001f;
            unit.minSizeRandom = 1.0000001f;
            unit.m_props = new GameObject[7] {(GameObject)ULoader.VDic["clothes"]["Ancient_Helmet004"], (GameObject)ULoader.VDic["clothes"]["Ancient_Shirt002"], (GameObject)ULoader.VDic["clothes"]["Ancient_ChestArmor003"], (GameObject)ULoader.VDic["clothes"]["Medieval_Pants002"], (GameObject)ULoader.VDic["clothes"]["NinjaShoes001"], (GameObject)ULoader.VDic["clothes"]["Halloween_Archer_Glove002"], (GameObject)ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]};
            unit.movementSpeedMuiltiplier = 1.35f;
            unit.objectsToSpawnAsChildren = new GameObject[2] {(GameObject)ULoader.VDic["moves"]["BarrelArmor_Head"], (GameObject)ULoader.VDic["moves"]["BarrelArmor_Torso"]};
            unit.health = 150f;
            unit.forceCost = 5000;
            unit.stepMultiplier = 1.15f;
            unit.massMultiplier = 1f;
            unit.RightWeapon = (GameObject)ULoader.VDic["weapons"]["Musket"];
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/rocketlauncher", null, FilterMode.Point);}
        // Differs from RPG only in its Chukonu weapon, cost 3500 and icon.
        if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Grenade Launcher")) {
            unit.sizeMultiplier = 1f;
            unit.holdinigWithTwoHands = true;
            unit.maxSizeRandom = 1.00001f;
            unit.minSizeRandom = 1.0000001f;
            unit.m_props = new GameObject[7] {(GameObject)ULoader.VDic["clothes"]["Ancient_Helmet004"], (GameObject)ULoader.VDic["clothes"]["Ancient_Shirt002"], (GameObject)ULoader.VDic["clothes"]["Ancient_ChestArmor003"], (GameObject)ULoader.VDic["clothes"]["Medieval_Pants002"], (GameObject)ULoader.VDic["clothes"]["NinjaShoes001"], (GameObject)ULoader.VDic["clothes"]["Halloween_Archer_Glove002"], (GameObject)ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]};
            unit.movementSpeedMuiltiplier = 1.35f;
            unit.objectsToSpawnAsChildren = new GameObject[2] {(GameObject)ULoader.VDic["moves"]["BarrelArmor_Head"], (GameObject)ULoader.VDic["moves"]["BarrelArmor_Torso"]};
            unit.health = 150f;
            unit.forceCost = 3500;
            unit.stepMultiplier = 1.15f;
            unit.massMultiplier = 1f;
            // Chukonu in the right hand, the same weapon the carried Artillery and seated Chukonu
            // riders use.
            unit.RightWeapon = (GameObject)ULoader.VDic["weapons"]["Chukonu"];
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/grenadelauncher", null, FilterMode.Point);}
        // Matched by raw name. This caller holds Musket right and Chukonu left, carries Artillery
        // as its rider, costs 10000 and has 150 health, the same health as the rifle infantry.
        if (unit.Entity.Name == "Artillery-strike caller") {
            unit.RightWeapon = (GameObject)ULoader.VDic["weapons"]["Musket"];
            unit.LeftWeapon = (GameObject)ULoader.VDic["weapons"]["Chukonu"];
            // ArmLimitMultiplier is set only here and in the Artillery block.
            unit.ArmLimitMultiplier = 1f;
            // The Artillery rider gets its own values from the block that follows, where it is
            // excluded from the win condition and given zero movement.
            LegacyBlueprint.For(unit).Riders = new UnitBlueprint[1] {(UnitBlueprint)ULoader.MDic[UFunctions.AssemName()]["blueprints"][ "Artillery"]};
            unit.sizeMultiplier = 1f;
            // turnSpeed 100, also used by Artillery and the jet-type blocks; Attack helicopter
            // uses 10.
            unit.turnSpeed = 100f;
            unit.balanceMultiplier = 10000f;
            unit.holdinigWithTwoHands = false;
            unit.movementSpeedMuiltiplier = 1f;
            unit.forceCost = 10000;
            unit.m_props = new GameObject[7] {(GameObject)ULoader.VDic["clothes"]["Ancient_Helmet004"], (GameObject)ULoader.VDic["clothes"]["Ancient_Shirt002"], (GameObject)ULoader.VDic["clothes"]["Ancient_ChestArmor003"], (GameObject)ULoader.VDic["clothes"]["Medieval_Pants002"], (GameObject)ULoader.VDic["clothes"]["NinjaShoes001"], (GameObject)ULoader.VDic["clothes"]["Halloween_Archer_Glove002"], (GameObject)ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]};
            unit.health = 150f;
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/artillery", null, FilterMode.Point);}
        // Artillery is the rider of Artillery-strike caller. Zero mass and zero movement,
        // exclusion from the win condition, an empty children array and a single null prop slot
        // leave it with only its Chukonu.
        if (unit.Entity.Name == "Artillery") {
            unit.RightWeapon = (GameObject)ULoader.VDic["weapons"]["Chukonu"];
            unit.LeftWeapon = null;
            unit.ArmLimitMultiplier = 1f;
            // Zero mass, as with the Reinforcer riders and the seated Tank riders.
            unit.massMultiplier = 0.0f;
            unit.excludeFromWinCondition = true;
            unit.turnSpeed = 100f;
            unit.movementSpeedMuiltiplier = 0.0f;
            unit.balanceMultiplier = 10000f;
            unit.holdinigWithTwoHands = false;
            unit.forceCost = 2350;
            unit.objectsToSpawnAsChildren = new List<GameObject>().ToArray();
            unit.m_props = new GameObject[1];
            unit.health = 250f;
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/artillery", null, FilterMode.Point);}
        // Lieutenant carries Reinforcer21, fires a Musket two-handed, costs 7000 and has 350
        // health; its children array is empty.
        if (unit.Entity.Name == "Lieutenant") {
            unit.RightWeapon = (GameObject)ULoader.VDic["weapons"]["Musket"];
            unit.LeftWeapon = null;
            unit.balanceMultiplier = 1000f;
            unit.forceCost = 7000;
            // The Reinforcer21 entry must be in the MDic table when this runs; its values come
            // from the block just below.
            LegacyBlueprint.For(unit).Riders = new UnitBlueprint[1] {(UnitBlueprint)ULoader.MDic[UFunctions.AssemName()]["blueprints"][ "Reinforcer21"]};
            unit.holdinigWithTwoHands = true;
            unit.objectsToSpawnAsChildren = new List<GameObject>().ToArray();
            unit.m_props = new GameObject[7] {(GameObject)ULoader.VDic["clothes"]["Ancient_Helmet004"], (GameObject)ULoader.VDic["clothes"]["Ancient_Shirt002"], (GameObject)ULoader.VDic["clothes"]["Ancient_ChestArmor003"], (GameObject)ULoader.VDic["clothes"]["Medieval_Pants002"], (GameObject)ULoader.VDic["clothes"]["NinjaShoes001"], (GameObject)ULoader.VDic["clothes"]["Halloween_Archer_Glove002"], (GameObject)ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]};
            unit.health = 350f;
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/Lieutenant", null, FilterMode.Point);}
        // Reinforcer21 is the Lieutenant's rider: Thrown_Spear, mass 0, excluded from the win
        // condition, one null prop slot, cost 3750, 350 health. It leaves objectsToSpawnAsChildren
        // and movement untouched. Reinforcer20 below uses the same values.
        if (unit.Entity.Name == "Reinforcer21") {
            unit.RightWeapon = (GameObject)ULoader.VDic["weapons"]["Thrown_Spear"];
            unit.LeftWeapon = null;
            unit.balanceMultiplier = 10f;
            unit.forceCost = 3750;
            unit.massMultiplier = 0.0f;
            unit.excludeFromWinCondition = true;
            unit.holdinigWithTwoHands = false;
            unit.m_props = new GameObject[1];
            unit.health = 350f;
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/Lieutenant", null, FilterMode.Point);}
        // Transport plane carries Reinforcer20, has no weapons and is excluded from the win
        // condition.
        if (unit.Entity.Name == "Transport plane") {
            unit.RightWeapon = null;
            unit.LeftWeapon = null;
            // Animation 0.01, the value every aircraft block here uses.
            unit.animationMultiplier = 0.01f;
            // This and Transport helicopter are the only blocks that assign a negative
            // balanceMultiplier.
            unit.balanceMultiplier = -1000f;
            unit.massMultiplier = 1f;
            // The Reinforcer20 entry is resolved here; its values come from its own block further
            // down.
            LegacyBlueprint.For(unit).Riders = new UnitBlueprint[1] {(UnitBlueprint)ULoader.MDic[UFunctions.AssemName()]["blueprints"][ "Reinforcer20"]};
            unit.maxSizeRandom = 1.01f;
            unit.minSizeRandom = 1f;
            unit.excludeFromWinCondition = true;
            // m_props is first set to null and then replaced two lines below by a one-belt array,
            // so the array is what remains when the block ends.
            unit.m_props = (GameObject[])null;
            unit.holdinigWithTwoHands = false;
            unit.m_props = new GameObject[1] {(GameObject)ULoader.VDic["clothes"]["Ancient_Belt004"]};
            // The Wings key is looked up twice, giving a two-element array with both elements
            // taken from that one entry.
            unit.objectsToSpawnAsChildren = new GameObject[2] {(GameObject)ULoader.VDic["moves"]["Wings"], (GameObject)ULoader.VDic["moves"]["Wings"]};
                // Movement 2.25, the same as Transport helicopter.
                unit.movementSpeedMuiltiplier = 2.25f;
            unit.forceCost = 15000;
            // The planesound key; the faster jets below use planesoundfast.
            LegacyBlueprint.For(unit).VocalRef = "Modernization/planesound";
            unit.health = 5000f;
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/transport", null, FilterMode.Point);}
        // Transport helicopter carries Reinforcer23 and, unlike Transport plane, holds a Sword, is
        // not excluded from the win condition, spawns one Wings and has 1500 health instead of
        // 5000.
        if (unit.Entity.Name == "Transport helicopter") {
            unit.RightWeapon = (GameObject)ULoader.VDic["weapons"]["Sword"];
            unit.LeftWeapon = null;
            unit.animationMultiplier = 0.01f;
            unit.balanceMultiplier = -1000f;
            unit.massMultiplier = 1f;
            LegacyBlueprint.For(unit).Riders = new UnitBlueprint[1] {(UnitBlueprint)ULoader.MDic[UFunctions.AssemName()]["blueprints"][ "Reinforcer23"]};
            unit.maxSizeRandom = 1.01f;
            unit.minSizeRandom = 1f;
            unit.excludeFromWinCondition = false;
            // As in Transport plane, the null is replaced two lines below by the one-belt array.
            unit.m_props = (GameObject[])null;
            unit.holdinigWithTwoHands = false;
            unit.m_props = new GameObject[1] {(GameObject)ULoader.VDic["clothes"]["Ancient_Belt004"]};
            unit.objectsToSpawnAsChildren = new GameObject[1] {(GameObject)ULoader.VDic["moves"]["Wings"]};
            unit.movementSpeedMuiltiplier = 2.25f;
            unit.forceCost = 15000;
            // Shares the attackhelicopter sound key and icon with Attack helicopter.
            LegacyBlueprint.For(unit).VocalRef = "Modernization/attackhelicopter";
            unit.health = 1500f;
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/attackhelicopter", null, FilterMode.Point);}
        // Reinforcer23 is carried by Transport helicopter and, unlike the other Reinforcer riders,
        // holds Chukonu with two-handed holding on.
        if (unit.Entity.Name == "Reinforcer23") {
            unit.RightWeapon = (GameObject)ULoader.VDic["weapons"]["Chukonu"];
            unit.LeftWeapon = null;
            unit.balanceMultiplier = 10f;
            unit.forceCost = 3750;
            unit.massMultiplier = 0.0f;
            unit.excludeFromWinCondition = true;
            unit.holdinigWithTwoHands = true;
            unit.m_props = new GameObject[1];
            unit.health = 350f;
            // health is assigned twice, 350 then 1250; this later assignment is the one left, so
            // the unit ends with 1250.
            unit.health = 1250f;
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/Lieutenant", null, FilterMode.Point);}
        // F16, SR-71 Blackbird, B2 Stealth Bomber and Drone all take turningData and
        // turnSpeedCurve from the template blueprint returned for 81, set turnSpeed 100 and
        // animation 0.01 and use balance 1000000; Attack helicopter does the same except for
        // turnSpeed 10.
        if (unit.Entity.Name == "F16") {
            unit.RightWeapon = null;
            unit.LeftWeapon = null;
            // LegacyTemplates.Blueprint(81) is called once per field, and each field takes its
            // value from what that call returns.
            unit.turningData = LegacyTemplates.Blueprint(81).turningData;
            unit.turnSpeedCurve = LegacyTemplates.Blueprint(81).turnSpeedCurve;
            unit.turnSpeed = 100f;
            unit.animationMultiplier = 0.01f;
            unit.balanceMultiplier = 1000000f;
            unit.massMultiplier = 1f;
            // Tank rider 4 heads the chain Tank rider 4, Tank rider 10, Tank rider 11, each link
            // made through that rider's own Riders array.
            LegacyBlueprint.For(unit).Riders = new UnitBlueprint[1] {(UnitBlueprint)ULoader.MDic[UFunctions.AssemName()]["blueprints"][ "Tank rider 4"]};
            unit.maxSizeRandom = 1.01f;
            unit.minSizeRandom = 1f;
            unit.excludeFromWinCondition = false;
            unit.holdinigWithTwoHands = false;
            unit.m_props = new GameObject[1] {(GameObject)ULoader.VDic["clothes"]["Ancient_Belt004"]};
            unit.objectsToSpawnAsChildren = new GameObject[1] {(GameObject)ULoader.VDic["moves"]["Wings"]};
                // Movement 25.25; SR-71 Blackbird uses 50.25, B2 Stealth Bomber 20.25 and Attack
                // helicopter 6.25.
                unit.movementSpeedMuiltiplier = 25.25f;
            unit.forceCost = 20000;
            LegacyBlueprint.For(unit).VocalRef = "Modernization/planesoundfast";
            unit.health = 10500f;
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/jetplane", null, FilterMode.Point);}
        // SR-71 Blackbird carries Tank rider 9 and adds MinotaurCharge next to its Wings.
        if (unit.Entity.Name == "SR-71 Blackbird") {
            unit.RightWeapon = null;
            unit.LeftWeapon = null;
            unit.turningData = LegacyTemplates.Blueprint(81).turningData;
            unit.excludeFromWinCondition = true;
            unit.turnSpeedCurve = LegacyTemplates.Blueprint(81).turnSpeedCurve;
            unit.turnSpeed = 100f;
            unit.animationMultiplier = 0.01f;
            unit.balanceMultiplier = 1000000f;
            unit.massMultiplier = 1f;
            LegacyBlueprint.For(unit).Riders = new UnitBlueprint[1] {(UnitBlueprint)ULoader.MDic[UFunctions.AssemName()]["blueprints"][ "Tank rider 9"]};
            unit.maxSizeRandom = 1.01f;
            unit.minSizeRandom = 1f;
            // This false overrides the true assigned a few lines up, so SR-71 Blackbird ends not
            // excluded from the win condition.
            unit.excludeFromWinCondition = false;
            unit.holdinigWithTwoHands = false;
            unit.m_props = new GameObject[1] {(GameObject)ULoader.VDic["clothes"]["Ancient_Belt004"]};
            unit.objectsToSpawnAsChildren = new GameObject[2] {(GameObject)ULoader.VDic["moves"]["Wings"], (GameObject)ULoader.VDic["moves"]["MinotaurCharge"]};
            // 50.25 is the largest movement multiplier in the method.
            unit.movementSpeedMuiltiplier = 50.25f;
            unit.forceCost = 20000;
            LegacyBlueprint.For(unit).VocalRef = "Modernization/planesoundfast";
            unit.health = 5500f;
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/jetplane", null, FilterMode.Point);}

        // Tank rider 9, rider of SR-71 Blackbird, has zero movement and mass and fires Chukonu.
        if (UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Tank rider 9")) {
            unit.sizeMultiplier = 1f;
            unit.maxSizeRandom = 1.00001f;
            unit.excludeFromWinCondition = true;
            unit.minSizeRandom = 1.0000001f;
            unit.holdinigWithTwoHands = true;
            unit.m_props = new GameObject[1] {(GameObject)ULoader.VDic["clothes"]["Ancient_Belt004"]};
            unit.movementSpeedMuiltiplier = 0.0f;
            unit.massMultiplier = 0.0f;
            unit.objectsToSpawnAsChildren = new GameObject[1];
            // 1000000000 is exact as a float, and neighbouring floats near it lie 64 apart, so
            // subtracting anything smaller than 32 rounds straight back to 1000000000.
            unit.health = 1000000000f;
            unit.forceCost = 1250;
            unit.stepMultiplier = 1f;
            unit.balanceMultiplier = 10000f;
            unit.LeftWeapon = null;
            unit.RightWeapon = (GameObject)ULoader.VDic["weapons"]["Chukonu"];
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/p90", null, FilterMode.Point);}
        // B2 Stealth Bomber carries Tank rider 6 and stays excluded from the win condition, since
        // the flag is set true once and never reset, unlike SR-71 Blackbird.
        if (unit.Entity.Name == "B2 Stealth Bomber") {
            unit.RightWeapon = null;
            unit.LeftWeapon = null;
            unit.turningData = LegacyTemplates.Blueprint(81).turningData;
            unit.turnSpeedCurve = LegacyTemplates.Blueprint(81).turnSpeedCurve;
            unit.turnSpeed = 100f;
            unit.animationMultiplier = 0.01f;
            unit.balanceMultiplier = 1000000f;
            // Tank rider 6 carries Tank rider 7, making the chain B2 Stealth Bomber, Tank rider 6,
            // Tank rider 7.
            LegacyBlueprint.For(unit).Riders = new UnitBlueprint[1] {(UnitBlueprint)ULoader.MDic[UFunctions.AssemName()]["blueprints"][ "Tank rider 6"]};
            unit.massMultiplier = 1f;
            unit.maxSizeRandom = 1.01f;
            unit.minSizeRandom = 1f;
            unit.excludeFromWinCondition = true;
            unit.holdinigWithTwoHands = false;
            unit.m_props = new GameObject[1] {(GameObject)ULoader.VDic["clothes"]["Ancient_Belt004"]};
            // Wings and MinotaurCharge, the same two moves as SR-71 Blackbird.
            unit.objectsToSpawnAsChildren = new GameObject[2] {(GameObject)ULoader.VDic["moves"]["Wings"], (GameObject)ULoader.VDic["moves"]["MinotaurCharge"]};
                unit.movementSpeedMuiltiplier = 20.25f;
            unit.forceCost = 20000;
            LegacyBlueprint.For(unit).VocalRef = "Modernization/planesoundfast";
            unit.health = 10500f;
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/stealth-bomber", null, FilterMode.Point);}
        // Tank rider 6 matches Tank rider 9 field for field, but also carries Tank rider 7.
        if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Tank rider 6")) {
            unit.sizeMultiplier = 1f;
            unit.maxSizeRandom = 1.00001f;
            unit.excludeFromWinCondition = true;
            unit.minSizeRandom = 1.0000001f;
            LegacyBlueprint.For(unit).Riders = new UnitBlueprint[1] {(UnitBlueprint)ULoader.MDic[UFunctions.AssemName()]["blueprints"][ "Tank rider 7"]};
            unit.holdinigWithTwoHands = true;
            unit.m_props = new GameObject[1] {(GameObject)ULoader.VDic["clothes"]["Ancient_Belt004"]};
            unit.movementSpeedMuiltiplier = 0.0f;
            unit.massMultiplier = 0.0f;
            unit.objectsToSpawnAsChildren = new GameObject[1];
            // The same 1000000000 health as Tank riders 7, 8 and 9.
            unit.health = 1000000000f;
            unit.forceCost = 1250;
            unit.stepMultiplier = 1f;
            unit.balanceMultiplier = 10000f;
            unit.LeftWeapon = null;
            unit.RightWeapon = (GameObject)ULoader.VDic["weapons"]["Chukonu"];
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/p90", null, FilterMode.Point);}
        // Tank rider 7 ends the B2 chain and repeats the Tank rider 9 values exactly.
        if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Tank rider 7")) {
            unit.sizeMultiplier = 1f;
            unit.maxSizeRandom = 1.00001f;
            unit.excludeFromWinCondition = true;
            unit.minSizeRandom = 1.0000001f;
            unit.holdinigWithTwoHands = true;
            unit.m_props = new GameObject[1] {(GameObject)ULoader.VDic["clothes"]["Ancient_Belt004"]};
            unit.movementSpeedMuiltiplier = 0.0f;
            unit.massMultiplier = 0.0f;
            unit.objectsToSpawnAsChildren = new GameObject[1];
            unit.health = 1000000000f;
            unit.forceCost = 1250;
            unit.stepMultiplier = 1f;
            unit.balanceMultiplier = 10000f;
            unit.LeftWeapon = null;
            unit.RightWeapon = (GameObject)ULoader.VDic["weapons"]["Chukonu"];
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/p90", null, FilterMode.Point);}
        // Tank rider 4 is F16's rider and carries Tank rider 10; apart from that rider and its
        // 7500 health, it repeats Tank rider 9.
        if (UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Tank rider 4")) {
            unit.sizeMultiplier = 1f;
            unit.maxSizeRandom = 1.00001f;
            unit.excludeFromWinCondition = true;
            unit.minSizeRandom = 1.0000001f;
            LegacyBlueprint.For(unit).Riders = new UnitBlueprint[1] {(UnitBlueprint)ULoader.MDic[UFunctions.AssemName()]["blueprints"][ "Tank rider 10"]};
            unit.holdinigWithTwoHands = true;
            unit.m_props = new GameObject[1] {(GameObject)ULoader.VDic["clothes"]["Ancient_Belt004"]};
            unit.movementSpeedMuiltiplier = 0.0f;
            unit.massMultiplier = 0.0f;
            unit.objectsToSpawnAsChildren = new GameObject[1];
            unit.health = 7500f;
            unit.forceCost = 1250;
            unit.stepMultiplier = 1f;
            unit.balanceMultiplier = 10000f;
            unit.LeftWeapon = null;
            unit.RightWeapon = (GameObject)ULoader.VDic["weapons"]["Chukonu"];
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/p90", null, FilterMode.Point);}
        // Attack helicopter takes turning data like the jets, carries Tank rider 5, moves at 6.25,
        // costs 10000 and has 3500 health.
        if (unit.Entity.Name == "Attack helicopter") {
            unit.RightWeapon = null;
            unit.LeftWeapon = null;
            unit.animationMultiplier = 0.01f;
            unit.balanceMultiplier = 1000000f;
            unit.massMultiplier = 1f;
            LegacyBlueprint.For(unit).Riders = new UnitBlueprint[1] {(UnitBlueprint)ULoader.MDic[UFunctions.AssemName()]["blueprints"][ "Tank rider 5"]};
            unit.maxSizeRandom = 1.01f;
            unit.turningData = LegacyTemplates.Blueprint(81).turningData;
            // turnSpeed 10, a tenth of the 100 the other aircraft use.
            unit.turnSpeed = 10f;
            unit.turnSpeedCurve = LegacyTemplates.Blueprint(81).turnSpeedCurve;
            unit.minSizeRandom = 1f;
            unit.excludeFromWinCondition = false;
            unit.holdinigWithTwoHands = false;
            unit.m_props = new GameObject[1] {(GameObject)ULoader.VDic["clothes"]["Ancient_Belt004"]};
            unit.objectsToSpawnAsChildren = new GameObject[1] {(GameObject)ULoader.VDic["moves"]["Wings"]};
            unit.movementSpeedMuiltiplier = 6.25f;
            unit.forceCost = 10000;
            LegacyBlueprint.For(unit).VocalRef = "Modernization/attackhelicopter";
            unit.health = 3500f;
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/attackhelicopter", null, FilterMode.Point);}
        // Tank rider 5 carries Tank rider 3, giving the chain Attack helicopter, Tank rider 5,
        // Tank rider 3; apart from its rider and 5500 health it repeats Tank rider 9.
        if (UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Tank rider 5")) {
            unit.sizeMultiplier = 1f;
            unit.maxSizeRandom = 1.00001f;
            unit.excludeFromWinCondition = true;
            unit.minSizeRandom = 1.0000001f;
            LegacyBlueprint.For(unit).Riders = new UnitBlueprint[1] {(UnitBlueprint)ULoader.MDic[UFunctions.AssemName()]["blueprints"][ "Tank rider 3"]};
            unit.holdinigWithTwoHands = true;
            unit.m_props = new GameObject[1] {(GameObject)ULoader.VDic["clothes"]["Ancient_Belt004"]};
            unit.movementSpeedMuiltiplier = 0.0f;
            unit.massMultiplier = 0.0f;
            unit.objectsToSpawnAsChildren = new GameObject[1];
            unit.health = 5500f;
            unit.forceCost = 1250;
            unit.stepMultiplier = 1f;
            unit.balanceMultiplier = 10000f;
            unit.LeftWeapon = null;
            unit.RightWeapon = (GameObject)ULoader.VDic["weapons"]["Chukonu"];
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/p90", null, FilterMode.Point);}
        // Reinforcer20, carried by Transport plane, repeats every value of Reinforcer21.
        if (unit.Entity.Name == "Reinforcer20") {
            unit.RightWeapon = (GameObject)ULoader.VDic["weapons"]["Thrown_Spear"];
            unit.LeftWeapon = null;
            unit.balanceMultiplier = 10f;
            unit.forceCost = 3750;
            unit.massMultiplier = 0.0f;
            unit.excludeFromWinCondition = true;
            unit.holdinigWithTwoHands = false;
            unit.m_props = new GameObject[1];
            unit.health = 350f;
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/Lieutenant", null, FilterMode.Point);}
        // Drone carries Tank rider 8, costs 2350 and reuses the artillery icon. It sets
        // sizeMultiplier but neither random size bound, so those stay as the blueprint had them.
        if (unit.Entity.Name == "Drone") {
            unit.RightWeapon = null;
            unit.LeftWeapon = null;
            unit.turningData = LegacyTemplates.Blueprint(81).turningData;
            unit.turnSpeedCurve = LegacyTemplates.Blueprint(81).turnSpeedCurve;
            unit.turnSpeed = 100f;
            unit.animationMultiplier = 0.01f;
            unit.balanceMultiplier = 1000000f;
            unit.massMultiplier = 1f;
            LegacyBlueprint.For(unit).Riders = new UnitBlueprint[1] {(UnitBlueprint)ULoader.MDic[UFunctions.AssemName()]["blueprints"][ "Tank rider 8"]};
            unit.sizeMultiplier = 1f;
            unit.excludeFromWinCondition = true;
            // A second turnSpeed assignment with the same 100 as above, so the value stays 100.
            unit.turnSpeed = 100f;
            unit.movementSpeedMuiltiplier = 5f;
            unit.forceCost = 2350;
            unit.objectsToSpawnAsChildren = new GameObject[1] {(GameObject)ULoader.VDic["moves"]["Wings"]};
            unit.m_props = new GameObject[1] {(GameObject)ULoader.VDic["clothes"]["Ancient_Belt004"]};
            unit.health = 5500f;
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/artillery", null, FilterMode.Point);}
        // Matched by raw entity name, unlike the other Tank rider blocks, which go through ModName
        // and ModNamify; it repeats the Tank rider 9 values, including 1000000000 health, but uses
        // the artillery icon.
        if (unit.Entity.Name == "Tank rider 8") {
            unit.sizeMultiplier = 1f;
            unit.maxSizeRandom = 1.00001f;
            unit.excludeFromWinCondition = true;
            unit.minSizeRandom = 1.0000001f;
            unit.holdinigWithTwoHands = true;
            unit.m_props = new GameObject[1] {(GameObject)ULoader.VDic["clothes"]["Ancient_Belt004"]};
            unit.movementSpeedMuiltiplier = 0.0f;
            unit.massMultiplier = 0.0f;
            unit.objectsToSpawnAsChildren = new GameObject[1];
            unit.health = 1000000000f;
            unit.forceCost = 1250;
            unit.stepMultiplier = 1f;
            unit.balanceMultiplier = 10000f;
            unit.LeftWeapon = null;
            unit.RightWeapon = (GameObject)ULoader.VDic["weapons"]["Chukonu"];
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/artillery", null, FilterMode.Point);}
        // Dual Uzi moves at 1.15, costs 600 and is the only block that puts a Musket in both
        // hands.
        if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Dual Uzi")) {
            unit.sizeMultiplier = 1f;
            unit.maxSizeRandom = 1.00001f;
            unit.minSizeRandom = 1.0000001f;
            unit.holdinigWithTwoHands = true;
            unit.m_props = new GameObject[7] {(GameObject)ULoader.VDic["clothes"]["Ancient_Helmet004"], (GameObject)ULoader.VDic["clothes"]["Ancient_Shirt002"], (GameObject)ULoader.VDic["clothes"]["Ancient_ChestArmor003"], (GameObject)ULoader.VDic["clothes"]["Medieval_Pants002"], (GameObject)ULoader.VDic["clothes"]["NinjaShoes001"], (GameObject)ULoader.VDic["clothes"]["Halloween_Archer_Glove002"], (GameObject)ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]};
            unit.movementSpeedMuiltiplier = 1.15f;
            unit.objectsToSpawnAsChildren = new GameObject[3] {(GameObject)ULoader.VDic["moves"]["BarrelArmor_Head"], (GameObject)ULoader.VDic["moves"]["BarrelArmor_Torso"], (GameObject)ULoader.VDic["moves"]["Fencer_Dodge"]};
            unit.health = 150f;
            unit.forceCost = 600;
            unit.stepMultiplier = 1f;
            unit.massMultiplier = 1f;
            unit.RightWeapon = (GameObject)ULoader.VDic["weapons"]["Musket"];
            unit.LeftWeapon = (GameObject)ULoader.VDic["weapons"]["Musket"];
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/dualuzi", null, FilterMode.Point);}
        // Blitz shield adds BlockShogun to the three usual moves and has 200 health and cost 1000.
        if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Blitz shield")) {
            unit.sizeMultiplier = 1f;
            unit.maxSizeRandom = 1.00001f;
            unit.minSizeRandom = 1.0000001f;
            unit.holdinigWithTwoHands = true;
            unit.m_props = new GameObject[7] {(GameObject)ULoader.VDic["clothes"]["Ancient_Helmet004"], (GameObject)ULoader.VDic["clothes"]["Ancient_Shirt002"], (GameObject)ULoader.VDic["clothes"]["Ancient_ChestArmor003"], (GameObject)ULoader.VDic["clothes"]["Medieval_Pants002"], (GameObject)ULoader.VDic["clothes"]["NinjaShoes001"], (GameObject)ULoader.VDic["clothes"]["Halloween_Archer_Glove002"], (GameObject)ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]};
            unit.movementSpeedMuiltiplier = 1.25f;
            unit.objectsToSpawnAsChildren = new GameObject[4] {(GameObject)ULoader.VDic["moves"]["BarrelArmor_Head"], (GameObject)ULoader.VDic["moves"]["BarrelArmor_Torso"], (GameObject)ULoader.VDic["moves"]["Fencer_Dodge"], (GameObject)ULoader.VDic["moves"]["BlockShogun"]};
            unit.health = 200f;
            unit.forceCost = 1000;
            unit.stepMultiplier = 1f;
            unit.massMultiplier = 1f;
            unit.RightWeapon = (GameObject)ULoader.VDic["weapons"]["Musket"];
            // Shield_Tower in the left hand, shared only with Riot Police.
            unit.LeftWeapon = (GameObject)ULoader.VDic["weapons"]["Shield_Tower"];
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/blitzshield", null, FilterMode.Point);}
        // Riot Police breaks the rifle pattern: movement 1, step 1.5, mass 2, 250 health and cost
        // 200, the lowest cost of any infantry block here.
        if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Riot Police")) {
            unit.sizeMultiplier = 1f;
            unit.maxSizeRandom = 1.00001f;
            unit.minSizeRandom = 1.0000001f;
            unit.holdinigWithTwoHands = true;
            unit.m_props = new GameObject[7] {(GameObject)ULoader.VDic["clothes"]["Ancient_Helmet004"], (GameObject)ULoader.VDic["clothes"]["Ancient_Shirt002"], (GameObject)ULoader.VDic["clothes"]["Ancient_ChestArmor003"], (GameObject)ULoader.VDic["clothes"]["Medieval_Pants002"], (GameObject)ULoader.VDic["clothes"]["NinjaShoes001"], (GameObject)ULoader.VDic["clothes"]["Halloween_Archer_Glove002"], (GameObject)ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]};
            unit.movementSpeedMuiltiplier = 1f;
            // Adds hip armour and SwordArtParry and leaves out Fencer_Dodge.
            unit.objectsToSpawnAsChildren = new GameObject[4] {(GameObject)ULoader.VDic["moves"]["BarrelArmor_Head"], (GameObject)ULoader.VDic["moves"]["BarrelArmor_Hip"], (GameObject)ULoader.VDic["moves"]["BarrelArmor_Torso"], (GameObject)ULoader.VDic["moves"]["SwordArtParry"]};
            unit.health = 250f;
            unit.forceCost = 200;
            unit.stepMultiplier = 1.5f;
            unit.massMultiplier = 2f;
            // BrawlerAxe, used by no other block.
            unit.RightWeapon = (GameObject)ULoader.VDic["weapons"]["BrawlerAxe"];
            unit.LeftWeapon = (GameObject)ULoader.VDic["weapons"]["Shield_Tower"];
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/index", null, FilterMode.Point);}
        // FN-Scar follows the P90 pattern with cost 700; the Paratrooper block below repeats it.
        if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("FN-Scar")) {
            unit.sizeMultiplier = 1f;
            unit.maxSizeRandom = 1.00001f;
            unit.minSizeRandom = 1.0000001f;
            unit.holdinigWithTwoHands = true;
            unit.m_props = new GameObject[7] {(GameObject)ULoader.VDic["clothes"]["Ancient_Helmet004"], (GameObject)ULoader.VDic["clothes"]["Ancient_Shirt002"], (GameObject)ULoader.VDic["clothes"]["Ancient_ChestArmor003"], (GameObject)ULoader.VDic["clothes"]["Medieval_Pants002"], (GameObject)ULoader.VDic["clothes"]["NinjaShoes001"], (GameObject)ULoader.VDic["clothes"]["Halloween_Archer_Glove002"], (GameObject)ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]};
            unit.movementSpeedMuiltiplier = 1.25f;
            unit.objectsToSpawnAsChildren = new GameObject[3] {(GameObject)ULoader.VDic["moves"]["BarrelArmor_Head"], (GameObject)ULoader.VDic["moves"]["BarrelArmor_Torso"], (GameObject)ULoader.VDic["moves"]["Fencer_Dodge"]};
            unit.health = 150f;
            unit.forceCost = 700;
            unit.stepMultiplier = 1f;
            unit.massMultiplier = 1f;
            unit.RightWeapon = (GameObject)ULoader.VDic["weapons"]["Musket"];
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/fn-scar", null, FilterMode.Point);}
        // Copy of FN-Scar matched under the Paratrooper name; change both together.
        if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("FN-Scar(Paratrooper)")) {
            unit.sizeMultiplier = 1f;
            unit.maxSizeRandom = 1.00001f;
            unit.minSizeRandom = 1.0000001f;
            unit.holdinigWithTwoHands = true;
            unit.m_props = new GameObject[7] {(GameObject)ULoader.VDic["clothes"]["Ancient_Helmet004"], (GameObject)ULoader.VDic["clothes"]["Ancient_Shirt002"], (GameObject)ULoader.VDic["clothes"]["Ancient_ChestArmor003"], (GameObject)ULoader.VDic["clothes"]["Medieval_Pants002"], (GameObject)ULoader.VDic["clothes"]["NinjaShoes001"], (GameObject)ULoader.VDic["clothes"]["Halloween_Archer_Glove002"], (GameObject)ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]};
            unit.movementSpeedMuiltiplier = 1.25f;
            unit.objectsToSpawnAsChildren = new GameObject[3] {(GameObject)ULoader.VDic["moves"]["BarrelArmor_Head"], (GameObject)ULoader.VDic["moves"]["BarrelArmor_Torso"], (GameObject)ULoader.VDic["moves"]["Fencer_Dodge"]};
            unit.health = 150f;
            unit.forceCost = 700;
            unit.stepMultiplier = 1f;
            unit.massMultiplier = 1f;
            unit.RightWeapon = (GameObject)ULoader.VDic["weapons"]["Musket"];
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/fn-scar", null, FilterMode.Point);}
        // M249 drops Fencer_Dodge from its moves, uses mass 2 and costs 1000.
        if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("M249")) {
            unit.sizeMultiplier = 1f;
            unit.maxSizeRandom = 1.00001f;
            unit.minSizeRandom = 1.0000001f;
            unit.holdinigWithTwoHands = true;
            unit.m_props = new GameObject[7] {(GameObject)ULoader.VDic["clothes"]["Ancient_Helmet004"], (GameObject)ULoader.VDic["clothes"]["Ancient_Shirt002"], (GameObject)ULoader.VDic["clothes"]["Ancient_ChestArmor003"], (GameObject)ULoader.VDic["clothes"]["Medieval_Pants002"], (GameObject)ULoader.VDic["clothes"]["NinjaShoes001"], (GameObject)ULoader.VDic["clothes"]["Halloween_Archer_Glove002"], (GameObject)ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]};
            unit.movementSpeedMuiltiplier = 1.25f;
            unit.objectsToSpawnAsChildren = new GameObject[2] {(GameObject)ULoader.VDic["moves"]["BarrelArmor_Head"], (GameObject)ULoader.VDic["moves"]["BarrelArmor_Torso"]};
            unit.health = 150f;
            unit.forceCost = 1000;
            unit.stepMultiplier = 1f;
            unit.massMultiplier = 2f;
            unit.RightWeapon = (GameObject)ULoader.VDic["weapons"]["Musket"];
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/m249", null, FilterMode.Point);}
        // Copy of M249 matched under the Paratrooper name.
        if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("M249(Paratrooper)")) {
            unit.sizeMultiplier = 1f;
            unit.maxSizeRandom = 1.00001f;
            unit.minSizeRandom = 1.0000001f;
            unit.holdinigWithTwoHands = true;
            unit.m_props = new GameObject[7] {(GameObject)ULoader.VDic["clothes"]["Ancient_Helmet004"], (GameObject)ULoader.VDic["clothes"]["Ancient_Shirt002"], (GameObject)ULoader.VDic["clothes"]["Ancient_ChestArmor003"], (GameObject)ULoader.VDic["clothes"]["Medieval_Pants002"], (GameObject)ULoader.VDic["clothes"]["NinjaShoes001"], (GameObject)ULoader.VDic["clothes"]["Halloween_Archer_Glove002"], (GameObject)ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]};
            unit.movementSpeedMuiltiplier = 1.25f;
            unit.objectsToSpawnAsChildren = new GameObject[2] {(GameObject)ULoader.VDic["moves"]["BarrelArmor_Head"], (GameObject)ULoader.VDic["moves"]["BarrelArmor_Torso"]};
            unit.health = 150f;
            unit.forceCost = 1000;
            unit.stepMultiplier = 1f;
            unit.massMultiplier = 2f;
            unit.RightWeapon = (GameObject)ULoader.VDic["weapons"]["Musket"];
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/m249", null, FilterMode.Point);}
        // AR-15 follows the P90 pattern with cost 750.
        if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("AR-15")) {
            unit.sizeMultiplier = 1f;
            unit.maxSizeRandom = 1.00001f;
            unit.minSizeRandom = 1.0000001f;
            unit.holdinigWithTwoHands = true;
            unit.m_props = new GameObject[7] {(GameObject)ULoader.VDic["clothes"]["Ancient_Helmet004"], (GameObject)ULoader.VDic["clothes"]["Ancient_Shirt002"], (GameObject)ULoader.VDic["clothes"]["Ancient_ChestArmor003"], (GameObject)ULoader.VDic["clothes"]["Medieval_Pants002"], (GameObject)ULoader.VDic["clothes"]["NinjaShoes001"], (GameObject)ULoader.VDic["clothes"]["Halloween_Archer_Glove002"], (GameObject)ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]};
            unit.movementSpeedMuiltiplier = 1.25f;
            unit.objectsToSpawnAsChildren = new GameObject[3] {(GameObject)ULoader.VDic["moves"]["BarrelArmor_Head"], (GameObject)ULoader.VDic["moves"]["BarrelArmor_Torso"], (GameObject)ULoader.VDic["moves"]["Fencer_Dodge"]};
            unit.health = 150f;
            unit.forceCost = 750;
            unit.stepMultiplier = 1f;
            unit.massMultiplier = 1f;
            unit.RightWeapon = (GameObject)ULoader.VDic["weapons"]["Musket"];
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/ar15", null, FilterMode.Point);}
        // Copy of AR-15 matched under the Paratrooper name.
        if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("AR-15(Paratrooper)")) {
            unit.sizeMultiplier = 1f;
            unit.maxSizeRandom = 1.00001f;
            unit.minSizeRandom = 1.0000001f;
            unit.holdinigWithTwoHands = true;
            unit.m_props = new GameObject[7] {(GameObject)ULoader.VDic["clothes"]["Ancient_Helmet004"], (GameObject)ULoader.VDic["clothes"]["Ancient_Shirt002"], (GameObject)ULoader.VDic["clothes"]["Ancient_ChestArmor003"], (GameObject)ULoader.VDic["clothes"]["Medieval_Pants002"], (GameObject)ULoader.VDic["clothes"]["NinjaShoes001"], (GameObject)ULoader.VDic["clothes"]["Halloween_Archer_Glove002"], (GameObject)ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]};
            unit.movementSpeedMuiltiplier = 1.25f;
            unit.objectsToSpawnAsChildren = new GameObject[3] {(GameObject)ULoader.VDic["moves"]["BarrelArmor_Head"], (GameObject)ULoader.VDic["moves"]["BarrelArmor_Torso"], (GameObject)ULoader.VDic["moves"]["Fencer_Dodge"]};
            unit.health = 150f;
            unit.forceCost = 750;
            unit.stepMultiplier = 1f;
            unit.massMultiplier = 1f;
            unit.RightWeapon = (GameObject)ULoader.VDic["weapons"]["Musket"];
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/ar15", null, FilterMode.Point);}
        // AK-47 moves at 1.3 with mass 1.1, both slightly above the P90 pattern, and costs 700.
        if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("AK-47")) {
            unit.sizeMultiplier = 1f;
            unit.maxSizeRandom = 1.00001f;
            unit.minSizeRandom = 1.0000001f;
            unit.holdinigWithTwoHands = true;
            unit.m_props = new GameObject[7] {(GameObject)ULoader.VDic["clothes"]["Ancient_Helmet004"], (GameObject)ULoader.VDic["clothes"]["Ancient_Shirt002"], (GameObject)ULoader.VDic["clothes"]["Ancient_ChestArmor003"], (GameObject)ULoader.VDic["clothes"]["Medieval_Pants002"], (GameObject)ULoader.VDic["clothes"]["NinjaShoes001"], (GameObject)ULoader.VDic["clothes"]["Halloween_Archer_Glove002"], (GameObject)ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]};
            unit.movementSpeedMuiltiplier = 1.3f;
            unit.objectsToSpawnAsChildren = new GameObject[3] {(GameObject)ULoader.VDic["moves"]["BarrelArmor_Head"], (GameObject)ULoader.VDic["moves"]["BarrelArmor_Torso"], (GameObject)ULoader.VDic["moves"]["Fencer_Dodge"]};
            unit.health = 150f;
            unit.forceCost = 700;
            unit.stepMultiplier = 1f;
            unit.massMultiplier = 1.1f;
            unit.RightWeapon = (GameObject)ULoader.VDic["weapons"]["Musket"];
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/ak47", null, FilterMode.Point);}
        // Copy of AK-47 matched under the Paratrooper name.
        if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("AK-47(Paratrooper)")) {
            unit.sizeMultiplier = 1f;
            unit.maxSizeRandom = 1.00001f;
            unit.minSizeRandom = 1.0000001f;
            unit.holdinigWithTwoHands = true;
            unit.m_props = new GameObject[7] {(GameObject)ULoader.VDic["clothes"]["Ancient_Helmet004"], (GameObject)ULoader.VDic["clothes"]["Ancient_Shirt002"], (GameObject)ULoader.VDic["clothes"]["Ancient_ChestArmor003"], (GameObject)ULoader.VDic["clothes"]["Medieval_Pants002"], (GameObject)ULoader.VDic["clothes"]["NinjaShoes001"], (GameObject)ULoader.VDic["clothes"]["Halloween_Archer_Glove002"], (GameObject)ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]};
            unit.movementSpeedMuiltiplier = 1.3f;
            unit.objectsToSpawnAsChildren = new GameObject[3] {(GameObject)ULoader.VDic["moves"]["BarrelArmor_Head"], (GameObject)ULoader.VDic["moves"]["BarrelArmor_Torso"], (GameObject)ULoader.VDic["moves"]["Fencer_Dodge"]};
            unit.health = 150f;
            unit.forceCost = 700;
            unit.stepMultiplier = 1f;
            unit.massMultiplier = 1.1f;
            unit.RightWeapon = (GameObject)ULoader.VDic["weapons"]["Musket"];
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/ak47", null, FilterMode.Point);}
        // Deagle follows the P90 pattern but turns two-handed holding off and costs 500.
        if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Deagle")) {
            unit.sizeMultiplier = 1f;
            unit.maxSizeRandom = 1.00001f;
            unit.minSizeRandom = 1.0000001f;
            unit.holdinigWithTwoHands = false;
            unit.m_props = new GameObject[7] {(GameObject)ULoader.VDic["clothes"]["Ancient_Helmet004"], (GameObject)ULoader.VDic["clothes"]["Ancient_Shirt002"], (GameObject)ULoader.VDic["clothes"]["Ancient_ChestArmor003"], (GameObject)ULoader.VDic["clothes"]["Medieval_Pants002"], (GameObject)ULoader.VDic["clothes"]["NinjaShoes001"], (GameObject)ULoader.VDic["clothes"]["Halloween_Archer_Glove002"], (GameObject)ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]};
            unit.movementSpeedMuiltiplier = 1.25f;
            unit.objectsToSpawnAsChildren = new GameObject[3] {(GameObject)ULoader.VDic["moves"]["BarrelArmor_Head"], (GameObject)ULoader.VDic["moves"]["BarrelArmor_Torso"], (GameObject)ULoader.VDic["moves"]["Fencer_Dodge"]};
            unit.health = 150f;
            unit.forceCost = 500;
            unit.stepMultiplier = 1f;
            unit.massMultiplier = 1f;
            unit.RightWeapon = (GameObject)ULoader.VDic["weapons"]["Musket"];
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/deagledual", null, FilterMode.Point);}
        // Flamethrower swaps the standard props for a six-item set with Renaissance_Shirt005 and
        // Renaissance_HandGuard, and has 1250 health, step 1.5, mass 3.5 and Stick in the right
        // hand.
        if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Flamethrower")) {
            unit.sizeMultiplier = 1f;
            unit.maxSizeRandom = 1.00001f;
            unit.minSizeRandom = 1.0000001f;
            unit.holdinigWithTwoHands = true;
            unit.m_props = new GameObject[6] {(GameObject)ULoader.VDic["clothes"]["Ancient_Helmet004"], (GameObject)ULoader.VDic["clothes"]["Renaissance_Shirt005"], (GameObject)ULoader.VDic["clothes"]["Ancient_ChestArmor003"], (GameObject)ULoader.VDic["clothes"]["Medieval_Pants002"], (GameObject)ULoader.VDic["clothes"]["NinjaShoes001"], (GameObject)ULoader.VDic["clothes"]["Renaissance_HandGuard"]};
            unit.movementSpeedMuiltiplier = 1.15f;
            // Thirteen entries: eleven BarrelArmor pieces covering arms, elbows, head, hip, knees,
            // legs and torso, then FireBreath and FireBreath_Wheelbarrow. The bracketed 13 must
            // match that count.
            unit.objectsToSpawnAsChildren = new GameObject[13] {(GameObject)ULoader.VDic["moves"]["BarrelArmor_ArmLeft"], (GameObject)ULoader.VDic["moves"]["BarrelArmor_ArmRight"], (GameObject)ULoader.VDic["moves"]["BarrelArmor_ElbowLeft"], (GameObject)ULoader.VDic["moves"]["BarrelArmor_ElbowRight"], (GameObject)ULoader.VDic["moves"]["BarrelArmor_Head"], (GameObject)ULoader.VDic["moves"]["BarrelArmor_Hip"], (GameObject)ULoader.VDic["moves"]["BarrelArmor_KneeLeft"], (GameObject)ULoader.VDic["moves"]["BarrelArmor_KneeRight"], (GameObject)ULoader.VDic["moves"]["BarrelArmor_LegLeft"], (GameObject)ULoader.VDic["moves"]["BarrelArmor_LegRight"], (GameObject)ULoader.VDic["moves"]["BarrelArmor_Torso"], (GameObject)ULoader.VDic["moves"]["FireBreath"], (GameObject)ULoader.VDic["moves"]["FireBreath_Wheelbarrow"]};
            unit.health = 1250f;
            unit.forceCost = 1500;
            unit.stepMultiplier = 1.5f;
            unit.massMultiplier = 3.5f;
            unit.RightWeapon = (GameObject)ULoader.VDic["weapons"]["Stick"];
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/flamethrower", null, FilterMode.Point);}
        // Remington follows the P90 pattern with cost 600 and the shotgun icon.
        if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Remington")) {
            unit.sizeMultiplier = 1f;
            unit.maxSizeRandom = 1.00001f;
            unit.minSizeRandom = 1.0000001f;
            unit.holdinigWithTwoHands = true;
            unit.m_props = new GameObject[7] {(GameObject)ULoader.VDic["clothes"]["Ancient_Helmet004"], (GameObject)ULoader.VDic["clothes"]["Ancient_Shirt002"], (GameObject)ULoader.VDic["clothes"]["Ancient_ChestArmor003"], (GameObject)ULoader.VDic["clothes"]["Medieval_Pants002"], (GameObject)ULoader.VDic["clothes"]["NinjaShoes001"], (GameObject)ULoader.VDic["clothes"]["Halloween_Archer_Glove002"], (GameObject)ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]};
            unit.movementSpeedMuiltiplier = 1.25f;
            unit.objectsToSpawnAsChildren = new GameObject[3] {(GameObject)ULoader.VDic["moves"]["BarrelArmor_Head"], (GameObject)ULoader.VDic["moves"]["BarrelArmor_Torso"], (GameObject)ULoader.VDic["moves"]["Fencer_Dodge"]};
            unit.health = 150f;
            unit.forceCost = 600;
            unit.stepMultiplier = 1f;
            unit.massMultiplier = 1f;
            unit.RightWeapon = (GameObject)ULoader.VDic["weapons"]["Musket"];
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/shotgun", null, FilterMode.Point);}
        // Copy of Remington matched under the Paratrooper name.
        if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Remington(Paratrooper)")) {
            unit.sizeMultiplier = 1f;
            unit.maxSizeRandom = 1.00001f;
            unit.minSizeRandom = 1.0000001f;
            unit.holdinigWithTwoHands = true;
            unit.m_props = new GameObject[7] {(GameObject)ULoader.VDic["clothes"]["Ancient_Helmet004"], (GameObject)ULoader.VDic["clothes"]["Ancient_Shirt002"], (GameObject)ULoader.VDic["clothes"]["Ancient_ChestArmor003"], (GameObject)ULoader.VDic["clothes"]["Medieval_Pants002"], (GameObject)ULoader.VDic["clothes"]["NinjaShoes001"], (GameObject)ULoader.VDic["clothes"]["Halloween_Archer_Glove002"], (GameObject)ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]};
            unit.movementSpeedMuiltiplier = 1.25f;
            unit.objectsToSpawnAsChildren = new GameObject[3] {(GameObject)ULoader.VDic["moves"]["BarrelArmor_Head"], (GameObject)ULoader.VDic["moves"]["BarrelArmor_Torso"], (GameObject)ULoader.VDic["moves"]["Fencer_Dodge"]};
            unit.health = 150f;
            unit.forceCost = 600;
            unit.stepMultiplier = 1f;
            unit.massMultiplier = 1f;
            unit.RightWeapon = (GameObject)ULoader.VDic["weapons"]["Musket"];
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/shotgun", null, FilterMode.Point);}
        // Cheytac Intervention keeps only head and torso armour and costs 1000.
        if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Cheytac Intervention")) {
            unit.sizeMultiplier = 1f;
            unit.maxSizeRandom = 1.00001f;
            unit.minSizeRandom = 1.0000001f;
            unit.holdinigWithTwoHands = true;
            unit.m_props = new GameObject[7] {(GameObject)ULoader.VDic["clothes"]["Ancient_Helmet004"], (GameObject)ULoader.VDic["clothes"]["Ancient_Shirt002"], (GameObject)ULoader.VDic["clothes"]["Ancient_ChestArmor003"], (GameObject)ULoader.VDic["clothes"]["Medieval_Pants002"], (GameObject)ULoader.VDic["clothes"]["NinjaShoes001"], (GameObject)ULoader.VDic["clothes"]["Halloween_Archer_Glove002"], (GameObject)ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]};
            unit.movementSpeedMuiltiplier = 1.25f;
            unit.objectsToSpawnAsChildren = new GameObject[2] {(GameObject)ULoader.VDic["moves"]["BarrelArmor_Head"], (GameObject)ULoader.VDic["moves"]["BarrelArmor_Torso"]};
            unit.health = 150f;
            unit.forceCost = 1000;
            unit.stepMultiplier = 1f;
            unit.massMultiplier = 1f;
            unit.RightWeapon = (GameObject)ULoader.VDic["weapons"]["Musket"];
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/cheytacintervention", null, FilterMode.Point);}
        // SS2 AR costs 850 with mass 2. Its icon stem contains a space, which goes into the path
        // string as it stands.
        if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("SS2 AR")) {
            unit.sizeMultiplier = 1f;
            unit.maxSizeRandom = 1.00001f;
            unit.minSizeRandom = 1.0000001f;
            unit.holdinigWithTwoHands = true;
            unit.m_props = new GameObject[7] {(GameObject)ULoader.VDic["clothes"]["Ancient_Helmet004"], (GameObject)ULoader.VDic["clothes"]["Ancient_Shirt002"], (GameObject)ULoader.VDic["clothes"]["Ancient_ChestArmor003"], (GameObject)ULoader.VDic["clothes"]["Medieval_Pants002"], (GameObject)ULoader.VDic["clothes"]["NinjaShoes001"], (GameObject)ULoader.VDic["clothes"]["Halloween_Archer_Glove002"], (GameObject)ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]};
            unit.movementSpeedMuiltiplier = 1.25f;
            unit.objectsToSpawnAsChildren = new GameObject[3] {(GameObject)ULoader.VDic["moves"]["BarrelArmor_Head"], (GameObject)ULoader.VDic["moves"]["BarrelArmor_Torso"], (GameObject)ULoader.VDic["moves"]["Fencer_Dodge"]};
            unit.health = 150f;
            unit.forceCost = 850;
            unit.stepMultiplier = 1f;
            unit.massMultiplier = 2f;
            unit.RightWeapon = (GameObject)ULoader.VDic["weapons"]["Musket"];
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/ss2 ar", null, FilterMode.Point);}
        // Copy of SS2 AR matched under the Paratrooper name.
        if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("SS2 AR(Paratrooper)")) {
            unit.sizeMultiplier = 1f;
            unit.maxSizeRandom = 1.00001f;
            unit.minSizeRandom = 1.0000001f;
            unit.holdinigWithTwoHands = true;
            unit.m_props = new GameObject[7] {(GameObject)ULoader.VDic["clothes"]["Ancient_Helmet004"], (GameObject)ULoader.VDic["clothes"]["Ancient_Shirt002"], (GameObject)ULoader.VDic["clothes"]["Ancient_ChestArmor003"], (GameObject)ULoader.VDic["clothes"]["Medieval_Pants002"], (GameObject)ULoader.VDic["clothes"]["NinjaShoes001"], (GameObject)ULoader.VDic["clothes"]["Halloween_Archer_Glove002"], (GameObject)ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]};
            unit.movementSpeedMuiltiplier = 1.25f;
            unit.objectsToSpawnAsChildren = new GameObject[3] {(GameObject)ULoader.VDic["moves"]["BarrelArmor_Head"], (GameObject)ULoader.VDic["moves"]["BarrelArmor_Torso"], (GameObject)ULoader.VDic["moves"]["Fencer_Dodge"]};
            unit.health = 150f;
            unit.forceCost = 850;
            unit.stepMultiplier = 1f;
            unit.massMultiplier = 2f;
            unit.RightWeapon = (GameObject)ULoader.VDic["weapons"]["Musket"];
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/ss2 ar", null, FilterMode.Point);}
        // VSS MK1 costs 850 like SS2 AR but keeps mass 1.
        if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("VSS MK1")) {
            unit.sizeMultiplier = 1f;
            unit.maxSizeRandom = 1.00001f;
            unit.minSizeRandom = 1.0000001f;
            unit.holdinigWithTwoHands = true;
            unit.m_props = new GameObject[7] {(GameObject)ULoader.VDic["clothes"]["Ancient_Helmet004"], (GameObject)ULoader.VDic["clothes"]["Ancient_Shirt002"], (GameObject)ULoader.VDic["clothes"]["Ancient_ChestArmor003"], (GameObject)ULoader.VDic["clothes"]["Medieval_Pants002"], (GameObject)ULoader.VDic["clothes"]["NinjaShoes001"], (GameObject)ULoader.VDic["clothes"]["Halloween_Archer_Glove002"], (GameObject)ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]};
            unit.movementSpeedMuiltiplier = 1.25f;
            unit.objectsToSpawnAsChildren = new GameObject[3] {(GameObject)ULoader.VDic["moves"]["BarrelArmor_Head"], (GameObject)ULoader.VDic["moves"]["BarrelArmor_Torso"], (GameObject)ULoader.VDic["moves"]["Fencer_Dodge"]};
            unit.health = 150f;
            unit.forceCost = 850;
            unit.stepMultiplier = 1f;
            unit.massMultiplier = 1f;
            unit.RightWeapon = (GameObject)ULoader.VDic["weapons"]["Musket"];
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/vss", null, FilterMode.Point);}
        // Copy of VSS MK1 matched under the Paratrooper name.
        if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("VSS MK1(Paratrooper)")) {
            unit.sizeMultiplier = 1f;
            unit.maxSizeRandom = 1.00001f;
            unit.minSizeRandom = 1.0000001f;
            unit.holdinigWithTwoHands = true;
            unit.m_props = new GameObject[7] {(GameObject)ULoader.VDic["clothes"]["Ancient_Helmet004"], (GameObject)ULoader.VDic["clothes"]["Ancient_Shirt002"], (GameObject)ULoader.VDic["clothes"]["Ancient_ChestArmor003"], (GameObject)ULoader.VDic["clothes"]["Medieval_Pants002"], (GameObject)ULoader.VDic["clothes"]["NinjaShoes001"], (GameObject)ULoader.VDic["clothes"]["Halloween_Archer_Glove002"], (GameObject)ULoader.VDic["clothes"]["Halloween_Archer_Wrist"]};
            unit.movementSpeedMuiltiplier = 1.25f;
            unit.objectsToSpawnAsChildren = new GameObject[3] {(GameObject)ULoader.VDic["moves"]["BarrelArmor_Head"], (GameObject)ULoader.VDic["moves"]["BarrelArmor_Torso"], (GameObject)ULoader.VDic["moves"]["Fencer_Dodge"]};
            unit.health = 150f;
            unit.forceCost = 850;
            unit.stepMultiplier = 1f;
            unit.massMultiplier = 1f;
            unit.RightWeapon = (GameObject)ULoader.VDic["weapons"]["Musket"];
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/vss", null, FilterMode.Point);}
        // Minigun uses the same six props as Flamethrower and the same eleven BarrelArmor pieces
        // without the FireBreath moves.
        if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Minigun")) {
            unit.sizeMultiplier = 1f;
            unit.maxSizeRandom = 1.00001f;
            unit.minSizeRandom = 1.0000001f;
            unit.holdinigWithTwoHands = true;
            unit.m_props = new GameObject[6] {(GameObject)ULoader.VDic["clothes"]["Ancient_Helmet004"], (GameObject)ULoader.VDic["clothes"]["Renaissance_Shirt005"], (GameObject)ULoader.VDic["clothes"]["Ancient_ChestArmor003"], (GameObject)ULoader.VDic["clothes"]["Medieval_Pants002"], (GameObject)ULoader.VDic["clothes"]["NinjaShoes001"], (GameObject)ULoader.VDic["clothes"]["Renaissance_HandGuard"]};
            unit.movementSpeedMuiltiplier = 1.25f;
            unit.objectsToSpawnAsChildren = new GameObject[11] {(GameObject)ULoader.VDic["moves"]["BarrelArmor_ArmLeft"], (GameObject)ULoader.VDic["moves"]["BarrelArmor_ArmRight"], (GameObject)ULoader.VDic["moves"]["BarrelArmor_ElbowLeft"], (GameObject)ULoader.VDic["moves"]["BarrelArmor_ElbowRight"], (GameObject)ULoader.VDic["moves"]["BarrelArmor_Head"], (GameObject)ULoader.VDic["moves"]["BarrelArmor_Hip"], (GameObject)ULoader.VDic["moves"]["BarrelArmor_KneeLeft"], (GameObject)ULoader.VDic["moves"]["BarrelArmor_KneeRight"], (GameObject)ULoader.VDic["moves"]["BarrelArmor_LegLeft"], (GameObject)ULoader.VDic["moves"]["BarrelArmor_LegRight"], (GameObject)ULoader.VDic["moves"]["BarrelArmor_Torso"]};
            unit.health = 1050f;
            unit.forceCost = 2500;
            unit.stepMultiplier = 1.5f;
            // Mass 5.5, the heaviest infantry value; with 1050 health and cost 2500 it is the
            // costliest block using the rifle props pattern.
            unit.massMultiplier = 5.5f;
            // FanSpear, used by no other block.
            unit.RightWeapon = (GameObject)ULoader.VDic["weapons"]["FanSpear"];
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/minigun", null, FilterMode.Point);}
        // Map1 starts the run of obstacle blocks that runs to the end of the method; each sets
        // infinite health, cost 1, exclusion from the win condition, no weapons, one null prop
        // slot and one null child slot, and uses the sandbags icon.
        if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Map1")) {
            unit.sizeMultiplier = 1f;
            unit.maxSizeRandom = 1.00001f;
            unit.minSizeRandom = 1.0000001f;
            unit.holdinigWithTwoHands = false;
            unit.excludeFromWinCondition = true;
            unit.m_props = new GameObject[1];
            unit.movementSpeedMuiltiplier = 1.25f;
            unit.objectsToSpawnAsChildren = new GameObject[1];
            // float.PositiveInfinity stays infinite under any finite subtraction, so 1000 taken
            // from it still leaves infinity.
            unit.health = float.PositiveInfinity;
            // Cost 1, the lowest cost in this method.
            unit.forceCost = 1;
            unit.stepMultiplier = 1f;
            unit.massMultiplier = 1f;
            unit.RightWeapon = null;
            unit.LeftWeapon = null;
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/sandbags", null, FilterMode.Point);}
        // Sandbags takes the same obstacle values as Map1; only the matched name differs.
        if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Sandbags")) {
            unit.sizeMultiplier = 1f;
            unit.maxSizeRandom = 1.00001f;
            unit.minSizeRandom = 1.0000001f;
            unit.holdinigWithTwoHands = false;
            unit.excludeFromWinCondition = true;
            unit.m_props = new GameObject[1];
            unit.movementSpeedMuiltiplier = 1.25f;
            unit.objectsToSpawnAsChildren = new GameObject[1];
            unit.health = float.PositiveInfinity;
            unit.forceCost = 1;
            unit.stepMultiplier = 1f;
            unit.massMultiplier = 1f;
            unit.RightWeapon = null;
            unit.LeftWeapon = null;
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/sandbags", null, FilterMode.Point);}
        // Same obstacle values as Map1, matched on ruins 1.
        if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("ruins 1")) {
            unit.sizeMultiplier = 1f;
            unit.maxSizeRandom = 1.00001f;
            unit.minSizeRandom = 1.0000001f;
            unit.holdinigWithTwoHands = false;
            unit.excludeFromWinCondition = true;
            unit.m_props = new GameObject[1];
            unit.movementSpeedMuiltiplier = 1.25f;
            unit.objectsToSpawnAsChildren = new GameObject[1];
            unit.health = float.PositiveInfinity;
            unit.forceCost = 1;
            unit.stepMultiplier = 1f;
            unit.massMultiplier = 1f;
            unit.RightWeapon = null;
            unit.LeftWeapon = null;
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/sandbags", null, FilterMode.Point);}
        // Same obstacle values, matched on ruins 2.
        if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("ruins 2")) {
            unit.sizeMultiplier = 1f;
            unit.maxSizeRandom = 1.00001f;
            unit.minSizeRandom = 1.0000001f;
            unit.holdinigWithTwoHands = false;
            unit.excludeFromWinCondition = true;
            unit.m_props = new GameObject[1];
            unit.movementSpeedMuiltiplier = 1.25f;
            unit.objectsToSpawnAsChildren = new GameObject[1];
            unit.health = float.PositiveInfinity;
            unit.forceCost = 1;
            unit.stepMultiplier = 1f;
            unit.massMultiplier = 1f;
            unit.RightWeapon = null;
            unit.LeftWeapon = null;
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/sandbags", null, FilterMode.Point);}
        // Same obstacle values, matched on ruins 3.
        if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("ruins 3")) {
            unit.sizeMultiplier = 1f;
            unit.maxSizeRandom = 1.00001f;
            unit.minSizeRandom = 1.0000001f;
            unit.holdinigWithTwoHands = false;
            unit.excludeFromWinCondition = true;
            unit.m_props = new GameObject[1];
            unit.movementSpeedMuiltiplier = 1.25f;
            unit.objectsToSpawnAsChildren = new GameObject[1];
            unit.health = float.PositiveInfinity;
            unit.forceCost = 1;
            unit.stepMultiplier = 1f;
            unit.massMultiplier = 1f;
            unit.RightWeapon = null;
            unit.LeftWeapon = null;
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/sandbags", null, FilterMode.Point);}
        // Crate takes the shared obstacle values and the sandbags icon.
        if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Crate")) {
            unit.sizeMultiplier = 1f;
            unit.maxSizeRandom = 1.00001f;
            unit.minSizeRandom = 1.0000001f;
            unit.holdinigWithTwoHands = false;
            unit.excludeFromWinCondition = true;
            unit.m_props = new GameObject[1];
            unit.movementSpeedMuiltiplier = 1.25f;
            unit.objectsToSpawnAsChildren = new GameObject[1];
            unit.health = float.PositiveInfinity;
            unit.forceCost = 1;
            unit.stepMultiplier = 1f;
            unit.massMultiplier = 1f;
            unit.RightWeapon = null;
            unit.LeftWeapon = null;
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/sandbags", null, FilterMode.Point);}
        // Watchtower 1 takes the shared obstacle values unchanged.
        if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Watchtower 1")) {
            unit.sizeMultiplier = 1f;
            unit.maxSizeRandom = 1.00001f;
            unit.minSizeRandom = 1.0000001f;
            unit.holdinigWithTwoHands = false;
            unit.excludeFromWinCondition = true;
            unit.m_props = new GameObject[1];
            unit.movementSpeedMuiltiplier = 1.25f;
            unit.objectsToSpawnAsChildren = new GameObject[1];
            unit.health = float.PositiveInfinity;
            unit.forceCost = 1;
            unit.stepMultiplier = 1f;
            unit.massMultiplier = 1f;
            unit.RightWeapon = null;
            unit.LeftWeapon = null;
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/sandbags", null, FilterMode.Point);}
        // Watchtower 2 takes the shared obstacle values unchanged.
        if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Watchtower 2")) {
            unit.sizeMultiplier = 1f;
            unit.maxSizeRandom = 1.00001f;
            unit.minSizeRandom = 1.0000001f;
            unit.holdinigWithTwoHands = false;
            unit.excludeFromWinCondition = true;
            unit.m_props = new GameObject[1];
            unit.movementSpeedMuiltiplier = 1.25f;
            unit.objectsToSpawnAsChildren = new GameObject[1];
            unit.health = float.PositiveInfinity;
            unit.forceCost = 1;
            unit.stepMultiplier = 1f;
            unit.massMultiplier = 1f;
            unit.RightWeapon = null;
            unit.LeftWeapon = null;
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/sandbags", null, FilterMode.Point);}
        // The front wall takes the shared obstacle values; its side counterpart follows.
        if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Military base wall(front)")) {
            unit.sizeMultiplier = 1f;
            unit.maxSizeRandom = 1.00001f;
            unit.minSizeRandom = 1.0000001f;
            unit.holdinigWithTwoHands = false;
            unit.excludeFromWinCondition = true;
            unit.m_props = new GameObject[1];
            unit.movementSpeedMuiltiplier = 1.25f;
            unit.objectsToSpawnAsChildren = new GameObject[1];
            unit.health = float.PositiveInfinity;
            unit.forceCost = 1;
            unit.stepMultiplier = 1f;
            unit.massMultiplier = 1f;
            unit.RightWeapon = null;
            unit.LeftWeapon = null;
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/sandbags", null, FilterMode.Point);}
        // The side wall repeats the front wall block exactly.
        if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Military base wall(side)")) {
            unit.sizeMultiplier = 1f;
            unit.maxSizeRandom = 1.00001f;
            unit.minSizeRandom = 1.0000001f;
            unit.holdinigWithTwoHands = false;
            unit.excludeFromWinCondition = true;
            unit.m_props = new GameObject[1];
            unit.movementSpeedMuiltiplier = 1.25f;
            unit.objectsToSpawnAsChildren = new GameObject[1];
            unit.health = float.PositiveInfinity;
            unit.forceCost = 1;
            unit.stepMultiplier = 1f;
            unit.massMultiplier = 1f;
            unit.RightWeapon = null;
            unit.LeftWeapon = null;
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/sandbags", null, FilterMode.Point);}
        // The front barricade takes the shared obstacle values.
        if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Concrete barricade(front)")) {
            unit.sizeMultiplier = 1f;
            unit.maxSizeRandom = 1.00001f;
            unit.minSizeRandom = 1.0000001f;
            unit.holdinigWithTwoHands = false;
            unit.excludeFromWinCondition = true;
            unit.m_props = new GameObject[1];
            unit.movementSpeedMuiltiplier = 1.25f;
            unit.objectsToSpawnAsChildren = new GameObject[1];
            unit.health = float.PositiveInfinity;
            unit.forceCost = 1;
            unit.stepMultiplier = 1f;
            unit.massMultiplier = 1f;
            unit.RightWeapon = null;
            unit.LeftWeapon = null;
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/sandbags", null, FilterMode.Point);}
        // The side barricade repeats the front barricade block exactly.
        if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Concrete barricade(side)")) {
            unit.sizeMultiplier = 1f;
            unit.maxSizeRandom = 1.00001f;
            unit.minSizeRandom = 1.0000001f;
            unit.holdinigWithTwoHands = false;
            unit.excludeFromWinCondition = true;
            unit.m_props = new GameObject[1];
            unit.movementSpeedMuiltiplier = 1.25f;
            unit.objectsToSpawnAsChildren = new GameObject[1];
            unit.health = float.PositiveInfinity;
            unit.forceCost = 1;
            unit.stepMultiplier = 1f;
            unit.massMultiplier = 1f;
            unit.RightWeapon = null;
            unit.LeftWeapon = null;
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/sandbags", null, FilterMode.Point);}
        // hesco barrier takes the shared obstacle values.
        if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("hesco barrier")) {
            unit.sizeMultiplier = 1f;
            unit.maxSizeRandom = 1.00001f;
            unit.minSizeRandom = 1.0000001f;
            unit.holdinigWithTwoHands = false;
            unit.excludeFromWinCondition = true;
            unit.m_props = new GameObject[1];
            unit.movementSpeedMuiltiplier = 1.25f;
            unit.objectsToSpawnAsChildren = new GameObject[1];
            unit.health = float.PositiveInfinity;
            unit.forceCost = 1;
            unit.stepMultiplier = 1f;
            unit.massMultiplier = 1f;
            unit.RightWeapon = null;
            unit.LeftWeapon = null;
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/sandbags", null, FilterMode.Point);}
        // The last obstacle block; a change meant for every obstacle must be repeated in each
        // block from Map1 to here.
        if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("barrier w/ spikes")) {
            unit.sizeMultiplier = 1f;
            unit.maxSizeRandom = 1.00001f;
            unit.minSizeRandom = 1.0000001f;
            unit.holdinigWithTwoHands = false;
            unit.excludeFromWinCondition = true;
            unit.m_props = new GameObject[1];
            unit.movementSpeedMuiltiplier = 1.25f;
            unit.objectsToSpawnAsChildren = new GameObject[1];
            unit.health = float.PositiveInfinity;
            unit.forceCost = 1;
            unit.stepMultiplier = 1f;
            unit.massMultiplier = 1f;
            unit.RightWeapon = null;
            unit.LeftWeapon = null;
            unit.Entity.SpriteIcon = PinaCollada.GetSprite(directory + "/sandbags", null, FilterMode.Point);}
        }
}
}
