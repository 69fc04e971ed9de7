/*
 * Adjusts units of this mod right after they spawn. CodeAfterSpawn compares UFunctions.ModName of
 * the unit's Entity against ModNamify of a long list of fixed names, and for each match it
 * rewrites fields on the unit and on components found in its hierarchy. Aircraft, vehicles and
 * tank riders get their default bodies hidden, their gravity and Rigidbody settings changed and
 * their mount joints altered. Infantry get unit type, flee distance or gravity tweaks, and static
 * props get a model, a MeshCollider and a carving NavMeshObstacle. Several blocks register die
 * actions whose closures capture the unit and spawn pooled explosion prefabs when they run.
 */
using UnityEngine;
using Landfall.TABS;
using UModLoader;

namespace ModernizationPort.Legacy
{
    public partial class UManager
    {
        /// <summary>
        /// Expects a spawned unit whose data, health handler, main rig and child components already
        /// exist, because the blocks dereference them without null checks, and a null lookup throws
        /// and skips the rest of the method. Nothing stops a second call for the same unit. If that
        /// happens, joint strengths are multiplied by 100 again, die actions are added again, and
        /// props get another MeshCollider and obstacle.
        /// </summary>
        public void CodeAfterSpawn(Unit unit, LandfallUnitDatabase db)
        {
            // Each check recomputes ModName from the Entity and ModNamify from a literal, and the
            // blocks are separate ifs rather than an else-if chain, so every comparison runs on
            // every call. A block applies only when the two results are equal under ==, so editing
            // a literal changes which units the block matches.
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("F16"))
            {
                // The GameObject passed here already carries `unit`, so a Unit is present on it.
                // The lines below reach that Unit through fresh GetComponent or
                // GetComponentInChildren lookups instead of through `unit`.
                PortRuntime.Ensure<Landfall.TABS.Unit>(unit.gameObject);

                // GetComponentInChildren checks the GameObject itself before its children. When a
                // Unit sits on the root, this lookup writes unitType on that root component, which
                // is `unit` when there is only one Unit there. The same lookup pattern is used
                // throughout the file.
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Structure;
                // The F16 and both helicopters are the only blocks that write 1 here. Every other
                // block that touches targetingPriorityMultiplier sets it to 0, so a value scaled
                // by it keeps its size on these three and drops to zero on the rest.
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 1f;
                // Flee distance in meters. The F16 uses 25, the medic, medic paratrooper,
                // Lieutenant and artillery caller use 10, and both Remington blocks use 5. Every
                // other block keeps the prefab value.
                unit.fleesWithinThisManyMeters = 25f;
                // Gravity is switched off in two separate places for this jet: in the
                // GravityHandler data here and through the Rigidbody's useGravity flag below. The
                // SR-71, B2 and drone do the same, while the paratrooper blocks only lower the
                // handler value to 0.1.
                unit.gameObject.GetComponentInChildren<GravityHandler>().gravityData.gravity = 0f;
                // lerpSpeed across this file, from lowest to highest: B2 0.01, this jet and the
                // drone 0.02, attack helicopter 0.03, SR-71 0.035, and transport helicopter 0.05.
                // The transport plane leaves the prefab value in place.
                unit.gameObject.GetComponentInChildren<MovementHandler>().lerpSpeed = 0.02f;
                // neverStopRunning is set to true for every aircraft, the drone and the Tank, and
                // no block sets it to false.
                unit.gameObject.GetComponentInChildren<Unit>().neverStopRunning = true;
                // Receives the first UnitSounds found in the hierarchy, or null if there is none,
                // plus a sound key string. This jet, the SR-71 and the B2 pass the fast plane
                // sound. The transport plane passes the slower one, both helicopters pass the
                // helicopter key, and the drone passes the thruster key.
                PortRuntime.SetFootSound(unit.GetComponentInChildren<UnitSounds>(), "Modernization/planesoundfast");
                // The delegate is stored on the health handler and runs later, not during this
                // method. It captures `unit`, so the rig position it reads is whatever the
                // position is when it runs. Each call to CodeAfterSpawn adds one more delegate.
                unit.data.healthHandler.AddDieAction(delegate ()
                {
                    // Instantiate clones whatever GameObject the pool returns for the given name,
                    // so one death produces two new objects at the rig's world position with
                    // identity rotation. If GetObject returns null, Instantiate throws, and the
                    // second explosion in the delegate is not created.
                    UnityEngine.Object.Instantiate<GameObject>(UModLoader.UPool.MyPool.GetObject("Vehicle final explosion"), unit.data.mainRig.transform.position, Quaternion.identity);
                    UnityEngine.Object.Instantiate<GameObject>(UModLoader.UPool.MyPool.GetObject("Components explosion"), unit.data.mainRig.transform.position, Quaternion.identity);
                });
                // cowardMultiplier is 1 here and on both helicopters, 0.05 on the SR-71, and 0.01
                // on the B2 and the drone.
                unit.gameObject.GetComponentInChildren<MovementHandler>().cowardMultiplier = 1f;
                // A thickness of 5 is shared by every aircraft block and the drone. Ground
                // vehicles and riders keep the prefab's value.
                unit.gameObject.GetComponent<Unit>().thickness = 5f;
                // GetComponentInChildren returns only the first Rigidbody it finds, starting with
                // the root. This write, and every other Rigidbody write in the file, changes that
                // one body, and any further rigidbodies in the rig keep their own settings.
                unit.gameObject.GetComponentInChildren<Rigidbody>().useGravity = false;
                // The next line assumes a CollisionDamage can be found after this call.
                // GetComponentInChildren skips inactive objects by default, and a null result
                // would throw on the enabled assignment, stopping the rest of this block.
                PortRuntime.Ensure<CollisionDamage>(unit.gameObject);
                // Setting enabled after the Ensure call also covers a CollisionDamage that came
                // from the prefab in a disabled state.
                unit.gameObject.GetComponentInChildren<CollisionDamage>().enabled = true;
                // neverLetGo and killRiderIfVehicleDies are only ever set to true in this file.
                // killVehicleIfRiderDies is written only in the Tank, tank-rider and reinforcer
                // blocks.
                unit.gameObject.GetComponentInChildren<MountPos>().neverLetGo = true;
                // Both joint strengths are scaled by 100 relative to the prefab value, so a
                // strength of 50 becomes 5000. Because the multiply is relative, a second run of
                // this block would give 10000 times the original.
                unit.gameObject.GetComponentInChildren<MountPos>().angularJointStrength *= 100f;
                unit.gameObject.GetComponentInChildren<MountPos>().jointStrength *= 100f;
                unit.gameObject.GetComponentInChildren<MountPos>().killRiderIfVehicleDies = true;
                // Every write of canFall in this file sets it to false. The gun paratrooper blocks
                // instead switch off takeFallDamage.
                unit.gameObject.GetComponent<Unit>().data.canFall = false;
                // Uses the first EyeSpawner found; a unit without one throws here. Map1, ruins 1,
                // both watchtowers, the walls, the barricades, the hesco barrier and barrier w/
                // spikes do not make this call.
                unit.gameObject.GetComponentInChildren<EyeSpawner>().SetEyesVisable(false);
                // Only SkinnedMeshRenderers are disabled, so MeshRenderers, particle renderers and
                // other Renderer types under the unit stay visible. GetComponentsInChildren
                // without arguments skips inactive objects, so renderers on objects activated
                // later keep their own state.
                foreach (SkinnedMeshRenderer renderer in unit.gameObject.GetComponent<Unit>().GetComponentsInChildren<SkinnedMeshRenderer>())
                {
                    renderer.enabled = false;
                }
            }
            //Tank riders
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Tank rider 4"))
            {

                // Looping over the Renderer base class disables every active renderer under the
                // unit, skinned or not, including anything already attached to it. The vehicle and
                // aircraft blocks that loop over SkinnedMeshRenderer leave non-skinned meshes
                // visible.
                foreach (Renderer renderer in unit.GetComponent<Unit>().GetComponentsInChildren<Renderer>())
                {
                    renderer.enabled = false;
                }

                // Hides the eyes after the renderer loop. Any renderers the EyeSpawner creates
                // after this point are not covered by that loop.
                unit.gameObject.GetComponentInChildren<EyeSpawner>().SetEyesVisable(false);
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Structure;
                // On death this rider spawns only the components explosion and then multiplies its
                // root scale by zero. Any scale, for example (1,1,1), becomes (0,0,0), and the
                // whole hierarchy shrinks with it.
                unit.data.healthHandler.AddDieAction(delegate ()
                {
                    UnityEngine.Object.Instantiate<GameObject>(UModLoader.UPool.MyPool.GetObject("Components explosion"), unit.data.mainRig.transform.position, Quaternion.identity);
                    unit.transform.localScale *= 0f;
                });
                // HideBody receives the unit after its renderers and eyes have already been
                // switched off, and the same call is made in riders 3 to 11, the reinforcers, the
                // Artillery and the static props.
                VehicleCompatibility.HideBody(unit);
                unit.gameObject.GetComponent<Unit>().data.canFall = false;
                // freezeRotation stops physics from rotating the first Rigidbody, and isKinematic
                // stops forces and collisions from moving it. After this, only code that moves its
                // transform changes where it is.
                unit.gameObject.GetComponentInChildren<Rigidbody>().freezeRotation = true;
                unit.gameObject.GetComponentInChildren<Rigidbody>().isKinematic = true;
                // killVehicleIfRiderDies is false for riders 4, 10, 11, 3 and 5 and for
                // Reinforcer23. It is true for the Tank, riders 1, 2 and 6 to 9, and Reinforcers
                // 20 and 21.
                unit.gameObject.GetComponentInChildren<MountPos>().killVehicleIfRiderDies = false;
                unit.gameObject.GetComponentInChildren<MountPos>().neverLetGo = true;
                // LockedLegs and dieDelay are set only in the blocks for riders 4, 10 and 11.
                unit.gameObject.GetComponentInChildren<MountPos>().LockedLegs = true;
                unit.gameObject.GetComponentInChildren<MountPos>().angularJointStrength *= 100f;
                unit.gameObject.GetComponentInChildren<MountPos>().jointStrength *= 100f;
                // dieDelay is assigned an absolute 100 rather than scaled, so repeated calls leave
                // it at 100, unlike the joint strengths above.
                unit.gameObject.GetComponentInChildren<MountPos>().dieDelay = 100f;
                // Priority factor 0, as in every rider and reinforcer block.
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;
                // Collision detection is kept on for riders 4, 10, 11, 1 and 2, for Reinforcer23
                // and for both Vehicle blocks. It is switched off for riders 3 and 5 to 9 and for
                // Reinforcers 20 and 21.
                unit.GetComponentInChildren<Rigidbody>().detectCollisions = true;
                unit.gameObject.GetComponentInChildren<MountPos>().killRiderIfVehicleDies = true;
                // Unity does not apply gravity to a kinematic body. This flag only matters if
                // isKinematic is set back to false later.
                unit.gameObject.GetComponentInChildren<Rigidbody>().useGravity = false;
            }
            // Applies the same set of writes as Tank rider 4 in a different order. Each field is
            // written exactly once in the block, so the order does not change the final state.
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Tank rider 10"))
            {

                foreach (Renderer renderer in unit.GetComponent<Unit>().GetComponentsInChildren<Renderer>())
                {
                    renderer.enabled = false;
                }

                unit.gameObject.GetComponentInChildren<EyeSpawner>().SetEyesVisable(false);
                unit.data.healthHandler.AddDieAction(delegate ()
                {
                    UnityEngine.Object.Instantiate<GameObject>(UModLoader.UPool.MyPool.GetObject("Components explosion"), unit.data.mainRig.transform.position, Quaternion.identity);
                    unit.transform.localScale *= 0f;
                });
                // Called after the die action is registered. The delegate only runs at death, so
                // whether HideBody comes before or after it makes no difference to what the
                // delegate does.
                VehicleCompatibility.HideBody(unit);
                unit.gameObject.GetComponent<Unit>().data.canFall = false;
                unit.gameObject.GetComponentInChildren<Rigidbody>().freezeRotation = true;
                unit.GetComponentInChildren<Rigidbody>().detectCollisions = true;
                unit.gameObject.GetComponentInChildren<Rigidbody>().isKinematic = true;
                unit.gameObject.GetComponentInChildren<MountPos>().killVehicleIfRiderDies = false;
                unit.gameObject.GetComponentInChildren<MountPos>().neverLetGo = true;
                unit.gameObject.GetComponentInChildren<MountPos>().LockedLegs = true;
                unit.gameObject.GetComponentInChildren<MountPos>().angularJointStrength *= 100f;
                unit.gameObject.GetComponentInChildren<MountPos>().jointStrength *= 100f;
                unit.gameObject.GetComponentInChildren<MountPos>().dieDelay = 100f;
                // unitType is set later here than in the rider 4 block, but it is still written
                // only once, so the result is the same.
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Structure;
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;
                unit.gameObject.GetComponentInChildren<MountPos>().killRiderIfVehicleDies = true;
                unit.gameObject.GetComponentInChildren<Rigidbody>().useGravity = false;
            }
            // Same writes as riders 4 and 10; only the order of the independent assignments
            // differs.
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Tank rider 11"))
            {

                foreach (Renderer renderer in unit.GetComponent<Unit>().GetComponentsInChildren<Renderer>())
                {
                    renderer.enabled = false;
                }

                unit.gameObject.GetComponentInChildren<EyeSpawner>().SetEyesVisable(false);
                unit.data.healthHandler.AddDieAction(delegate ()
                {
                    UnityEngine.Object.Instantiate<GameObject>(UModLoader.UPool.MyPool.GetObject("Components explosion"), unit.data.mainRig.transform.position, Quaternion.identity);
                    unit.transform.localScale *= 0f;
                });
                VehicleCompatibility.HideBody(unit);
                unit.gameObject.GetComponent<Unit>().data.canFall = false;
                unit.gameObject.GetComponentInChildren<Rigidbody>().freezeRotation = true;
                unit.gameObject.GetComponentInChildren<Rigidbody>().isKinematic = true;
                unit.GetComponentInChildren<Rigidbody>().detectCollisions = true;
                unit.gameObject.GetComponentInChildren<MountPos>().killVehicleIfRiderDies = false;
                unit.gameObject.GetComponentInChildren<MountPos>().neverLetGo = true;
                unit.gameObject.GetComponentInChildren<MountPos>().LockedLegs = true;
                // Structure type, like every other rider, reinforcer and vehicle block.
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Structure;
                unit.gameObject.GetComponentInChildren<MountPos>().angularJointStrength *= 100f;
                unit.gameObject.GetComponentInChildren<MountPos>().jointStrength *= 100f;
                unit.gameObject.GetComponentInChildren<MountPos>().dieDelay = 100f;
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;
                unit.gameObject.GetComponentInChildren<MountPos>().killRiderIfVehicleDies = true;
                unit.gameObject.GetComponentInChildren<Rigidbody>().useGravity = false;
            }
            // The Tank hides every renderer but leaves its Rigidbody, gravity, fall and targeting
            // settings as the prefab has them. It sets killVehicleIfRiderDies to true, and its die
            // action spawns both explosions without zeroing the scale.
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Tank"))
            {
                foreach (Renderer renderer in unit.GetComponent<Unit>().GetComponentsInChildren<Renderer>())
                {
                    renderer.enabled = false;
                }

                // GetComponent<Unit> on the root returns the Unit there, which is `unit` when only
                // one Unit sits on that object.
                unit.gameObject.GetComponent<Unit>().neverStopRunning = true;
                unit.gameObject.GetComponentInChildren<MountPos>().killVehicleIfRiderDies = true;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Structure;
                unit.GetComponentInChildren<MountPos>().neverLetGo = true;
                // This delegate keeps the Tank's scale unchanged at death, unlike the rider die
                // actions.
                unit.data.healthHandler.AddDieAction(delegate ()
                {
                     UnityEngine.Object.Instantiate<GameObject>(UModLoader.UPool.MyPool.GetObject("Vehicle final explosion"), unit.data.mainRig.transform.position, Quaternion.identity);
                     UnityEngine.Object.Instantiate<GameObject>(UModLoader.UPool.MyPool.GetObject("Components explosion"), unit.data.mainRig.transform.position, Quaternion.identity);
                });
                // killRiderIfVehicleDies is true here as well, so the Tank has both mount death
                // flags set to true.
                unit.gameObject.GetComponentInChildren<MountPos>().killRiderIfVehicleDies = true;

            }
            //Vehicles
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Vehicle1"))
            {
                // Vehicle1 hides only skinned meshes, so any MeshRenderer parts stay visible.
                foreach (SkinnedMeshRenderer renderer in unit.GetComponent<Unit>().GetComponentsInChildren<SkinnedMeshRenderer>())
                {
                    renderer.enabled = false;
                }

                // Fall is disabled through the root Unit's data, the same object `unit.data`
                // points to when the root holds a single Unit.
                unit.GetComponent<Unit>().data.canFall = false;
                // Death spawns the components explosion but does not touch the scale, so whatever
                // is still visible stays in place.
                unit.data.healthHandler.AddDieAction(delegate ()
                {
                    UnityEngine.Object.Instantiate<GameObject>(UModLoader.UPool.MyPool.GetObject("Components explosion"), unit.data.mainRig.transform.position, Quaternion.identity);
                });
                // Priority factor 0 for both Vehicle blocks.
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;
                // randomizeRigidbodySizes is set to false in both Vehicle blocks, riders 1 and 2,
                // the medic blocks, P90 and the weapon blocks. The write happens after spawning,
                // so it only affects code that reads the flag afterwards.
                unit.gameObject.GetComponentInChildren<RigidbodyHolder>().randomizeRigidbodySizes = false;
                unit.GetComponentInChildren<Rigidbody>().detectCollisions = true;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Structure;
                // Unlike the flying blocks, this body keeps gravity, set explicitly to true
                // instead of being left to the prefab.
                unit.GetComponentInChildren<Rigidbody>().useGravity = true;
                unit.GetComponentInChildren<EyeSpawner>().SetEyesVisable(false);
            }
            // Makes the same writes as Vehicle1. Only the order of the detectCollisions,
            // useGravity and unitType lines differs, and each is written once.
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Vehicle2"))
            {
                foreach (SkinnedMeshRenderer renderer in unit.GetComponent<Unit>().GetComponentsInChildren<SkinnedMeshRenderer>())
                {
                    renderer.enabled = false;
                }

                unit.GetComponent<Unit>().data.canFall = false;
                // Same components explosion as Vehicle1, with no scale change.
                unit.data.healthHandler.AddDieAction(delegate ()
                {
                    UnityEngine.Object.Instantiate<GameObject>(UModLoader.UPool.MyPool.GetObject("Components explosion"), unit.data.mainRig.transform.position, Quaternion.identity);
                });
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;
                unit.gameObject.GetComponentInChildren<RigidbodyHolder>().randomizeRigidbodySizes = false;
                unit.GetComponentInChildren<Rigidbody>().detectCollisions = true;
                unit.GetComponentInChildren<Rigidbody>().useGravity = true;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Structure;
                unit.GetComponentInChildren<EyeSpawner>().SetEyesVisable(false);
            }
            //Planes
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Pac3"))
            {
                // Pac3 walks the renderers from the GameObject directly, which covers the same
                // hierarchy as the Unit-based lookups. It then only sets the unit type and adds
                // both explosions, leaving physics, mounts and targeting to the prefab.
                foreach (Renderer renderer in unit.gameObject.GetComponentsInChildren<Renderer>())
                {
                    renderer.enabled = false;
                }
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Structure;
                // The die action spawns both pooled explosions, as for the F16, Tank and
                // helicopters.
                unit.data.healthHandler.AddDieAction(delegate ()
                {
                     UnityEngine.Object.Instantiate<GameObject>(UModLoader.UPool.MyPool.GetObject("Vehicle final explosion"), unit.data.mainRig.transform.position, Quaternion.identity);
                     UnityEngine.Object.Instantiate<GameObject>(UModLoader.UPool.MyPool.GetObject("Components explosion"), unit.data.mainRig.transform.position, Quaternion.identity);
                });
            }
            //Bringers
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Bringer2"))
            {
                // Bringer2 hides everything and, at death, explodes and shrinks to zero scale like
                // the riders, without changing mounts or physics.
                foreach (Renderer renderer in unit.gameObject.GetComponentsInChildren<Renderer>())
                {
                    renderer.enabled = false;
                }
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Structure;
                // The scale collapse in this delegate runs only after the explosion is
                // instantiated. If the pool lookup throws, the body keeps its scale.
                unit.data.healthHandler.AddDieAction(delegate ()
                {
                    UnityEngine.Object.Instantiate<GameObject>(UModLoader.UPool.MyPool.GetObject("Components explosion"), unit.data.mainRig.transform.position, Quaternion.identity);
                    unit.transform.localScale *= 0f;
                });
            }
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Bringer"))
            {
                // Bringer keeps its renderers and only gets the die action, which at death removes
                // its visible body by zeroing the scale.
                unit.data.healthHandler.AddDieAction(delegate ()
                {
                    UnityEngine.Object.Instantiate<GameObject>(UModLoader.UPool.MyPool.GetObject("Components explosion"), unit.data.mainRig.transform.position, Quaternion.identity);
                    unit.transform.localScale *= 0f;
                });
            }
            //missilelauncher
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Missile Launcher"))
            {
                // Missile Launcher hides its renderers and becomes a Structure but registers no
                // die action, so its death spawns nothing from this method.
                foreach (Renderer renderer in unit.gameObject.GetComponentsInChildren<Renderer>())
                {
                    renderer.enabled = false;
                }
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Structure;
            }
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Tank rider 1"))
            {
                // Rider 1 does not call HideBody, does not touch isKinematic or freezeRotation,
                // and sets useGravity to true. This leaves its first Rigidbody dynamic and
                // affected by gravity, unlike riders 3 to 11.
                foreach (Renderer renderer in unit.GetComponent<Unit>().GetComponentsInChildren<Renderer>())
                {
                    renderer.enabled = false;
                }
                // Same die action as the other riders: components explosion, then a zero scale.
                unit.data.healthHandler.AddDieAction(delegate ()
                {
                    UnityEngine.Object.Instantiate<GameObject>(UModLoader.UPool.MyPool.GetObject("Components explosion"), unit.data.mainRig.transform.position, Quaternion.identity);
                    unit.transform.localScale *= 0f;
                });
                unit.GetComponent<Unit>().data.canFall = false;
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;
                unit.gameObject.GetComponentInChildren<RigidbodyHolder>().randomizeRigidbodySizes = false;
                unit.gameObject.GetComponentInChildren<RigidbodyHolder>().randomizeRigidbodySizes = false;
                // One of the rider blocks that sets killVehicleIfRiderDies to true.
                unit.gameObject.GetComponentInChildren<MountPos>().killVehicleIfRiderDies = true;
                unit.GetComponentInChildren<MountPos>().neverLetGo = true;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Structure;
                unit.GetComponent<Unit>().targetingPriorityMultiplier = 0f;
                unit.gameObject.GetComponentInChildren<MountPos>().killRiderIfVehicleDies = true;
                unit.GetComponentInChildren<Rigidbody>().detectCollisions = true;
                // Gravity stays on for this rider, unlike every other rider block.
                unit.GetComponentInChildren<Rigidbody>().useGravity = true;
                unit.gameObject.GetComponentInChildren<EyeSpawner>().SetEyesVisable(false);
            }
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Tank rider 2"))
            {
                // Rider 2 hides only skinned meshes, so its non-skinned parts remain visible.
                foreach (SkinnedMeshRenderer renderer in unit.GetComponent<Unit>().GetComponentsInChildren<SkinnedMeshRenderer>())
                {
                    renderer.enabled = false;
                }
                unit.data.healthHandler.AddDieAction(delegate ()
                {
                    UnityEngine.Object.Instantiate<GameObject>(UModLoader.UPool.MyPool.GetObject("Components explosion"), unit.data.mainRig.transform.position, Quaternion.identity);
                    unit.transform.localScale *= 0f;
                });
                unit.GetComponent<Unit>().data.canFall = false;
                unit.gameObject.GetComponentInChildren<MountPos>().killVehicleIfRiderDies = true;
                unit.GetComponentInChildren<MountPos>().neverLetGo = true;
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Structure;
                unit.gameObject.GetComponentInChildren<MountPos>().killRiderIfVehicleDies = true;
                unit.gameObject.GetComponentInChildren<RigidbodyHolder>().randomizeRigidbodySizes = false;
                unit.GetComponentInChildren<Rigidbody>().detectCollisions = true;
                // freezeRotation and isKinematic are both set to false here, and useGravity below
                // is also false. The first Rigidbody is therefore moved by forces and collisions
                // but is not pulled down by gravity.
                unit.GetComponentInChildren<Rigidbody>().freezeRotation = false;
                unit.GetComponentInChildren<Rigidbody>().isKinematic = false;
                unit.GetComponentInChildren<Rigidbody>().useGravity = false;
                unit.gameObject.GetComponentInChildren<EyeSpawner>().SetEyesVisable(false);
            }
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Tank rider 3"))
            {
                // Rider 3 is kinematic, has its rotation frozen and has collision detection
                // switched off. It scales the joint strengths by 100 but does not set LockedLegs
                // or dieDelay.
                foreach (Renderer renderer in unit.gameObject.GetComponentsInChildren<Renderer>())
                {
                    renderer.enabled = false;
                }

                unit.gameObject.GetComponentInChildren<EyeSpawner>().SetEyesVisable(false);
                VehicleCompatibility.HideBody(unit);
                unit.gameObject.GetComponent<Unit>().data.canFall = false;
                unit.gameObject.GetComponentInChildren<Rigidbody>().freezeRotation = true;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Structure;
                unit.gameObject.GetComponentInChildren<Rigidbody>().isKinematic = true;
                unit.gameObject.GetComponentInChildren<MountPos>().killVehicleIfRiderDies = false;
                unit.gameObject.GetComponentInChildren<MountPos>().angularJointStrength *= 100f;
                unit.gameObject.GetComponentInChildren<MountPos>().jointStrength *= 100f;
                // The die action is registered after the joint changes. It only runs at death, so
                // its position in the block does not matter.
                unit.data.healthHandler.AddDieAction(delegate ()
                {
                    UnityEngine.Object.Instantiate<GameObject>(UModLoader.UPool.MyPool.GetObject("Components explosion"), unit.data.mainRig.transform.position, Quaternion.identity);
                    unit.transform.localScale *= 0f;
                });
                unit.gameObject.GetComponentInChildren<MountPos>().neverLetGo = true;
                // With detectCollisions false, the first Rigidbody takes part in no collisions.
                unit.GetComponentInChildren<Rigidbody>().detectCollisions = false;
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;
                unit.gameObject.GetComponentInChildren<MountPos>().killRiderIfVehicleDies = true;
                unit.gameObject.GetComponentInChildren<Rigidbody>().useGravity = false;
            }
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Tank rider 9"))
            {
                // Riders 9, 8, 7 and 6 share the same writes: everything hidden, kinematic,
                // rotation frozen, collisions off, and killVehicleIfRiderDies true. None of them
                // scales joints or adds a die action, so their death spawns nothing from this
                // method and leaves their scale unchanged.
                foreach (Renderer renderer in unit.gameObject.GetComponent<Unit>().GetComponentsInChildren<Renderer>())
                {
                    renderer.enabled = false;
                }

                unit.gameObject.GetComponentInChildren<EyeSpawner>().SetEyesVisable(false);
                VehicleCompatibility.HideBody(unit);
                unit.gameObject.GetComponent<Unit>().data.canFall = false;
                unit.gameObject.GetComponentInChildren<Rigidbody>().freezeRotation = true;
                unit.gameObject.GetComponentInChildren<Rigidbody>().isKinematic = true;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Structure;
                // killVehicleIfRiderDies is true here, unlike rider 3.
                unit.gameObject.GetComponentInChildren<MountPos>().killVehicleIfRiderDies = true;
                unit.gameObject.GetComponentInChildren<MountPos>().neverLetGo = true;
                unit.GetComponentInChildren<Rigidbody>().detectCollisions = false;
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;
                unit.gameObject.GetComponentInChildren<MountPos>().killRiderIfVehicleDies = true;
                unit.gameObject.GetComponentInChildren<Rigidbody>().useGravity = false;
            }
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Tank rider 8"))
            {
                // Same writes as rider 9.
                foreach (Renderer renderer in unit.gameObject.GetComponent<Unit>().GetComponentsInChildren<Renderer>())
                {
                    renderer.enabled = false;
                }

                unit.gameObject.GetComponentInChildren<EyeSpawner>().SetEyesVisable(false);
                VehicleCompatibility.HideBody(unit);
                unit.gameObject.GetComponent<Unit>().data.canFall = false;
                unit.gameObject.GetComponentInChildren<Rigidbody>().freezeRotation = true;
                unit.gameObject.GetComponentInChildren<Rigidbody>().isKinematic = true;
                unit.gameObject.GetComponentInChildren<MountPos>().killVehicleIfRiderDies = true;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Structure;
                unit.gameObject.GetComponentInChildren<MountPos>().neverLetGo = true;
                unit.GetComponentInChildren<Rigidbody>().detectCollisions = false;
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;
                unit.gameObject.GetComponentInChildren<MountPos>().killRiderIfVehicleDies = true;
                unit.gameObject.GetComponentInChildren<Rigidbody>().useGravity = false;
            }
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Tank rider 7"))
            {
                // Same writes as rider 9, with unitType set in a different position in the block.
                foreach (Renderer renderer in unit.gameObject.GetComponent<Unit>().GetComponentsInChildren<Renderer>())
                {
                    renderer.enabled = false;
                }

                unit.gameObject.GetComponentInChildren<EyeSpawner>().SetEyesVisable(false);
                VehicleCompatibility.HideBody(unit);
                unit.gameObject.GetComponent<Unit>().data.canFall = false;
                unit.gameObject.GetComponentInChildren<Rigidbody>().freezeRotation = true;
                unit.gameObject.GetComponentInChildren<Rigidbody>().isKinematic = true;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Structure;
                unit.gameObject.GetComponentInChildren<MountPos>().killVehicleIfRiderDies = true;
                unit.gameObject.GetComponentInChildren<MountPos>().neverLetGo = true;
                unit.GetComponentInChildren<Rigidbody>().detectCollisions = false;
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;
                unit.gameObject.GetComponentInChildren<MountPos>().killRiderIfVehicleDies = true;
                unit.gameObject.GetComponentInChildren<Rigidbody>().useGravity = false;
            }
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Tank rider 6"))
            {
                // Same writes as riders 8 and 9.
                foreach (Renderer renderer in unit.gameObject.GetComponent<Unit>().GetComponentsInChildren<Renderer>())
                {
                    renderer.enabled = false;
                }

                unit.gameObject.GetComponentInChildren<EyeSpawner>().SetEyesVisable(false);
                VehicleCompatibility.HideBody(unit);
                unit.gameObject.GetComponent<Unit>().data.canFall = false;
                unit.gameObject.GetComponentInChildren<Rigidbody>().freezeRotation = true;
                unit.gameObject.GetComponentInChildren<Rigidbody>().isKinematic = true;
                unit.gameObject.GetComponentInChildren<MountPos>().killVehicleIfRiderDies = true;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Structure;
                unit.gameObject.GetComponentInChildren<MountPos>().neverLetGo = true;
                unit.GetComponentInChildren<Rigidbody>().detectCollisions = false;
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;
                unit.gameObject.GetComponentInChildren<MountPos>().killRiderIfVehicleDies = true;
                unit.gameObject.GetComponentInChildren<Rigidbody>().useGravity = false;
            }
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Tank rider 5"))
            {
                // Rider 5 makes the same writes as rider 3: kinematic, collisions off, joints
                // scaled by 100, killVehicleIfRiderDies false, and a die action with the scale
                // collapse. Only the statement order differs.
                foreach (Renderer renderer in unit.gameObject.GetComponent<Unit>().GetComponentsInChildren<Renderer>())
                {
                    renderer.enabled = false;
                }

                unit.gameObject.GetComponentInChildren<EyeSpawner>().SetEyesVisable(false);
                VehicleCompatibility.HideBody(unit);
                unit.gameObject.GetComponent<Unit>().data.canFall = false;
                unit.gameObject.GetComponentInChildren<Rigidbody>().freezeRotation = true;
                unit.gameObject.GetComponentInChildren<Rigidbody>().isKinematic = true;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Structure;
                // These two multiplies run once per call, like in riders 3, 4, 10 and 11.
                unit.gameObject.GetComponentInChildren<MountPos>().angularJointStrength *= 100f;
                unit.gameObject.GetComponentInChildren<MountPos>().jointStrength *= 100f;
                unit.gameObject.GetComponentInChildren<MountPos>().killVehicleIfRiderDies = false;
                unit.data.healthHandler.AddDieAction(delegate ()
                {
                    UnityEngine.Object.Instantiate<GameObject>(UModLoader.UPool.MyPool.GetObject("Components explosion"), unit.data.mainRig.transform.position, Quaternion.identity);
                    unit.transform.localScale *= 0f;
                });
                unit.gameObject.GetComponentInChildren<MountPos>().neverLetGo = true;
                unit.GetComponentInChildren<Rigidbody>().detectCollisions = false;
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;
                unit.gameObject.GetComponentInChildren<MountPos>().killRiderIfVehicleDies = true;
                unit.gameObject.GetComponentInChildren<Rigidbody>().useGravity = false;
            }
            // The infantry and weapon blocks from here on switch off rigidbody size randomization
            // and set the Sapper type. They keep the prefab's renderers, mounts and physics.
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("P90"))
            {
                unit.gameObject.GetComponentInChildren<RigidbodyHolder>().randomizeRigidbodySizes = false;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Sapper;
            }
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Battlefield Medic"))
            {
                unit.gameObject.GetComponentInChildren<RigidbodyHolder>().randomizeRigidbodySizes = false;
                // The medic flees at 10 meters.
                unit.fleesWithinThisManyMeters = 10f;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Sapper;
            }
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Battlefield Medic(Paratrooper)"))
            {
                // For the medic paratrooper, the handler gravity drops to 0.1 while the Rigidbody
                // gravity flag is left alone. Unlike the gun paratroopers, this block keeps fall
                // damage as the prefab has it and switches off size randomization instead.
                unit.gameObject.GetComponentInChildren<GravityHandler>().gravityData.gravity = 0.1f;
                unit.fleesWithinThisManyMeters = 10f;
                unit.gameObject.GetComponentInChildren<RigidbodyHolder>().randomizeRigidbodySizes = false;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Sapper;
            }
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("P90(Paratrooper)"))
            {
                // Each gun paratrooper block writes handler gravity 0.1, the Sapper type and
                // takeFallDamage false. The Remington variant also sets a 5 meter flee distance.
                unit.gameObject.GetComponentInChildren<GravityHandler>().gravityData.gravity = 0.1f;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Sapper;
                // takeFallDamage is reached through the first Unit found from the component, which
                // is the root Unit when one sits there.
                unit.GetComponentInChildren<Unit>().data.takeFallDamage = false;
            }
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("SS2 AR(Paratrooper)"))
            {
                // Same three writes as the P90 paratrooper.
                unit.gameObject.GetComponentInChildren<GravityHandler>().gravityData.gravity = 0.1f;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Sapper;
                unit.GetComponentInChildren<Unit>().data.takeFallDamage = false;
            }
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("AK-47(Paratrooper)"))
            {
                // Same three writes as the P90 paratrooper.
                unit.gameObject.GetComponentInChildren<GravityHandler>().gravityData.gravity = 0.1f;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Sapper;
                unit.GetComponentInChildren<Unit>().data.takeFallDamage = false;
            }
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("VSS MK1(Paratrooper)"))
            {
                // Same three writes as the P90 paratrooper.
                unit.gameObject.GetComponentInChildren<GravityHandler>().gravityData.gravity = 0.1f;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Sapper;
                unit.GetComponentInChildren<Unit>().data.takeFallDamage = false;
            }
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Remington(Paratrooper)"))
            {
                unit.gameObject.GetComponentInChildren<GravityHandler>().gravityData.gravity = 0.1f;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Sapper;
                // Only paratrooper block with a flee distance, matching the 5 meters of the ground
                // Remington.
                unit.fleesWithinThisManyMeters = 5f;
                unit.GetComponentInChildren<Unit>().data.takeFallDamage = false;
            }
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("AR-15(Paratrooper)"))
            {
                // Same three writes as the P90 paratrooper.
                unit.gameObject.GetComponentInChildren<GravityHandler>().gravityData.gravity = 0.1f;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Sapper;
                unit.GetComponentInChildren<Unit>().data.takeFallDamage = false;
            }
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("M249(Paratrooper)"))
            {
                // Same three writes as the P90 paratrooper.
                unit.gameObject.GetComponentInChildren<GravityHandler>().gravityData.gravity = 0.1f;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Sapper;
                unit.GetComponentInChildren<Unit>().data.takeFallDamage = false;
            }
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("FN-Scar(Paratrooper)"))
            {
                // Same three writes as the P90 paratrooper.
                unit.gameObject.GetComponentInChildren<GravityHandler>().gravityData.gravity = 0.1f;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Sapper;
                unit.GetComponentInChildren<Unit>().data.takeFallDamage = false;
            }
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Reinforcer21"))
            {
                // Reinforcers 21 and 20 hide everything and make the first Rigidbody dynamic, with
                // rotation unfrozen, while turning off its gravity and collision detection. They
                // register no die action, so their death spawns nothing here and their scale is
                // kept.
                foreach (Renderer renderer in unit.gameObject.GetComponentsInChildren<Renderer>())
                {
                    renderer.enabled = false;
                }
                unit.gameObject.GetComponentInChildren<EyeSpawner>().SetEyesVisable(false);
                VehicleCompatibility.HideBody(unit);
                unit.gameObject.GetComponent<Unit>().data.canFall = false;
                unit.gameObject.GetComponentInChildren<Rigidbody>().freezeRotation = false;
                unit.gameObject.GetComponentInChildren<Rigidbody>().isKinematic = false;
                // killVehicleIfRiderDies is true for Reinforcers 21 and 20 and false for
                // Reinforcer23.
                unit.gameObject.GetComponentInChildren<MountPos>().killVehicleIfRiderDies = true;
                unit.gameObject.GetComponentInChildren<MountPos>().neverLetGo = true;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Structure;
                unit.GetComponentInChildren<Rigidbody>().detectCollisions = false;
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;
                unit.gameObject.GetComponentInChildren<MountPos>().killRiderIfVehicleDies = true;
                unit.gameObject.GetComponentInChildren<Rigidbody>().useGravity = false;
            }
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Reinforcer23"))
            {
                // Reinforcer23 is the one reinforcer that keeps collision detection and gravity
                // on. It also sets killVehicleIfRiderDies to false and explodes and shrinks to
                // zero scale at death.
                foreach (Renderer renderer in unit.gameObject.GetComponentsInChildren<Renderer>())
                {
                    renderer.enabled = false;
                }
                unit.gameObject.GetComponentInChildren<EyeSpawner>().SetEyesVisable(false);
                VehicleCompatibility.HideBody(unit);
                unit.gameObject.GetComponent<Unit>().data.canFall = false;
                unit.gameObject.GetComponentInChildren<Rigidbody>().freezeRotation = false;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Structure;
                // Same die action as the riders.
                unit.data.healthHandler.AddDieAction(delegate ()
                {
                    UnityEngine.Object.Instantiate<GameObject>(UModLoader.UPool.MyPool.GetObject("Components explosion"), unit.data.mainRig.transform.position, Quaternion.identity);
                    unit.transform.localScale *= 0f;
                });
                unit.GetComponentInChildren<Rigidbody>().detectCollisions = true;
                unit.gameObject.GetComponentInChildren<Rigidbody>().isKinematic = false;
                unit.gameObject.GetComponentInChildren<MountPos>().neverLetGo = true;
                unit.gameObject.GetComponentInChildren<MountPos>().killVehicleIfRiderDies = false;
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;
                unit.gameObject.GetComponentInChildren<MountPos>().killRiderIfVehicleDies = true;
                unit.gameObject.GetComponentInChildren<Rigidbody>().useGravity = true;
            }
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Reinforcer20"))
            {
                // Same writes as Reinforcer21, with the priority and collision lines in a
                // different order.
                foreach (Renderer renderer in unit.gameObject.GetComponentsInChildren<Renderer>())
                {
                    renderer.enabled = false;
                }
                unit.gameObject.GetComponentInChildren<EyeSpawner>().SetEyesVisable(false);
                VehicleCompatibility.HideBody(unit);
                unit.gameObject.GetComponent<Unit>().data.canFall = false;
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;
                unit.gameObject.GetComponentInChildren<Rigidbody>().freezeRotation = false;
                unit.gameObject.GetComponentInChildren<Rigidbody>().isKinematic = false;
                unit.GetComponentInChildren<Rigidbody>().detectCollisions = false;
                unit.gameObject.GetComponentInChildren<MountPos>().killVehicleIfRiderDies = true;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Structure;
                unit.gameObject.GetComponentInChildren<MountPos>().neverLetGo = true;
                unit.gameObject.GetComponentInChildren<MountPos>().killRiderIfVehicleDies = true;
                unit.gameObject.GetComponentInChildren<Rigidbody>().useGravity = false;
            }

            //Aircraft
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Transport plane"))
            {
                // The transport plane does not change its GravityHandler, lerp speed or coward
                // multiplier. It only disables gravity on the first Rigidbody and relies on an
                // angular drag of 15 to damp its spinning.
                PortRuntime.Ensure<Landfall.TABS.Unit>(unit.gameObject);
                unit.gameObject.GetComponentInChildren<Rigidbody>().angularDrag = 15f;
                // Priority factor 0, as for the SR-71, B2 and drone.
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Structure;
                unit.gameObject.GetComponentInChildren<Unit>().neverStopRunning = true;
                // The slower plane sound key, unlike the fast key used by the jets and the B2.
                PortRuntime.SetFootSound(unit.GetComponentInChildren<UnitSounds>(), "Modernization/planesound");

                unit.gameObject.GetComponent<Unit>().thickness = 5f;
                // Renderers are hidden after the sound and thickness are set. The order does not
                // matter, because none of these writes reads another.
                foreach (SkinnedMeshRenderer renderer in unit.gameObject.GetComponent<Unit>().GetComponentsInChildren<SkinnedMeshRenderer>())
                {
                    renderer.enabled = false;
                }
                // No die action is registered for this plane, so its death spawns no explosion
                // from this method.
                unit.gameObject.GetComponentInChildren<Rigidbody>().useGravity = false;
                PortRuntime.Ensure<CollisionDamage>(unit.gameObject);
                unit.gameObject.GetComponentInChildren<CollisionDamage>().enabled = true;
                unit.gameObject.GetComponentInChildren<MountPos>().neverLetGo = true;
                unit.gameObject.GetComponentInChildren<MountPos>().killRiderIfVehicleDies = true;
                unit.gameObject.GetComponent<Unit>().data.canFall = false;
                unit.gameObject.GetComponentInChildren<EyeSpawner>().SetEyesVisable(false);
            }
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("SR-71 Blackbird"))
            {
                // The SR-71 follows the F16 pattern but with priority 0, lerp 0.035, coward 0.05,
                // no flee distance and no die action.
                PortRuntime.Ensure<Landfall.TABS.Unit>(unit.gameObject);
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;
                unit.gameObject.GetComponentInChildren<GravityHandler>().gravityData.gravity = 0f;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Structure;
                unit.gameObject.GetComponentInChildren<MovementHandler>().lerpSpeed = 0.035f;
                unit.gameObject.GetComponentInChildren<Unit>().neverStopRunning = true;
                // A coward multiplier of 0.05 is one twentieth of the F16's 1.
                unit.gameObject.GetComponentInChildren<MovementHandler>().cowardMultiplier = 0.05f;
                PortRuntime.SetFootSound(unit.GetComponentInChildren<UnitSounds>(), "Modernization/planesoundfast");

                unit.gameObject.GetComponent<Unit>().thickness = 5f;
                unit.gameObject.GetComponentInChildren<Rigidbody>().useGravity = false;
                PortRuntime.Ensure<CollisionDamage>(unit.gameObject);
                unit.gameObject.GetComponentInChildren<CollisionDamage>().enabled = true;
                unit.gameObject.GetComponentInChildren<MountPos>().neverLetGo = true;
                unit.gameObject.GetComponentInChildren<MountPos>().killRiderIfVehicleDies = true;
                unit.gameObject.GetComponent<Unit>().data.canFall = false;
                unit.gameObject.GetComponentInChildren<EyeSpawner>().SetEyesVisable(false);
                // Skinned meshes are hidden last, after the CollisionDamage and mount writes.
                foreach (SkinnedMeshRenderer renderer in unit.gameObject.GetComponent<Unit>().GetComponentsInChildren<SkinnedMeshRenderer>())
                {
                    renderer.enabled = false;
                }
            }
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("B2 Stealth Bomber"))
            {
                // Same structure as the SR-71, but with lerp 0.01 and coward 0.01, the lowest
                // values among the aircraft.
                PortRuntime.Ensure<Landfall.TABS.Unit>(unit.gameObject);
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;
                unit.gameObject.GetComponentInChildren<GravityHandler>().gravityData.gravity = 0f;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Structure;
                unit.gameObject.GetComponentInChildren<MovementHandler>().lerpSpeed = 0.01f;
                unit.gameObject.GetComponentInChildren<Unit>().neverStopRunning = true;
                unit.gameObject.GetComponentInChildren<MovementHandler>().cowardMultiplier = 0.01f;
                // Same fast plane sound key as the F16 and SR-71.
                PortRuntime.SetFootSound(unit.GetComponentInChildren<UnitSounds>(), "Modernization/planesoundfast");

                unit.gameObject.GetComponent<Unit>().thickness = 5f;
                unit.gameObject.GetComponentInChildren<Rigidbody>().useGravity = false;
                PortRuntime.Ensure<CollisionDamage>(unit.gameObject);
                unit.gameObject.GetComponentInChildren<CollisionDamage>().enabled = true;
                unit.gameObject.GetComponentInChildren<MountPos>().neverLetGo = true;
                unit.gameObject.GetComponentInChildren<MountPos>().killRiderIfVehicleDies = true;
                unit.gameObject.GetComponent<Unit>().data.canFall = false;
                unit.gameObject.GetComponentInChildren<EyeSpawner>().SetEyesVisable(false);
                foreach (SkinnedMeshRenderer renderer in unit.gameObject.GetComponent<Unit>().GetComponentsInChildren<SkinnedMeshRenderer>())
                {
                    renderer.enabled = false;
                }
            }
            //helicopters
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Attack helicopter"))
            {
                // Both helicopters keep a priority factor of 1, like the F16, and spawn both
                // explosions at death. They leave the GravityHandler unchanged, so gravity is
                // turned off only through the Rigidbody flag below.
                PortRuntime.Ensure<Landfall.TABS.Unit>(unit.gameObject);
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 1f;
                // Attack helicopter lerp 0.03, between the F16's 0.02 and the transport
                // helicopter's 0.05.
                unit.gameObject.GetComponentInChildren<MovementHandler>().lerpSpeed = 0.03f;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Structure;
                unit.gameObject.GetComponentInChildren<MovementHandler>().cowardMultiplier = 1f;
                unit.gameObject.GetComponentInChildren<Unit>().neverStopRunning = true;
                // Helicopter sound key, shared with the transport helicopter.
                PortRuntime.SetFootSound(unit.GetComponentInChildren<UnitSounds>(), "Modernization/attackhelicopter");
                unit.data.healthHandler.AddDieAction(delegate ()
                {
                     UnityEngine.Object.Instantiate<GameObject>(UModLoader.UPool.MyPool.GetObject("Vehicle final explosion"), unit.data.mainRig.transform.position, Quaternion.identity);
                     UnityEngine.Object.Instantiate<GameObject>(UModLoader.UPool.MyPool.GetObject("Components explosion"), unit.data.mainRig.transform.position, Quaternion.identity);
                });
                unit.gameObject.GetComponent<Unit>().thickness = 5f;
                foreach (SkinnedMeshRenderer renderer in unit.gameObject.GetComponent<Unit>().GetComponentsInChildren<SkinnedMeshRenderer>())
                {
                    renderer.enabled = false;
                }
                unit.gameObject.GetComponentInChildren<Rigidbody>().useGravity = false;
                // Same Ensure-then-enable sequence as the other aircraft. Enabling before the
                // Ensure would fail on a unit whose hierarchy has no CollisionDamage yet.
                PortRuntime.Ensure<CollisionDamage>(unit.gameObject);
                unit.gameObject.GetComponentInChildren<CollisionDamage>().enabled = true;
                unit.gameObject.GetComponentInChildren<MountPos>().neverLetGo = true;
                unit.gameObject.GetComponentInChildren<MountPos>().killRiderIfVehicleDies = true;
                unit.gameObject.GetComponent<Unit>().data.canFall = false;
                unit.gameObject.GetComponentInChildren<EyeSpawner>().SetEyesVisable(false);
            }
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Transport helicopter"))
            {
                // The die action is registered before the movement settings. The delegate only
                // runs at death, so this order does not affect the result.
                PortRuntime.Ensure<Landfall.TABS.Unit>(unit.gameObject);
                unit.data.healthHandler.AddDieAction(delegate ()
                {
                     UnityEngine.Object.Instantiate<GameObject>(UModLoader.UPool.MyPool.GetObject("Vehicle final explosion"), unit.data.mainRig.transform.position, Quaternion.identity);
                     UnityEngine.Object.Instantiate<GameObject>(UModLoader.UPool.MyPool.GetObject("Components explosion"), unit.data.mainRig.transform.position, Quaternion.identity);
                });
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 1f;
                // 0.05 is the highest lerpSpeed in this file.
                unit.gameObject.GetComponentInChildren<MovementHandler>().lerpSpeed = 0.05f;
                unit.gameObject.GetComponentInChildren<MovementHandler>().cowardMultiplier = 1f;
                unit.gameObject.GetComponentInChildren<Unit>().neverStopRunning = true;
                PortRuntime.SetFootSound(unit.GetComponentInChildren<UnitSounds>(), "Modernization/attackhelicopter");
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Structure;

                unit.gameObject.GetComponent<Unit>().thickness = 5f;
                // Only skinned meshes are hidden, as in the other aircraft blocks.
                foreach (SkinnedMeshRenderer renderer in unit.gameObject.GetComponent<Unit>().GetComponentsInChildren<SkinnedMeshRenderer>())
                {
                    renderer.enabled = false;
                }

                unit.gameObject.GetComponentInChildren<Rigidbody>().useGravity = false;
                PortRuntime.Ensure<CollisionDamage>(unit.gameObject);
                unit.gameObject.GetComponentInChildren<CollisionDamage>().enabled = true;
                unit.gameObject.GetComponentInChildren<MountPos>().neverLetGo = true;
                unit.gameObject.GetComponentInChildren<MountPos>().killRiderIfVehicleDies = true;
                unit.gameObject.GetComponent<Unit>().data.canFall = false;
                unit.gameObject.GetComponentInChildren<EyeSpawner>().SetEyesVisable(false);
            }
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Lieutenant"))
            {
                // The Lieutenant and the artillery caller keep their bodies and renderers. They
                // only set the two mount flags, the Sapper type and a 10 meter flee distance, and
                // each MountPos lookup throws if the unit has none.
                unit.gameObject.GetComponentInChildren<MountPos>().neverLetGo = true;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Sapper;
                unit.fleesWithinThisManyMeters = 10f;
                unit.gameObject.GetComponentInChildren<MountPos>().killRiderIfVehicleDies = true;
            }
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Artillery-strike caller"))
            {
                // Same four writes as the Lieutenant, in a different order.
                unit.gameObject.GetComponentInChildren<MountPos>().neverLetGo = true;
                unit.fleesWithinThisManyMeters = 10f;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Sapper;
                unit.gameObject.GetComponentInChildren<MountPos>().killRiderIfVehicleDies = true;
            }
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Artillery"))
            {
                // The Artillery calls HideBody before hiding its eyes and hides only skinned
                // meshes at the end. It sets Structure type, priority 0 and the mount flags, and
                // leaves physics and death behaviour to the prefab.
                VehicleCompatibility.HideBody(unit);
                unit.gameObject.GetComponentInChildren<EyeSpawner>().SetEyesVisable(false);
                unit.gameObject.GetComponentInChildren<MountPos>().neverLetGo = true;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Structure;
                unit.gameObject.GetComponentInChildren<MountPos>().killRiderIfVehicleDies = true;
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;
                foreach (SkinnedMeshRenderer renderer in unit.gameObject.GetComponent<Unit>().GetComponentsInChildren<SkinnedMeshRenderer>())
                {
                    renderer.enabled = false;
                }
            }
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Drone"))
            {
                // The drone follows the aircraft pattern with the thruster sound key, lerp 0.02
                // and coward 0.01. CollisionDamage is ensured before the unit type is set and
                // enabled after it; only the Ensure-then-enable order matters.
                PortRuntime.Ensure<Landfall.TABS.Unit>(unit.gameObject);
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;
                unit.gameObject.GetComponentInChildren<GravityHandler>().gravityData.gravity = 0f;
                unit.gameObject.GetComponentInChildren<MovementHandler>().lerpSpeed = 0.02f;
                unit.gameObject.GetComponentInChildren<Unit>().neverStopRunning = true;
                // Thruster sound key, used only by the drone.
                PortRuntime.SetFootSound(unit.GetComponentInChildren<UnitSounds>(), "Modernization/rocketthrusthers");
                unit.gameObject.GetComponentInChildren<MovementHandler>().cowardMultiplier = 0.01f;
                unit.gameObject.GetComponent<Unit>().thickness = 5f;
                unit.gameObject.GetComponentInChildren<Rigidbody>().useGravity = false;
                PortRuntime.Ensure<CollisionDamage>(unit.gameObject);
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Structure;
                unit.gameObject.GetComponentInChildren<CollisionDamage>().enabled = true;
                unit.gameObject.GetComponentInChildren<MountPos>().neverLetGo = true;
                unit.gameObject.GetComponentInChildren<MountPos>().killRiderIfVehicleDies = true;
                unit.gameObject.GetComponent<Unit>().data.canFall = false;
                unit.gameObject.GetComponentInChildren<EyeSpawner>().SetEyesVisable(false);
                foreach (SkinnedMeshRenderer renderer in unit.gameObject.GetComponent<Unit>().GetComponentsInChildren<SkinnedMeshRenderer>())
                {
                    renderer.enabled = false;
                }
            }
            //weapons




            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("RPG"))
            {
                // The weapon blocks from RPG to Grenade thrower share these two writes. Only
                // Remington adds a flee distance and only Flamethrower adds a die action.
                unit.gameObject.GetComponentInChildren<RigidbodyHolder>().randomizeRigidbodySizes = false;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Sapper;
            }
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Minigun"))
            {
                unit.gameObject.GetComponentInChildren<RigidbodyHolder>().randomizeRigidbodySizes = false;
                // Same two writes as RPG.
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Sapper;
            }
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("VSS MK1"))
            {
                unit.gameObject.GetComponentInChildren<RigidbodyHolder>().randomizeRigidbodySizes = false;
                // Same two writes as RPG; the paratrooper variant of this unit has its own block
                // above.
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Sapper;
            }
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Grenade Launcher"))
            {
                unit.gameObject.GetComponentInChildren<RigidbodyHolder>().randomizeRigidbodySizes = false;
                // Same two writes as RPG.
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Sapper;
            }
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("SS2 AR"))
            {
                unit.gameObject.GetComponentInChildren<RigidbodyHolder>().randomizeRigidbodySizes = false;
                // Same two writes as RPG.
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Sapper;
            }
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Cheytac Intervention"))
            {
                unit.gameObject.GetComponentInChildren<RigidbodyHolder>().randomizeRigidbodySizes = false;
                // Same two writes as RPG.
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Sapper;
            }
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Remington"))
            {
                unit.gameObject.GetComponentInChildren<RigidbodyHolder>().randomizeRigidbodySizes = false;
                // The ground Remington flees at 5 meters, the same as its paratrooper variant.
                unit.fleesWithinThisManyMeters = 5f;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Sapper;
            }
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Flamethrower"))
            {
                unit.gameObject.GetComponentInChildren<RigidbodyHolder>().randomizeRigidbodySizes = false;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Sapper;
                // At death the Flamethrower spawns the components explosion without shrinking its
                // scale, so its body stays in place.
                unit.data.healthHandler.AddDieAction(delegate ()
                {
                    UnityEngine.Object.Instantiate<GameObject>(UModLoader.UPool.MyPool.GetObject("Components explosion"), unit.data.mainRig.transform.position, Quaternion.identity);
                });
            }
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Deagle"))
            {
                // Same two writes as RPG.
                unit.gameObject.GetComponentInChildren<RigidbodyHolder>().randomizeRigidbodySizes = false;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Sapper;
            }
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("AK-47"))
            {
                // Same two writes as RPG.
                unit.gameObject.GetComponentInChildren<RigidbodyHolder>().randomizeRigidbodySizes = false;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Sapper;
            }
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("AR-15"))
            {
                // Same two writes as RPG.
                unit.gameObject.GetComponentInChildren<RigidbodyHolder>().randomizeRigidbodySizes = false;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Sapper;
            }
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("M249"))
            {
                // Same two writes as RPG.
                unit.gameObject.GetComponentInChildren<RigidbodyHolder>().randomizeRigidbodySizes = false;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Sapper;
            }
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("FN-Scar"))
            {
                // Same two writes as RPG.
                unit.gameObject.GetComponentInChildren<RigidbodyHolder>().randomizeRigidbodySizes = false;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Sapper;
            }
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Riot Police"))
            {
                // Same two writes as the weapon blocks, even though this unit carries no gun name.
                unit.gameObject.GetComponentInChildren<RigidbodyHolder>().randomizeRigidbodySizes = false;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Sapper;
            }
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Dual Uzi"))
            {
                // Same two writes as RPG.
                unit.gameObject.GetComponentInChildren<RigidbodyHolder>().randomizeRigidbodySizes = false;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Sapper;
            }
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Blitz shield"))
            {
                // Same two writes as RPG.
                unit.gameObject.GetComponentInChildren<RigidbodyHolder>().randomizeRigidbodySizes = false;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Sapper;
            }
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Grenade thrower"))
            {
                // Same two writes as RPG.
                unit.gameObject.GetComponentInChildren<RigidbodyHolder>().randomizeRigidbodySizes = false;
                unit.gameObject.GetComponentInChildren<Unit>().unitType = Unit.UnitType.Sapper;
            }
            //Other
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Sandbags"))
            {
                // Each static prop calls HideBody, stops falling, sets targetYourFriends and
                // priority 0, then attaches a model, a MeshCollider and a carving obstacle to a
                // child looked up by name. targetYourFriends is written only in these prop blocks.
                VehicleCompatibility.HideBody(unit);
                unit.gameObject.GetComponent<Unit>().data.canFall = false;
                unit.gameObject.GetComponent<Unit>().targetYourFriends = true;
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;
                unit.gameObject.GetComponentInChildren<EyeSpawner>().SetEyesVisable(false);
                // Sandbags resets the root scale to exactly (1,1,1) before the model is attached,
                // overriding any scale the spawn gave it. The other props leave the root scale as
                // it is.
                unit.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
                // The path is the directory field plus a fixed name. The last argument must match
                // the child name that both Find calls below use, and the float and the two vectors
                // differ per prop.
                PinaCollada.SetStaticMesh(unit.gameObject.GetComponent<Unit>().gameObject, this.directory + "/Sandbags", 1.275f, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), "Sandbags");
                // Transform.Find without a slash searches only direct children. If no child with
                // this name exists, Find returns null, and reading .gameObject throws before the
                // collider or obstacle is added.
                unit.gameObject.GetComponent<Unit>().gameObject.transform.Find("Sandbags").gameObject.AddComponent<MeshCollider>();
                // Walks every active MeshCollider under the unit, including the one just added and
                // any already on the rig, and moves each collider's GameObject to layer 9.
                // Changing the GameObject's layer also moves its renderers and other colliders to
                // that layer.
                foreach (MeshCollider meshCollider in unit.gameObject.GetComponentsInChildren<MeshCollider>())
                {
                    meshCollider.gameObject.layer = 9;
                }
                // Find runs again with the same name, so renaming the child means changing both
                // lookups. The obstacle is placed on the named child, not on the root.
                UnityEngine.AI.NavMeshObstacle navMeshObstacle = unit.gameObject.GetComponent<Unit>().gameObject.transform.Find("Sandbags").gameObject.AddComponent<UnityEngine.AI.NavMeshObstacle>();
                // Carving cuts the obstacle's volume out of the NavMesh so agents path around it.
                // With carveOnlyStationary set, the hole is only cut once the obstacle stops
                // moving.
                navMeshObstacle.carving = true;
                navMeshObstacle.carveOnlyStationary = true;
            }
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("ruins 2"))
            {
                VehicleCompatibility.HideBody(unit);
                unit.gameObject.GetComponent<Unit>().data.canFall = false;
                unit.gameObject.GetComponent<Unit>().targetYourFriends = true;
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;
                unit.gameObject.GetComponentInChildren<EyeSpawner>().SetEyesVisable(false);

                // ruins 2 loads the warruin model with float 0.02, first vector (-90,0,0) and
                // second vector (0,3.55,0), then looks up a child named warruin.
                PinaCollada.SetStaticMesh(unit.gameObject.GetComponent<Unit>().gameObject, this.directory + "/warruin", 0.02f, new Vector3(-90f, 0f, 0f), new Vector3(0f, 3.55f, 0f), "warruin");
                unit.gameObject.GetComponent<Unit>().gameObject.transform.Find("warruin").gameObject.AddComponent<MeshCollider>();
                foreach (MeshCollider meshCollider in unit.gameObject.GetComponentsInChildren<MeshCollider>())
                {
                    meshCollider.gameObject.layer = 9;
                }
                // Same obstacle setup as Sandbags, on the warruin child.
                UnityEngine.AI.NavMeshObstacle navMeshObstacle = unit.gameObject.GetComponent<Unit>().gameObject.transform.Find("warruin").gameObject.AddComponent<UnityEngine.AI.NavMeshObstacle>();
                navMeshObstacle.carving = true;
                navMeshObstacle.carveOnlyStationary = true;
            }
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("ruins 3"))
            {
                VehicleCompatibility.HideBody(unit);
                unit.gameObject.GetComponent<Unit>().data.canFall = false;
                unit.gameObject.GetComponent<Unit>().targetYourFriends = true;
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;
                unit.gameObject.GetComponentInChildren<EyeSpawner>().SetEyesVisable(false);

                // ruins 3 loads the ruins2 model with float 1 and vectors (-90,90,0) and (0,0,0).
                // Its child name differs from the one used by ruins 1.
                PinaCollada.SetStaticMesh(unit.gameObject.GetComponent<Unit>().gameObject, this.directory + "/ruins2", 1f, new Vector3(-90f, 90f, 0f), new Vector3(0f, 0f, 0f), "ruins2");
                unit.gameObject.GetComponent<Unit>().gameObject.transform.Find("ruins2").gameObject.AddComponent<MeshCollider>();
                foreach (MeshCollider meshCollider in unit.gameObject.GetComponentsInChildren<MeshCollider>())
                {
                    meshCollider.gameObject.layer = 9;
                }
                // Same obstacle setup, on the ruins2 child.
                UnityEngine.AI.NavMeshObstacle navMeshObstacle = unit.gameObject.GetComponent<Unit>().gameObject.transform.Find("ruins2").gameObject.AddComponent<UnityEngine.AI.NavMeshObstacle>();
                navMeshObstacle.carving = true;
                navMeshObstacle.carveOnlyStationary = true;
            }
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Crate"))
            {
                // Crate hides its eyes like Sandbags and ruins 2 and 3.
                VehicleCompatibility.HideBody(unit);
                unit.gameObject.GetComponent<Unit>().data.canFall = false;
                unit.gameObject.GetComponent<Unit>().targetYourFriends = true;
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;
                unit.gameObject.GetComponentInChildren<EyeSpawner>().SetEyesVisable(false);

                // Crate uses float 0.5, first vector (0,90,0) and second vector (0,0.75,0) with
                // the crate model and child.
                PinaCollada.SetStaticMesh(unit.gameObject.GetComponent<Unit>().gameObject, this.directory + "/crate", 0.5f, new Vector3(0f, 90f, 0f), new Vector3(0f, 0.75f, 0f), "crate");
                unit.gameObject.GetComponent<Unit>().gameObject.transform.Find("crate").gameObject.AddComponent<MeshCollider>();
                foreach (MeshCollider meshCollider in unit.gameObject.GetComponentsInChildren<MeshCollider>())
                {
                    meshCollider.gameObject.layer = 9;
                }
                // Same obstacle setup, on the crate child.
                UnityEngine.AI.NavMeshObstacle navMeshObstacle = unit.gameObject.GetComponent<Unit>().gameObject.transform.Find("crate").gameObject.AddComponent<UnityEngine.AI.NavMeshObstacle>();
                navMeshObstacle.carving = true;
                navMeshObstacle.carveOnlyStationary = true;
            }
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Map1"))
            {
                // Map1 does not call SetEyesVisable, unlike Sandbags, ruins 2, ruins 3 and Crate.
                VehicleCompatibility.HideBody(unit);
                unit.gameObject.GetComponent<Unit>().data.canFall = false;
                unit.gameObject.GetComponent<Unit>().targetYourFriends = true;
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;

                // Map1 uses float 3, the largest in this file, with second vector (0,0.5,0).
                PinaCollada.SetStaticMesh(unit.gameObject.GetComponent<Unit>().gameObject, this.directory + "/map1", 3f, new Vector3(0f, 0f, 0f), new Vector3(0f, 0.5f, 0f), "map1");
                unit.gameObject.GetComponent<Unit>().gameObject.transform.Find("map1").gameObject.AddComponent<MeshCollider>();
                foreach (MeshCollider meshCollider in unit.gameObject.GetComponentsInChildren<MeshCollider>())
                {
                    meshCollider.gameObject.layer = 9;
                }
                // Same obstacle setup, on the map1 child.
                UnityEngine.AI.NavMeshObstacle navMeshObstacle = unit.gameObject.GetComponent<Unit>().gameObject.transform.Find("map1").gameObject.AddComponent<UnityEngine.AI.NavMeshObstacle>();
                navMeshObstacle.carving = true;
                navMeshObstacle.carveOnlyStationary = true;
            }
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("ruins 1"))
            {
                // ruins 1 makes no eye call and no scale reset.
                VehicleCompatibility.HideBody(unit);
                unit.gameObject.GetComponent<Unit>().data.canFall = false;
                unit.gameObject.GetComponent<Unit>().targetYourFriends = true;
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;
                // ruins 1 uses float 0.01 with first vector (-90,90,0) and the child name ruins.
                PinaCollada.SetStaticMesh(unit.gameObject.GetComponent<Unit>().gameObject, this.directory + "/ruins", 0.01f, new Vector3(-90f, 90f, 0f), new Vector3(0f, 0f, 0f), "ruins");
                unit.gameObject.GetComponent<Unit>().gameObject.transform.Find("ruins").gameObject.AddComponent<MeshCollider>();
                foreach (MeshCollider meshCollider in unit.gameObject.GetComponentsInChildren<MeshCollider>())
                {
                    meshCollider.gameObject.layer = 9;
                }
                // Same obstacle setup, on the ruins child.
                UnityEngine.AI.NavMeshObstacle navMeshObstacle = unit.gameObject.GetComponent<Unit>().gameObject.transform.Find("ruins").gameObject.AddComponent<UnityEngine.AI.NavMeshObstacle>();
                navMeshObstacle.carving = true;
                navMeshObstacle.carveOnlyStationary = true;
            }
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Watchtower 1"))
            {
                // Watchtower 1 follows the prop pattern without hiding eyes.
                VehicleCompatibility.HideBody(unit);
                unit.gameObject.GetComponent<Unit>().data.canFall = false;
                unit.gameObject.GetComponent<Unit>().targetYourFriends = true;
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;

                // Watchtower 1 uses float 2, first vector (-90,0,0) and second vector (0,-1.5,0),
                // the only negative Y in the second vectors of this file.
                PinaCollada.SetStaticMesh(unit.gameObject.GetComponent<Unit>().gameObject, this.directory + "/watchtower1", 2f, new Vector3(-90f, 0f, 0f), new Vector3(0f, -1.5f, 0f), "watchtower1");
                unit.gameObject.GetComponent<Unit>().gameObject.transform.Find("watchtower1").gameObject.AddComponent<MeshCollider>();
                foreach (MeshCollider meshCollider in unit.gameObject.GetComponentsInChildren<MeshCollider>())
                {
                    meshCollider.gameObject.layer = 9;
                }
                // Same obstacle setup, on the watchtower1 child.
                UnityEngine.AI.NavMeshObstacle navMeshObstacle = unit.gameObject.GetComponent<Unit>().gameObject.transform.Find("watchtower1").gameObject.AddComponent<UnityEngine.AI.NavMeshObstacle>();
                navMeshObstacle.carving = true;
                navMeshObstacle.carveOnlyStationary = true;
            }
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Watchtower 2"))
            {
                // Watchtower 2 follows the prop pattern without hiding eyes.
                VehicleCompatibility.HideBody(unit);
                unit.gameObject.GetComponent<Unit>().data.canFall = false;
                unit.gameObject.GetComponent<Unit>().targetYourFriends = true;
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;

                // Watchtower 2 uses float 0.25 with second vector (0,0.2,0). Its child name starts
                // with a capital W, so the Find calls must keep that exact case.
                PinaCollada.SetStaticMesh(unit.gameObject.GetComponent<Unit>().gameObject, this.directory + "/Watchtower2", 0.25f, new Vector3(0f, 0f, 0f), new Vector3(0f, 0.2f, 0f), "Watchtower2");
                unit.gameObject.GetComponent<Unit>().gameObject.transform.Find("Watchtower2").gameObject.AddComponent<MeshCollider>();
                foreach (MeshCollider meshCollider in unit.gameObject.GetComponentsInChildren<MeshCollider>())
                {
                    meshCollider.gameObject.layer = 9;
                }
                // Same obstacle setup, on the Watchtower2 child.
                UnityEngine.AI.NavMeshObstacle navMeshObstacle = unit.gameObject.GetComponent<Unit>().gameObject.transform.Find("Watchtower2").gameObject.AddComponent<UnityEngine.AI.NavMeshObstacle>();
                navMeshObstacle.carving = true;
                navMeshObstacle.carveOnlyStationary = true;
            }
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Military base wall(front)"))
            {
                // The front and side wall blocks load the same militarybasewall model and child
                // name.
                VehicleCompatibility.HideBody(unit);
                unit.gameObject.GetComponent<Unit>().data.canFall = false;
                unit.gameObject.GetComponent<Unit>().targetYourFriends = true;
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;

                // The front wall passes first vector (0,90,0) and a zero second vector.
                PinaCollada.SetStaticMesh(unit.gameObject.GetComponent<Unit>().gameObject, this.directory + "/militarybasewall", 0.3f, new Vector3(0f, 90f, 0f), new Vector3(0f, 0f, 0f), "militarybasewall");
                unit.gameObject.GetComponent<Unit>().gameObject.transform.Find("militarybasewall").gameObject.AddComponent<MeshCollider>();
                foreach (MeshCollider meshCollider in unit.gameObject.GetComponentsInChildren<MeshCollider>())
                {
                    meshCollider.gameObject.layer = 9;
                }
                // Same obstacle setup, on the militarybasewall child.
                UnityEngine.AI.NavMeshObstacle navMeshObstacle = unit.gameObject.GetComponent<Unit>().gameObject.transform.Find("militarybasewall").gameObject.AddComponent<UnityEngine.AI.NavMeshObstacle>();
                navMeshObstacle.carving = true;
                navMeshObstacle.carveOnlyStationary = true;
            }
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Military base wall(side)"))
            {
                // The side wall uses the same model and child name as the front wall.
                VehicleCompatibility.HideBody(unit);
                unit.gameObject.GetComponent<Unit>().data.canFall = false;
                unit.gameObject.GetComponent<Unit>().targetYourFriends = true;
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;

                // The side wall passes a zero first vector and second vector (0,0,-0.85), unlike
                // the front wall.
                PinaCollada.SetStaticMesh(unit.gameObject.GetComponent<Unit>().gameObject, this.directory + "/militarybasewall", 0.3f, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, -0.85f), "militarybasewall");
                unit.gameObject.GetComponent<Unit>().gameObject.transform.Find("militarybasewall").gameObject.AddComponent<MeshCollider>();
                foreach (MeshCollider meshCollider in unit.gameObject.GetComponentsInChildren<MeshCollider>())
                {
                    meshCollider.gameObject.layer = 9;
                }
                // Same obstacle setup, on the militarybasewall child.
                UnityEngine.AI.NavMeshObstacle navMeshObstacle = unit.gameObject.GetComponent<Unit>().gameObject.transform.Find("militarybasewall").gameObject.AddComponent<UnityEngine.AI.NavMeshObstacle>();
                navMeshObstacle.carving = true;
                navMeshObstacle.carveOnlyStationary = true;
            }
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Concrete barricade(front)"))
            {
                // The front and side barricade blocks load the same concretebarricade model with
                // float 1.15.
                VehicleCompatibility.HideBody(unit);
                unit.gameObject.GetComponent<Unit>().data.canFall = false;
                unit.gameObject.GetComponent<Unit>().targetYourFriends = true;
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;

                // The front barricade passes first vector (0,90,0) and second vector (0,0.75,0).
                PinaCollada.SetStaticMesh(unit.gameObject.GetComponent<Unit>().gameObject, this.directory + "/concretebarricade", 1.15f, new Vector3(0f, 90f, 0f), new Vector3(0f, 0.75f, 0f), "concretebarricade");
                unit.gameObject.GetComponent<Unit>().gameObject.transform.Find("concretebarricade").gameObject.AddComponent<MeshCollider>();
                foreach (MeshCollider meshCollider in unit.gameObject.GetComponentsInChildren<MeshCollider>())
                {
                    meshCollider.gameObject.layer = 9;
                }
                // Same obstacle setup, on the concretebarricade child.
                UnityEngine.AI.NavMeshObstacle navMeshObstacle = unit.gameObject.GetComponent<Unit>().gameObject.transform.Find("concretebarricade").gameObject.AddComponent<UnityEngine.AI.NavMeshObstacle>();
                navMeshObstacle.carving = true;
                navMeshObstacle.carveOnlyStationary = true;
            }
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("Concrete barricade(side)"))
            {
                // The side barricade uses the same model and child name as the front barricade.
                VehicleCompatibility.HideBody(unit);
                unit.gameObject.GetComponent<Unit>().data.canFall = false;
                unit.gameObject.GetComponent<Unit>().targetYourFriends = true;
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;

                // The side barricade passes a zero first vector and second vector (0,0.75,-0.35).
                PinaCollada.SetStaticMesh(unit.gameObject.GetComponent<Unit>().gameObject, this.directory + "/concretebarricade", 1.15f, new Vector3(0f, 0f, 0f), new Vector3(0f, 0.75f, -0.35f), "concretebarricade");
                unit.gameObject.GetComponent<Unit>().gameObject.transform.Find("concretebarricade").gameObject.AddComponent<MeshCollider>();
                foreach (MeshCollider meshCollider in unit.gameObject.GetComponentsInChildren<MeshCollider>())
                {
                    meshCollider.gameObject.layer = 9;
                }
                // Same obstacle setup, on the concretebarricade child.
                UnityEngine.AI.NavMeshObstacle navMeshObstacle = unit.gameObject.GetComponent<Unit>().gameObject.transform.Find("concretebarricade").gameObject.AddComponent<UnityEngine.AI.NavMeshObstacle>();
                navMeshObstacle.carving = true;
                navMeshObstacle.carveOnlyStationary = true;
            }
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("hesco barrier"))
            {
                // The hesco barrier follows the prop pattern without hiding eyes.
                VehicleCompatibility.HideBody(unit);
                unit.gameObject.GetComponent<Unit>().data.canFall = false;
                unit.gameObject.GetComponent<Unit>().targetYourFriends = true;
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;

                // The hesco barrier uses float 0.01 with second vector (0,0,-0.35).
                PinaCollada.SetStaticMesh(unit.gameObject.GetComponent<Unit>().gameObject, this.directory + "/hescobarrier", 0.01f, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, -0.35f), "hescobarrier");
                unit.gameObject.GetComponent<Unit>().gameObject.transform.Find("hescobarrier").gameObject.AddComponent<MeshCollider>();
                foreach (MeshCollider meshCollider in unit.gameObject.GetComponentsInChildren<MeshCollider>())
                {
                    meshCollider.gameObject.layer = 9;
                }
                // Same obstacle setup, on the hescobarrier child.
                UnityEngine.AI.NavMeshObstacle navMeshObstacle = unit.gameObject.GetComponent<Unit>().gameObject.transform.Find("hescobarrier").gameObject.AddComponent<UnityEngine.AI.NavMeshObstacle>();
                navMeshObstacle.carving = true;
                navMeshObstacle.carveOnlyStationary = true;
            }
            if(UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify("barrier w/ spikes"))
            {
                // barrier w/ spikes follows the prop pattern without hiding eyes.
                VehicleCompatibility.HideBody(unit);
                unit.gameObject.GetComponent<Unit>().data.canFall = false;
                unit.gameObject.GetComponent<Unit>().targetYourFriends = true;
                unit.gameObject.GetComponent<Unit>().targetingPriorityMultiplier = 0f;

                // barrier w/ spikes uses float 0.05 with first vector (-90,0,0) and a zero second
                // vector.
                PinaCollada.SetStaticMesh(unit.gameObject.GetComponent<Unit>().gameObject, this.directory + "/barrierwithspikes", 0.05f, new Vector3(-90f, 0f, 0f), new Vector3(0f, 0f, 0f), "barrierwithspikes");
                unit.gameObject.GetComponent<Unit>().gameObject.transform.Find("barrierwithspikes").gameObject.AddComponent<MeshCollider>();
                foreach (MeshCollider meshCollider in unit.gameObject.GetComponentsInChildren<MeshCollider>())
                {
                    meshCollider.gameObject.layer = 9;
                }
                // Same obstacle setup, on the barrierwithspikes child. This is the last check, so
                // a unit matching no name leaves the method with nothing changed.
                UnityEngine.AI.NavMeshObstacle navMeshObstacle = unit.gameObject.GetComponent<Unit>().gameObject.transform.Find("barrierwithspikes").gameObject.AddComponent<UnityEngine.AI.NavMeshObstacle>();
                navMeshObstacle.carving = true;
                navMeshObstacle.carveOnlyStationary = true;
            }
        }
    }
}
