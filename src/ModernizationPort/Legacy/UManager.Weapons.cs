/*
 * Applies per-unit weapon tuning. EditWeapons takes one weapon object, the hand holding it and the
 * unit's melee and range components, compares the unit's mod name against a fixed list of names,
 * and overwrites scale, physics, mesh, sound, projectile and magazine settings in the block for
 * that name. Every check is a separate if rather than else-if, so each call walks the whole list,
 * and a block without a hand test runs for whichever hand is being set up. Values come from
 * literals, from UPool by key and from the template weapons LegacyTemplates.Weapon returns for an
 * index, and meshes are swapped through PinaCollada with paths built from directory. A unit whose
 * name matches no block leaves its weapon untouched.
 */
using UnityEngine;
using Landfall.TABS;
using UModLoader;

namespace ModernizationPort.Legacy
{
    public partial class UManager
    {
        /// <summary>
        /// Configures one held weapon in place and returns nothing. The unit name picks the block,
        /// and the hand picks between left and right variants where a name has both. Blocks write
        /// both through the range and melee parameters and through components looked up on weapon,
        /// so range must be non-null for every block that writes range and melee for every block
        /// that writes melee, or the first member access throws a NullReferenceException.
        /// </summary>
        public void EditWeapons(GameObject weapon, HoldingHandler.HandType hand, Team team, Unit unit, MeleeWeapon melee, RangeWeapon range, LandfallUnitDatabase db)
        {
            // The name from ModName(unit.Entity) is computed afresh for each block and compared
            // with ModNamify of a literal, so a new unit is added by copying this pattern with its
            // name. This block has no hand test and runs for every hand the unit's weapons are
            // configured with.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Tank rider 10"))
            {
                // Assigning a fresh (1,1,1) replaces whatever scale the prefab had, unlike the *=
                // 0f forms further down, which scale relative to it.
                weapon.transform.localScale = new Vector3(1f, 1f, 1f);

                // The offset goes to the RangeWeapon found on weapon or its children, while most
                // other settings in this block go through the range parameter; both routes are
                // used throughout this method.
                weapon.GetComponentInChildren<RangeWeapon>().positionOffset = new Vector3(0, -1.35f, 0.5f);
                range.maxRange = 200;

                range.numberOfObjects = 1;

                // The projectile comes from UPool under the key "rocket"; the Javelin, Pac3 and
                // Missile Launcher blocks use the same key, so changing what that key yields
                // changes all four units.
                weapon.GetComponentInChildren<RangeWeapon>().ObjectToSpawn = UPool.MyPool.GetObject("rocket");
                range.charge = 1;
                range.projectileSpeedSpread = 1f;
                range.spread = 5f;
                // This cooldown is written through the looked-up component rather than range; the
                // value is 10.5 and pairs with a single object per shot and a 200 maxRange.
                weapon.GetComponentInChildren<RangeWeapon>().internalCooldown = 10.5f;
            }

            // Like the block above, this one has no hand test, so both hands of this unit receive
            // the Javelin mesh and settings if both are configured through here.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Javelin Missile Launcher"))
            {
                // SetStaticMesh receives a path built from directory, a uniform scale factor, two
                // vectors and a name; this block passes "javelin" as the name while most later
                // blocks pass "PinaCollada Mesh Object".
                PinaCollada.SetStaticMesh(weapon, directory + "/javelin", 0.00385f, new Vector3(0f, 180f, -90f), new Vector3(0f, 0f, 0f), "javelin");

                weapon.transform.localScale = new Vector3(1f, 1f, 1f);
                range.numberOfObjects = 1;
                range.internalCooldown = 7.5f;

                // localPosition is a property that returns a Vector3 copy, so the position is read
                // into pos, edited and written back on the line that follows; editing
                // localPosition.x directly would not compile. For example (0.1, 0, 0.5) becomes
                // (-0.2, 0, 0.3).
                Vector3 pos = weapon.transform.FindChildRecursive("LeftHand").localPosition;
                pos.x -= 0.3f;
                pos.z -= 0.2f;
                weapon.transform.FindChildRecursive("LeftHand").localPosition = pos;

                range.spread = 2.5f;
                // The in-place write to relativePosition.y compiles because holdableData and
                // relativePosition are fields reached through the Holdable component; the hold
                // point's y is set to 6 and x and z keep their prefab values.
                weapon.GetComponent<Holdable>().holdableData.relativePosition.y = 6f;

                // SoundRef is a string key; the RPG block uses the same key, so both units share
                // that shot sound.
                range.SoundRef = "Modernization/RPGsound";
                weapon.GetComponentInChildren<RangeWeapon>().ObjectToSpawn = UPool.MyPool.GetObject("rocket");
                range.maxRange = 100;
            }

            // Only the left-hand weapon of this unit is changed: the Weapon on the root gets a
            // cooldown of 1 and the first CollisionWeapon found under weapon gets damage 15.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Bringer") && hand == HoldingHandler.HandType.LeftHand)
            {
                weapon.GetComponent<Weapon>().internalCooldown = 1;
                // GetComponentInChildren checks weapon itself before its children, so a
                // CollisionWeapon on the root wins over one deeper down.
                weapon.GetComponentInChildren<CollisionWeapon>().damage = 15;
            }

            // Bringer2 receives the same two values as Bringer, so both units stay matched only
            // while these blocks are edited together.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Bringer2") && hand == HoldingHandler.HandType.LeftHand)
            {
                weapon.GetComponent<Weapon>().internalCooldown = 1;
                weapon.GetComponentInChildren<CollisionWeapon>().damage = 15;
            }

            // A zero local scale shrinks the weapon and all its child transforms to nothing, so
            // its meshes are not seen while the RangeWeapon settings below still apply.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Pac3") && hand == HoldingHandler.HandType.LeftHand)
            {
                weapon.transform.localScale = new Vector3(0f, 0f, 0f);

                weapon.GetComponentInChildren<RangeWeapon>().maxRange = 200;
                range.maxProjectilesPerFrane = 1;

                weapon.GetComponentInChildren<RangeWeapon>().ObjectToSpawn = UPool.MyPool.GetObject("rocket");
                // The whole offset vector is replaced with (-3.75, 2, 0); the Missile Launcher
                // block uses (0.75, 2, 0) with the same y.
                weapon.GetComponentInChildren<RangeWeapon>().positionOffset = new Vector3(-3.75f, 2, 0);
                range.numberOfObjects = 1;
                // LegacyMagazine.For(range) is called once per setting instead of being stored;
                // this unit gets a 10-round magazine that starts full, a ShotInterval of 1 and a
                // reload time of 15, and internalCooldown below is set to the same 1.
                LegacyMagazine.For(range).ShotInterval = 1f;
                LegacyMagazine.For(range).InitialAmmo = 10;
                LegacyMagazine.For(range).Capacity = 10;
                LegacyMagazine.For(range).ReloadSeconds = 15;
                // The charge of 0.885 is shared with the Missile Launcher and Reinforcer20 blocks;
                // spread 50 and projectileSpeedSpread 1 likewise match the Missile Launcher.
                range.charge = 0.885f;
                range.projectileSpeedSpread = 1f;
                range.spread = 50f;
                weapon.GetComponentInChildren<RangeWeapon>().internalCooldown = 1f;
            }

            // Left hand only, hidden by zero scale like Pac3, but with a 5-round magazine, a 0.5
            // ShotInterval and cooldown, an 8 reload time and a delayPerSpawn of 1.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Missile Launcher") && hand == HoldingHandler.HandType.LeftHand)
            {
                weapon.transform.localScale = new Vector3(0f, 0f, 0f);

                weapon.GetComponentInChildren<RangeWeapon>().maxRange = 200;
                // delayPerSpawn is set here but not in the Pac3 block, whose prefab value
                // therefore stays in effect.
                range.delayPerSpawn = 1;
                range.maxProjectilesPerFrane = 1;

                weapon.GetComponentInChildren<RangeWeapon>().ObjectToSpawn = UPool.MyPool.GetObject("rocket");
                weapon.GetComponentInChildren<RangeWeapon>().positionOffset = new Vector3(0.75f, 2, 0);
                range.numberOfObjects = 1;
                // ShotInterval and internalCooldown both get 0.5 in this block; across the
                // magazine blocks the two are kept equal, so tuning one calls for tuning the
                // other.
                LegacyMagazine.For(range).ShotInterval = 0.5f;
                LegacyMagazine.For(range).InitialAmmo = 5;
                LegacyMagazine.For(range).Capacity = 5;
                LegacyMagazine.For(range).ReloadSeconds = 8;
                range.charge = 0.885f;
                range.projectileSpeedSpread = 1f;
                range.spread = 50f;
                weapon.GetComponentInChildren<RangeWeapon>().internalCooldown = 0.5f;
            }

            // No hand test, so every hand of this unit gets the settings below; the Tank rider 3
            // block further down applies the same values in the same order.
            if (UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Tank rider 11"))
            {
                // Multiplying by 0f zeroes each component whatever the starting scale, so (1.2, 1,
                // 1) becomes (0, 0, 0) and the weapon's meshes vanish.
                weapon.transform.localScale *= 0f;

                // shootEvent is read from the RangeWeapon on the root of the template for index
                // 44; GetComponent returns null if that template lacks one and the member access
                // then throws, which the Minigun block guards against and this one does not.
                range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
                range.SoundRef = "Modernization/m249";
                range.shootRecoil = 0;
                range.torsoRecoil = 0;

                // Setting y, z and x one by one works because positionOffset is a field; together
                // they give an offset of (1.15, -0.85, 0).
                weapon.GetComponentInChildren<RangeWeapon>().positionOffset.y = -0.85f;
                weapon.GetComponentInChildren<RangeWeapon>().positionOffset.z = 0;
                weapon.GetComponentInChildren<RangeWeapon>().positionOffset.x = 1.15f;

                range.characterForwardOffset = 1;

                // A HoldingAnimation is required on the weapon's root here; GetComponent returns
                // null without one and the assignment throws.
                weapon.GetComponent<HoldingAnimation>().delay = 0f;

                // Freezing rotation and making the body kinematic stops physics forces and
                // collisions from moving or turning this hidden weapon; the Rigidbody found is the
                // root's if it has one, since GetComponentInChildren checks the object itself
                // first.
                weapon.GetComponentInChildren<Rigidbody>().freezeRotation = true;
                weapon.GetComponentInChildren<Rigidbody>().inertiaTensor = new Vector3(10, 10, 10);
                weapon.GetComponentInChildren<Rigidbody>().isKinematic = true;


                // upRotation is written in place on animationHoldingData, changing only its y to
                // 3.
                weapon.GetComponent<HoldingAnimation>().animationHoldingData.upRotation.y = 3f;

                range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
                // Both the shot event and the spawned object come from the same template, so this
                // unit fires whatever that template's RangeWeapon spawns.
                range.ObjectToSpawn = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().ObjectToSpawn;

                // Each shot spawns 300 objects with a delayPerSpawn of 0.05 and a 20
                // internalCooldown between shots, one projectile per frame at most.
                range.numberOfObjects = 300;
                range.delayPerSpawn = 0.05f;
                range.internalCooldown = 20f;
                range.charge *= 1f;
                // SpawnPosition.Head moves the projectile source to the head option of the enum;
                // the rifle and machine gun blocks below make the same choice.
                range.spawnPosition = RangeWeapon.SpawnPosition.Head;
                range.maxProjectilesPerFrane = 1;
                range.maxRange = 200;
                // maxAngle is written on the Weapon at weapon's root rather than through range;
                // 360 lets the full circle count as within angle.
                weapon.GetComponent<Weapon>().maxAngle = 360f;
                range.spread = 3.5f;
                weapon.GetComponentInChildren<RangeWeapon>().weaponAlignment = Weapon.WeaponAlignment.Forward;
            }

            // No hand test; this unit's weapon is hidden by zero scale, has its collisions and
            // first renderer switched off and is locked kinematic.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Tank rider 2"))
            {
                weapon.transform.localScale *= 0f;
                range.spread = 1.15f;
                range.SoundRef = "Modernization/tankfire";

                // The first call reads the Rigidbody on the root and the second the first one
                // found from the root downward; when the root has one, both calls hit the same
                // body.
                weapon.GetComponent<Rigidbody>().detectCollisions = false;
                weapon.GetComponentInChildren<Rigidbody>().detectCollisions = false;
                // Only the first MeshRenderer found is disabled; any other renderers under weapon
                // stay enabled, though the zero scale above already hides them.
                weapon.GetComponentInChildren<MeshRenderer>().enabled = false;
                weapon.GetComponentInChildren<Rigidbody>().freezeRotation = true;
                weapon.GetComponentInChildren<Rigidbody>().isKinematic = true;
                weapon.GetComponent<Rigidbody>().inertiaTensorRotation = new UnityEngine.Quaternion(20, 20, 20, 20);
                weapon.GetComponentInChildren<Rigidbody>().inertiaTensor = new Vector3(10, 10, 10);
                // range.maxAngle gets 0 here and the Weapon on weapon's root gets 10 further down;
                // if range is that same component the later 10 is the value that remains.
                range.maxAngle = 0;

                // characterForwardOffset 6 with positionOffset.y -1.85 sets where shots start
                // relative to the character; x and z of the offset keep their prefab values.
                range.characterForwardOffset = 6f;
                weapon.GetComponentInChildren<RangeWeapon>().positionOffset.y = -1.85f;

                // A 2.5 cooldown with randomCooldown set false further down keeps the interval
                // between shots fixed at that value.
                range.internalCooldown = 2.5f;
                range.randomZ = 1.5f;

                weapon.GetComponent<Weapon>().maxRange = 200;

                range.torsoRecoil = 1.5f;
                range.shootRecoil = 1.5f;
                // Component.GetComponent searches its own GameObject, so this chain reaches the
                // same RangeWeapon as weapon.GetComponent<RangeWeapon>() and sets its charge to
                // 1.075.
                weapon.GetComponent<Weapon>().GetComponent<RangeWeapon>().charge = 1.075f;

                // The spawned object comes from the template for index 70 while the shot event
                // comes from index 44, so this unit mixes two templates.
                weapon.GetComponentInChildren<RangeWeapon>().ObjectToSpawn = LegacyTemplates.Weapon(70).GetComponentInChildren<RangeWeapon>().ObjectToSpawn;
                range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
                weapon.GetComponent<Weapon>().maxAngle = 10;
                range.randomCooldown = false;
                range.numberOfObjects = 1;
                // numberOfObjects is written twice, once through range and once through the root's
                // RangeWeapon; both writes give 1.
                weapon.GetComponent<Weapon>().GetComponent<RangeWeapon>().numberOfObjects = 1;
                weapon.GetComponentInChildren<Weapon>().weaponAlignment = Weapon.WeaponAlignment.Forward;
            }

            // This and the next four name checks set the same pair on melee for every hand: a 0.1
            // maxRange and a PositiveInfinity cooldown, which is greater than any finite time
            // value, so a cooldown compared against elapsed seconds is never met. melee must be
            // non-null for these units.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("F16"))
            {
                melee.maxRange = 0.1f;
                melee.internalCooldown = float.PositiveInfinity;
            }

            // Same melee pair as the block above.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("SR-71 Blackbird"))
            {
                melee.maxRange = 0.1f;
                melee.internalCooldown = float.PositiveInfinity;
            }
            // Same melee pair as the blocks above.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Drone"))
            {
                melee.maxRange = 0.1f;
                melee.internalCooldown = float.PositiveInfinity;
            }

            // Same melee pair as the blocks above.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("B2 Stealth Bomber"))
            {
                melee.maxRange = 0.1f;
                melee.internalCooldown = float.PositiveInfinity;
            }

            // Same melee pair as the blocks above; the Transport helicopter block differs by using
            // a maxRange of 100 and zero scale.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Attack helicopter"))
            {
                melee.maxRange = 0.1f;
                melee.internalCooldown = float.PositiveInfinity;
            }

            // Applies the same settings as the Tank rider 11 block, value for value and in the
            // same order; changing one without the other makes the two units diverge.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Tank rider 3"))
            {
                // Zero scale hides the weapon; the offset below works out to (1.15, -0.85, 0), as
                // in the Tank rider 11 block.
                weapon.transform.localScale *= 0f;

                range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
                range.SoundRef = "Modernization/m249";
                range.shootRecoil = 0;
                range.torsoRecoil = 0;
                weapon.GetComponentInChildren<RangeWeapon>().positionOffset.y = -0.85f;
                weapon.GetComponentInChildren<RangeWeapon>().positionOffset.z = 0;
                weapon.GetComponentInChildren<RangeWeapon>().positionOffset.x = 1.15f;
                range.characterForwardOffset = 1;
                weapon.GetComponent<HoldingAnimation>().delay = 0f;

                weapon.GetComponentInChildren<Rigidbody>().freezeRotation = true;
                weapon.GetComponentInChildren<Rigidbody>().inertiaTensor = new Vector3(10, 10, 10);
                weapon.GetComponentInChildren<Rigidbody>().isKinematic = true;
                weapon.GetComponent<HoldingAnimation>().animationHoldingData.upRotation.y = 3f;

                range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
                range.ObjectToSpawn = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().ObjectToSpawn;

                // 300 objects per shot at a delayPerSpawn of 0.05, a 20 cooldown and a 200
                // maxRange, the same numbers as the Tank rider 11 block.
                range.numberOfObjects = 300;
                range.delayPerSpawn = 0.05f;
                range.internalCooldown = 20f;
                range.charge *= 1f;
                range.spawnPosition = RangeWeapon.SpawnPosition.Head;
                range.maxProjectilesPerFrane = 1;
                range.maxRange = 200;
                weapon.GetComponent<Weapon>().maxAngle = 360f;
                range.spread = 3.5f;
                weapon.GetComponentInChildren<RangeWeapon>().weaponAlignment = Weapon.WeaponAlignment.Forward;
            }

            // No hand test; the weapon keeps its scale, and maxRange and clampRange both become
            // 100.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Reinforcer23"))
            {
                weapon.transform.localScale *= 1f;
                range.maxRange = 100;
                range.clampRange = 100;

                // Ten objects per shot with a delayPerSpawn of 2, a spread of 500, a cooldown of
                // 100 and a charge of 0.35.
                range.numberOfObjects = 10;
                range.delayPerSpawn = 2f;
                range.spread = 500;
                range.internalCooldown = 100f;
                range.charge = 0.35f;
                // The spawned object is taken from the template for index 50, which no other block
                // in this method reads.
                range.ObjectToSpawn = LegacyTemplates.Weapon(50).GetComponent<RangeWeapon>().ObjectToSpawn;
            }

            // No hand test; the weapon is hidden by zero scale and melee gets a 100 maxRange with
            // an infinite cooldown, so melee must be non-null for this unit.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Transport helicopter"))
            {
                weapon.transform.localScale *= 0f;

                melee.maxRange = 100f;
                melee.internalCooldown = float.PositiveInfinity;
            }

            // Left hand only. This and the Tank rider 8, 4, 7, 6 and 5 blocks share one setup:
            // scale (1,1,1), a non-colliding kinematic Rigidbody with frozen rotation, the first
            // MeshRenderer disabled and recoil zeroed; they differ in offset, count, delay,
            // charge, spread, cooldown and range.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Tank rider 9") && hand == HoldingHandler.HandType.LeftHand)
            {
                weapon.transform.localScale = new Vector3(1f, 1f, 1f);

                // Ensure<Rigidbody> runs before any Rigidbody is read in this block, so it must
                // stay ahead of the GetComponentInChildren<Rigidbody>() calls that follow.
                PortRuntime.Ensure<Rigidbody>(weapon);
                weapon.GetComponentInChildren<Rigidbody>().detectCollisions = false;
                // With scale left at (1,1,1), hiding depends on this renderer switch, which
                // affects only the first MeshRenderer found.
                weapon.GetComponentInChildren<MeshRenderer>().enabled = false;
                weapon.GetComponentInChildren<Rigidbody>().freezeRotation = true;
                weapon.GetComponentInChildren<Rigidbody>().isKinematic = true;

                range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
                // An offset of (0, 34, 0) places the shot source far above the unit; the Tank
                // rider 8, 7 and 6 blocks use 33.5 and the Tank rider 4 and 5 blocks use -0.85.
                weapon.GetComponentInChildren<RangeWeapon>().positionOffset = new Vector3(0, 34, 0);
                range.numberOfObjects = 1;
                range.delayPerSpawn = 1f;
                range.charge = 1.065f;
                range.SoundRef = "Modernization/missilelaunch";
                range.spread = 0f;
                // One object per shot with a 35.5 cooldown and a 100 maxRange.
                range.internalCooldown = 35.5f;
                range.maxRange = 100;
                range.shootRecoil = 0f;
                range.torsoRecoil = 0f;
            }

            // Left hand only. SetMeshRenderers(weapon, false) is called before the mesh swap; the
            // paratrooper variant below skips that call and only adds the mesh.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("P90") && hand == HoldingHandler.HandType.LeftHand)
            {
                PinaCollada.SetMeshRenderers(weapon, false);
                PinaCollada.SetStaticMesh(weapon, directory + "/p90", 0.00076f, new Vector3(0f, 180f, 0f), new Vector3(0.05f, 0f, 0.4f), "PinaCollada Mesh Object");
                // A non-uniform scale of (0.25, 0.55, 0.55) is applied after the mesh is set and
                // applies to the added mesh with the rest of the weapon.
                weapon.transform.localScale = new Vector3(0.25f, 0.55f, 0.55f);
                range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
                // The aim help curve comes from the template for index 2 while shot event and
                // projectile come from index 44.
                range.shootHelpAngleCurve = LegacyTemplates.Weapon(2).GetComponent<RangeWeapon>().shootHelpAngleCurve;

                range.SoundRef = "Modernization/p90";
                range.shootRecoil = 3.5f;
                range.torsoRecoil = 1.5f;
                // characterForwardOffset -0.4; the y and z of positionOffset are zeroed and x
                // keeps its prefab value.
                range.characterForwardOffset = -0.4f;
                range.positionOffset.y = 0f;
                range.positionOffset.z = 0f;

                weapon.GetComponent<HoldingAnimation>().animationHoldingData.upRotation.y = 10f;
                weapon.GetComponentInChildren<RangeWeapon>().ObjectToSpawn = LegacyTemplates.Weapon(44).GetComponentInChildren<RangeWeapon>().ObjectToSpawn;
                // Magazine settings: InitialAmmo 50, Capacity 25, ShotInterval 0.06 matched by
                // internalCooldown 0.06, and ReloadSeconds 4, with the shared reload sound key.
                LegacyMagazine.For(range).ReloadSound = "Modernization/reloadsound";
                weapon.GetComponent<HoldingAnimation>().delay = 0f;
                LegacyMagazine.For(range).InitialAmmo = 50;
                LegacyMagazine.For(range).ShotInterval = 0.06f;
                range.numberOfObjects = 1;
                range.internalCooldown = 0.06f;
                LegacyMagazine.For(range).Capacity = 25;
                LegacyMagazine.For(range).ReloadSeconds = 4f;
                range.charge *= 1f;
                // maxRange 145 and spread 4.5; the paratrooper variant uses the same range with
                // spread 3.5.
                range.maxRange = 145;
                range.spread = 4.5f;
            }

            // Paratrooper variant of the block above: no SetMeshRenderers call and no
            // numberOfObjects change, Capacity 50 instead of 25, reload 5 instead of 4, a 360
            // maxAngle, spread 3.5 and the hold point moved to z -0.25.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("P90(Paratrooper)") && hand == HoldingHandler.HandType.LeftHand)
            {
                PinaCollada.SetStaticMesh(weapon, directory + "/p90", 0.00076f, new Vector3(0f, 180f, 0f), new Vector3(0.05f, 0f, 0.4f), "PinaCollada Mesh Object");
                range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
                weapon.transform.localScale = new Vector3(0.25f, 0.55f, 0.55f);

                range.SoundRef = "Modernization/p90";
                range.shootRecoil = 3.5f;
                range.torsoRecoil = 1.5f;
                range.characterForwardOffset = -0.4f;
                range.positionOffset.y = 0f;
                range.positionOffset.z = 0f;
                weapon.GetComponent<HoldingAnimation>().animationHoldingData.upRotation.y = 10f;
                weapon.GetComponentInChildren<RangeWeapon>().ObjectToSpawn = LegacyTemplates.Weapon(44).GetComponentInChildren<RangeWeapon>().ObjectToSpawn;
                weapon.GetComponent<HoldingAnimation>().delay = 0f;
                LegacyMagazine.For(range).ReloadSound = "Modernization/reloadsound";
                LegacyMagazine.For(range).InitialAmmo = 50;
                LegacyMagazine.For(range).ShotInterval = 0.06f;
                range.internalCooldown = 0.06f;
                LegacyMagazine.For(range).Capacity = 50;
                LegacyMagazine.For(range).ReloadSeconds = 5f;
                range.charge *= 1f;
                range.maxRange = 145;
                weapon.GetComponent<Weapon>().maxAngle = 360f;
                range.spread = 3.5f;
                // Only z of relativePosition changes, to -0.25; x and y keep their prefab values.
                weapon.GetComponent<Holdable>().holdableData.relativePosition.z = -0.25f;
            }

            // Left hand: a MedKit mesh with scale (0.5, 2, 1.215), a Rigidbody that no longer
            // collides, heavier drag and mass, and a RangeWeapon whose infinite cooldown means it
            // never fires.
            if (UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Battlefield Medic") && hand == HoldingHandler.HandType.LeftHand)
            {
                PinaCollada.SetStaticMesh(weapon, directory + "/MedKit", 0.1f, new Vector3(-90f, -90f, 0f), new Vector3(0f, -0.05f, 0f), "PinaCollada Mesh Object");
                weapon.transform.localScale = new Vector3(0.5f, 2.0f, 1.215f);

                // Ensure<Rigidbody> comes before the GetComponent<Rigidbody>() reads below; this
                // block reads the root only, so the body it sets is the one on weapon itself.
                PortRuntime.Ensure<Rigidbody>(weapon);

                weapon.GetComponent<Rigidbody>().detectCollisions = false;
                // angularDrag 25.5, drag 7.5 and mass 3.5, against 15.5, 5.5 and 2.5 in the
                // right-hand block.
                weapon.GetComponent<Rigidbody>().angularDrag = 25.5f;
                weapon.GetComponent<Rigidbody>().drag = 7.5f;
                weapon.GetComponent<Rigidbody>().mass = 3.5f;
                weapon.GetComponentInChildren<RangeWeapon>().internalCooldown = float.PositiveInfinity;
                range.maxRange = 1.15f;
            }

            // Right hand: hidden by zero scale and given no Ensure<Rigidbody> call, so the weapon
            // root must already carry a Rigidbody or GetComponent returns null and the first write
            // throws.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Battlefield Medic") && hand == HoldingHandler.HandType.RightHand)
            {
                weapon.transform.localScale = new Vector3(0f, 0f, 0f);

                weapon.GetComponent<Rigidbody>().detectCollisions = false;
                weapon.GetComponent<Rigidbody>().angularDrag = 15.5f;
                weapon.GetComponent<Rigidbody>().drag = 5.5f;
                weapon.GetComponent<Rigidbody>().mass = 2.5f;
                weapon.GetComponent<Rigidbody>().inertiaTensorRotation = new UnityEngine.Quaternion(2, 2, 2, 2);
                weapon.GetComponent<Rigidbody>().inertiaTensor = new Vector3(3, 3, 3);

                // Unlike the left hand's infinite cooldown this one has 0.5, with a 1.25 maxRange.
                weapon.GetComponentInChildren<RangeWeapon>().maxRange = 1.25f;
                weapon.GetComponentInChildren<RangeWeapon>().internalCooldown = 0.5f;
            }

            // Paratrooper variant of the left-hand medic block, adding an inertia tensor of
            // (10,10,10) and a matching rotation on the first Rigidbody found from the root down.
            if (UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Battlefield Medic(Paratrooper)") && hand == HoldingHandler.HandType.LeftHand)
            {
                PinaCollada.SetStaticMesh(weapon, directory + "/MedKit", 0.1f, new Vector3(-90f, -90f, 0f), new Vector3(0f, -0.05f, 0f), "PinaCollada Mesh Object");
                weapon.transform.localScale = new Vector3(0.5f, 2.0f, 1.215f);

                PortRuntime.Ensure<Rigidbody>(weapon);

                weapon.GetComponent<Rigidbody>().detectCollisions = false;
                weapon.GetComponent<Rigidbody>().angularDrag = 25.5f;
                // These two writes go through GetComponentInChildren while the drag and mass
                // writes go through GetComponent; when the root has the body, both reach the same
                // Rigidbody.
                weapon.GetComponentInChildren<Rigidbody>().inertiaTensor = new Vector3(10, 10, 10);
                weapon.GetComponentInChildren<Rigidbody>().inertiaTensorRotation = new UnityEngine.Quaternion(10, 10, 10, 10);
                weapon.GetComponent<Rigidbody>().drag = 7.5f;
                weapon.GetComponent<Rigidbody>().mass = 3.5f;
                weapon.GetComponentInChildren<RangeWeapon>().internalCooldown = float.PositiveInfinity;
                range.maxRange = 1.15f;
            }

            // Paratrooper variant of the right-hand medic block; as there, a Rigidbody on the root
            // is required.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Battlefield Medic(Paratrooper)") && hand == HoldingHandler.HandType.RightHand)
            {
                weapon.transform.localScale = new Vector3(0f, 0f, 0f);

                weapon.GetComponent<Rigidbody>().detectCollisions = false;
                weapon.GetComponent<Rigidbody>().angularDrag = 15.5f;
                weapon.GetComponent<Rigidbody>().drag = 5.5f;
                // The tensor (10,10,10) and rotation set here are overwritten a few lines down
                // with (3,3,3) and (2,2,2,2) when the root holds the body, so the later values are
                // those that remain.
                weapon.GetComponentInChildren<Rigidbody>().inertiaTensor = new Vector3(10, 10, 10);
                weapon.GetComponentInChildren<Rigidbody>().inertiaTensorRotation = new UnityEngine.Quaternion(10, 10, 10, 10);

                weapon.GetComponent<Rigidbody>().mass = 2.5f;
                weapon.GetComponent<Rigidbody>().inertiaTensorRotation = new UnityEngine.Quaternion(2, 2, 2, 2);
                weapon.GetComponent<Rigidbody>().inertiaTensor = new Vector3(3, 3, 3);

                // maxRange 1.25 and cooldown 0.5, the same values as the non-paratrooper right
                // hand.
                weapon.GetComponentInChildren<RangeWeapon>().maxRange = 1.25f;
                weapon.GetComponentInChildren<RangeWeapon>().internalCooldown = 0.5f;

            }

            // Left hand: the same firing settings as the FN-Scar block below, with a different
            // mesh, a (2, 0.75, 1.5) scale and no maxProjectilesPerFrane change.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Lieutenant") && hand == HoldingHandler.HandType.LeftHand)
            {
                PinaCollada.SetStaticMesh(weapon, directory + "/Scarwith2xscope", 0.0075f, new Vector3(-90f, 0f, 0f), new Vector3(0f, 0.2f, 0.05f), "PinaCollada Mesh Object");
                range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
                // Scale is set after SetStaticMesh, stretching the weapon and its added mesh to 2
                // on x, 0.75 on y and 1.5 on z.
                weapon.transform.localScale = new Vector3(2, 0.75f, 1.5f);


                range.SoundRef = "Modernization/fnscar";
                range.shootRecoil = 5.5f;
                range.torsoRecoil = 2f;
                weapon.GetComponent<HoldingAnimation>().delay = 0f;
                // characterForwardOffset -0.85 and a HoldingAnimation delay of 0, both shared with
                // the FN-Scar blocks.
                range.characterForwardOffset = -0.85f;

                weapon.GetComponent<HoldingAnimation>().animationHoldingData.upRotation.y = 4f;

                range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
                range.ObjectToSpawn = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().ObjectToSpawn;



                LegacyMagazine.For(range).ReloadSound = "Modernization/reloadsound";
                // A 30-round magazine that starts full, a 0.075 ShotInterval matched by
                // internalCooldown, and a 5 reload time.
                LegacyMagazine.For(range).InitialAmmo = 30;
                LegacyMagazine.For(range).ShotInterval = 0.075f;
                range.internalCooldown = 0.075f;
                LegacyMagazine.For(range).Capacity = 30;
                LegacyMagazine.For(range).ReloadSeconds = 5f;
                range.charge *= 1f;

                range.spawnPosition = RangeWeapon.SpawnPosition.Head;
                // maxRange 150, a 360 maxAngle on the root Weapon, spread 1.5 and a hold point
                // moved to x -0.25.
                range.maxRange = 150;
                weapon.GetComponent<Weapon>().maxAngle = 360f;
                range.spread = 1.5f;
                weapon.GetComponent<Holdable>().holdableData.relativePosition.x = -0.25f;
            }

            // Left hand: hidden by zero scale, with collisions off on the root Rigidbody, which
            // must exist since no Ensure call precedes it.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Reinforcer20") && hand == HoldingHandler.HandType.LeftHand)
            {
                weapon.transform.localScale = new Vector3(0f, 0f, 0f);

                weapon.GetComponent<Rigidbody>().detectCollisions = false;

                // maxRange 500 with an offset of (0, 34.5, 0), ten objects per shot at a
                // delayPerSpawn of 1 and a 100 cooldown.
                weapon.GetComponentInChildren<RangeWeapon>().maxRange = 500;
                range.delayPerSpawn = 1;
                range.maxProjectilesPerFrane = 1;

                weapon.GetComponentInChildren<RangeWeapon>().positionOffset = new Vector3(0, 34.5f, 0);
                range.numberOfObjects = 10;
                range.charge = 0.885f;
                range.projectileSpeedSpread = 1f;
                range.spread = 50f;
                weapon.GetComponentInChildren<RangeWeapon>().internalCooldown = 100f;
            }

            // Left hand: hidden, collisions off on the root Rigidbody, maxRange 1000, four objects
            // per shot, projectileSpeedSpread 10, spread 500 and a 50 cooldown.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Reinforcer21") && hand == HoldingHandler.HandType.LeftHand)
            {
                weapon.transform.localScale = new Vector3(0f, 0f, 0f);

                weapon.GetComponent<Rigidbody>().detectCollisions = false;

                // ObjectToSpawn is not set in this block, so the prefab's projectile stays.
                weapon.GetComponentInChildren<RangeWeapon>().maxRange = 1000;

                range.numberOfObjects = 4;
                range.charge = 0.885f;
                range.projectileSpeedSpread = 10f;
                range.spread = 500f;
                weapon.GetComponentInChildren<RangeWeapon>().internalCooldown = 50f;
            }

            // Left hand: a pistol setup shared with the Blitz shield left hand, which differs only
            // in extra holding animation data from the template for index 70 and an
            // internalCooldown written first as 0.9 and then as 1.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Artillery-strike caller") && hand == HoldingHandler.HandType.LeftHand)
            {
                PinaCollada.SetStaticMesh(weapon, directory + "/beretta", 0.0015f, new Vector3(0f, -90f, 0f), new Vector3(0f, -0.085f, 0f), "PinaCollada Mesh Object");
                range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
                weapon.transform.localScale = new Vector3(1, 1, 1);
                // AddComponent attaches a BlockMove and GetComponent then disables it;
                // GetComponent returns the first BlockMove on the root, which is the new one
                // unless the weapon already carried one.
                weapon.AddComponent<BlockMove>();
                weapon.GetComponent<BlockMove>().enabled = false;

                range.characterForwardOffset = -1.65f;
                range.allowedToFire = true;
                range.shootRecoil = 5f;
                // GetComponentInChildren looks at the root first, so sliceEffect is cleared on the
                // same BlockMove disabled above when no other sits on the root.
                weapon.GetComponentInChildren<BlockMove>().sliceEffect = null;
                range.torsoRecoil = 5f;

                range.charge *= 1f;
                // A 9-round magazine that starts full, a ShotInterval of 1 matched by
                // internalCooldown, and a 3 reload time.
                LegacyMagazine.For(range).InitialAmmo = 9;
                LegacyMagazine.For(range).ShotInterval = 1f;
                LegacyMagazine.For(range).ReloadSound = "Modernization/reloadsound";
                range.internalCooldown = 1f;
                LegacyMagazine.For(range).Capacity = 9;
                LegacyMagazine.For(range).ReloadSeconds = 3f;
                // A HoldingAnimation delay of 1, with the hold point moved to z -0.2 and x 0.45.
                weapon.GetComponent<HoldingAnimation>().delay = 1f;
                weapon.GetComponent<Holdable>().holdableData.relativePosition.z = -0.2f;
                weapon.GetComponent<Holdable>().holdableData.relativePosition.x = 0.45f;

                weapon.GetComponentInChildren<RangeWeapon>().ObjectToSpawn = LegacyTemplates.Weapon(44).GetComponentInChildren<RangeWeapon>().ObjectToSpawn;
                range.maxRange = 85f;
                weapon.GetComponent<Weapon>().maxAngle = 360f;
                range.spread = 1.5f;
            }

            // Right hand: a radio mesh on a Weapon with an infinite cooldown and a maxRange of 1,
            // so it never attacks.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Artillery-strike caller") && hand == HoldingHandler.HandType.RightHand)
            {
                PinaCollada.SetStaticMesh(weapon, directory + "/radio", 0.004f, new Vector3(-90f, 0f, 0f), new Vector3(0f, -0f, 0.5f), "PinaCollada Mesh Object");

                weapon.GetComponent<Weapon>().internalCooldown = float.PositiveInfinity;
                weapon.GetComponent<Weapon>().maxRange = 1f;
                weapon.transform.localScale = new Vector3(1, 1, 1);

                // Ensure<Rigidbody> precedes the collision switch so the
                // GetComponentInChildren<Rigidbody>() call below has a body to reach.
                PortRuntime.Ensure<Rigidbody>(weapon);
                weapon.GetComponentInChildren<Rigidbody>().detectCollisions = false;
            }

            // No hand test. This block sets isKinematic to false where every other block that
            // touches it sets true, and it uses WeaponAlignment.Up where the others use Forward.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Artillery"))
            {
                PortRuntime.Ensure<Rigidbody>(weapon);
                weapon.GetComponentInChildren<Rigidbody>().angularDrag = 1f;
                weapon.GetComponentInChildren<Rigidbody>().drag = 1f;
                weapon.GetComponentInChildren<Rigidbody>().detectCollisions = false;
                // The body stays non-kinematic with drag and angularDrag of 1, but collisions are
                // off and the zero scale below hides it.
                weapon.GetComponentInChildren<Rigidbody>().isKinematic = false;



                // Twenty objects per shot at a delayPerSpawn of 1, one per frame at most, with a
                // cooldown of 25.
                range.numberOfObjects = 20;
                range.maxProjectilesPerFrane = 1;
                range.delayPerSpawn = 1f;
                weapon.GetComponent<Rigidbody>().inertiaTensorRotation = new UnityEngine.Quaternion(2f, 2f, 2f, 2f);
                weapon.GetComponent<Rigidbody>().inertiaTensor = new Vector3(2, 2, 2);

                // maxAngle is set to 30 here and SoundRef to null further down, and both are
                // assigned again later in the block, so the values that remain are a maxAngle of
                // 360 and the fire sound key.
                range.maxAngle = 30;
                // An offset of (0, 25, 0) places the shot source well above the unit.
                weapon.GetComponentInChildren<RangeWeapon>().positionOffset = new Vector3(0, 25, 0);
                weapon.GetComponent<HoldingAnimation>().animatePosition = false;
                weapon.GetComponent<HoldingAnimation>().animateRotation = false;
                range.SoundRef = null;
                weapon.transform.localScale *= 0f;
                // isRange is set on the Weapon at weapon's root.
                weapon.GetComponent<Weapon>().isRange = true;

                // maxRange 300, spread 10.5 and projectileSpeedSpread 5, with recoil zeroed and a
                // charge of 1.15.
                range.maxRange = 300;
                range.maxAngle = 360f;
                range.internalCooldown = 25f;
                range.spread = 10.5f;
                range.projectileSpeedSpread = 5f;
                range.SoundRef = "Modernization/artileryfire";
                range.torsoRecoil = 0;
                range.shootRecoil = 0;
                weapon.GetComponentInChildren<RangeWeapon>().weaponAlignment = Weapon.WeaponAlignment.Up;
                range.charge = 1.15f;
            }

            // Left hand: a grenade mesh, a 30 maxRange, a charge of 1.05 and a cooldown of 3; the
            // spawned object comes from the template for index 49, as in the Tank rider 8 and
            // Grenade Launcher blocks.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Grenade thrower") && hand == HoldingHandler.HandType.LeftHand)
            {
                PinaCollada.SetStaticMesh(weapon, directory + "/grenade", 0.013f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0f, -0.28f), "PinaCollada Mesh Object");
                weapon.transform.localScale = new Vector3(1, 1, 1);
                range.maxRange = 30;
                range.charge = 1.05f;
                range.ObjectToSpawn = LegacyTemplates.Weapon(49).GetComponent<RangeWeapon>().ObjectToSpawn;
                range.internalCooldown = 3f;
            }

            // Left hand: one object per shot, a 4.5 cooldown, a charge of 1.075 and a tight spread
            // of 0.25, with the same sound key as the Javelin block.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("RPG") && hand == HoldingHandler.HandType.LeftHand)
            {
                PinaCollada.SetStaticMesh(weapon, directory + "/RPG", 0.0005f, new Vector3(-90f, 180f, 0f), new Vector3(0f, 0.1f, 0.095f), "PinaCollada Mesh Object");
                weapon.transform.localScale = new Vector3(1, 1, 1);

                range.characterForwardOffset = 0f;

                range.numberOfObjects = 1;

                range.internalCooldown = 4.5f;
                range.charge = 1.075f;
                range.spread = 0.25f;
                range.SoundRef = "Modernization/RPGsound";
                // The projectile comes from the template for index 14, which no other block in
                // this method reads.
                weapon.GetComponentInChildren<RangeWeapon>().ObjectToSpawn = LegacyTemplates.Weapon(14).GetComponentInChildren<RangeWeapon>().ObjectToSpawn;
                range.maxRange = 80;
            }

            // Left hand, same hidden kinematic setup as Tank rider 9, with a projectile from the
            // template for index 49 and the offset at (0, 33.5, 0).
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Tank rider 8") && hand == HoldingHandler.HandType.LeftHand)
            {
                weapon.transform.localScale = new Vector3(1f, 1f, 1f);

                PortRuntime.Ensure<Rigidbody>(weapon);
                weapon.GetComponentInChildren<Rigidbody>().detectCollisions = false;
                weapon.GetComponentInChildren<MeshRenderer>().enabled = false;
                weapon.GetComponentInChildren<Rigidbody>().freezeRotation = true;
                // Disabling the first MeshRenderer again has the same target as the call two lines
                // up.
                weapon.GetComponentInChildren<MeshRenderer>().enabled = false;
                weapon.GetComponentInChildren<Rigidbody>().isKinematic = true;
                range.SoundRef = "Modernization/missilelaunch";
                weapon.GetComponentInChildren<RangeWeapon>().ObjectToSpawn = LegacyTemplates.Weapon(49).GetComponentInChildren<RangeWeapon>().ObjectToSpawn;
                range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
                weapon.GetComponentInChildren<RangeWeapon>().positionOffset = new Vector3(0, 33.5f, 0);
                // Two objects per shot at a delayPerSpawn of 0.75, a 15.5 cooldown, spread 10.5
                // and a 40 maxRange.
                range.numberOfObjects = 2;
                range.delayPerSpawn = 0.75f;
                range.charge = 1.09f;

                range.spread = 10.5f;
                range.internalCooldown = 15.5f;
                range.maxRange = 40f;
                range.shootRecoil = 0f;
                range.torsoRecoil = 0f;
            }

            // Left hand, same hidden kinematic setup as Tank rider 9, with the offset at (0,
            // -0.85, 0).
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Tank rider 4") && hand == HoldingHandler.HandType.LeftHand)
            {
                weapon.transform.localScale = new Vector3(1f, 1f, 1f);

                PortRuntime.Ensure<Rigidbody>(weapon);
                weapon.GetComponentInChildren<Rigidbody>().detectCollisions = false;
                weapon.GetComponentInChildren<MeshRenderer>().enabled = false;
                weapon.GetComponentInChildren<Rigidbody>().freezeRotation = true;
                weapon.GetComponentInChildren<MeshRenderer>().enabled = false;
                weapon.GetComponentInChildren<Rigidbody>().isKinematic = true;

                range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
                weapon.GetComponentInChildren<RangeWeapon>().positionOffset = new Vector3(0, -0.85f, 0);
                // Four objects per shot at a delayPerSpawn of 1, a charge of 1.095, spread 4.5, a
                // 10.5 cooldown and a 100 maxRange.
                range.numberOfObjects = 4;
                range.delayPerSpawn = 1f;
                range.charge = 1.095f;
                range.SoundRef = "Modernization/missilelaunch";
                range.spread = 4.5f;
                range.internalCooldown = 10.5f;
                range.maxRange = 100;
                range.shootRecoil = 0f;
                range.torsoRecoil = 0f;
            }

            // Left hand, same hidden kinematic setup as Tank rider 9, with the offset at (0, 33.5,
            // 0).
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Tank rider 7") && hand == HoldingHandler.HandType.LeftHand)
            {
                weapon.transform.localScale = new Vector3(1f, 1f, 1f);

                PortRuntime.Ensure<Rigidbody>(weapon);
                weapon.GetComponentInChildren<Rigidbody>().detectCollisions = false;
                weapon.GetComponentInChildren<MeshRenderer>().enabled = false;
                weapon.GetComponentInChildren<Rigidbody>().freezeRotation = true;
                weapon.GetComponentInChildren<MeshRenderer>().enabled = false;
                weapon.GetComponentInChildren<Rigidbody>().isKinematic = true;

                range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
                weapon.GetComponentInChildren<RangeWeapon>().positionOffset = new Vector3(0, 33.5f, 0);
                // Four objects per shot at a delayPerSpawn of 1 like Tank rider 4, but a wider
                // spread of 15.5 and a longer cooldown of 25.5.
                range.numberOfObjects = 4;
                range.delayPerSpawn = 1f;
                range.charge = 1.095f;
                range.SoundRef = "Modernization/missilelaunch";
                range.spread = 15.5f;
                range.internalCooldown = 25.5f;
                range.maxRange = 100;
                range.shootRecoil = 0f;
                range.torsoRecoil = 0f;
            }

            // Left hand, same hidden kinematic setup as Tank rider 9, with the offset at (0, 33.5,
            // 0) and no SoundRef change, so the prefab's sound stays.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Tank rider 6") && hand == HoldingHandler.HandType.LeftHand)
            {
                weapon.transform.localScale = new Vector3(1f, 1f, 1f);

                PortRuntime.Ensure<Rigidbody>(weapon);
                weapon.GetComponentInChildren<Rigidbody>().detectCollisions = false;
                weapon.GetComponentInChildren<MeshRenderer>().enabled = false;
                weapon.GetComponentInChildren<Rigidbody>().freezeRotation = true;
                weapon.GetComponentInChildren<MeshRenderer>().enabled = false;
                weapon.GetComponentInChildren<Rigidbody>().isKinematic = true;

                range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
                weapon.GetComponentInChildren<RangeWeapon>().positionOffset = new Vector3(0, 33.5f, 0);
                // Twenty objects per shot at a delayPerSpawn of 0.05 with a low charge of 0.1,
                // spread 100, a 50 cooldown and a 10 maxRange.
                range.numberOfObjects = 20;
                range.delayPerSpawn = 0.05f;
                range.charge = 0.1f;

                range.spread = 100f;
                range.internalCooldown = 50f;
                range.maxRange = 10f;
                range.shootRecoil = 0f;
                range.torsoRecoil = 0f;
            }

            // Left hand, same hidden kinematic setup as Tank rider 9, with the offset at (0,
            // -0.85, 0).
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Tank rider 5") && hand == HoldingHandler.HandType.LeftHand)
            {
                weapon.transform.localScale = new Vector3(1f, 1f, 1f);

                PortRuntime.Ensure<Rigidbody>(weapon);
                weapon.GetComponentInChildren<Rigidbody>().detectCollisions = false;
                weapon.GetComponentInChildren<MeshRenderer>().enabled = false;
                weapon.GetComponentInChildren<Rigidbody>().freezeRotation = true;
                weapon.GetComponentInChildren<MeshRenderer>().enabled = false;
                weapon.GetComponentInChildren<Rigidbody>().isKinematic = true;

                range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
                weapon.GetComponentInChildren<RangeWeapon>().positionOffset = new Vector3(0, -0.85f, 0);
                // Eight objects per shot at a delayPerSpawn of 0.4, spread 6.5, a 15.5 cooldown
                // and a 50 maxRange.
                range.numberOfObjects = 8;
                range.delayPerSpawn = 0.4f;
                range.charge = 1.095f;
                range.SoundRef = "Modernization/missilelaunch";
                range.spread = 6.5f;
                range.internalCooldown = 15.5f;
                range.maxRange = 50f;
                range.shootRecoil = 0f;
                range.torsoRecoil = 0f;
            }

            // Left hand: a launcher mesh with a projectile from the template for index 49, strong
            // shot recoil of 15.5 and torso recoil of 3.5.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Grenade Launcher") && hand == HoldingHandler.HandType.LeftHand)
            {
                PinaCollada.SetStaticMesh(weapon, directory + "/grenadelauncher", 1.4f, new Vector3(-90f, -90f, 0f), new Vector3(0f, -0.3f, 0.365f), "PinaCollada Mesh Object");
                range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
                weapon.transform.localScale = new Vector3(1, 1, 1);
                range.SoundRef = "Modernization/grenadelauncher";
                range.shootRecoil = 15.5f;
                range.torsoRecoil = 3.5f;

                weapon.GetComponentInChildren<RangeWeapon>().ObjectToSpawn = LegacyTemplates.Weapon(49).GetComponentInChildren<RangeWeapon>().ObjectToSpawn;
                weapon.GetComponent<HoldingAnimation>().delay = 0f;
                // A 6-round magazine that starts full, a ShotInterval of 1 matched by
                // internalCooldown, a 5 reload time and one object per shot.
                LegacyMagazine.For(range).InitialAmmo = 6;
                LegacyMagazine.For(range).ShotInterval = 1f;
                range.internalCooldown = 1f;
                range.maxProjectilesPerFrane = 1;
                range.numberOfObjects = 1;
                LegacyMagazine.For(range).Capacity = 6;
                LegacyMagazine.For(range).ReloadSeconds = 5f;
                // charge 1.2, head spawn position, a 70 maxRange, a 360 maxAngle and spread 3.5.
                range.charge = 1.2f;
                range.spawnPosition = RangeWeapon.SpawnPosition.Head;
                range.maxRange = 70;
                weapon.GetComponent<Weapon>().maxAngle = 360f;
                range.spread = 3.5f;
                weapon.GetComponentInChildren<RangeWeapon>().weaponAlignment = Weapon.WeaponAlignment.Forward;
            }

            // Left hand of a two-handed unit; the right-hand block below sets identical values
            // except the mesh offset, z 0 here and 0.2 there.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Dual Uzi") && hand == HoldingHandler.HandType.LeftHand)
            {
                PinaCollada.SetStaticMesh(weapon, directory + "/Uzi", 0.07f, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), "PinaCollada Mesh Object");
                range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
                // Scale (0.7, 0.55, 0.7) is set after the mesh swap and shrinks the weapon and its
                // added mesh together.
                weapon.transform.localScale = new Vector3(0.7f, 0.55f, 0.7f);
                range.SoundRef = "Modernization/uzi";
                range.shootRecoil = 2.5f;
                weapon.GetComponent<HoldingAnimation>().delay = 0f;
                range.torsoRecoil = 1f;
                range.characterForwardOffset = -0.95f;
                // Only y of positionOffset changes, to 0.015.
                weapon.GetComponentInChildren<RangeWeapon>().positionOffset.y = 0.015f;
                LegacyMagazine.For(range).ReloadSound = "Modernization/reloadsound";
                range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
                weapon.GetComponentInChildren<RangeWeapon>().ObjectToSpawn = LegacyTemplates.Weapon(44).GetComponentInChildren<RangeWeapon>().ObjectToSpawn;
                // Each hand's range gets a 30-round magazine, a 0.065 ShotInterval matched by
                // internalCooldown, and a 3.5 reload time.
                LegacyMagazine.For(range).InitialAmmo = 30;
                LegacyMagazine.For(range).ShotInterval = 0.065f;
                range.internalCooldown = 0.065f;
                LegacyMagazine.For(range).Capacity = 30;
                LegacyMagazine.For(range).ReloadSeconds = 3.5f;
                range.charge *= 1f;
                range.maxRange = 95;
                weapon.GetComponent<Weapon>().maxAngle = 360f;
                range.spread = 3.5f;
            }

            // Right hand of the two-handed unit above; keep its values in step with the left-hand
            // block.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Dual Uzi") && hand == HoldingHandler.HandType.RightHand)
            {
                // The mesh offset z of 0.2 is the one value that separates this hand's setup from
                // the left hand's.
                PinaCollada.SetStaticMesh(weapon, directory + "/Uzi", 0.07f, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0.2f), "PinaCollada Mesh Object");
                range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
                weapon.transform.localScale = new Vector3(0.7f, 0.55f, 0.7f);
                range.SoundRef = "Modernization/uzi";
                range.shootRecoil = 2.5f;
                weapon.GetComponent<HoldingAnimation>().delay = 0f;
                range.torsoRecoil = 1f;
                range.characterForwardOffset = -0.95f;
                weapon.GetComponentInChildren<RangeWeapon>().positionOffset.y = 0.015f;
                LegacyMagazine.For(range).ReloadSound = "Modernization/reloadsound";
                range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
                weapon.GetComponentInChildren<RangeWeapon>().ObjectToSpawn = LegacyTemplates.Weapon(44).GetComponentInChildren<RangeWeapon>().ObjectToSpawn;
                LegacyMagazine.For(range).InitialAmmo = 30;
                LegacyMagazine.For(range).ShotInterval = 0.065f;
                range.internalCooldown = 0.065f;
                LegacyMagazine.For(range).Capacity = 30;
                LegacyMagazine.For(range).ReloadSeconds = 3.5f;
                range.charge *= 1f;
                range.maxRange = 95;
                weapon.GetComponent<Weapon>().maxAngle = 360f;
                range.spread = 3.5f;
            }

            // Left hand: the pistol setup shared with the Artillery-strike caller left hand, plus
            // holding animation data from the template for index 70.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Blitz shield") && hand == HoldingHandler.HandType.LeftHand)
            {
                PinaCollada.SetStaticMesh(weapon, directory + "/beretta", 0.0015f, new Vector3(0f, -90f, 0f), new Vector3(0f, -0.085f, 0f), "PinaCollada Mesh Object");
                range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
                weapon.transform.localScale = new Vector3(1, 1, 1);
                weapon.AddComponent<BlockMove>();
                // The disable goes through GetComponentInChildren, which checks the root first and
                // so reaches the BlockMove just added when no other sits on the root.
                weapon.GetComponentInChildren<BlockMove>().enabled = false;

                range.characterForwardOffset = -1.65f;
                range.allowedToFire = true;
                // internalCooldown is written as 0.9 here and as 1 a few lines down, so 1 is the
                // value that remains.
                range.internalCooldown = 0.9f;
                range.shootRecoil = 5f;
                weapon.GetComponentInChildren<BlockMove>().sliceEffect = null;
                range.torsoRecoil = 5f;

                range.charge *= 1f;
                LegacyMagazine.For(range).InitialAmmo = 9;
                LegacyMagazine.For(range).ShotInterval = 1f;
                LegacyMagazine.For(range).ReloadSound = "Modernization/reloadsound";
                range.internalCooldown = 1f;
                LegacyMagazine.For(range).Capacity = 9;
                LegacyMagazine.For(range).ReloadSeconds = 3f;
                weapon.GetComponent<HoldingAnimation>().delay = 1f;
                weapon.GetComponent<Holdable>().holdableData.relativePosition.z = -0.2f;
                weapon.GetComponent<Holdable>().holdableData.relativePosition.x = 0.45f;
                // The whole animationHoldingData is replaced with the one from the template for
                // index 70, so any per-field edits made before this line would be lost.
                weapon.GetComponent<HoldingAnimation>().animationHoldingData = LegacyTemplates.Weapon(70).GetComponent<HoldingAnimation>().animationHoldingData;

                weapon.GetComponentInChildren<RangeWeapon>().ObjectToSpawn = LegacyTemplates.Weapon(44).GetComponentInChildren<RangeWeapon>().ObjectToSpawn;
                range.maxRange = 85f;
                weapon.GetComponent<Weapon>().maxAngle = 360f;
                range.spread = 1.5f;
            }

            // Right hand: a shield mesh with metal material type and collisions on; this and the
            // Riot Police right hand are the blocks that set detectCollisions true.
            if (UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Blitz shield") && hand == HoldingHandler.HandType.RightHand)
            {
                weapon.transform.localScale = new Vector3(1f, 1.45f, 1.2f);
                // curveForce is scaled relative to its prefab value, so 20 becomes 17.
                melee.curveForce *= 0.85f;
                weapon.GetComponent<Weapon>().weaponMaterialType = Weapon.WeaponMaterialType.Metal;
                // The hold point moves to x -0.85, z 0.25 and y 2.7.
                weapon.GetComponent<Holdable>().holdableData.relativePosition.x = -0.85f;
                weapon.GetComponent<Holdable>().holdableData.relativePosition.z = 0.25f;
                weapon.GetComponent<Holdable>().holdableData.relativePosition.y = 2.7f;
                weapon.GetComponent<Rigidbody>().detectCollisions = true;
                // Unlike most blocks, the mesh is set last, after scale and hold point.
                PinaCollada.SetStaticMesh(weapon, directory + "/bulletproofshield", 0.0005f, new Vector3(0f, -90f, 0f), new Vector3(-0.1f, -0.17f, 0.1f), "PinaCollada Mesh Object");
            }

            // Left hand: a baton mesh, a recolour of its materials and three added melee
            // components.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Riot Police") && hand == HoldingHandler.HandType.LeftHand)
            {
                PinaCollada.SetStaticMesh(weapon, directory + "/policebaton", 0.02f, new Vector3(90f, 70f, 0f), new Vector3(0f, 0.275f, 0.1f), "PinaCollada Mesh Object");
                weapon.transform.localScale = new Vector3(1f, 1f, 1f);
                // curveForce is scaled relative to its prefab value, so 10 becomes 7.
                melee.curveForce *= 0.7f;
                // transform.Find searches direct children only, and the name looked up matches the
                // last argument passed to SetStaticMesh above, so that call must stay first; Find
                // returns null otherwise and .gameObject throws.
                foreach (Material material in weapon.transform.Find("PinaCollada Mesh Object").gameObject.GetComponent<MeshRenderer>().materials)
                {
                    // Renderer.materials hands back this renderer's own material instances, so the
                    // grey set here affects this weapon only; the three-argument Color constructor
                    // leaves alpha at 1.
                    material.color = new Color(0.31f, 0.31f, 0.31f);
                }
                // BlockMove and Parry are added and disabled while MeleeWeaponDissarm is added and
                // enabled; each GetComponentInChildren call reaches the newly added component
                // unless the root already held one of that type.
                weapon.AddComponent<BlockMove>();
                weapon.GetComponent<BlockMove>().enabled = false;
                weapon.AddComponent<Parry>();
                weapon.GetComponentInChildren<Parry>().enabled = false;
                weapon.AddComponent<MeleeWeaponDissarm>();
                weapon.GetComponentInChildren<MeleeWeaponDissarm>().enabled = true;
            }

            // Right hand: a riot shield mesh with a uniform 1.15 scale, metal material type and
            // collisions on.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Riot Police") && hand == HoldingHandler.HandType.RightHand)
            {
                weapon.transform.localScale = new Vector3(1.15f, 1.15f, 1.15f);
                // curveForce is scaled relative to its prefab value, so 10 becomes 6.
                melee.curveForce *= 0.6f;
                // The hold point moves to x -0.65 and y 1.85; z keeps its prefab value.
                weapon.GetComponent<Holdable>().holdableData.relativePosition.x = -0.65f;
                weapon.GetComponent<Holdable>().holdableData.relativePosition.y = 1.85f;
                weapon.GetComponent<Weapon>().weaponMaterialType = Weapon.WeaponMaterialType.Metal;
                weapon.GetComponent<Rigidbody>().detectCollisions = true;
                PinaCollada.SetStaticMesh(weapon, directory + "/riotshield", 0.4f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.1f, 0f), "PinaCollada Mesh Object");
            }

            // Left hand; the paratrooper block below applies the same values in the same order, so
            // the two change together.
            if (UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("FN-Scar") && hand == HoldingHandler.HandType.LeftHand)
            {
                PinaCollada.SetStaticMesh(weapon, directory + "/SCAR-L", 0.15f, new Vector3(-90f, 180f, 90f), new Vector3(0f, -0.05f, -0.515f), "PinaCollada Mesh Object");
                range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
                weapon.transform.localScale = new Vector3(1, 1, 1);
                range.SoundRef = "Modernization/fnscar";
                range.shootRecoil = 5.5f;
                range.torsoRecoil = 2f;
                weapon.GetComponent<HoldingAnimation>().delay = 0f;
                // characterForwardOffset -0.85 with a HoldingAnimation delay of 0 and upRotation.y
                // of 4.
                range.characterForwardOffset = -0.85f;

                weapon.GetComponent<HoldingAnimation>().animationHoldingData.upRotation.y = 4f;

                range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
                range.ObjectToSpawn = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().ObjectToSpawn;



                LegacyMagazine.For(range).ReloadSound = "Modernization/reloadsound";
                // A 30-round magazine that starts full, a 0.075 ShotInterval matched by
                // internalCooldown, and a 5 reload time.
                LegacyMagazine.For(range).InitialAmmo = 30;
                LegacyMagazine.For(range).ShotInterval = 0.075f;
                range.internalCooldown = 0.075f;
                LegacyMagazine.For(range).Capacity = 30;
                LegacyMagazine.For(range).ReloadSeconds = 5f;
                range.charge *= 1f;

                range.spawnPosition = RangeWeapon.SpawnPosition.Head;
                range.maxProjectilesPerFrane = 1;
                // maxRange 150, a 360 maxAngle, spread 1.5 and a hold point at x -0.25, the same
                // as the Lieutenant block.
                range.maxRange = 150;
                weapon.GetComponent<Weapon>().maxAngle = 360f;
                range.spread = 1.5f;
                weapon.GetComponent<Holdable>().holdableData.relativePosition.x = -0.25f;
            }

            // Paratrooper variant with the same settings as the block above.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("FN-Scar(Paratrooper)") && hand == HoldingHandler.HandType.LeftHand)
            {
                PinaCollada.SetStaticMesh(weapon, directory + "/SCAR-L", 0.15f, new Vector3(-90f, 180f, 90f), new Vector3(0f, -0.05f, -0.515f), "PinaCollada Mesh Object");
                range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
                weapon.transform.localScale = new Vector3(1, 1, 1);
                range.SoundRef = "Modernization/fnscar";
                range.shootRecoil = 5.5f;
                range.torsoRecoil = 2f;
                weapon.GetComponent<HoldingAnimation>().delay = 0f;
                range.characterForwardOffset = -0.85f;

                weapon.GetComponent<HoldingAnimation>().animationHoldingData.upRotation.y = 4f;

                range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
                range.ObjectToSpawn = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().ObjectToSpawn;



                // Same magazine values as the block above: 30 rounds, 0.075 interval, 5 reload
                // time.
                LegacyMagazine.For(range).ReloadSound = "Modernization/reloadsound";
                LegacyMagazine.For(range).InitialAmmo = 30;
                LegacyMagazine.For(range).ShotInterval = 0.075f;
                range.internalCooldown = 0.075f;
                LegacyMagazine.For(range).Capacity = 30;
                LegacyMagazine.For(range).ReloadSeconds = 5f;
                range.charge *= 1f;

                range.spawnPosition = RangeWeapon.SpawnPosition.Head;
                range.maxProjectilesPerFrane = 1;
                range.maxRange = 150;
                weapon.GetComponent<Weapon>().maxAngle = 360f;
                range.spread = 1.5f;
                weapon.GetComponent<Holdable>().holdableData.relativePosition.x = -0.25f;
            }

            // Left hand; the paratrooper block below sets the same values, with two independent
            // fields assigned in swapped order.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("M249") && hand == HoldingHandler.HandType.LeftHand)
            {
                PinaCollada.SetStaticMesh(weapon, directory + "/m249", 0.0125f, new Vector3(-90f, 0f, 0f), new Vector3(0f, 0f, -0.39f), "PinaCollada Mesh Object");
                range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
                weapon.transform.localScale = new Vector3(1, 1, 1);
                range.SoundRef = "Modernization/m249";
                range.shootRecoil = 12.5f;
                range.torsoRecoil = 0f;
                // positionOffset.y is set to -0.155 here and to 0.050 a few lines down, so 0.050
                // is the value that remains; z stays at -0.07.
                weapon.GetComponentInChildren<RangeWeapon>().positionOffset.y = -0.155f;
                weapon.GetComponentInChildren<RangeWeapon>().positionOffset.z = -0.07f;
                range.characterForwardOffset = -0.85f;
                weapon.GetComponent<HoldingAnimation>().delay = 0f;

                weapon.GetComponent<HoldingAnimation>().animationHoldingData.upRotation.y = 3f;
                weapon.GetComponentInChildren<RangeWeapon>().positionOffset.y = 0.050f;

                range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
                range.ObjectToSpawn = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().ObjectToSpawn;



                LegacyMagazine.For(range).ReloadSound = "Modernization/reloadsound";
                // A 150-round magazine that starts full, a 0.085 ShotInterval matched by
                // internalCooldown, and a 10 reload time.
                LegacyMagazine.For(range).InitialAmmo = 150;
                LegacyMagazine.For(range).ShotInterval = 0.085f;
                range.internalCooldown = 0.085f;
                LegacyMagazine.For(range).Capacity = 150;
                LegacyMagazine.For(range).ReloadSeconds = 10f;
                range.charge *= 1f;

                range.spawnPosition = RangeWeapon.SpawnPosition.Head;
                range.maxProjectilesPerFrane = 1;
                // maxRange 200, a 360 maxAngle and spread 6.5.
                range.maxRange = 200;
                weapon.GetComponent<Weapon>().maxAngle = 360f;
                range.spread = 6.5f;
                weapon.GetComponentInChildren<RangeWeapon>().weaponAlignment = Weapon.WeaponAlignment.Forward;
            }

            // Paratrooper variant with the same values as the block above.
            if (UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("M249(Paratrooper)") && hand == HoldingHandler.HandType.LeftHand)
            {
                PinaCollada.SetStaticMesh(weapon, directory + "/m249", 0.0125f, new Vector3(-90f, 0f, 0f), new Vector3(0f, 0f, -0.39f), "PinaCollada Mesh Object");
                range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;

                weapon.transform.localScale = new Vector3(1, 1, 1);
                range.SoundRef = "Modernization/m249";
                range.shootRecoil = 12.5f;
                range.torsoRecoil = 0f;
                weapon.GetComponentInChildren<RangeWeapon>().positionOffset.y = -0.155f;
                weapon.GetComponentInChildren<RangeWeapon>().positionOffset.z = -0.07f;
                range.characterForwardOffset = -0.85f;
                weapon.GetComponent<HoldingAnimation>().delay = 0f;

                weapon.GetComponent<HoldingAnimation>().animationHoldingData.upRotation.y = 3f;
                // As above, the later y of 0.050 is the value that remains.
                weapon.GetComponentInChildren<RangeWeapon>().positionOffset.y = 0.050f;

                range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
                range.ObjectToSpawn = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().ObjectToSpawn;



                LegacyMagazine.For(range).ReloadSound = "Modernization/reloadsound";
                LegacyMagazine.For(range).InitialAmmo = 150;
                LegacyMagazine.For(range).ShotInterval = 0.085f;
                range.internalCooldown = 0.085f;
                LegacyMagazine.For(range).Capacity = 150;
                LegacyMagazine.For(range).ReloadSeconds = 10f;
                range.charge *= 1f;

                range.maxProjectilesPerFrane = 1;
                range.spawnPosition = RangeWeapon.SpawnPosition.Head;
                range.maxRange = 200;
                weapon.GetComponent<Weapon>().maxAngle = 360f;
                range.spread = 6.5f;
                weapon.GetComponentInChildren<RangeWeapon>().weaponAlignment = Weapon.WeaponAlignment.Forward;
            }

            // Left hand; the paratrooper block below sets the same values in the same order.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("AR-15") && hand == HoldingHandler.HandType.LeftHand)
            {
                PinaCollada.SetStaticMesh(weapon, directory + "/Ar15", 0.115f, new Vector3(-90f, 0f, 180f), new Vector3(0f, 0f, 0.2f), "PinaCollada Mesh Object");
                range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
                weapon.transform.localScale = new Vector3(1, 1, 1);
                range.SoundRef = "Modernization/ar15";
                range.shootRecoil = 7f;
                weapon.GetComponent<HoldingAnimation>().delay = 0f;
                range.torsoRecoil = 0f;
                // characterForwardOffset -1.15 and positionOffset.y 0.05; torso recoil is zeroed
                // and shot recoil set to 7.
                range.characterForwardOffset = -1.15f;
                weapon.GetComponentInChildren<RangeWeapon>().positionOffset.y = 0.05f;

                range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
                weapon.GetComponentInChildren<RangeWeapon>().ObjectToSpawn = LegacyTemplates.Weapon(44).GetComponentInChildren<RangeWeapon>().ObjectToSpawn;

                LegacyMagazine.For(range).ReloadSound = "Modernization/reloadsound";
                weapon.GetComponent<HoldingAnimation>().animationHoldingData.upRotation.y = 4f;
                // A 30-round magazine that starts full, a 0.08 ShotInterval matched by
                // internalCooldown, and a 5 reload time.
                LegacyMagazine.For(range).InitialAmmo = 30;
                LegacyMagazine.For(range).ShotInterval = 0.08f;
                range.internalCooldown = 0.08f;
                LegacyMagazine.For(range).Capacity = 30;
                LegacyMagazine.For(range).ReloadSeconds = 5f;
                range.charge *= 1f;

                range.spawnPosition = RangeWeapon.SpawnPosition.Head;
                range.maxProjectilesPerFrane = 1;
                range.maxRange = 150;
                weapon.GetComponent<Weapon>().maxAngle = 360f;
                range.spread = 2.5f;
                weapon.GetComponentInChildren<RangeWeapon>().weaponAlignment = Weapon.WeaponAlignment.Forward;
            }

            // Paratrooper variant with the same values as the block above.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("AR-15(Paratrooper)") && hand == HoldingHandler.HandType.LeftHand)
            {
                PinaCollada.SetStaticMesh(weapon, directory + "/Ar15", 0.115f, new Vector3(-90f, 0f, 180f), new Vector3(0f, 0f, 0.2f), "PinaCollada Mesh Object");
                range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;

                weapon.transform.localScale = new Vector3(1, 1, 1);
                range.SoundRef = "Modernization/ar15";
                range.shootRecoil = 7f;
                weapon.GetComponent<HoldingAnimation>().delay = 0f;
                range.torsoRecoil = 0f;
                range.characterForwardOffset = -1.15f;
                weapon.GetComponentInChildren<RangeWeapon>().positionOffset.y = 0.05f;

                range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
                weapon.GetComponentInChildren<RangeWeapon>().ObjectToSpawn = LegacyTemplates.Weapon(44).GetComponentInChildren<RangeWeapon>().ObjectToSpawn;

                LegacyMagazine.For(range).ReloadSound = "Modernization/reloadsound";
                weapon.GetComponent<HoldingAnimation>().animationHoldingData.upRotation.y = 4f;
                LegacyMagazine.For(range).InitialAmmo = 30;
                LegacyMagazine.For(range).ShotInterval = 0.08f;
                range.internalCooldown = 0.08f;
                LegacyMagazine.For(range).Capacity = 30;
                LegacyMagazine.For(range).ReloadSeconds = 5f;
                range.charge *= 1f;

                range.spawnPosition = RangeWeapon.SpawnPosition.Head;
                range.maxProjectilesPerFrane = 1;
                range.maxRange = 150;
                weapon.GetComponent<Weapon>().maxAngle = 360f;
                range.spread = 2.5f;
                weapon.GetComponentInChildren<RangeWeapon>().weaponAlignment = Weapon.WeaponAlignment.Forward;
            }

            // Left hand; the paratrooper block below matches it except for spread, 2.5 here and
            // 4.5 there.
            if (UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("AK-47") && hand == HoldingHandler.HandType.LeftHand)
            {
                PinaCollada.SetStaticMesh(weapon, directory + "/AK-47", 0.0005f, new Vector3(0f, 180f, 0f), new Vector3(0f, 0f, -0.005f), "PinaCollada Mesh Object");
                range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
                // Scale (0.5, 1, 1) halves the weapon along x, added mesh included.
                weapon.transform.localScale = new Vector3(0.5f, 1, 1);
                range.SoundRef = "Modernization/ak47";
                range.shootRecoil = 10.5f;
                range.torsoRecoil = 0f;
                weapon.GetComponent<HoldingAnimation>().delay = 0f;
                range.characterForwardOffset = -0.95f;
                weapon.GetComponentInChildren<RangeWeapon>().positionOffset.y = -0.05f;

                weapon.GetComponent<HoldingAnimation>().animationHoldingData.upRotation.y = 4f;

                range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
                weapon.GetComponentInChildren<RangeWeapon>().ObjectToSpawn = LegacyTemplates.Weapon(44).GetComponentInChildren<RangeWeapon>().ObjectToSpawn;



                LegacyMagazine.For(range).ReloadSound = "Modernization/reloadsound";
                // A 30-round magazine that starts full, a 0.1 ShotInterval matched by
                // internalCooldown, and a 3.5 reload time.
                LegacyMagazine.For(range).InitialAmmo = 30;
                LegacyMagazine.For(range).ShotInterval = 0.1f;
                range.internalCooldown = 0.1f;
                LegacyMagazine.For(range).Capacity = 30;
                LegacyMagazine.For(range).ReloadSeconds = 3.5f;
                range.charge *= 1f;

                range.spawnPosition = RangeWeapon.SpawnPosition.Head;
                range.maxProjectilesPerFrane = 1;
                range.maxRange = 135;
                weapon.GetComponent<Weapon>().maxAngle = 360f;
                range.spread = 2.5f;
                weapon.GetComponentInChildren<RangeWeapon>().weaponAlignment = Weapon.WeaponAlignment.Forward;
            }

            // Paratrooper variant; its one difference from the block above is the spread of 4.5.
            if (UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("AK-47(Paratrooper)") && hand == HoldingHandler.HandType.LeftHand)
            {
                PinaCollada.SetStaticMesh(weapon, directory + "/AK-47", 0.0005f, new Vector3(0f, 180f, 0f), new Vector3(0f, 0f, -0.005f), "PinaCollada Mesh Object");
                range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
                weapon.transform.localScale = new Vector3(0.5f, 1, 1);
                range.SoundRef = "Modernization/ak47";
                range.shootRecoil = 10.5f;
                range.torsoRecoil = 0f;
                weapon.GetComponent<HoldingAnimation>().delay = 0f;
                range.characterForwardOffset = -0.95f;
                weapon.GetComponentInChildren<RangeWeapon>().positionOffset.y = -0.05f;


                weapon.GetComponent<HoldingAnimation>().animationHoldingData.upRotation.y = 4f;

                range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
                weapon.GetComponentInChildren<RangeWeapon>().ObjectToSpawn = LegacyTemplates.Weapon(44).GetComponentInChildren<RangeWeapon>().ObjectToSpawn;



                LegacyMagazine.For(range).ReloadSound = "Modernization/reloadsound";
                LegacyMagazine.For(range).InitialAmmo = 30;
                LegacyMagazine.For(range).ShotInterval = 0.1f;
                range.internalCooldown = 0.1f;
                LegacyMagazine.For(range).Capacity = 30;
                LegacyMagazine.For(range).ReloadSeconds = 3.5f;
                range.charge *= 1f;

                range.spawnPosition = RangeWeapon.SpawnPosition.Head;
                range.maxProjectilesPerFrane = 1;
                range.maxRange = 135;
                weapon.GetComponent<Weapon>().maxAngle = 360f;
                // The wider spread here is what sets this variant apart.
                range.spread = 4.5f;
                weapon.GetComponentInChildren<RangeWeapon>().weaponAlignment = Weapon.WeaponAlignment.Forward;
            }

            // Left hand: a pistol with collisions off on the root Rigidbody, a 6-round magazine, a
            // ShotInterval of 1 matched by internalCooldown, and equal shot and torso recoil of
            // 9.5.
            if (UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Deagle") && hand == HoldingHandler.HandType.LeftHand)
            {
                PinaCollada.SetStaticMesh(weapon, directory + "/Deagle", 0.015f, new Vector3(0f, 90f, 0f), new Vector3(0f, -0.085f, 0.08f), "PinaCollada Mesh Object");
                range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
                weapon.transform.localScale = new Vector3(1, 1, 1);

                range.characterForwardOffset = -1.55f;
                range.allowedToFire = true;
                weapon.GetComponent<Rigidbody>().detectCollisions = false;
                LegacyMagazine.For(range).InitialAmmo = 6;
                LegacyMagazine.For(range).ShotInterval = 1f;
                range.internalCooldown = 1f;
                LegacyMagazine.For(range).Capacity = 6;
                LegacyMagazine.For(range).ReloadSeconds = 3f;
                range.shootRecoil = 9.5f;
                LegacyMagazine.For(range).ReloadSound = "Modernization/reloadsound";
                range.torsoRecoil = 9.5f;

                range.charge *= 1f;

                range.maxProjectilesPerFrane = 1;
                weapon.GetComponent<HoldingAnimation>().delay = 1f;

                // The whole animationHoldingData is replaced with the one from the template for
                // index 44 after the delay is set; the delay is a separate field and keeps its
                // value of 1.
                weapon.GetComponent<HoldingAnimation>().animationHoldingData = LegacyTemplates.Weapon(44).GetComponent<HoldingAnimation>().animationHoldingData;

                range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
                weapon.GetComponentInChildren<RangeWeapon>().ObjectToSpawn = LegacyTemplates.Weapon(44).GetComponentInChildren<RangeWeapon>().ObjectToSpawn;
                // maxRange 100, a 360 maxAngle and spread 1.
                range.maxRange = 100;
                weapon.GetComponent<Weapon>().maxAngle = 360f;
                range.spread = 1f;
            }

            // Left hand: a mesh swap and an inertia change, then the root Weapon gets an infinite
            // cooldown and a 10.5 maxRange; no RangeWeapon field is touched.
            if (UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Flamethrower") && hand == HoldingHandler.HandType.LeftHand)
            {
                PinaCollada.SetStaticMesh(weapon, directory + "/flamethrower", 0.00385f, new Vector3(6f, 190f, 0f), new Vector3(0.185f, -0.03f, 0.1f), "PinaCollada Mesh Object");
                weapon.transform.localScale = new Vector3(1, 1, 1);

                // The Rigidbody is read from the root with no Ensure call, so the weapon must
                // already carry one there.
                weapon.GetComponent<Rigidbody>().inertiaTensorRotation = new UnityEngine.Quaternion(2f, 2f, 2f, 2f);
                weapon.GetComponent<Rigidbody>().inertiaTensor = new Vector3(2, 2, 2);

                weapon.GetComponent<Weapon>().internalCooldown = float.PositiveInfinity;
                weapon.GetComponent<Weapon>().maxRange = 10.5f;
            }

            // Left hand; the paratrooper block below sets the same values, with some lines in a
            // different order.
            if (UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Remington") && hand == HoldingHandler.HandType.LeftHand)
            {
                PinaCollada.SetStaticMesh(weapon, directory + "/Shotgun1", 0.00065f, new Vector3(0f, 180f, 0f), new Vector3(-0.05f, -0.075f, 0.225f), "PinaCollada Mesh Object");
                range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
                weapon.transform.localScale = new Vector3(0.5f, 1f, 1f);
                range.SoundRef = "Modernization/shotgun";
                range.shootRecoil = 2.5f;
                range.torsoRecoil = 2.5f;
                range.characterForwardOffset = -0.5f;
                // The HoldingAnimation delay is written as 0 and later as 1, so 1 is the value
                // that remains; the template data is assigned between the two writes.
                weapon.GetComponent<HoldingAnimation>().delay = 0f;
                weapon.GetComponent<HoldingAnimation>().animationHoldingData = LegacyTemplates.Weapon(70).GetComponent<HoldingAnimation>().animationHoldingData;
                weapon.GetComponentInChildren<RangeWeapon>().ObjectToSpawn = LegacyTemplates.Weapon(44).GetComponentInChildren<RangeWeapon>().ObjectToSpawn;
                weapon.GetComponent<HoldingAnimation>().delay = 1f;
                // A 7-round magazine that starts full, six objects per shot, a 1.5 ShotInterval
                // matched by internalCooldown, and a 6.5 reload time.
                LegacyMagazine.For(range).InitialAmmo = 7;
                LegacyMagazine.For(range).ShotInterval = 1.5f;
                range.numberOfObjects = 6;
                LegacyMagazine.For(range).ReloadSound = "Modernization/reloadsound";
                range.internalCooldown = 1.5f;
                LegacyMagazine.For(range).Capacity = 7;
                LegacyMagazine.For(range).ReloadSeconds = 6.5f;
                range.charge *= 1f;

                range.spawnPosition = RangeWeapon.SpawnPosition.Head;
                // maxRange 70, a 360 maxAngle and spread 6.5.
                range.maxRange = 70;
                weapon.GetComponent<Weapon>().maxAngle = 360f;
                range.spread = 6.5f;
                weapon.GetComponentInChildren<RangeWeapon>().weaponAlignment = Weapon.WeaponAlignment.Forward;
            }

            // Paratrooper variant with the same values as the block above.
            if (UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Remington(Paratrooper)") && hand == HoldingHandler.HandType.LeftHand)
            {
                PinaCollada.SetStaticMesh(weapon, directory + "/Shotgun1", 0.00065f, new Vector3(0f, 180f, 0f), new Vector3(-0.05f, -0.075f, 0.225f), "PinaCollada Mesh Object");
                range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
                weapon.transform.localScale = new Vector3(0.5f, 1f, 1f);
                range.SoundRef = "Modernization/shotgun";
                range.shootRecoil = 2.5f;
                range.torsoRecoil = 2.5f;
                range.characterForwardOffset = -0.5f;
                weapon.GetComponent<HoldingAnimation>().delay = 0f;
                weapon.GetComponent<HoldingAnimation>().animationHoldingData = LegacyTemplates.Weapon(70).GetComponent<HoldingAnimation>().animationHoldingData;
                // As above, the delay ends at 1.
                weapon.GetComponent<HoldingAnimation>().delay = 1f;
                weapon.GetComponentInChildren<RangeWeapon>().ObjectToSpawn = LegacyTemplates.Weapon(44).GetComponentInChildren<RangeWeapon>().ObjectToSpawn;
                LegacyMagazine.For(range).InitialAmmo = 7;
                LegacyMagazine.For(range).ShotInterval = 1.5f;
                LegacyMagazine.For(range).ReloadSound = "Modernization/reloadsound";
                range.internalCooldown = 1.5f;
                LegacyMagazine.For(range).Capacity = 7;
                range.numberOfObjects = 6;
                LegacyMagazine.For(range).ReloadSeconds = 6.5f;
                range.charge *= 1f;

                range.spawnPosition = RangeWeapon.SpawnPosition.Head;
                range.maxRange = 70;
                weapon.GetComponent<Weapon>().maxAngle = 360f;
                range.spread = 6.5f;
                weapon.GetComponentInChildren<RangeWeapon>().weaponAlignment = Weapon.WeaponAlignment.Forward;
            }

            // Left hand; this block does not replace shootEvent, so the prefab's shot event stays
            // while the spawned object comes from the template for index 44.
            if (UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Cheytac Intervention") && hand == HoldingHandler.HandType.LeftHand)
            {
                PinaCollada.SetStaticMesh(weapon, directory + "/Sniper1", 0.0025f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.1f, 0.445f), "PinaCollada Mesh Object");
                weapon.transform.localScale = new Vector3(1, 1, 1);
                range.SoundRef = "Modernization/50cal";
                range.shootRecoil = 14.5f;
                range.torsoRecoil = 7.5f;
                range.characterForwardOffset = 0.1f;
                // Only z of positionOffset changes, to -0.35.
                weapon.GetComponentInChildren<RangeWeapon>().positionOffset.z = -0.35f;

                weapon.GetComponentInChildren<RangeWeapon>().ObjectToSpawn = LegacyTemplates.Weapon(44).GetComponentInChildren<RangeWeapon>().ObjectToSpawn;

                // Position and rotation animation are both switched off on the first
                // HoldingAnimation found from the root down.
                weapon.GetComponentInChildren<HoldingAnimation>().animatePosition = false;
                weapon.GetComponentInChildren<HoldingAnimation>().animateRotation = false;
                // A 5-round magazine that starts full, a 2.85 ShotInterval matched by
                // internalCooldown, and a 5 reload time.
                LegacyMagazine.For(range).InitialAmmo = 5;
                LegacyMagazine.For(range).ShotInterval = 2.85f;
                range.numberOfObjects = 1;
                LegacyMagazine.For(range).ReloadSound = "Modernization/reloadsound";
                range.internalCooldown = 2.85f;
                LegacyMagazine.For(range).Capacity = 5;
                LegacyMagazine.For(range).ReloadSeconds = 5f;
                range.charge *= 1f;

                range.spawnPosition = RangeWeapon.SpawnPosition.Head;
                // maxRange 650 with a narrow spread of 0.05.
                range.maxRange = 650;
                weapon.GetComponent<Weapon>().maxAngle = 360f;
                range.spread = 0.05f;
                weapon.GetComponentInChildren<RangeWeapon>().weaponAlignment = Weapon.WeaponAlignment.Forward;

            }

            // Left hand; the paratrooper block below sets the same values in the same order.
            if (UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("SS2 AR") && hand == HoldingHandler.HandType.LeftHand)
            {
                PinaCollada.SetStaticMesh(weapon, directory + "/SS2AR", 0.015f, new Vector3(-90f, 0f, 0f), new Vector3(0f, 0.075f, 0.2f), "PinaCollada Mesh Object");
                range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
                weapon.transform.localScale = new Vector3(1f, 1f, 1f);
                range.SoundRef = "Modernization/ss2ar";
                range.shootRecoil = 8f;
                range.torsoRecoil = 3f;
                range.characterForwardOffset = -0.75f;
                weapon.GetComponent<HoldingAnimation>().delay = 0f;

                range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
                weapon.GetComponentInChildren<RangeWeapon>().ObjectToSpawn = LegacyTemplates.Weapon(44).GetComponentInChildren<RangeWeapon>().ObjectToSpawn;
                weapon.GetComponent<HoldingAnimation>().animationHoldingData.upRotation.y = 4f;
                // A 30-round magazine that starts full, a 0.075 ShotInterval matched by
                // internalCooldown, and a 5 reload time.
                LegacyMagazine.For(range).InitialAmmo = 30;
                LegacyMagazine.For(range).ShotInterval = 0.075f;
                range.numberOfObjects = 1;
                range.internalCooldown = 0.075f;
                LegacyMagazine.For(range).ReloadSound = "Modernization/reloadsound";
                LegacyMagazine.For(range).Capacity = 30;
                LegacyMagazine.For(range).ReloadSeconds = 5f;
                range.charge *= 1f;
                range.spawnPosition = RangeWeapon.SpawnPosition.Head;
                range.maxProjectilesPerFrane = 1;
                range.maxRange = 150;
                weapon.GetComponent<Weapon>().maxAngle = 360f;
                range.spread = 2.5f;
                weapon.GetComponentInChildren<RangeWeapon>().weaponAlignment = Weapon.WeaponAlignment.Forward;
            }

            // Paratrooper variant with the same values as the block above.
            if (UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("SS2 AR(Paratrooper)") && hand == HoldingHandler.HandType.LeftHand)
            {
                PinaCollada.SetStaticMesh(weapon, directory + "/SS2AR", 0.015f, new Vector3(-90f, 0f, 0f), new Vector3(0f, 0.075f, 0.2f), "PinaCollada Mesh Object");
                range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;

                weapon.transform.localScale = new Vector3(1f, 1f, 1f);
                range.SoundRef = "Modernization/ss2ar";
                range.shootRecoil = 8f;
                range.torsoRecoil = 3f;
                range.characterForwardOffset = -0.75f;
                weapon.GetComponent<HoldingAnimation>().delay = 0f;

                range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
                weapon.GetComponentInChildren<RangeWeapon>().ObjectToSpawn = LegacyTemplates.Weapon(44).GetComponentInChildren<RangeWeapon>().ObjectToSpawn;
                weapon.GetComponent<HoldingAnimation>().animationHoldingData.upRotation.y = 4f;
                LegacyMagazine.For(range).InitialAmmo = 30;
                LegacyMagazine.For(range).ShotInterval = 0.075f;
                range.numberOfObjects = 1;
                range.internalCooldown = 0.075f;
                LegacyMagazine.For(range).ReloadSound = "Modernization/reloadsound";
                LegacyMagazine.For(range).Capacity = 30;
                LegacyMagazine.For(range).ReloadSeconds = 5f;
                range.charge *= 1f;
                range.spawnPosition = RangeWeapon.SpawnPosition.Head;
                range.maxProjectilesPerFrane = 1;
                range.maxRange = 150;
                weapon.GetComponent<Weapon>().maxAngle = 360f;
                range.spread = 2.5f;
                weapon.GetComponentInChildren<RangeWeapon>().weaponAlignment = Weapon.WeaponAlignment.Forward;
            }

            // Left hand; the paratrooper block below matches it except for recoil, 5.5 shot and
            // 3.5 torso here against 12.5 and 0.5 there.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("VSS MK1") && hand == HoldingHandler.HandType.LeftHand)
            {
                PinaCollada.SetStaticMesh(weapon, directory + "/VSSMK1", 0.02f, new Vector3(0f, 180f, 0f), new Vector3(0f, -0.1f, -0.1f), "PinaCollada Mesh Object");
                range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
                weapon.transform.localScale = new Vector3(1f, 1f, 1f);
                range.SoundRef = "Modernization/Sniper";
                range.shootRecoil = 5.5f;
                range.torsoRecoil = 3.5f;
                range.characterForwardOffset = -0.7f;

                weapon.GetComponentInChildren<RangeWeapon>().ObjectToSpawn = LegacyTemplates.Weapon(44).GetComponentInChildren<RangeWeapon>().ObjectToSpawn;
                weapon.GetComponent<HoldingAnimation>().animationHoldingData.upRotation.y = 4f;
                // A 12-round magazine that starts full, a 1.1 ShotInterval matched by
                // internalCooldown, and a 5 reload time.
                LegacyMagazine.For(range).InitialAmmo = 12;
                LegacyMagazine.For(range).ShotInterval = 1.1f;
                range.numberOfObjects = 1;
                LegacyMagazine.For(range).ReloadSound = "Modernization/reloadsound";
                range.internalCooldown = 1.1f;
                LegacyMagazine.For(range).Capacity = 12;
                LegacyMagazine.For(range).ReloadSeconds = 5f;
                range.charge *= 1f;
                range.spawnPosition = RangeWeapon.SpawnPosition.Head;
                // maxRange 350 with spread 0.75.
                range.maxRange = 350;
                weapon.GetComponent<Weapon>().maxAngle = 360f;
                range.spread = 0.75f;
                weapon.GetComponentInChildren<RangeWeapon>().weaponAlignment = Weapon.WeaponAlignment.Forward;
            }

            // Paratrooper variant; recoil is the one setting that differs from the block above.
            if (UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("VSS MK1(Paratrooper)") && hand == HoldingHandler.HandType.LeftHand)
            {
                PinaCollada.SetStaticMesh(weapon, directory + "/VSSMK1", 0.02f, new Vector3(0f, 180f, 0f), new Vector3(0f, -0.1f, -0.1f), "PinaCollada Mesh Object");
                range.shootEvent = LegacyTemplates.Weapon(44).GetComponent<RangeWeapon>().shootEvent;
                weapon.transform.localScale = new Vector3(1f, 1f, 1f);
                range.SoundRef = "Modernization/Sniper";
                range.shootRecoil = 12.5f;
                range.torsoRecoil = 0.5f;
                range.characterForwardOffset = -0.7f;

                weapon.GetComponentInChildren<RangeWeapon>().ObjectToSpawn = LegacyTemplates.Weapon(44).GetComponentInChildren<RangeWeapon>().ObjectToSpawn;
                weapon.GetComponent<HoldingAnimation>().animationHoldingData.upRotation.y = 4f;
                LegacyMagazine.For(range).InitialAmmo = 12;
                LegacyMagazine.For(range).ShotInterval = 1.1f;
                range.numberOfObjects = 1;
                LegacyMagazine.For(range).ReloadSound = "Modernization/reloadsound";
                range.internalCooldown = 1.1f;
                LegacyMagazine.For(range).Capacity = 12;
                LegacyMagazine.For(range).ReloadSeconds = 5f;
                range.charge *= 1f;
                range.spawnPosition = RangeWeapon.SpawnPosition.Head;
                range.maxRange = 350;
                weapon.GetComponent<Weapon>().maxAngle = 360f;
                range.spread = 0.75f;
                weapon.GetComponentInChildren<RangeWeapon>().weaponAlignment = Weapon.WeaponAlignment.Forward;
            }

            // Left hand. Unlike most blocks, this one checks the template, the Rigidbody and the
            // optional components before using them, so a missing piece skips that step instead of
            // throwing.
            if (UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Minigun") && hand == HoldingHandler.HandType.LeftHand)
            {
                GameObject templateWeapon = LegacyTemplates.Weapon(44);
                // A UnityEngine.Object converts to false when null or destroyed, so templateRange
                // is null whenever the template is missing, and also when it has no RangeWeapon.
                RangeWeapon templateRange = templateWeapon ? templateWeapon.GetComponent<RangeWeapon>() : null;

                PinaCollada.SetStaticMesh(weapon, directory + "/Minigun", 0.001f, new Vector3(-90f, 180f, 0f), new Vector3(0.025f, -0.05f, -0.9f), "PinaCollada Mesh Object");
                // Scale (1, 1, 0.0875) flattens the weapon along z, added mesh included.
                weapon.transform.localScale = new Vector3(1f, 1f, 0.0875f);

                if (templateRange)
                {
                    range.shootEvent = templateRange.shootEvent;
                }

                range.SoundRef = "Modernization/m249";
                range.shootRecoil = 0.6f;
                range.torsoRecoil = 0.8f;

                range.characterForwardOffset = 0.6f;
                range.positionOffset.z = 0.1f;
                range.positionOffset.y = -0.25f;

                // A 150-round magazine that starts full, a 0.065 ShotInterval matched by
                // internalCooldown, and an 8 reload time.
                LegacyMagazine.For(range).InitialAmmo = 150;
                LegacyMagazine.For(range).ShotInterval = 0.065f;
                range.internalCooldown = 0.065f;
                // delayPerSpawn equals the cooldown at 0.065, with five objects per shot and at
                // most one per frame.
                range.delayPerSpawn = 0.065f;

                range.numberOfObjects = 5;

                LegacyMagazine.For(range).Capacity = 150;
                LegacyMagazine.For(range).ReloadSeconds = 8f;
                range.maxProjectilesPerFrane = 1;
                // The Rigidbody is read once and null-checked; without one, collision settings are
                // skipped.
                Rigidbody weaponRigidbody = weapon.GetComponent<Rigidbody>();
                if (weaponRigidbody)
                {
                    weaponRigidbody.detectCollisions = false;
                }
                range.charge *= 1f;

                if (templateRange)
                {
                    range.ObjectToSpawn = templateRange.ObjectToSpawn;
                }

                // When present, the force animation gets a zero upwardsModifier and is disabled.
                WeaponForceAnimation weaponForceAnimation = weapon.GetComponentInChildren<WeaponForceAnimation>();
                if (weaponForceAnimation)
                {
                    weaponForceAnimation.upwardsModifier = 0f;
                    weaponForceAnimation.enabled = false;
                }

                // When present, ShootPosition is told not to use its alternate position or
                // rotation.
                ShootPosition shootPosition = weapon.GetComponentInChildren<ShootPosition>();
                if (shootPosition)
                {
                    shootPosition.useAltShootPos = false;
                    shootPosition.useAltShootRot = false;
                }

                // maxRange 125 with spread 10.5.
                range.maxRange = 125;
                range.spread = 10.5f;
            }

            // Left hand: the Weapon on the root gets an infinite cooldown and an infinite
            // maxRange; this and the next twelve name checks set the same pair for other units.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Sandbags") && hand == HoldingHandler.HandType.LeftHand)
            {
                weapon.GetComponent<Weapon>().internalCooldown = float.PositiveInfinity;
                weapon.GetComponent<Weapon>().maxRange = float.PositiveInfinity;
            }

            // Same pair of infinite values as the block above.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("ruins 1") && hand == HoldingHandler.HandType.LeftHand)
            {
                weapon.GetComponent<Weapon>().internalCooldown = float.PositiveInfinity;
                weapon.GetComponent<Weapon>().maxRange = float.PositiveInfinity;
            }

            // Same pair of infinite values as the blocks above.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("ruins 2") && hand == HoldingHandler.HandType.LeftHand)
            {
                weapon.GetComponent<Weapon>().internalCooldown = float.PositiveInfinity;
                weapon.GetComponent<Weapon>().maxRange = float.PositiveInfinity;
            }

            // Same pair of infinite values as the blocks above.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("ruins 3") && hand == HoldingHandler.HandType.LeftHand)
            {
                weapon.GetComponent<Weapon>().internalCooldown = float.PositiveInfinity;
                weapon.GetComponent<Weapon>().maxRange = float.PositiveInfinity;
            }
            // Same pair of infinite values as the blocks above.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Crate") && hand == HoldingHandler.HandType.LeftHand)
            {
                weapon.GetComponent<Weapon>().internalCooldown = float.PositiveInfinity;
                weapon.GetComponent<Weapon>().maxRange = float.PositiveInfinity;
            }

            // Same pair of infinite values as the blocks above.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Watchtower 1") && hand == HoldingHandler.HandType.LeftHand)
            {
                weapon.GetComponent<Weapon>().internalCooldown = float.PositiveInfinity;
                weapon.GetComponent<Weapon>().maxRange = float.PositiveInfinity;
            }

            // Same pair of infinite values as the blocks above.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Watchtower 2") && hand == HoldingHandler.HandType.LeftHand)
            {
                weapon.GetComponent<Weapon>().internalCooldown = float.PositiveInfinity;
                weapon.GetComponent<Weapon>().maxRange = float.PositiveInfinity;
            }

            // Same pair of infinite values as the blocks above.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Military base wall(front)") && hand == HoldingHandler.HandType.LeftHand)
            {
                weapon.GetComponent<Weapon>().internalCooldown = float.PositiveInfinity;
                weapon.GetComponent<Weapon>().maxRange = float.PositiveInfinity;
            }

            // Same pair of infinite values as the blocks above.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Military base wall(side)") && hand == HoldingHandler.HandType.LeftHand)
            {
                weapon.GetComponent<Weapon>().internalCooldown = float.PositiveInfinity;
                weapon.GetComponent<Weapon>().maxRange = float.PositiveInfinity;
            }

            // Same pair of infinite values as the blocks above.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Concrete barricade(front)") && hand == HoldingHandler.HandType.LeftHand)
            {
                weapon.GetComponent<Weapon>().internalCooldown = float.PositiveInfinity;
                weapon.GetComponent<Weapon>().maxRange = float.PositiveInfinity;
            }

            // Same pair of infinite values as the blocks above.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Concrete barricade(side)") && hand == HoldingHandler.HandType.LeftHand)
            {
                weapon.GetComponent<Weapon>().internalCooldown = float.PositiveInfinity;
                weapon.GetComponent<Weapon>().maxRange = float.PositiveInfinity;
            }

            // Same pair of infinite values as the blocks above.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Map1") && hand == HoldingHandler.HandType.LeftHand)
            {
                weapon.GetComponent<Weapon>().internalCooldown = float.PositiveInfinity;
                weapon.GetComponent<Weapon>().maxRange = float.PositiveInfinity;
            }

            // Same pair of infinite values as the blocks above.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("hesco barrier") && hand == HoldingHandler.HandType.LeftHand)
            {
                weapon.GetComponent<Weapon>().internalCooldown = float.PositiveInfinity;
                weapon.GetComponent<Weapon>().maxRange = float.PositiveInfinity;
            }

            // The last of the blocks that set both values to infinity.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("barrier w/ spikes") && hand == HoldingHandler.HandType.LeftHand)
            {
                weapon.GetComponent<Weapon>().internalCooldown = float.PositiveInfinity;
                weapon.GetComponent<Weapon>().maxRange = float.PositiveInfinity;
            }

            // No hand test, so every hand of this unit gets an infinite cooldown on the root
            // Weapon, but with a maxRange of 1 rather than infinity.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Osprey"))
            {
                weapon.GetComponent<Weapon>().internalCooldown = float.PositiveInfinity;
                weapon.GetComponent<Weapon>().maxRange = 1;
            }

        }

    }
}
