/*
 * Registers a mod's factions, units and pooled effect objects with the loader in one pass, all
 * driven by Init. Three factions are created, each followed by its units. Every unit is built from
 * a base blueprint fetched by name from ULoader.VDic and attached to a faction read back by name
 * from ULoader.MDic, under the key that AssemName returns. Next, fourteen explosion objects are
 * added to UPool.MyPool, each from one of two base explosions and then retuned for force, radius,
 * damage, colour, sound, lifetime and size. Last, a cube carrying a Projectile component is pooled
 * as "rocket".
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Rendering;
using Landfall.TABS;
using TMPro;
using UnityEngine.Events;
using Random = UnityEngine.Random;
using UModLoader;

namespace ModernizationPort.Legacy
{
    public partial class UManager
    {
        /// <summary>
        /// Runs every registration step in a fixed order: PinaCollada before any sprite read, and
        /// each faction before the units that look it up. The db argument is not read anywhere in
        /// this method. Calling Init a second time repeats every CreateFaction, CreateUnit and
        /// AddObject call with the same names.
        /// </summary>
        public void Init(LandfallUnitDatabase db)
        {
            // Must run before the first GetSprite call on the next line, which builds the faction
            // icon from a path under this.directory.
            PinaCollada.EnsureLoaded();
            // Creates the "Modern" faction with its icon from this.directory plus "/modern". Every
            // unit in the block below fetches this faction back from MDic by that exact string, so
            // renaming it here means changing all 32 lookups that follow.
            UModLoader.UFunctions.CreateFaction("Modern", null, PinaCollada.GetSprite(this.directory + "/modern"));
            // Each CreateUnit call pairs a new unit name with an existing blueprint taken from
            // VDic["blueprints"] and with the faction read from MDic. Both values go through
            // explicit casts, to UnitBlueprint and to Faction, so a stored value of another
            // reference type throws at that cast. This unit starts from Wheelbarrow rather than
            // the Musketeer base that most units here use.
            UModLoader.UFunctions.CreateUnit("Tank", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Wheelbarrow"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"], null);
            // Built from the Healer blueprint, as is its Paratrooper variant further down. The
            // rest of this block repeats the same pattern and changes only the name and the base
            // blueprint.
            UModLoader.UFunctions.CreateUnit("Battlefield Medic", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Healer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"], null);
            // The run of weapon units from here to Transport plane almost all share the Musketeer
            // base. The exceptions are Grenade thrower (Clubber) and the two Cannon-based units.
            UModLoader.UFunctions.CreateUnit("P90", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"], null);
            UModLoader.UFunctions.CreateUnit("Dual Uzi", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"], null);
            UModLoader.UFunctions.CreateUnit("FN-Scar", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"], null);
            UModLoader.UFunctions.CreateUnit("AR-15", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"], null);
            UModLoader.UFunctions.CreateUnit("SS2 AR", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"], null);
            UModLoader.UFunctions.CreateUnit("Deagle", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"], null);
            UModLoader.UFunctions.CreateUnit("AK-47", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"], null);
            UModLoader.UFunctions.CreateUnit("M249", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"], null);
            UModLoader.UFunctions.CreateUnit("Remington", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"], null);
            UModLoader.UFunctions.CreateUnit("Blitz shield", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"], null);
            UModLoader.UFunctions.CreateUnit("Riot Police", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"], null);
            UModLoader.UFunctions.CreateUnit("Flamethrower", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"], null);
            UModLoader.UFunctions.CreateUnit("Cheytac Intervention", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"], null);
            UModLoader.UFunctions.CreateUnit("VSS MK1", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"], null);
            UModLoader.UFunctions.CreateUnit("RPG", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"], null);
            UModLoader.UFunctions.CreateUnit("Javelin Missile Launcher", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"], null);
            // Grenade thrower starts from Clubber and is the only unit in this faction built from
            // that blueprint.
            UModLoader.UFunctions.CreateUnit("Grenade thrower", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Clubber"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"], null);
            UModLoader.UFunctions.CreateUnit("Grenade Launcher", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"], null);
            UModLoader.UFunctions.CreateUnit("Minigun", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"], null);
            UModLoader.UFunctions.CreateUnit("Drone", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"], null);
            UModLoader.UFunctions.CreateUnit("Artillery-strike caller", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"], null);
            UModLoader.UFunctions.CreateUnit("Lieutenant", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"], null);
            // Pac3, and the Missile Launcher on the next line, start from the Cannon blueprint.
            UModLoader.UFunctions.CreateUnit("Pac3", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Cannon"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"], null);
            UModLoader.UFunctions.CreateUnit("Missile Launcher", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Cannon"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"], null);
            UModLoader.UFunctions.CreateUnit("Attack helicopter", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"], null);
            UModLoader.UFunctions.CreateUnit("F16", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"], null);
            UModLoader.UFunctions.CreateUnit("B2 Stealth Bomber", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"], null);
            UModLoader.UFunctions.CreateUnit("SR-71 Blackbird", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"], null);
            UModLoader.UFunctions.CreateUnit("Transport helicopter", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"], null);
            UModLoader.UFunctions.CreateUnit("Transport plane", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"], null);
            // Second faction, with its icon taken from this.directory plus "/buildings". The 14
            // units after it look it up by the exact string "buildings and maps", lower case and
            // spaces included.
            UModLoader.UFunctions.CreateFaction("buildings and maps", null, PinaCollada.GetSprite(this.directory + "/buildings"));
            // Every unit in this faction, map entry and structures alike, starts from the
            // Musketeer blueprint.
            UModLoader.UFunctions.CreateUnit("Map1", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["buildings and maps"], null);
            UModLoader.UFunctions.CreateUnit("Sandbags", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["buildings and maps"], null);
            UModLoader.UFunctions.CreateUnit("hesco barrier", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["buildings and maps"], null);
            UModLoader.UFunctions.CreateUnit("barrier w/ spikes", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["buildings and maps"], null);
            UModLoader.UFunctions.CreateUnit("Watchtower 1", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["buildings and maps"], null);
            UModLoader.UFunctions.CreateUnit("Watchtower 2", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["buildings and maps"], null);
            UModLoader.UFunctions.CreateUnit("Military base wall(front)", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["buildings and maps"], null);
            UModLoader.UFunctions.CreateUnit("Military base wall(side)", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["buildings and maps"], null);
            UModLoader.UFunctions.CreateUnit("Concrete barricade(front)", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["buildings and maps"], null);
            UModLoader.UFunctions.CreateUnit("Concrete barricade(side)", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["buildings and maps"], null);
            UModLoader.UFunctions.CreateUnit("ruins 1", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["buildings and maps"], null);
            UModLoader.UFunctions.CreateUnit("ruins 2", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["buildings and maps"], null);
            UModLoader.UFunctions.CreateUnit("ruins 3", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["buildings and maps"], null);
            UModLoader.UFunctions.CreateUnit("Crate", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["buildings and maps"], null);
            // Third faction, reusing the "/buildings" sprite. m_displayFaction is set to false on
            // the object CreateFaction returns, before any unit is added to it, and it is the only
            // faction here where that flag is changed. The 28 units from here to the end of the
            // unit list go into this faction.
            UModLoader.UFunctions.CreateFaction("Subunits2", null, PinaCollada.GetSprite(this.directory + "/buildings")).m_displayFaction = false;
            UModLoader.UFunctions.CreateUnit("Artillery", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"], null);
            UModLoader.UFunctions.CreateUnit("Tank rider 1", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"], null);
            // Tank rider 2 is the only unit in this faction built from CavalryKnight; the other
            // tank riders use Musketeer.
            UModLoader.UFunctions.CreateUnit("Tank rider 2", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["CavalryKnight"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"], null);
            UModLoader.UFunctions.CreateUnit("Tank rider 3", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"], null);
            UModLoader.UFunctions.CreateUnit("Tank rider 4", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"], null);
            UModLoader.UFunctions.CreateUnit("Tank rider 5", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"], null);
            UModLoader.UFunctions.CreateUnit("Tank rider 6", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"], null);
            UModLoader.UFunctions.CreateUnit("Tank rider 7", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"], null);
            UModLoader.UFunctions.CreateUnit("Tank rider 8", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"], null);
            UModLoader.UFunctions.CreateUnit("Tank rider 9", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"], null);
            UModLoader.UFunctions.CreateUnit("Tank rider 10", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"], null);
            UModLoader.UFunctions.CreateUnit("Tank rider 11", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"], null);
            UModLoader.UFunctions.CreateUnit("Bringer", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"], null);
            UModLoader.UFunctions.CreateUnit("Bringer2", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"], null);
            UModLoader.UFunctions.CreateUnit("Vehicle1", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"], null);
            UModLoader.UFunctions.CreateUnit("Vehicle2", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"], null);
            // The Reinforcer names are used as they stand. Their order in this list is 21, 23, 20,
            // and each is a separate CreateUnit call.
            UModLoader.UFunctions.CreateUnit("Reinforcer21", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"], null);
            UModLoader.UFunctions.CreateUnit("Reinforcer23", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"], null);
            UModLoader.UFunctions.CreateUnit("Reinforcer20", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"], null);
            // The Paratrooper entries reuse Modern unit names with a "(Paratrooper)" suffix. That
            // makes them different name strings from their Modern counterparts, and they belong to
            // this faction instead.
            UModLoader.UFunctions.CreateUnit("P90(Paratrooper)", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"], null);
            UModLoader.UFunctions.CreateUnit("FN-Scar(Paratrooper)", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"], null);
            // Keeps the Healer base, matching the Battlefield Medic created in the Modern faction.
            UModLoader.UFunctions.CreateUnit("Battlefield Medic(Paratrooper)", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Healer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"], null);
            UModLoader.UFunctions.CreateUnit("M249(Paratrooper)", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"], null);
            UModLoader.UFunctions.CreateUnit("AR-15(Paratrooper)", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"], null);
            UModLoader.UFunctions.CreateUnit("Remington(Paratrooper)", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"], null);
            UModLoader.UFunctions.CreateUnit("AK-47(Paratrooper)", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"], null);
            UModLoader.UFunctions.CreateUnit("VSS MK1(Paratrooper)", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"], null);
            UModLoader.UFunctions.CreateUnit("SS2 AR(Paratrooper)", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"], null);
            // Explosion set-up starts here. AddObject registers a base explosion from
            // VDic["explosions"] in the pool under the given key and returns the GameObject that
            // the next lines tune. The *= lines scale values inherited from the base, while the =
            // lines replace them, so damage ends at 350 whatever the base had.
            GameObject rpgExplosion = UModLoader.UPool.MyPool.AddObject("RPG", (GameObject)UModLoader.ULoader.VDic["explosions"]["E_ExplosionBombCannon"], true, HideFlags.DontSave);
            rpgExplosion.GetComponent<Explosion>().force *= 1F;
            rpgExplosion.GetComponent<Explosion>().radius *= 1F;
            // A factor of 0.5 halves particle playback speed, so the same animation takes twice as
            // long to play out.
            rpgExplosion.GetComponent<ParticleSystem>().playbackSpeed *= 0.5F;
            // Passing true to GetComponentsInChildren also returns renderers on inactive children,
            // so those are tinted too.
            foreach (Renderer renderer in rpgExplosion.GetComponentsInChildren<Renderer>(true))
            {
                // Renderer.materials hands back this renderer's own material instances, so
                // recolouring them leaves the shared source material as it was.
                foreach (Material material in renderer.materials)
                {
                    // Orange tint: 255/256 ≈ 0.996 red, 122/256 ≈ 0.477 green, 0 blue. Unity Color
                    // channels run from 0 to 1, and this three-argument constructor sets alpha to
                    // 1.
                    material.color = new Color(255F / 256F, 122F / 256F, 0F);
                }
            }
            // Damage is assigned outright, unlike force and radius, which are scaled from the base
            // values.
            rpgExplosion.GetComponent<Explosion>().damage = 350F;
            // Most explosions here share this sound key. The grenade, B2 and nuclear effects set
            // their own keys, and the two bullet hits keep the base sound.
            rpgExplosion.GetComponent<PlaySoundEffect>().SoundRef = "Modernization/Explosionsound";
            // Explosion.transform is the transform of the pooled GameObject itself, so the whole
            // effect and its children grow to 1.5 times the base scale.
            rpgExplosion.GetComponent<Explosion>().transform.localScale *= 1.5F;
            // Tank shell: same base and orange tint as the RPG, with radius ×1.1, damage 500 and
            // scale ×1.55. Its particle playback speed is left at the base value.
            GameObject tankExplosion = UModLoader.UPool.MyPool.AddObject("Tank", (GameObject)UModLoader.ULoader.VDic["explosions"]["E_ExplosionBombCannon"], true, HideFlags.DontSave);
            tankExplosion.GetComponent<Explosion>().force *= 1F;
            tankExplosion.GetComponent<Explosion>().radius *= 1.1F;
            foreach (Renderer renderer in tankExplosion.GetComponentsInChildren<Renderer>(true))
            {
                foreach (Material material in renderer.materials)
                {
                    material.color = new Color(255F / 256F, 122F / 256F, 0F);
                }
            }
            tankExplosion.GetComponent<Explosion>().damage = 500F;
            tankExplosion.GetComponent<PlaySoundEffect>().SoundRef = "Modernization/Explosionsound";
            tankExplosion.GetComponent<Explosion>().transform.localScale *= 1.55F;
            // The grenade is the only explosion here with no tint loop, so it keeps the base
            // colours and particle speed. It uses force ×1.035, radius ×0.8 and damage 250.
            GameObject grenadeExplosion = UModLoader.UPool.MyPool.AddObject("Grenade", (GameObject)UModLoader.ULoader.VDic["explosions"]["E_ExplosionBombCannon"], true, HideFlags.DontSave);
            grenadeExplosion.GetComponent<Explosion>().force *= 1.035F;
            grenadeExplosion.GetComponent<Explosion>().radius *= 0.8F;
            grenadeExplosion.GetComponent<Explosion>().damage = 250F;
            // Uses its own sound key instead of the shared explosion sound.
            grenadeExplosion.GetComponent<PlaySoundEffect>().SoundRef = "Modernization/grenadeexplosion";
            grenadeExplosion.GetComponent<Explosion>().transform.localScale *= 1.35F;
            // Drone strike: radius ×2, force ×1.125, damage 500 and visual scale ×3, the widest of
            // the cannon-based effects apart from the nuclear one.
            GameObject droneStrike = UModLoader.UPool.MyPool.AddObject("Drone Strike", (GameObject)UModLoader.ULoader.VDic["explosions"]["E_ExplosionBombCannon"], true, HideFlags.DontSave);
            droneStrike.GetComponent<Explosion>().force *= 1.125F;
            droneStrike.GetComponent<Explosion>().radius *= 2F;
            // RemoveAfterSeconds.seconds sets how long the object lasts; 10 seconds here against 5
            // for the F16 missile below.
            droneStrike.GetComponent<RemoveAfterSeconds>().seconds = 10F;
            foreach (Renderer renderer in droneStrike.GetComponentsInChildren<Renderer>(true))
            {
                foreach (Material material in renderer.materials)
                {
                    // Dark red tint: 178/256 ≈ 0.695 red and 34/256 ≈ 0.133 for green and blue.
                    // The drone, guided missile and B2 effects use it, and the nuclear effect uses
                    // it in part.
                    material.color = new Color(178F / 256F, 34F / 256F, 34F / 256F);
                }
            }
            // 0.25 gives a quarter of the base playback speed, so the animation runs four times
            // longer than the base.
            droneStrike.GetComponent<ParticleSystem>().playbackSpeed *= 0.25F;
            droneStrike.GetComponent<Explosion>().damage = 500F;
            droneStrike.GetComponent<PlaySoundEffect>().SoundRef = "Modernization/Explosionsound";
            droneStrike.GetComponent<Explosion>().transform.localScale *= 3F;
            // Unguided F16 missile: orange tint, force ×1.1, radius ×1.2, damage 500, lifetime 5
            // seconds, half-speed particles and scale ×1.8.
            GameObject f16Missile = UModLoader.UPool.MyPool.AddObject("F16missile", (GameObject)UModLoader.ULoader.VDic["explosions"]["E_ExplosionBombCannon"], true, HideFlags.DontSave);
            f16Missile.GetComponent<Explosion>().force *= 1.1F;
            f16Missile.GetComponent<Explosion>().radius *= 1.2F;
            f16Missile.GetComponent<RemoveAfterSeconds>().seconds = 5F;
            foreach (Renderer renderer in f16Missile.GetComponentsInChildren<Renderer>(true))
            {
                foreach (Material material in renderer.materials)
                {
                    material.color = new Color(255F / 256F, 122F / 256F, 0F);
                }
            }
            f16Missile.GetComponent<ParticleSystem>().playbackSpeed *= 0.5F;
            f16Missile.GetComponent<Explosion>().damage = 500F;
            f16Missile.GetComponent<PlaySoundEffect>().SoundRef = "Modernization/Explosionsound";
            f16Missile.GetComponent<Explosion>().transform.localScale *= 1.8F;
            // Guided F16 missile: stronger than the unguided one, with force ×1.2, radius ×1.5,
            // damage 750, dark red tint, a 10-second lifetime and scale ×2.25.
            GameObject f16GuidedMissile = UModLoader.UPool.MyPool.AddObject("F16guidedmissile", (GameObject)UModLoader.ULoader.VDic["explosions"]["E_ExplosionBombCannon"], true, HideFlags.DontSave);
            f16GuidedMissile.GetComponent<Explosion>().force *= 1.2F;
            f16GuidedMissile.GetComponent<Explosion>().radius *= 1.5F;
            f16GuidedMissile.GetComponent<RemoveAfterSeconds>().seconds = 10F;
            foreach (Renderer renderer in f16GuidedMissile.GetComponentsInChildren<Renderer>(true))
            {
                foreach (Material material in renderer.materials)
                {
                    material.color = new Color(178F / 256F, 34F / 256F, 34F / 256F);
                }
            }
            // 0.35 sets playback to about a third of base speed, slower than the unguided
            // missile's 0.5.
            f16GuidedMissile.GetComponent<ParticleSystem>().playbackSpeed *= 0.35F;
            f16GuidedMissile.GetComponent<Explosion>().damage = 750F;
            // This is the only effect here that changes ignoreTeamMates; every other one keeps the
            // value from its base explosion.
            f16GuidedMissile.GetComponent<Explosion>().ignoreTeamMates = false;
            f16GuidedMissile.GetComponent<PlaySoundEffect>().SoundRef = "Modernization/Explosionsound";
            f16GuidedMissile.GetComponent<Explosion>().transform.localScale *= 2.25F;
            // B2 strike: force ×1.1, radius ×1.5, damage 500, a 7.5-second lifetime, dark red tint
            // and its own sound key.
            GameObject b2Strike = UModLoader.UPool.MyPool.AddObject("B2strike", (GameObject)UModLoader.ULoader.VDic["explosions"]["E_ExplosionBombCannon"], true, HideFlags.DontSave);
            b2Strike.GetComponent<Explosion>().force *= 1.1F;
            b2Strike.GetComponent<Explosion>().radius *= 1.5F;
            b2Strike.GetComponent<RemoveAfterSeconds>().seconds = 7.5F;
            foreach (Renderer renderer in b2Strike.GetComponentsInChildren<Renderer>(true))
            {
                foreach (Material material in renderer.materials)
                {
                    material.color = new Color(178F / 256F, 34F / 256F, 34F / 256F);
                }
            }
            // 0.025 is 1/40 of the base playback speed. Over the 7.5-second lifetime that covers
            // as much animation as about 0.19 seconds at normal speed.
            b2Strike.GetComponent<ParticleSystem>().playbackSpeed *= 0.025F;
            b2Strike.GetComponent<Explosion>().damage = 500F;
            // minMassCap is set to 2 here and on the big bullet hit, 1 on the small hit and 30 on
            // the nuclear strike; the other effects keep their base value.
            b2Strike.GetComponent<Explosion>().minMassCap = 2F;
            b2Strike.GetComponent<PlaySoundEffect>().SoundRef = "Modernization/b2bombsound";
            b2Strike.GetComponent<Explosion>().transform.localScale *= 2.25F;
            // Nuclear strike, the largest effect: force ×2, radius ×15, damage 10000, screen shake
            // ×3 and a final scale of ×32.5.
            GameObject nuclearStrike = UModLoader.UPool.MyPool.AddObject("NuclearStrike", (GameObject)UModLoader.ULoader.VDic["explosions"]["E_ExplosionBombCannon"], true, HideFlags.DontSave);
            nuclearStrike.GetComponent<Explosion>().force *= 2F;
            nuclearStrike.GetComponent<Explosion>().radius *= 15F;
            nuclearStrike.GetComponent<Explosion>().damage = 10000F;
            // 0.0025 is 1/400 of base speed. The 30-second lifetime set below therefore covers the
            // same animation as 0.075 seconds at normal speed.
            nuclearStrike.GetComponent<ParticleSystem>().playbackSpeed *= 0.0025F;
            nuclearStrike.GetComponent<AddScreensShake>().amount *= 3F;
            nuclearStrike.GetComponent<Explosion>().minMassCap = 30F;
            foreach (Renderer renderer in nuclearStrike.GetComponentsInChildren<Renderer>(true))
            {
                // The materials array is read once into a local, so both loops below recolour the
                // same instances.
                Material[] materials = renderer.materials;
                // The first pass paints every material dark red.
                for (int i = 0; i < materials.Length; i++)
                {
                    materials[i].color = new Color(178F / 256F, 34F / 256F, 34F / 256F);
                }
                // The second pass starts at index 2 and repaints in orange, so indices 0 and 1
                // stay dark red. With 4 materials, 0 and 1 end dark red and 2 and 3 orange; with 2
                // or fewer, nothing is repainted.
                for (int j = 2; j < materials.Length; j++)
                {
                    materials[j].color = new Color(255F / 256F, 122F / 256F, 0F);
                }
            }
            // A 30-second lifetime, the longest of any effect here.
            nuclearStrike.GetComponent<RemoveAfterSeconds>().seconds = 30F;
            // shrink is set to false here and on the vehicle final explosion only; every other
            // effect keeps the base setting.
            nuclearStrike.GetComponent<RemoveAfterSeconds>().shrink = false;
            nuclearStrike.GetComponent<PlaySoundEffect>().SoundRef = "Modernization/nuclearexplosion";
            nuclearStrike.GetComponent<Explosion>().transform.localScale *= 32.5F;
            // Helicopter missile: radius ×0.9, damage 250, orange tint, particles at three-quarter
            // speed and scale ×1.35.
            GameObject heliMissile = UModLoader.UPool.MyPool.AddObject("helimissile", (GameObject)UModLoader.ULoader.VDic["explosions"]["E_ExplosionBombCannon"], true, HideFlags.DontSave);
            heliMissile.GetComponent<Explosion>().force *= 1F;
            heliMissile.GetComponent<Explosion>().radius *= 0.9F;
            heliMissile.GetComponent<ParticleSystem>().playbackSpeed *= 0.75F;
            heliMissile.GetComponent<Explosion>().damage = 250F;
            foreach (Renderer renderer in heliMissile.GetComponentsInChildren<Renderer>(true))
            {
                foreach (Material material in renderer.materials)
                {
                    material.color = new Color(255F / 256F, 122F / 256F, 0F);
                }
            }
            heliMissile.GetComponent<PlaySoundEffect>().SoundRef = "Modernization/Explosionsound";
            heliMissile.GetComponent<Explosion>().transform.localScale *= 1.35F;
            // Artillery strike: force ×1.125, radius ×1.2, damage 500, orange tint, a 10-second
            // lifetime, half-speed particles and scale ×1.8.
            GameObject artilleryStrike = UModLoader.UPool.MyPool.AddObject("Artillery strike", (GameObject)UModLoader.ULoader.VDic["explosions"]["E_ExplosionBombCannon"], true, HideFlags.DontSave);
            artilleryStrike.GetComponent<Explosion>().force *= 1.125F;
            artilleryStrike.GetComponent<Explosion>().radius *= 1.2F;
            foreach (Renderer renderer in artilleryStrike.GetComponentsInChildren<Renderer>(true))
            {
                foreach (Material material in renderer.materials)
                {
                    material.color = new Color(255F / 256F, 122F / 256F, 0F);
                }
            }
            artilleryStrike.GetComponent<RemoveAfterSeconds>().seconds = 10F;
            artilleryStrike.GetComponent<ParticleSystem>().playbackSpeed *= 0.5F;
            artilleryStrike.GetComponent<Explosion>().damage = 500F;
            artilleryStrike.GetComponent<PlaySoundEffect>().SoundRef = "Modernization/Explosionsound";
            artilleryStrike.GetComponent<Explosion>().transform.localScale *= 1.8F;
            // Bullet hits start from E_ExplosionSamuraiGiant rather than the cannon bomb. They are
            // shrunk hard: force ×0.15, radius ×0.1 and scale ×0.425. Neither bullet hit sets a
            // SoundRef, so both keep the base sound.
            GameObject smallBulletHit = UModLoader.UPool.MyPool.AddObject("Small Calliber Bullet hit", (GameObject)UModLoader.ULoader.VDic["explosions"]["E_ExplosionSamuraiGiant"], true, HideFlags.DontSave);
            smallBulletHit.GetComponent<Explosion>().force *= 0.15F;
            smallBulletHit.GetComponent<Explosion>().radius *= 0.1F;
            // Assigned 0 rather than multiplied, so this hit adds no screen shake whatever the
            // base amount is.
            smallBulletHit.GetComponent<AddScreensShake>().amount = 0F;
            // Damage is fixed at 0.001 rather than scaled from the base.
            smallBulletHit.GetComponent<Explosion>().damage = 0.001F;
            foreach (Renderer renderer in smallBulletHit.GetComponentsInChildren<Renderer>(true))
            {
                foreach (Material material in renderer.materials)
                {
                    // All three channels at 0 give black, with alpha 1.
                    material.color = new Color(0F, 0F, 0F);
                }
            }
            smallBulletHit.GetComponent<Explosion>().minMassCap = 1F;
            smallBulletHit.GetComponent<Explosion>().transform.localScale *= 0.425F;
            // Big calibre hit: force factor 0.3, twice the small hit's 0.15, with the same radius
            // factor. It also uses minMassCap 2 instead of 1 and scale ×0.625 instead of ×0.425.
            GameObject bigBulletHit = UModLoader.UPool.MyPool.AddObject("Big Calliber Bullet hit", (GameObject)UModLoader.ULoader.VDic["explosions"]["E_ExplosionSamuraiGiant"], true, HideFlags.DontSave);
            bigBulletHit.GetComponent<Explosion>().force *= 0.3F;
            bigBulletHit.GetComponent<AddScreensShake>().amount = 0F;
            bigBulletHit.GetComponent<Explosion>().radius *= 0.1F;
            foreach (Renderer renderer in bigBulletHit.GetComponentsInChildren<Renderer>(true))
            {
                foreach (Material material in renderer.materials)
                {
                    material.color = new Color(0F, 0F, 0F);
                }
            }
            bigBulletHit.GetComponent<Explosion>().damage = 0.001F;
            bigBulletHit.GetComponent<Explosion>().minMassCap = 2F;
            bigBulletHit.GetComponent<Explosion>().transform.localScale *= 0.625F;
            // Vehicle final explosion: force cut to 0.35 of base, damage 500, half-speed
            // particles, orange tint, and a 5-second lifetime with shrink off.
            GameObject vehicleFinalExplosion = UModLoader.UPool.MyPool.AddObject("Vehicle final explosion", (GameObject)UModLoader.ULoader.VDic["explosions"]["E_ExplosionBombCannon"], true, HideFlags.DontSave);
            vehicleFinalExplosion.GetComponent<Explosion>().force *= 0.35F;
            vehicleFinalExplosion.GetComponent<Explosion>().radius *= 1F;
            vehicleFinalExplosion.GetComponent<Explosion>().damage = 500F;
            vehicleFinalExplosion.GetComponent<ParticleSystem>().playbackSpeed *= 0.5F;
            vehicleFinalExplosion.GetComponent<AddScreensShake>().amount *= 1F;
            foreach (Renderer renderer in vehicleFinalExplosion.GetComponentsInChildren<Renderer>(true))
            {
                foreach (Material material in renderer.materials)
                {
                    material.color = new Color(255F / 256F, 122F / 256F, 0F);
                }
            }
            vehicleFinalExplosion.GetComponent<RemoveAfterSeconds>().seconds = 5F;
            vehicleFinalExplosion.GetComponent<RemoveAfterSeconds>().shrink = false;
            vehicleFinalExplosion.GetComponent<PlaySoundEffect>().SoundRef = "Modernization/Explosionsound";
            vehicleFinalExplosion.GetComponent<Explosion>().transform.localScale *= 1F;
            // Components explosion: force ×0.15, radius ×0.5, damage 250, screen shake ×0.75 and
            // half the base visual scale.
            GameObject componentsExplosion = UModLoader.UPool.MyPool.AddObject("Components explosion", (GameObject)UModLoader.ULoader.VDic["explosions"]["E_ExplosionBombCannon"], true, HideFlags.DontSave);
            componentsExplosion.GetComponent<Explosion>().force *= 0.15F;
            componentsExplosion.GetComponent<Explosion>().radius *= 0.5F;
            componentsExplosion.GetComponent<Explosion>().damage = 250F;
            componentsExplosion.GetComponent<AddScreensShake>().amount *= 0.75F;
            foreach (Renderer renderer in componentsExplosion.GetComponentsInChildren<Renderer>(true))
            {
                foreach (Material material in renderer.materials)
                {
                    material.color = new Color(255F / 256F, 122F / 256F, 0F);
                }
            }
            componentsExplosion.GetComponent<PlaySoundEffect>().SoundRef = "Modernization/Explosionsound";
            componentsExplosion.GetComponent<Explosion>().transform.localScale *= 0.5F;
            // CreatePrimitive builds the rocket as a cube in the currently open scene, and it
            // comes with a mesh, a renderer and a BoxCollider.
            GameObject rocket = GameObject.CreatePrimitive(PrimitiveType.Cube);
            // The Projectile component is added with its default field values; nothing here sets
            // its speed, damage or hit effect.
            rocket.AddComponent<TFBGames.Projectile>();
            // Registered under "rocket" with false as the third argument, whereas every explosion
            // above passes true.
            UModLoader.UPool.MyPool.AddObject("rocket", rocket, false, HideFlags.DontSave);
        }
    }
}
