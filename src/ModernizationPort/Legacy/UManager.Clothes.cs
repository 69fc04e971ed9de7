/*
 * Customises one clothing object of a unit by its name. It either swaps in a static mesh through
 * PinaCollada, using a path built from the class's directory field, or tints every material on the
 * object's renderers. EditClothes is a flat run of independent if statements with no else, so
 * every test is evaluated on each call and more than one may fire. Units are identified in one of
 * two ways: by comparing UModLoader.UFunctions.ModName of the unit's entity with ModNamify of a
 * literal, or by the blueprint entity's plain Name. Most names choose the action by the index
 * argument; the rest choose it by the item's GearT.
 */
using Landfall.TABS;
using UnityEngine;

namespace ModernizationPort.Legacy;

public partial class UManager
{
    /// <summary>
    /// Called once per clothing object. Nothing is returned, and every effect lands on cloth or on
    /// its renderers' materials. unit must be non-null with Entity set, because the first test
    /// passes unit.Entity to ModName before anything else. unit.unitBlueprint.Entity must also be
    /// reachable: the plain-name tests dereference it on every call that has not already thrown,
    /// since no earlier test returns. cloth is only dereferenced for GearT once a name has matched,
    /// because &amp;&amp; stops at the first false operand.
    /// </summary>
    public void EditClothes(GameObject cloth, CharacterItem ci, PropItemData data, Unit unit, int index, LandfallUnitDatabase db)
    {
        // Both sides of the comparison go through UFunctions helpers, so the literal is matched in
        // the helpers' form rather than as a raw string. This test ignores index and instead needs
        // the cloth's CharacterItem to have GearT equal to the GearType value 7. Every item of
        // that gear type on such a unit therefore gets the mesh. If cloth has no CharacterItem,
        // GetComponent yields null and reading GearT fails, but only after the name has matched.
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Drone") && cloth.GetComponent<CharacterItem>().GearT == (UnitRig.GearType)7)
        {
            // The mesh path is the directory field followed by a slash and the asset name, with no
            // extension added. For example, a directory of Mods/Pack gives Mods/Pack/Drone. The
            // float and the two Vector3 values go straight through to PinaCollada. Here the first
            // vector is all zeros and only the second is non-zero, with 36 in y and -1 in z.
            PinaCollada.SetStaticMesh(cloth, directory + "/Drone", 0.04f, new Vector3(0f, 0f, 0f), new Vector3(0f, 36f, -1f), "Drone");
        }
        // Vehicle1 and Vehicle2 are chosen by slot rather than by gear type: only the object at
        // index 0 is replaced. ModName(unit.Entity) is called again in each test like this one,
        // and its result is never kept. So it is evaluated once per test on every call, whatever
        // the unit.
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Vehicle1") && index == 0)
        {
            // SetStaticMeshToBone takes two more arguments than SetStaticMesh, a GearType and an
            // EquipType, here the values 3 and 0. Its scale of 0.35 belongs with the path ending
            // in pac-3 missile defense, and the name argument repeats that final path segment
            // exactly.
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/pac-3 missile defense", 0.35f, new Vector3(0f, -90f, 0f), new Vector3(0f, -1.5f, 0.2f), "pac-3 missile defense", (UnitRig.GearType)3, (UnitRig.EquipType)0);
        }
        // Same shape as the Vehicle1 test. Because each test stands alone, a unit already matched
        // as Vehicle1 is still compared against Vehicle2 here and against every later literal as
        // well.
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Vehicle2") && index == 0)
        {
            // The name argument is spelled missile launchere while the path ends in missile
            // launcher. The two strings are passed separately, so editing one does not change the
            // other. The scale of 0.02 and the vector (-90, 180, -90) go with this asset only.
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/missile launcher", 0.02f, new Vector3(-90f, 180f, -90f), new Vector3(0f, -1f, 0f), "missile launchere", (UnitRig.GearType)3, (UnitRig.EquipType)0);
        }
        // From here through the T90 test, units are identified by the blueprint entity's Name,
        // compared to a literal with C# string equality. That comparison is ordinal and
        // case-sensitive, with no ModNamify step. All seven of these tests also need GearT value
        // 7, so only items of that gear type are replaced, and index plays no part.
        if (unit.unitBlueprint.Entity.Name == "Transport plane" && cloth.GetComponent<CharacterItem>().GearT == (UnitRig.GearType)7)
        {
            // The asset and the name are both Oprey. The scale 0.4 and the vectors (0, 90, 0) and
            // (0, 37, 0) are specific to that path and should move with it if the path changes.
            PinaCollada.SetStaticMesh(cloth, directory + "/Oprey", 0.4f, new Vector3(0f, 90f, 0f), new Vector3(0f, 37f, 0f), "Oprey");
        }
        // Matching is exact: a blueprint named f16 or F-16 would fail this test and keep its
        // original item, because Name is not normalised before the comparison.
        if (unit.unitBlueprint.Entity.Name == "F16" && cloth.GetComponent<CharacterItem>().GearT == (UnitRig.GearType)7)
        {
            // The path segment is lower-case f16 while the unit literal is F16. The two are
            // independent strings, so an asset's name does not have to match the unit's name.
            PinaCollada.SetStaticMesh(cloth, directory + "/f16", 0.45f, new Vector3(0f, 0f, -90f), new Vector3(0f, 0f, -2f), "f16");
        }
        // Literals may contain spaces, as in B2 Stealth Bomber. The whole string, spaces included,
        // must equal Name for the mesh to be applied.
        if (unit.unitBlueprint.Entity.Name == "B2 Stealth Bomber" && cloth.GetComponent<CharacterItem>().GearT == (UnitRig.GearType)7)
        {
            // At 1.15 this is the largest float passed to SetStaticMesh in the method. The SR-71
            // call below uses 0.0025, a ratio of 460. A value here only makes sense together with
            // its own path and cannot be copied to another asset unchanged.
            PinaCollada.SetStaticMesh(cloth, directory + "/stealthbomber", 1.15f, new Vector3(0f, 180f, 0f), new Vector3(0f, 35f, -3f), "stealthbomber");
        }
        if (unit.unitBlueprint.Entity.Name == "SR-71 Blackbird" && cloth.GetComponent<CharacterItem>().GearT == (UnitRig.GearType)7)
        {
            // Both the path segment and the name contain a space (sr-71 blackbird). It is
            // concatenated onto directory unchanged, so the space is part of the resulting path as
            // well.
            PinaCollada.SetStaticMesh(cloth, directory + "/sr-71 blackbird", 0.0025f, new Vector3(0f, 0f, 0f), new Vector3(0f, 35f, 0f), "sr-71 blackbird");
        }
        // Attack helicopter and Transport helicopter are distinct literals. Each test compares the
        // whole Name, so neither matches the other's unit even though they share a word.
        if (unit.unitBlueprint.Entity.Name == "Attack helicopter" && cloth.GetComponent<CharacterItem>().GearT == (UnitRig.GearType)7)
        {
            // Only the first vector (-90, 180, 0) is non-zero in this call; the second is all
            // zeros.
            PinaCollada.SetStaticMesh(cloth, directory + "/heli", 0.45f, new Vector3(-90f, 180f, 0f), new Vector3(0f, 0f, 0f), "heli");
        }
        if (unit.unitBlueprint.Entity.Name == "Transport helicopter" && cloth.GetComponent<CharacterItem>().GearT == (UnitRig.GearType)7)
        {
            // Both vectors are all zeros here, so the path and the 0.0055 float are the only
            // values specific to this asset.
            PinaCollada.SetStaticMesh(cloth, directory + "/bellhuey", 0.0055f, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), "bellhuey");
        }
        // Tank rider 2 is the last blueprint-name test. From the Javelin group on, every test goes
        // back to the ModName and ModNamify comparison, combined with an index.
        if (unit.unitBlueprint.Entity.Name == "Tank rider 2" && cloth.GetComponent<CharacterItem>().GearT == (UnitRig.GearType)7)
        {
            // The vector (-95, 2, 0) and the negative y and z of (0, -2.6, -0.7) are specific to
            // the T90 asset. The float 1.075 lies between the other scales used with blueprint
            // names.
            PinaCollada.SetStaticMesh(cloth, directory + "/T90", 1.075f, new Vector3(-95f, 2f, 0f), new Vector3(0f, -2.6f, -0.7f), "T90");
        }
        //Javelin start
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Javelin Missile Launcher") && index == 0)
        {
            // Most groups from here on share a layout keyed on index. Index 0 gets a
            // SetStaticMeshToBone call with GearType 0, index 2 gets one with GearType 3, and
            // indexes 1, 3, 5 and 6 are tinted. Index 4, negative values and anything above 6 fail
            // every test of such a group and keep their original look. This exact Militaryhelmet4
            // argument list recurs in the index-0 blocks of Bringer, FN-Scar, M249, SS2 AR,
            // Grenade Launcher and the Paratrooper literals where they exist.
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/Militaryhelmet4", 0.0105f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.075f, 0.0525f), "Militaryhelmet4", (UnitRig.GearType)0, (UnitRig.EquipType)0);
        }
        // The tests in a group are ordered 0, 2, 1, 3, 5, 6, but the order has no effect. A single
        // call carries one index value, so at most one test per literal can be true.
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Javelin Missile Launcher") && index == 2)
        {
            // Militaryvest2 is passed with GearType 3 and a scale of exactly 1. The vector (0,
            // -0.25, -0.05) recurs in every index-2 call in the method except the two that use
            // Juggarmor.
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/Militaryvest2", 1f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.25f, -0.05f), "Militaryvest2", (UnitRig.GearType)3, (UnitRig.EquipType)0);
        }
        // Index 1 is never replaced, only recoloured. It keeps whatever mesh and renderers cloth
        // already has when the method is called.
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Javelin Missile Launcher") && index == 1)
        {
            // GetComponentsInChildren returns renderers on cloth itself and on all its
            // descendants, but this overload skips inactive GameObjects. A renderer sitting on an
            // inactive child at this moment keeps its old colour.
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                // Reading Renderer.materials gives this renderer its own material instances. The
                // colour change therefore stays on this object instead of altering the shared
                // material assets that other units use.
                foreach (var material in renderer.materials)
                {
                    // The three-argument Color constructor sets alpha to 1, so only the RGB part
                    // changes. Material.color writes the material's main colour property, which
                    // the shader must expose for the tint to show.
                    material.color = new Color(0.420029f, 0.376521f, 0.214068f);
                }
            }
        }
        // Index 3 receives exactly the same triple as index 1, so both objects end up the same
        // colour whatever they looked like before.
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Javelin Missile Launcher") && index == 3)
        {
            // Each tint block makes its own GetComponentsInChildren call on cloth. No list of
            // renderers is kept between blocks or between calls, so renderers added to cloth
            // before this call are always picked up.
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.420029f, 0.376521f, 0.214068f);
                }
            }
        }
        // In this group index 5 also uses the 0.420029, 0.376521, 0.214068 triple. In some other
        // groups index 5 switches to the equal-component 0.36 triple, so check the group before
        // copying a block from it.
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Javelin Missile Launcher") && index == 5)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.420029f, 0.376521f, 0.214068f);
                }
            }
        }
        // Index 6 closes the Javelin group. Index 4 has no test, so an object at that slot leaves
        // the method unchanged for this unit.
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Javelin Missile Launcher") && index == 6)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.420029f, 0.376521f, 0.214068f);
                }
            }
        }
        //javelin end
        //bringer start
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Bringer") && index == 0)
        {
            // Bringer's index-0 call is identical to Javelin's argument for argument, so the two
            // units get the same mesh at the same placement.
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/Militaryhelmet4", 0.0105f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.075f, 0.0525f), "Militaryhelmet4", (UnitRig.GearType)0, (UnitRig.EquipType)0);
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Bringer") && index == 2)
        {
            // Same Militaryvest2 call as Javelin, with the name argument equal to the path's last
            // segment. Blitz shield, by contrast, pairs the same path with the name WAIST.
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/Militaryvest2", 1f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.25f, -0.05f), "Militaryvest2", (UnitRig.GearType)3, (UnitRig.EquipType)0);
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Bringer") && index == 1)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    // Bringer uses one triple for all four tinted slots, exactly as Javelin does.
                    material.color = new Color(0.420029f, 0.376521f, 0.214068f);
                }
            }
        }
        // Worked trace for a Bringer unit at index 3. Every Javelin test fails on the name, and
        // the Bringer tests for 0, 2 and 1 fail on the index. This test matches and tints. Every
        // later test in the method is still evaluated and fails.
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Bringer") && index == 3)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.420029f, 0.376521f, 0.214068f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Bringer") && index == 5)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.420029f, 0.376521f, 0.214068f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Bringer") && index == 6)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.420029f, 0.376521f, 0.214068f);
                }
            }
        }
        //bringer end
        //p90 start
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "P90") && index == 0)
        {
            // P90 switches to the swathelm2 asset with a scale of 1.05, a hundred times the 0.0105
            // used with Militaryhelmet4, and a second vector of (0.005, 0, 0.015).
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/swathelm2", 1.05f, new Vector3(0f, 0f, 0f), new Vector3(0.005f, 0f, 0.015f), "swathelm2", (UnitRig.GearType)0, (UnitRig.EquipType)0);
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "P90") && index == 2)
        {
            // swatbodyarmor keeps the shared index-2 vector and a scale of 1. It differs from the
            // Militaryvest2 call only in its path and name.
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/swatbodyarmor", 1f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.25f, -0.05f), "swatbodyarmor", (UnitRig.GearType)3, (UnitRig.EquipType)0);
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "P90") && index == 1)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    // P90 uses two triples: indexes 1 and 3 get (0.041753, 0.08349, 0.654739),
                    // while indexes 5 and 6 below get the 0.36 triple.
                    material.color = new Color(0.041753f, 0.08349f, 0.654739f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "P90") && index == 3)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.041753f, 0.08349f, 0.654739f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "P90") && index == 5)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    // For P90, index 5 switches to (0.36, 0.36, 0.36). The Paratrooper variant
                    // keeps index 5 on its main triple and greys only index 6.
                    material.color = new Color(0.36f, 0.36f, 0.36f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "P90") && index == 6)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    // Worked trace for a P90 unit at index 4. The helmet, armour and all four tint
                    // tests fail on the index, so the object passes through the whole method
                    // unchanged.
                    material.color = new Color(0.36f, 0.36f, 0.36f);
                }
            }
        }
        //P90 end
        //P90(Paratrooper) start
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "P90(Paratrooper)") && index == 0)
        {
            // The Paratrooper group reuses P90's index-0 call unchanged. The two groups are told
            // apart only by the literal passed to ModNamify, which carries the parenthesised
            // suffix with no space before it.
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/swathelm2", 1.05f, new Vector3(0f, 0f, 0f), new Vector3(0.005f, 0f, 0.015f), "swathelm2", (UnitRig.GearType)0, (UnitRig.EquipType)0);
        }

        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "P90(Paratrooper)") && index == 2)
        {
            // Paratrooper literals use paratroopervest at index 2, with scale 1.04 and the name
            // WAIST instead of the path segment. GearType 3 and the shared vector stay the same.
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/paratroopervest", 1.04f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.25f, -0.05f), "WAIST", (UnitRig.GearType)3, (UnitRig.EquipType)0);
        }

        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "P90(Paratrooper)") && index == 1)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    // Unlike P90, this group's indexes 1 and 3 use the 0.420029, 0.376521,
                    // 0.214068 triple. The two variants therefore differ in colour as well as in
                    // the vest.
                    material.color = new Color(0.420029f, 0.376521f, 0.214068f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "P90(Paratrooper)") && index == 3)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.420029f, 0.376521f, 0.214068f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "P90(Paratrooper)") && index == 5)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    // Index 5 stays on the main triple here, and only index 6 below uses the 0.36
                    // triple, the same split as in the Remington(Paratrooper) group.
                    material.color = new Color(0.420029f, 0.376521f, 0.214068f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "P90(Paratrooper)") && index == 6)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    // The last tinted slot of P90(Paratrooper) is the only one set to (0.36, 0.36,
                    // 0.36).
                    material.color = new Color(0.36f, 0.36f, 0.36f);
                }
            }
        }
        //P90(Paratrooper) end
        //Battlefield Medic start
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Battlefield Medic") && index == 0)
        {
            // The path ends in googlehelmetmedic while the name argument is gogglehelmet, the same
            // name passed with the plain gogglehelmet asset elsewhere. The strings are
            // independent, so renaming one leaves the other as it is. This is one of two index-0
            // calls with a non-zero first vector, (-60.5, 0, 0); the other uses Juggernauthelm.
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/googlehelmetmedic", 0.0124f, new Vector3(-60.5f, 0f, 0f), new Vector3(0.005f, 0.0725f, -0.155f), "gogglehelmet", (UnitRig.GearType)0, (UnitRig.EquipType)0);
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Battlefield Medic") && index == 2)
        {
            // medicpack uses scale 1.025 and the name WAIST, like the paratroopervest calls. It
            // appears only under the Battlefield Medic literal.
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/medicpack", 1.025f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.25f, -0.05f), "WAIST", (UnitRig.GearType)3, (UnitRig.EquipType)0);
        }

        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Battlefield Medic") && index == 1)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    // All four tinted slots of this group share one triple. A colour change here
                    // must be repeated in the three blocks that follow to keep them alike.
                    material.color = new Color(0.420029f, 0.376521f, 0.214068f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Battlefield Medic") && index == 3)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.420029f, 0.376521f, 0.214068f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Battlefield Medic") && index == 5)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.420029f, 0.376521f, 0.214068f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Battlefield Medic") && index == 6)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.420029f, 0.376521f, 0.214068f);
                }
            }
        }
        //Battlefield Medic end
        //Battlefield Medic(Paratrooper) start
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Battlefield Medic(Paratrooper)") && index == 0)
        {
            // Battlefield Medic(Paratrooper) keeps the medic's googlehelmetmedic call but takes
            // the shared paratroopervest call at index 2 instead of medicpack.
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/googlehelmetmedic", 0.0124f, new Vector3(-60.5f, 0f, 0f), new Vector3(0.005f, 0.0725f, -0.155f), "gogglehelmet", (UnitRig.GearType)0, (UnitRig.EquipType)0);
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Battlefield Medic(Paratrooper)") && index == 2)
        {
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/paratroopervest", 1.04f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.25f, -0.05f), "WAIST", (UnitRig.GearType)3, (UnitRig.EquipType)0);
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Battlefield Medic(Paratrooper)") && index == 1)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    // Colours are the same as the plain medic group: the 0.420029 triple on all
                    // four slots.
                    material.color = new Color(0.420029f, 0.376521f, 0.214068f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Battlefield Medic(Paratrooper)") && index == 3)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.420029f, 0.376521f, 0.214068f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Battlefield Medic(Paratrooper)") && index == 5)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.420029f, 0.376521f, 0.214068f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Battlefield Medic(Paratrooper)") && index == 6)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.420029f, 0.376521f, 0.214068f);
                }
            }
        }
        //Battlefield Medic(Paratrooper) end
        //Grenade Thrower start
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Grenade thrower") && index == 0)
        {
            // The literal is Grenade thrower with a lower-case t, and the match uses it exactly as
            // written rather than the capitalisation in the surrounding marker comments.
            // militaryhelmet3 at 0.0125 with second vector (0, -0.075, 0.0125) recurs unchanged in
            // AR-15, VSS MK1, RPG and their Paratrooper literals where present.
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/militaryhelmet3", 0.0125f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.075f, 0.0125f), "militaryhelmet3", (UnitRig.GearType)0, (UnitRig.EquipType)0);
        }

        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Grenade thrower") && index == 2)
        {
            // The index-2 call is the standard Militaryvest2 one, identical to Javelin's.
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/Militaryvest2", 1f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.25f, -0.05f), "Militaryvest2", (UnitRig.GearType)3, (UnitRig.EquipType)0);
        }

        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Grenade thrower") && index == 1)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    // This group tints all four slots with (0.153777, 0.246198, 0.16983), a triple
                    // different from every one used in the groups above.
                    material.color = new Color(0.153777f, 0.246198f, 0.16983f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Grenade thrower") && index == 3)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.153777f, 0.246198f, 0.16983f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Grenade thrower") && index == 5)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.153777f, 0.246198f, 0.16983f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Grenade thrower") && index == 6)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.153777f, 0.246198f, 0.16983f);
                }
            }
        }
        //Grenade Thrower end
        //Dual Uzi start
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Dual Uzi") && index == 0)
        {
            // Dual Uzi uses the Swathelm asset, which starts with a capital S and is a different
            // path from swathelm2. Its scale is exactly 1 and both vectors are zero.
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/Swathelm", 1f, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), "Swathelm", (UnitRig.GearType)0, (UnitRig.EquipType)0);
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Dual Uzi") && index == 2)
        {
            // Same swatbodyarmor call as P90, so Dual Uzi and P90 carry the same index-2 mesh.
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/swatbodyarmor", 1f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.25f, -0.05f), "swatbodyarmor", (UnitRig.GearType)3, (UnitRig.EquipType)0);
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Dual Uzi") && index == 1)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    // Colours follow the P90 scheme: the 0.041753 triple on indexes 1 and 3, the
                    // 0.36 triple on 5 and 6.
                    material.color = new Color(0.041753f, 0.08349f, 0.654739f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Dual Uzi") && index == 3)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.041753f, 0.08349f, 0.654739f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Dual Uzi") && index == 5)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.36f, 0.36f, 0.36f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Dual Uzi") && index == 6)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.36f, 0.36f, 0.36f);
                }
            }
        }
        //Dual Uzi end
        //Blitz Shield start
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Blitz shield") && index == 0)
        {
            // Militaryhelmet5 is used at 0.0105 with second vector (0, -0.095, 0.0125). Its y of
            // -0.095 differs from Militaryhelmet4's -0.075, and its z differs from
            // Militaryhelmet4's 0.0525.
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/Militaryhelmet5", 0.0105f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.095f, 0.0125f), "Militaryhelmet5", (UnitRig.GearType)0, (UnitRig.EquipType)0);
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Blitz shield") && index == 2)
        {
            // Blitz shield passes the Militaryvest2 path with the name WAIST, while every other
            // Militaryvest2 call passes Militaryvest2 as the name. The remaining arguments are the
            // shared index-2 set.
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/Militaryvest2", 1f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.25f, -0.05f), "WAIST", (UnitRig.GearType)3, (UnitRig.EquipType)0);
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Blitz shield") && index == 1)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    // Blitz shield splits its colours: the 0.153777 triple on indexes 1 and 3 and
                    // the 0.36 triple on 5 and 6, the same split as AK-47.
                    material.color = new Color(0.153777f, 0.246198f, 0.16983f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Blitz shield") && index == 3)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.153777f, 0.246198f, 0.16983f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Blitz shield") && index == 5)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.36f, 0.36f, 0.36f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Blitz shield") && index == 6)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.36f, 0.36f, 0.36f);
                }
            }
        }
        //Blitz Shield end
        //Riot Police start
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Riot Police") && index == 0)
        {
            // Riothelmet2 uses scale 1.05 and a second vector with only x set, (0.01, 0, 0).
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/Riothelmet2", 1.05f, new Vector3(0f, 0f, 0f), new Vector3(0.01f, 0f, 0f), "Riothelmet2", (UnitRig.GearType)0, (UnitRig.EquipType)0);
        }

        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Riot Police") && index == 2)
        {
            // Same swatbodyarmor call as P90 and Dual Uzi.
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/swatbodyarmor", 1f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.25f, -0.05f), "swatbodyarmor", (UnitRig.GearType)3, (UnitRig.EquipType)0);
        }

        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Riot Police") && index == 1)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    // Riot Police tints follow the P90 scheme. The 0.041753 triple appears only in
                    // groups whose index-2 asset is swatbodyarmor.
                    material.color = new Color(0.041753f, 0.08349f, 0.654739f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Riot Police") && index == 3)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.041753f, 0.08349f, 0.654739f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Riot Police") && index == 5)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.36f, 0.36f, 0.36f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Riot Police") && index == 6)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.36f, 0.36f, 0.36f);
                }
            }
        }
        //Riot Police end
        //FN-Scar start
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "FN-Scar") && index == 0)
        {
            // FN-Scar repeats the Javelin index-0 call. The Javelin, Bringer, FN-Scar, M249, SS2
            // AR and Grenade Launcher groups differ only in their ModNamify literal; their calls
            // and colours are identical.
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/Militaryhelmet4", 0.0105f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.075f, 0.0525f), "Militaryhelmet4", (UnitRig.GearType)0, (UnitRig.EquipType)0);
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "FN-Scar") && index == 2)
        {
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/Militaryvest2", 1f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.25f, -0.05f), "Militaryvest2", (UnitRig.GearType)3, (UnitRig.EquipType)0);
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "FN-Scar") && index == 1)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.420029f, 0.376521f, 0.214068f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "FN-Scar") && index == 3)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.420029f, 0.376521f, 0.214068f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "FN-Scar") && index == 5)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.420029f, 0.376521f, 0.214068f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "FN-Scar") && index == 6)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.420029f, 0.376521f, 0.214068f);
                }
            }
        }
        //FN-Scar end
        //FN-Scar(Paratrooper) start
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "FN-Scar(Paratrooper)") && index == 0)
        {
            // The Paratrooper literal swaps only the index-2 call. Its helmet call and all four
            // tints match FN-Scar.
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/Militaryhelmet4", 0.0105f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.075f, 0.0525f), "Militaryhelmet4", (UnitRig.GearType)0, (UnitRig.EquipType)0);
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "FN-Scar(Paratrooper)") && index == 2)
        {
            // Same paratroopervest call as the other Paratrooper groups, keeping scale 1.04 and
            // the name WAIST.
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/paratroopervest", 1.04f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.25f, -0.05f), "WAIST", (UnitRig.GearType)3, (UnitRig.EquipType)0);
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "FN-Scar(Paratrooper)") && index == 1)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.420029f, 0.376521f, 0.214068f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "FN-Scar(Paratrooper)") && index == 3)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.420029f, 0.376521f, 0.214068f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "FN-Scar(Paratrooper)") && index == 5)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.420029f, 0.376521f, 0.214068f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "FN-Scar(Paratrooper)") && index == 6)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.420029f, 0.376521f, 0.214068f);
                }
            }
        }
        //FN-Scar(Paratrooper) end
        //M249 start
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "M249") && index == 0)
        {
            // Identical to FN-Scar's index-0 call. No common helper is used, so changing the
            // Militaryhelmet4 placement means editing each group that repeats it.
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/Militaryhelmet4", 0.0105f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.075f, 0.0525f), "Militaryhelmet4", (UnitRig.GearType)0, (UnitRig.EquipType)0);
        }

        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "M249") && index == 2)
        {
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/Militaryvest2", 1f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.25f, -0.05f), "Militaryvest2", (UnitRig.GearType)3, (UnitRig.EquipType)0);
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "M249") && index == 1)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.420029f, 0.376521f, 0.214068f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "M249") && index == 3)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.420029f, 0.376521f, 0.214068f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "M249") && index == 5)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.420029f, 0.376521f, 0.214068f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "M249") && index == 6)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.420029f, 0.376521f, 0.214068f);
                }
            }
        }
        //M249 end
        //M249(Paratrooper) start
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "M249(Paratrooper)") && index == 0)
        {
            // M249(Paratrooper) keeps M249's helmet and colours, and only its index-2 block
            // differs.
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/Militaryhelmet4", 0.0105f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.075f, 0.0525f), "Militaryhelmet4", (UnitRig.GearType)0, (UnitRig.EquipType)0);
        }

        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "M249(Paratrooper)") && index == 2)
        {
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/paratroopervest", 1.04f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.25f, -0.05f), "WAIST", (UnitRig.GearType)3, (UnitRig.EquipType)0);
        }

        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "M249(Paratrooper)") && index == 1)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.420029f, 0.376521f, 0.214068f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "M249(Paratrooper)") && index == 3)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.420029f, 0.376521f, 0.214068f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "M249(Paratrooper)") && index == 5)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.420029f, 0.376521f, 0.214068f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "M249(Paratrooper)") && index == 6)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.420029f, 0.376521f, 0.214068f);
                }
            }
        }
        //M249(Paratrooper) end
        //AR-15 start
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "AR-15") && index == 0)
        {
            // AR-15 pairs militaryhelmet3 with Militaryvest2 and uses the 0.153777 triple on all
            // four tinted slots, matching the Grenade thrower group exactly.
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/militaryhelmet3", 0.0125f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.075f, 0.0125f), "militaryhelmet3", (UnitRig.GearType)0, (UnitRig.EquipType)0);
        }

        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "AR-15") && index == 2)
        {
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/Militaryvest2", 1f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.25f, -0.05f), "Militaryvest2", (UnitRig.GearType)3, (UnitRig.EquipType)0);
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "AR-15") && index == 1)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.153777f, 0.246198f, 0.16983f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "AR-15") && index == 3)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.153777f, 0.246198f, 0.16983f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "AR-15") && index == 5)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.153777f, 0.246198f, 0.16983f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "AR-15") && index == 6)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.153777f, 0.246198f, 0.16983f);
                }
            }
        }
        //AR-15 end
        //AR-15(Paratrooper) start
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "AR-15(Paratrooper)") && index == 0)
        {
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/militaryhelmet3", 0.0125f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.075f, 0.0125f), "militaryhelmet3", (UnitRig.GearType)0, (UnitRig.EquipType)0);
        }

        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "AR-15(Paratrooper)") && index == 2)
        {
            // AR-15(Paratrooper) keeps AR-15's helmet and colours and takes only the
            // paratroopervest call at index 2.
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/paratroopervest", 1.04f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.25f, -0.05f), "WAIST", (UnitRig.GearType)3, (UnitRig.EquipType)0);
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "AR-15(Paratrooper)") && index == 1)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.153777f, 0.246198f, 0.16983f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "AR-15(Paratrooper)") && index == 3)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.153777f, 0.246198f, 0.16983f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "AR-15(Paratrooper)") && index == 5)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.153777f, 0.246198f, 0.16983f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "AR-15(Paratrooper)") && index == 6)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.153777f, 0.246198f, 0.16983f);
                }
            }
        }
        //AR-15(Paratrooper) end
        //AK-47 start
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "AK-47") && index == 0)
        {
            // AK-47 uses Militaryhelmet5, the same call as Blitz shield's index 0. Its index-2
            // call, however, names Militaryvest2 rather than WAIST.
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/Militaryhelmet5", 0.0105f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.095f, 0.0125f), "Militaryhelmet5", (UnitRig.GearType)0, (UnitRig.EquipType)0);
        }

        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "AK-47") && index == 2)
        {
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/Militaryvest2", 1f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.25f, -0.05f), "Militaryvest2", (UnitRig.GearType)3, (UnitRig.EquipType)0);
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "AK-47") && index == 1)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.153777f, 0.246198f, 0.16983f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "AK-47") && index == 3)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.153777f, 0.246198f, 0.16983f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "AK-47") && index == 5)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    // Indexes 5 and 6 switch to the 0.36 triple, so an AK-47 shows two colours
                    // across its tinted slots.
                    material.color = new Color(0.36f, 0.36f, 0.36f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "AK-47") && index == 6)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.36f, 0.36f, 0.36f);
                }
            }
        }
        //AK-47 end
        //AK-47(Paratrooper) start
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "AK-47(Paratrooper)") && index == 0)
        {
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/Militaryhelmet5", 0.0105f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.095f, 0.0125f), "Militaryhelmet5", (UnitRig.GearType)0, (UnitRig.EquipType)0);
        }

        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "AK-47(Paratrooper)") && index == 2)
        {
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/paratroopervest", 1.04f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.25f, -0.05f), "WAIST", (UnitRig.GearType)3, (UnitRig.EquipType)0);
        }

        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "AK-47(Paratrooper)") && index == 1)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.153777f, 0.246198f, 0.16983f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "AK-47(Paratrooper)") && index == 3)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.153777f, 0.246198f, 0.16983f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "AK-47(Paratrooper)") && index == 5)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    // In this Paratrooper group both index 5 and index 6 keep the 0.36 triple,
                    // unlike P90(Paratrooper), where index 5 stays on the main triple.
                    material.color = new Color(0.36f, 0.36f, 0.36f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "AK-47(Paratrooper)") && index == 6)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.36f, 0.36f, 0.36f);
                }
            }
        }
        //AK-47(Paratrooper) end
        //Deagle start
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Deagle") && index == 0)
        {
            // Deagle copies P90 in every call and colour; only the literal differs.
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/swathelm2", 1.05f, new Vector3(0f, 0f, 0f), new Vector3(0.005f, 0f, 0.015f), "swathelm2", (UnitRig.GearType)0, (UnitRig.EquipType)0);
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Deagle") && index == 2)
        {
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/swatbodyarmor", 1f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.25f, -0.05f), "swatbodyarmor", (UnitRig.GearType)3, (UnitRig.EquipType)0);
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Deagle") && index == 1)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.041753f, 0.08349f, 0.654739f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Deagle") && index == 3)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.041753f, 0.08349f, 0.654739f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Deagle") && index == 5)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.36f, 0.36f, 0.36f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Deagle") && index == 6)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.36f, 0.36f, 0.36f);
                }
            }
        }
        //Deagle end
        //Flamethrower start
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Flamethrower") && index == 0)
        {
            // Flamethrower's index-0 asset is Militaryhelmet1 at scale 0.215, with the name
            // flamehead, which does not match the path segment.
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/Militaryhelmet1", 0.215f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.1f, 0.045f), "flamehead", (UnitRig.GearType)0, (UnitRig.EquipType)0);
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Flamethrower") && index == 2)
        {
            // Juggarmor is shared with Minigun: scale 0.008, first vector (-90, -80, 0) and second
            // vector (0, -0.95, 0.1). These two are the only index-2 calls that do not use the
            // shared vector.
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/Juggarmor", 0.008f, new Vector3(-90f, -80f, 0f), new Vector3(0f, -0.95f, 0.1f), "WAIST", (UnitRig.GearType)3, (UnitRig.EquipType)0);
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Flamethrower") && index == 1)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    // This group tints indexes 1, 3 and 4, all with the 0.36 triple. It has no
                    // tests for 5 or 6, so objects at those slots keep their original colours.
                    material.color = new Color(0.36f, 0.36f, 0.36f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Flamethrower") && index == 3)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.36f, 0.36f, 0.36f);
                }
            }
        }
        // Index 4 is tinted only in the Flamethrower and Minigun groups. Under every other
        // literal, index 4 matches no test.
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Flamethrower") && index == 4)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.36f, 0.36f, 0.36f);
                }
            }
        }
        //Flamethrower end
        //Remington start
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Remington") && index == 0)
        {
            // Remington repeats P90's helmet, armour and colour split exactly; only the ModNamify
            // literal differs.
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/swathelm2", 1.05f, new Vector3(0f, 0f, 0f), new Vector3(0.005f, 0f, 0.015f), "swathelm2", (UnitRig.GearType)0, (UnitRig.EquipType)0);
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Remington") && index == 2)
        {
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/swatbodyarmor", 1f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.25f, -0.05f), "swatbodyarmor", (UnitRig.GearType)3, (UnitRig.EquipType)0);
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Remington") && index == 1)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.041753f, 0.08349f, 0.654739f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Remington") && index == 3)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.041753f, 0.08349f, 0.654739f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Remington") && index == 5)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.36f, 0.36f, 0.36f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Remington") && index == 6)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.36f, 0.36f, 0.36f);
                }
            }
        }
        //Remington end
        //Remington(Paratrooper) start
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Remington(Paratrooper)") && index == 0)
        {
            // Remington(Paratrooper) mirrors P90(Paratrooper), including index 5 staying on the
            // 0.420029 triple and only index 6 using 0.36.
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/swathelm2", 1.05f, new Vector3(0f, 0f, 0f), new Vector3(0.005f, 0f, 0.015f), "swathelm2", (UnitRig.GearType)0, (UnitRig.EquipType)0);
        }

        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Remington(Paratrooper)") && index == 2)
        {
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/paratroopervest", 1.04f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.25f, -0.05f), "WAIST", (UnitRig.GearType)3, (UnitRig.EquipType)0);
        }

        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Remington(Paratrooper)") && index == 1)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.420029f, 0.376521f, 0.214068f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Remington(Paratrooper)") && index == 3)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.420029f, 0.376521f, 0.214068f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Remington(Paratrooper)") && index == 5)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.420029f, 0.376521f, 0.214068f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Remington(Paratrooper)") && index == 6)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.36f, 0.36f, 0.36f);
                }
            }
        }
        //Remington(Paratrooper) end
        //Cheytac Intervention start
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Cheytac Intervention") && index == 0)
        {
            // gogglehelmet is passed with scale 1 and both vectors zero. The same call is used at
            // Artillery-strike caller index 0 and as one of the two Lieutenant choices.
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/gogglehelmet", 1f, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), "gogglehelmet", (UnitRig.GearType)0, (UnitRig.EquipType)0);
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Cheytac Intervention") && index == 2)
        {
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/Militaryvest2", 1f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.25f, -0.05f), "Militaryvest2", (UnitRig.GearType)3, (UnitRig.EquipType)0);
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Cheytac Intervention") && index == 1)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    // Cheytac Intervention tints all four slots with the 0.420029 triple.
                    material.color = new Color(0.420029f, 0.376521f, 0.214068f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Cheytac Intervention") && index == 3)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.420029f, 0.376521f, 0.214068f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Cheytac Intervention") && index == 5)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.420029f, 0.376521f, 0.214068f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Cheytac Intervention") && index == 6)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.420029f, 0.376521f, 0.214068f);
                }
            }
        }
        //Cheytac Intervention end
        //SS2 AR start
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "SS2 AR") && index == 0)
        {
            // SS2 AR duplicates FN-Scar. The group is told apart only by its literal, which has a
            // space before AR.
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/Militaryhelmet4", 0.0105f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.075f, 0.0525f), "Militaryhelmet4", (UnitRig.GearType)0, (UnitRig.EquipType)0);
        }

        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "SS2 AR") && index == 2)
        {
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/Militaryvest2", 1f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.25f, -0.05f), "Militaryvest2", (UnitRig.GearType)3, (UnitRig.EquipType)0);
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "SS2 AR") && index == 1)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.420029f, 0.376521f, 0.214068f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "SS2 AR") && index == 3)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.420029f, 0.376521f, 0.214068f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "SS2 AR") && index == 5)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.420029f, 0.376521f, 0.214068f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "SS2 AR") && index == 6)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.420029f, 0.376521f, 0.214068f);
                }
            }
        }
        //SS2 AR end
        //SS2 AR(Paratrooper) start
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "SS2 AR(Paratrooper)") && index == 0)
        {
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/Militaryhelmet4", 0.0105f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.075f, 0.0525f), "Militaryhelmet4", (UnitRig.GearType)0, (UnitRig.EquipType)0);
        }

        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "SS2 AR(Paratrooper)") && index == 2)
        {
            // SS2 AR(Paratrooper) matches FN-Scar(Paratrooper) call for call.
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/paratroopervest", 1.04f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.25f, -0.05f), "WAIST", (UnitRig.GearType)3, (UnitRig.EquipType)0);
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "SS2 AR(Paratrooper)") && index == 1)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.420029f, 0.376521f, 0.214068f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "SS2 AR(Paratrooper)") && index == 3)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.420029f, 0.376521f, 0.214068f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "SS2 AR(Paratrooper)") && index == 5)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.420029f, 0.376521f, 0.214068f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "SS2 AR(Paratrooper)") && index == 6)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.420029f, 0.376521f, 0.214068f);
                }
            }
        }
        //SS2 AR(Paratrooper) end
        //VSS MK1 start
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "VSS MK1") && index == 0)
        {
            // VSS MK1 duplicates AR-15: militaryhelmet3, Militaryvest2 and the 0.153777 triple on
            // all four tinted slots.
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/militaryhelmet3", 0.0125f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.075f, 0.0125f), "militaryhelmet3", (UnitRig.GearType)0, (UnitRig.EquipType)0);
        }

        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "VSS MK1") && index == 2)
        {
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/Militaryvest2", 1f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.25f, -0.05f), "Militaryvest2", (UnitRig.GearType)3, (UnitRig.EquipType)0);
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "VSS MK1") && index == 1)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.153777f, 0.246198f, 0.16983f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "VSS MK1") && index == 3)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.153777f, 0.246198f, 0.16983f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "VSS MK1") && index == 5)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.153777f, 0.246198f, 0.16983f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "VSS MK1") && index == 6)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.153777f, 0.246198f, 0.16983f);
                }
            }
        }
        //VSS MK1 end
        //VSS MK1(Paratrooper) start
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "VSS MK1(Paratrooper)") && index == 0)
        {
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/militaryhelmet3", 0.0125f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.075f, 0.0125f), "militaryhelmet3", (UnitRig.GearType)0, (UnitRig.EquipType)0);
        }

        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "VSS MK1(Paratrooper)") && index == 2)
        {
            // The Paratrooper literal differs from VSS MK1 only in this index-2 call.
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/paratroopervest", 1.04f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.25f, -0.05f), "WAIST", (UnitRig.GearType)3, (UnitRig.EquipType)0);
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "VSS MK1(Paratrooper)") && index == 1)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.153777f, 0.246198f, 0.16983f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "VSS MK1(Paratrooper)") && index == 3)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.153777f, 0.246198f, 0.16983f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "VSS MK1(Paratrooper)") && index == 5)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.153777f, 0.246198f, 0.16983f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "VSS MK1(Paratrooper)") && index == 6)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.153777f, 0.246198f, 0.16983f);
                }
            }
        }
        //VSS MK1(Paratrooper) end
        //Minigun start
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Minigun") && index == 0)
        {
            // Juggernauthelm is used at 0.0115 with a first vector of (-90, 0, 0), one of two
            // non-zero first vectors among index-0 calls; the other belongs to googlehelmetmedic.
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/Juggernauthelm", 0.0115f, new Vector3(-90f, 0f, 0f), new Vector3(0f, -0.1f, -0.05f), "Juggernauthelm", (UnitRig.GearType)0, (UnitRig.EquipType)0);
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Minigun") && index == 2)
        {
            // Same Juggarmor call as Flamethrower, so both units share the index-2 mesh and
            // placement.
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/Juggarmor", 0.008f, new Vector3(-90f, -80f, 0f), new Vector3(0f, -0.95f, 0.1f), "WAIST", (UnitRig.GearType)3, (UnitRig.EquipType)0);
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Minigun") && index == 1)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.36f, 0.36f, 0.36f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Minigun") && index == 3)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.36f, 0.36f, 0.36f);
                }
            }
        }
        // Like Flamethrower, Minigun tints indexes 1, 3 and 4 with the 0.36 triple and leaves 5
        // and 6 alone.
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Minigun") && index == 4)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.36f, 0.36f, 0.36f);
                }
            }
        }
        //Minigun end
        //RPG start
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "RPG") && index == 0)
        {
            // RPG pairs militaryhelmet3 and Militaryvest2 like AR-15 but splits its colours like
            // AK-47: 0.153777 on indexes 1 and 3, 0.36 on 5 and 6.
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/militaryhelmet3", 0.0125f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.075f, 0.0125f), "militaryhelmet3", (UnitRig.GearType)0, (UnitRig.EquipType)0);
        }

        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "RPG") && index == 2)
        {
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/Militaryvest2", 1f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.25f, -0.05f), "Militaryvest2", (UnitRig.GearType)3, (UnitRig.EquipType)0);
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "RPG") && index == 1)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.153777f, 0.246198f, 0.16983f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "RPG") && index == 3)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.153777f, 0.246198f, 0.16983f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "RPG") && index == 5)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.36f, 0.36f, 0.36f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "RPG") && index == 6)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.36f, 0.36f, 0.36f);
                }
            }
        }
        //RPG end
        //Grenade Launcher start
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Grenade Launcher") && index == 0)
        {
            // Grenade Launcher, with a capital L, and Grenade thrower are separate literals. This
            // group repeats the FN-Scar calls and colours.
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/Militaryhelmet4", 0.0105f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.075f, 0.0525f), "Militaryhelmet4", (UnitRig.GearType)0, (UnitRig.EquipType)0);
        }

        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Grenade Launcher") && index == 2)
        {
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/Militaryvest2", 1f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.25f, -0.05f), "Militaryvest2", (UnitRig.GearType)3, (UnitRig.EquipType)0);
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Grenade Launcher") && index == 1)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.420029f, 0.376521f, 0.214068f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Grenade Launcher") && index == 3)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.420029f, 0.376521f, 0.214068f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Grenade Launcher") && index == 5)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.420029f, 0.376521f, 0.214068f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Grenade Launcher") && index == 6)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.420029f, 0.376521f, 0.214068f);
                }
            }
        }
        //Grenade Launcher end
        //Artillery-strike caller start
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Artillery-strike caller") && index == 0)
        {
            // Artillery-strike caller combines the Cheytac helmet and vest with the 0.420029
            // triple on all four slots.
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/gogglehelmet", 1f, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), "gogglehelmet", (UnitRig.GearType)0, (UnitRig.EquipType)0);
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Artillery-strike caller") && index == 2)
        {
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/Militaryvest2", 1f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.25f, -0.05f), "Militaryvest2", (UnitRig.GearType)3, (UnitRig.EquipType)0);
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Artillery-strike caller") && index == 1)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.420029f, 0.376521f, 0.214068f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Artillery-strike caller") && index == 3)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.420029f, 0.376521f, 0.214068f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Artillery-strike caller") && index == 5)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.420029f, 0.376521f, 0.214068f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Artillery-strike caller") && index == 6)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.420029f, 0.376521f, 0.214068f);
                }
            }
        }
        //Artillery-strike caller end
        //Lieutenant start
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Lieutenant") && index == 0)
        {
            // UnityEngine.Random.Range with int arguments excludes the upper bound, so this
            // returns 0 or 1, each about half the time. A fresh draw happens on every index-0 call
            // for this literal, so separate Lieutenant units can get different meshes. The result
            // is not stored anywhere for later calls.
            var helmetChoice = Random.Range(0, 2);
            // Exactly one of the two tests below is true, because helmetChoice can only be 0 or 1.
            // If the Range call is widened to add a third mesh, it needs a matching new test, or
            // the new value would replace nothing.
            if (helmetChoice == 0)
            {
                PinaCollada.SetStaticMeshToBone(cloth, directory + "/gogglehelmet", 1f, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), "gogglehelmet", (UnitRig.GearType)0, (UnitRig.EquipType)0);
            }
            if (helmetChoice == 1)
            {
                // Militaryhelmet6 uses scale 0.0115 and second vector (0, -0.055, 0.0415), values
                // not shared with any other call in the method.
                PinaCollada.SetStaticMeshToBone(cloth, directory + "/Militaryhelmet6", 0.0115f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.055f, 0.0415f), "Militaryhelmet6", (UnitRig.GearType)0, (UnitRig.EquipType)0);
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Lieutenant") && index == 2)
        {
            // Lieutenant's index-2 call is the standard Militaryvest2 one, independent of which
            // helmet was drawn at index 0.
            PinaCollada.SetStaticMeshToBone(cloth, directory + "/Militaryvest2", 1f, new Vector3(0f, 0f, 0f), new Vector3(0f, -0.25f, -0.05f), "Militaryvest2", (UnitRig.GearType)3, (UnitRig.EquipType)0);
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Lieutenant") && index == 1)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    // All Lieutenant tint slots use the 0.420029 triple, whichever helmet index 0
                    // received.
                    material.color = new Color(0.420029f, 0.376521f, 0.214068f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Lieutenant") && index == 3)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.420029f, 0.376521f, 0.214068f);
                }
            }
        }
        if (UModLoader.UFunctions.ModName(unit.Entity) == UModLoader.UFunctions.ModNamify(name: "Lieutenant") && index == 5)
        {
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    material.color = new Color(0.420029f, 0.376521f, 0.214068f);
                }
            }
        }
        // This last test is written inverted: it returns unless the name is Lieutenant and index
        // is 6, and otherwise falls into the tint block below. Because it is the final group, the
        // return skips nothing now. Any block appended after it, though, would run only for a
        // Lieutenant at index 6.
        if (UModLoader.UFunctions.ModName(unit.Entity) != UModLoader.UFunctions.ModNamify(name: "Lieutenant") || index != 6)
        {
            return;
        }
        {
            // This brace block is plain scoping, not the body of a condition. Reaching it already
            // implies the Lieutenant name and index 6, because of the return above.
            foreach (var renderer in cloth.GetComponentsInChildren<Renderer>())
            {
                foreach (var material in renderer.materials)
                {
                    // Same triple as the other Lieutenant slots. After this the method ends, with
                    // no further tests.
                    material.color = new Color(0.420029f, 0.376521f, 0.214068f);
                }
            }
        }
        //Lieutenant end
    }
}
