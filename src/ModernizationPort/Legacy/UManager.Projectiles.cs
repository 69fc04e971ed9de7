/*
 * Rewrites a projectile's settings according to the unit that fired it. EditProjectiles turns
 * unit.Entity into a name with UFunctions.ModName and compares it with UFunctions.ModNamify of
 * each handled unit name. A matching block overwrites fields on proj's components and on projhit:
 * mesh, scale, gravity, aim compensation, damage, force, hit count, sounds and the impact objects
 * taken from UPool.MyPool. Many blocks also attach and style a TrailRenderer. The three Reinforcer
 * blocks instead draw a random number and attach a USpawner that carries one soldier blueprint
 * from ULoader.MDic. All changes happen in place, and a name that matches no block leaves proj and
 * projhit as they were.
 */
using HarmonyLib;
using Landfall.TABS;
using UModLoader;
using UnityEngine;

namespace ModernizationPort.Legacy;

public partial class UManager
{
  /// <summary>
  /// proj is the projectile object, projhit the hit component to edit and unit the shooter. unit is
  /// dereferenced in every name test, so it must not be null. The blocks are plain if statements,
  /// not else-if, so every comparison runs on each call; as long as ModNamify gives different
  /// results for different names, at most one block applies. Within a block each statement writes
  /// its own field, so statement order matters only where a component is added and then looked up
  /// again.
  /// </summary>
  public void EditProjectiles(GameObject proj, ProjectileHit projhit, Landfall.TABS.Unit unit, LandfallUnitDatabase db)
  {
    // Tank rider 2 sets the largest damage in this method, 1500, and the largest
    // blockPoweredNeeded, 150; the next highest is Artillery's 100. It also sets the flight group
    // that most later blocks repeat: gravity 0, rotationFollowVelocity true, rangePow 1, and
    // velocityPrediction, upwardsRangeCompensation and positionPredictionAmount all 0.
    if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Tank rider 2"))
    {
      // The asset path is the directory field joined to a fixed asset name with a slash. This call
      // and the Remington calls pass null as the third argument, where the other blocks pass a
      // rotation Vector3.
      proj.SetStaticMesh(directory + "/Tank_shell", 0.05f, null, new Vector3(0, 0, 0.1f), "PinaCollada Mesh Object");
      // An absolute scale of 1.5 on every axis replaces whatever scale proj had, unlike the blocks
      // further down that multiply the current scale.
      proj.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
      // GetComponentInChildren checks proj itself first, then its children, and returns the first
      // match. These writes therefore assume proj already carries a Compensation and a
      // MoveTransform, because nothing in this block adds them.
      proj.GetComponentInChildren<Compensation>().rangePow = 1f;
      proj.GetComponentInChildren<Compensation>().velocityPrediction = 0f;
      proj.GetComponentInChildren<Compensation>().upwardsRangeCompensation = 0;
      // projhit is the component the caller passed. The values written to it replace its earlier
      // ones, and it is not looked up from proj here.
      projhit.blockPoweredNeeded = 150f;
      proj.GetComponentInChildren<Compensation>().positionPredictionAmount = 0f;
      projhit.damage = 1500;
      proj.GetComponentInChildren<MoveTransform>().gravity = 0f;
      proj.GetComponentInChildren<MoveTransform>().rotationFollowVelocity = true;
      projhit.force = 100f;
      // objectsToSpawn is replaced by a new one-element array, so any impact entries projhit held
      // before are dropped. The single entry holds whatever UPool.MyPool.GetObject returns for the
      // Tank key.
      projhit.objectsToSpawn = new ObjectToSpawn[]
      {
        new ObjectToSpawn
        {
          objectToSpawn = UPool.MyPool.GetObject("Tank")
        }
      };
    }

    // Pac3, Javelin Missile Launcher, Missile Launcher and Tank rider 10 run identical statements,
    // and none of the four writes to projhit, so their damage and force keep their earlier values.
    // Because each copy is matched by its own name, changing one unit's rocket setup means editing
    // only its block, and keeping the four alike means editing all four.
    if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Pac3"))
    {
      // Multiplying localScale by 1 leaves it unchanged, so this block keeps proj's existing scale
      // instead of assigning a fixed one.
      proj.transform.localScale = proj.transform.localScale * 1f;
      proj.SetStaticMesh(directory + "/guidedmissile", 0.055f, new Vector3(-90f, 0, 0), new Vector3(0, 0, 0),
        "guidedmissile");
      // Ensure runs before the RocketMovement lookups below. Those lookups search proj before its
      // children, so they reach the component Ensure returns only when that one is the first
      // RocketMovement found. Its objectToSpawn is a separate field from projhit.objectsToSpawn,
      // which this block leaves alone.
      proj.Ensure<RocketMovement>().objectToSpawn = UPool.MyPool.GetObject("F16guidedmissile");
      // AddComponent attaches a new RemoveAfterSeconds on every call, even when proj already has
      // one. Only shrink is set on it, so its other fields keep the component's defaults.
      proj.AddComponent<RemoveAfterSeconds>().shrink = true;
      proj.GetComponentInChildren<RocketMovement>().rotSpeed = 1000f;
      proj.GetComponentInChildren<RocketMovement>().speed = 15f;
      // AnimationCurve.EaseInOut(0, 0.25, 1, 4) builds a smooth curve from value 0.25 at time 0 to
      // value 4 at time 1, so the end value is 16 times the start. How RocketMovement samples the
      // curve is decided inside that class.
      proj.GetComponentInChildren<RocketMovement>().forceCurve = AnimationCurve.EaseInOut(0f, 0.25f, 1f, 4f);
    }

    // Second copy of the Pac3 rocket setup. Its speed 15, rotSpeed 1000 and force curve must be
    // edited together with the other three copies if the units are to stay alike.
    if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Javelin Missile Launcher"))
    {
      proj.transform.localScale = proj.transform.localScale * 1f;
      proj.SetStaticMesh(directory + "/guidedmissile", 0.055f, new Vector3(-90f, 0, 0), new Vector3(0, 0, 0),
        "guidedmissile");
      proj.Ensure<RocketMovement>().objectToSpawn = UPool.MyPool.GetObject("F16guidedmissile");
      proj.AddComponent<RemoveAfterSeconds>().shrink = true;
      proj.GetComponentInChildren<RocketMovement>().rotSpeed = 1000f;
      proj.GetComponentInChildren<RocketMovement>().speed = 15f;
      proj.GetComponentInChildren<RocketMovement>().forceCurve = AnimationCurve.EaseInOut(0f, 0.25f, 1f, 4f);
    }

    // Third copy of the same rocket statements. Like the other copies, it sets shrink on a freshly
    // added RemoveAfterSeconds rather than on any existing one.
    if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Missile Launcher"))
    {
      proj.transform.localScale = proj.transform.localScale * 1f;
      proj.SetStaticMesh(directory + "/guidedmissile", 0.055f, new Vector3(-90f, 0, 0), new Vector3(0, 0, 0),
        "guidedmissile");
      proj.Ensure<RocketMovement>().objectToSpawn = UPool.MyPool.GetObject("F16guidedmissile");
      proj.AddComponent<RemoveAfterSeconds>().shrink = true;
      proj.GetComponentInChildren<RocketMovement>().rotSpeed = 1000f;
      proj.GetComponentInChildren<RocketMovement>().speed = 15f;
      proj.GetComponentInChildren<RocketMovement>().forceCurve = AnimationCurve.EaseInOut(0f, 0.25f, 1f, 4f);
    }

    // Tank rider 10 is the only Tank rider that gets the RocketMovement setup. Every other Tank
    // rider block edits projhit and MoveTransform instead.
    if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Tank rider 10"))
    {
      proj.transform.localScale = proj.transform.localScale * 1f;
      proj.SetStaticMesh(directory + "/guidedmissile", 0.055f, new Vector3(-90f, 0, 0), new Vector3(0, 0, 0),
        "guidedmissile");
      proj.Ensure<RocketMovement>().objectToSpawn = UPool.MyPool.GetObject("F16guidedmissile");
      proj.AddComponent<RemoveAfterSeconds>().shrink = true;
      proj.GetComponentInChildren<RocketMovement>().rotSpeed = 1000f;
      proj.GetComponentInChildren<RocketMovement>().speed = 15f;
      proj.GetComponentInChildren<RocketMovement>().forceCurve = AnimationCurve.EaseInOut(0f, 0.25f, 1f, 4f);
    }

    // Tank rider 9 matches Tank rider 4 field for field except for the impact entry, which is
    // NuclearStrike here and F16missile there. 1E-01f is 0.1 written in exponent form.
    if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Tank rider 9"))
    {
      proj.transform.localScale = new Vector3(1f, 1f, 1f);
      proj.SetStaticMesh(directory + "/f16missile", 1E-01f, new Vector3(0, 0, 0), new Vector3(0, 0, 0),
        "PinaCollada Mesh Object");
      // blockPoweredNeeded 5 is shared by Tank riders 4 through 9, RPG and Cheytac Intervention.
      // It sits between the bullet blocks' 2 and Tank rider 2's 150.
      projhit.blockPoweredNeeded = 5f;
      projhit.damage = 1000;
      projhit.force = 150f;
      proj.GetComponentInChildren<Compensation>().upwardsRangeCompensation = 0f;
      proj.GetComponentInChildren<Compensation>().velocityPrediction = 0f;
      proj.GetComponentInChildren<MoveTransform>().gravity = 0f;
      // ProjectileSound.SoundRef is a different field from projhit.SoundRef. The rocket-style
      // blocks and Artillery set only this one, the bullet blocks set only projhit's, and no block
      // sets both.
      proj.GetComponentInChildren<ProjectileSound>().SoundRef = "Modernization/rocketthrusthers";
      proj.GetComponentInChildren<MoveTransform>().rotationFollowVelocity = true;
      projhit.objectsToSpawn = new ObjectToSpawn[]
      {
        new ObjectToSpawn
        {
          // The NuclearStrike pool object becomes the sole impact entry, replacing anything
          // projhit listed before.
          objectToSpawn = UPool.MyPool.GetObject("NuclearStrike")
        }
      };
    }

    // Tank rider 3 and Tank rider 11 share this bullet setup. Tank rider 11 also sets allowedHits
    // 2, stopAditionalHitsOnArmor false and destroyOnRefect true, which this block leaves at their
    // earlier values.
    if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Tank rider 3"))
    {
      // The heavybullet asset with rotation (90, 0, 0) is reused by most bullet blocks. Only the
      // scale argument varies between them, from 0.05 to 0.085.
      proj.SetStaticMesh(directory + "/heavybullet", 0.06f, new Vector3(90f, 0, 0), new Vector3(0, 0, 0),
        "PinaCollada Mesh Object");
      proj.transform.localScale = new Vector3(2f, 2f, 2f);
      projhit.blockPoweredNeeded = 2f;
      projhit.damage = 75;
      projhit.SoundRef = "Modernization/bullethit";
      proj.GetComponentInChildren<Compensation>().rangePow = 1f;
      // ignoreTeamMates is set here and in Tank rider 11. Among the other blocks that edit
      // projhit, it is set only in the (Paratrooper) ones.
      projhit.ignoreTeamMates = true;
      // AddComponent must come before the GetComponentInChildren<TrailRenderer> calls. Those calls
      // read the first TrailRenderer on proj or a child, and that is the new one only when proj
      // itself had none before. If proj already carried one, the settings below go to the old
      // trail and the new one keeps its defaults.
      proj.AddComponent<TrailRenderer>().allowOcclusionWhenDynamic = true;
      proj.GetComponentInChildren<TrailRenderer>().autodestruct = true;
      proj.GetComponentInChildren<TrailRenderer>().endWidth = 0.04f;
      // time 0.01 keeps each trail point for a hundredth of a second, and startWidth equals
      // endWidth at 0.04, so the trail is a very short streak of even width.
      proj.GetComponentInChildren<TrailRenderer>().time = 0.01f;
      proj.GetComponentInChildren<TrailRenderer>().startWidth = 0.04f;
      // 255/256f, 227/256f and 46/256f come to about 0.996, 0.887 and 0.180. Dividing by 256 keeps
      // even the 255 channel just below 1. The three-argument Color constructor sets alpha to 1.
      proj.GetComponentInChildren<TrailRenderer>().startColor = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().endColor = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      // A renderer's material property returns that renderer's own material instance, so this tint
      // affects only this projectile's trail and matches the start and end colours above.
      proj.GetComponentInChildren<TrailRenderer>().material.color = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      // emitting and enabled are both set true so the added trail both renders and lays down new
      // points.
      proj.GetComponentInChildren<TrailRenderer>().emitting = true;
      proj.GetComponentInChildren<TrailRenderer>().enabled = true;
      proj.GetComponentInChildren<MoveTransform>().gravity = 0f;
      // The Big Calliber Bullet hit impact is used by Tank riders 3 and 11, both M249 blocks,
      // Deagle, Cheytac Intervention and Minigun. The other trail blocks use Small Calliber Bullet
      // hit.
      projhit.objectsToSpawn = new ObjectToSpawn[]
      {
        new ObjectToSpawn
        {
          objectToSpawn = UPool.MyPool.GetObject("Big Calliber Bullet hit")
        }
      };
      proj.GetComponentInChildren<MoveTransform>().rotationFollowVelocity =
        true;
      proj.GetComponentInChildren<Compensation>().velocityPrediction = 0f;
      proj.GetComponentInChildren<Compensation>().upwardsRangeCompensation = 0f;
      proj.GetComponentInChildren<Compensation>().positionPredictionAmount = 0f;
      // Across the trail blocks, force runs from 15 for Dual Uzi to 45 for Cheytac Intervention.
      // Tank rider 3 uses 30.
      projhit.force = 30f;
    }

    // This block lists the trail settings before the sound and rangePow, unlike Tank rider 3.
    // Because each statement writes its own field, the shared fields end up the same as in that
    // block.
    if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Tank rider 11"))
    {
      proj.SetStaticMesh(directory + "/heavybullet", 0.06f, new Vector3(90f, 0, 0), new Vector3(0, 0, 0),
        "PinaCollada Mesh Object");
      proj.transform.localScale = new Vector3(2f, 2f, 2f);
      projhit.blockPoweredNeeded = 2f;
      projhit.damage = 75;
      // allowedHits, stopAditionalHitsOnArmor and destroyOnRefect are the three fields this block
      // adds over Tank rider 3. No other Tank rider block writes them.
      projhit.allowedHits = 2;
      projhit.stopAditionalHitsOnArmor = false;
      projhit.destroyOnRefect = true;
      proj.AddComponent<TrailRenderer>().allowOcclusionWhenDynamic = true;
      proj.GetComponentInChildren<TrailRenderer>().autodestruct = true;
      proj.GetComponentInChildren<TrailRenderer>().endWidth = 0.04f;
      proj.GetComponentInChildren<TrailRenderer>().time = 0.01f;
      proj.GetComponentInChildren<TrailRenderer>().startWidth = 0.04f;
      proj.GetComponentInChildren<TrailRenderer>().startColor = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().endColor = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().material.color = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().emitting = true;
      proj.GetComponentInChildren<TrailRenderer>().enabled = true;
      projhit.SoundRef = "Modernization/bullethit";
      proj.GetComponentInChildren<Compensation>().rangePow = 1f;
      projhit.ignoreTeamMates = true;
      proj.GetComponentInChildren<MoveTransform>().gravity = 0f;
      projhit.objectsToSpawn = new ObjectToSpawn[]
      {
        new ObjectToSpawn
        {
          objectToSpawn = UPool.MyPool.GetObject("Big Calliber Bullet hit")
        }
      };
      proj.GetComponentInChildren<MoveTransform>().rotationFollowVelocity =
        true;
      proj.GetComponentInChildren<Compensation>().velocityPrediction = 0f;
      proj.GetComponentInChildren<Compensation>().upwardsRangeCompensation = 0f;
      proj.GetComponentInChildren<Compensation>().positionPredictionAmount = 0f;
      projhit.force = 30f;
    }

    // Tank rider 4 and Tank rider 7 set the same projhit values, the same flight values and the
    // same F16missile impact. They differ only in the SetStaticMesh scale and rotation arguments.
    if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Tank rider 4"))
    {
      proj.transform.localScale = new Vector3(1f, 1f, 1f);
      proj.SetStaticMesh(directory + "/f16missile", 1E-01f, new Vector3(0, 0, 0), new Vector3(0, 0, 0),
        "PinaCollada Mesh Object");
      projhit.blockPoweredNeeded = 5f;
      projhit.damage = 1000;
      projhit.force = 150f;
      proj.GetComponentInChildren<Compensation>().upwardsRangeCompensation = 0f;
      proj.GetComponentInChildren<Compensation>().velocityPrediction = 0f;
      proj.GetComponentInChildren<MoveTransform>().gravity = 0f;
      proj.GetComponentInChildren<MoveTransform>().rotationFollowVelocity = true;
      // The sound is set after rotationFollowVelocity here and before it in Tank rider 9. The
      // order has no effect because the two fields are on different components.
      proj.GetComponentInChildren<ProjectileSound>().SoundRef = "Modernization/rocketthrusthers";
      projhit.objectsToSpawn = new ObjectToSpawn[]
      {
        new ObjectToSpawn
        {
          // F16missile is the impact for both Tank rider 4 and Tank rider 7. Tank rider 9 uses
          // NuclearStrike with otherwise matching numbers.
          objectToSpawn = UPool.MyPool.GetObject("F16missile")
        }
      };
    }

    if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Tank rider 7"))
    {
      proj.transform.localScale = new Vector3(1f, 1f, 1f);
      // The scale argument 0.00005 is 2000 times smaller than Tank rider 4's 0.1 for the same
      // f16missile asset (0.1 / 0.00005 = 2000). The rotation is (180, 0, 0) instead of zero.
      proj.SetStaticMesh(directory + "/f16missile", 0.00005f, new Vector3(180, 0, 0), new Vector3(0, 0, 0),
        "PinaCollada Mesh Object");
      projhit.blockPoweredNeeded = 5f;
      projhit.damage = 1000;
      projhit.force = 150f;
      proj.GetComponentInChildren<Compensation>().upwardsRangeCompensation = 0f;
      proj.GetComponentInChildren<Compensation>().velocityPrediction = 0f;
      proj.GetComponentInChildren<MoveTransform>().gravity = 0f;
      proj.GetComponentInChildren<MoveTransform>().rotationFollowVelocity = true;
      proj.GetComponentInChildren<ProjectileSound>().SoundRef = "Modernization/rocketthrusthers";
      projhit.objectsToSpawn = new ObjectToSpawn[]
      {
        new ObjectToSpawn
        {
          objectToSpawn = UPool.MyPool.GetObject("F16missile")
        }
      };
    }

    // Tank rider 6 has the largest gravity in this method, 10, against 7 in the Reinforcer23
    // branches and 5 for Grenade thrower. It also sets the artillery sound, which only Artillery
    // otherwise uses.
    if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Tank rider 6"))
    {
      proj.transform.localScale = new Vector3(1f, 1f, 1f);
      // The bomb asset takes rotation (0, 90, -45), the only rotation here that turns two axes.
      // Other blocks turn a single axis or pass zero.
      proj.SetStaticMesh(directory + "/bomb", 0.15f, new Vector3(0f, 90f, -45f), new Vector3(0, 0, 0),
        "PinaCollada Mesh Object");
      projhit.blockPoweredNeeded = 5f;
      projhit.damage = 1000;
      projhit.force = 150f;
      proj.GetComponentInChildren<Compensation>().upwardsRangeCompensation = 0f;
      proj.GetComponentInChildren<Compensation>().velocityPrediction = 0f;
      proj.GetComponentInChildren<MoveTransform>().gravity = 10f;
      proj.GetComponentInChildren<ProjectileSound>().SoundRef = "Modernization/artillery";
      proj.GetComponentInChildren<MoveTransform>().rotationFollowVelocity = true;
      projhit.objectsToSpawn = new ObjectToSpawn[]
      {
        new ObjectToSpawn
        {
          // B2strike becomes the sole impact entry; no other block uses this pool key.
          objectToSpawn = UPool.MyPool.GetObject("B2strike")
        }
      };
    }

    // Tank rider 5 follows the Tank rider 4 pattern with half the damage, 500, and a helimissile
    // asset for both its mesh and its impact.
    if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Tank rider 5"))
    {
      proj.transform.localScale = new Vector3(1f, 1f, 1f);
      proj.SetStaticMesh(directory + "/helimissile", 0.085f, new Vector3(0, 0, 0), new Vector3(0, 0, 0),
        "PinaCollada Mesh Object");
      projhit.blockPoweredNeeded = 5f;
      projhit.damage = 500;
      projhit.force = 150f;
      proj.GetComponentInChildren<Compensation>().upwardsRangeCompensation = 0f;
      proj.GetComponentInChildren<Compensation>().velocityPrediction = 0f;
      proj.GetComponentInChildren<MoveTransform>().gravity = 0f;
      proj.GetComponentInChildren<ProjectileSound>().SoundRef = "Modernization/rocketthrusthers";
      proj.GetComponentInChildren<MoveTransform>().rotationFollowVelocity = true;
      projhit.objectsToSpawn = new ObjectToSpawn[]
      {
        new ObjectToSpawn
        {
          // The pool key matches the mesh asset name, but the two are fetched separately: one by
          // SetStaticMesh from directory, the other from UPool.MyPool.
          objectToSpawn = UPool.MyPool.GetObject("helimissile")
        }
      };
    }

    // Among the heavybullet blocks, P90 alone calls SetMeshRenderers(false) before SetStaticMesh
    // and names the mesh object heavybullet instead of PinaCollada Mesh Object. Its Paratrooper
    // block does neither.
    if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("P90"))
    {
      proj.SetMeshRenderers(false);
      proj.SetStaticMesh(directory + "/heavybullet", 0.05f, new Vector3(90f, 0, 0), new Vector3(0, 0, 0), "heavybullet");
      proj.transform.localScale = new Vector3(2f, 2f, 2f);
      projhit.damage = 20;
      projhit.allowedHits = 1;
      // P90 is the only block that sets stopAditionalHitsOnArmor to true. Every other block that
      // writes the field sets false.
      projhit.stopAditionalHitsOnArmor = true;
      projhit.destroyOnRefect = true;
      projhit.SoundRef = "Modernization/bullethit";
      proj.GetComponentInChildren<Compensation>().rangePow = 1f;
      // Copies the mask from the RaycastTrail inside the projectile of the weapon that
      // LegacyTemplates.Weapon(44) returns. The chain needs that weapon to carry a RangeWeapon
      // whose ObjectToSpawn holds a RaycastTrail, and proj to hold one too. The template is
      // fetched again on every P90 call.
      proj.GetComponentInChildren<RaycastTrail>().mask = LegacyTemplates.Weapon(44).GetComponentInChildren<RangeWeapon>()
        .ObjectToSpawn.GetComponentInChildren<RaycastTrail>().mask;
      proj.AddComponent<TrailRenderer>().allowOcclusionWhenDynamic = true;
      proj.GetComponentInChildren<TrailRenderer>().autodestruct = true;
      proj.GetComponentInChildren<TrailRenderer>().endWidth = 0.04f;
      proj.GetComponentInChildren<TrailRenderer>().time = 0.01f;
      proj.GetComponentInChildren<TrailRenderer>().startWidth = 0.04f;
      proj.GetComponentInChildren<TrailRenderer>().startColor = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().endColor = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().material.color = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().emitting = true;
      proj.GetComponentInChildren<TrailRenderer>().enabled = true;
      proj.GetComponentInChildren<MoveTransform>().gravity = 0f;
      proj.GetComponentInChildren<MoveTransform>().rotationFollowVelocity = true;
      proj.GetComponentInChildren<Compensation>().velocityPrediction = 0f;
      // The impact entry is set between the Compensation writes, which has no effect on the
      // result, since projhit and Compensation are separate objects.
      projhit.objectsToSpawn = new ObjectToSpawn[]
      {
        new ObjectToSpawn
        {
          objectToSpawn = UPool.MyPool.GetObject("Small Calliber Bullet hit")
        }
      };
      proj.GetComponentInChildren<Compensation>().upwardsRangeCompensation = 0f;
      proj.GetComponentInChildren<Compensation>().positionPredictionAmount = 0f;
      projhit.force = 20f;
    }

    // Compared with P90, this block adds ignoreTeamMates true, sets stopAditionalHitsOnArmor to
    // false instead of true, names the mesh object PinaCollada Mesh Object, and skips both
    // SetMeshRenderers and the RaycastTrail mask copy. Damage 20, force 20 and allowedHits 1 are
    // the same.
    if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("P90(Paratrooper)"))
    {
      proj.SetStaticMesh(directory + "/heavybullet", 0.05f, new Vector3(90f, 0, 0), new Vector3(0, 0, 0),
        "PinaCollada Mesh Object");
      proj.transform.localScale = new Vector3(2, 2, 2);
      projhit.damage = 20;
      projhit.SoundRef = "Modernization/bullethit";
      proj.GetComponentInChildren<Compensation>().rangePow = 1f;
      proj.GetComponentInChildren<MoveTransform>().gravity = 0f;
      projhit.allowedHits = 1;
      proj.AddComponent<TrailRenderer>().allowOcclusionWhenDynamic = true;
      proj.GetComponentInChildren<TrailRenderer>().autodestruct = true;
      proj.GetComponentInChildren<TrailRenderer>().endWidth = 0.04f;
      proj.GetComponentInChildren<TrailRenderer>().time = 0.01f;
      proj.GetComponentInChildren<TrailRenderer>().startWidth = 0.04f;
      proj.GetComponentInChildren<TrailRenderer>().startColor = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().endColor = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().material.color = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().emitting = true;
      proj.GetComponentInChildren<TrailRenderer>().enabled = true;
      projhit.stopAditionalHitsOnArmor = false;
      projhit.destroyOnRefect = true;
      // ignoreTeamMates true appears in every (Paratrooper) block that edits projhit.
      projhit.ignoreTeamMates = true;
      proj.GetComponentInChildren<MoveTransform>().rotationFollowVelocity = true;
      proj.GetComponentInChildren<Compensation>().velocityPrediction = 0f;
      projhit.objectsToSpawn = new ObjectToSpawn[]
      {
        new ObjectToSpawn
        {
          objectToSpawn = UPool.MyPool.GetObject("Small Calliber Bullet hit")
        }
      };
      proj.GetComponentInChildren<Compensation>().upwardsRangeCompensation = 0f;
      proj.GetComponentInChildren<Compensation>().positionPredictionAmount = 0f;
      projhit.force = 20f;
    }

    // Remington uses its own Shotgunbullet asset and a trail colour of 249/256, 86/256 and 45/256,
    // about 0.973, 0.336 and 0.176, instead of the 255, 227 and 46 used by the other trail blocks.
    if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Remington"))
    {
      proj.SetStaticMesh(directory + "/Shotgunbullet", 0.25f, null, new Vector3(0, 0, 0), "PinaCollada Mesh Object");
      // (1, 1, 2) doubles only the z axis, where the heavybullet blocks scale all three axes by 2
      // or 2.5.
      proj.transform.localScale = new Vector3(1f, 1f, 2f);
      projhit.damage = 75;
      projhit.SoundRef = "Modernization/bullethit";
      proj.GetComponentInChildren<Compensation>().rangePow = 1f;
      // allowedHits 2 with damage 75 puts Remington alongside Tank rider 11. Deagle, Minigun and
      // both VSS MK1 blocks also allow 2 hits but at damage 100.
      projhit.allowedHits = 2;
      proj.AddComponent<TrailRenderer>().allowOcclusionWhenDynamic = true;
      proj.GetComponentInChildren<TrailRenderer>().autodestruct = true;
      proj.GetComponentInChildren<TrailRenderer>().endWidth = 0.04f;
      proj.GetComponentInChildren<TrailRenderer>().time = 0.01f;
      proj.GetComponentInChildren<TrailRenderer>().startWidth = 0.04f;
      proj.GetComponentInChildren<TrailRenderer>().startColor = new Color(249 / 256f, 86 / 256f, 45 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().endColor = new Color(249 / 256f, 86 / 256f, 45 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().material.color = new Color(249 / 256f, 86 / 256f, 45 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().emitting = true;
      proj.GetComponentInChildren<TrailRenderer>().enabled = true;
      projhit.stopAditionalHitsOnArmor = false;
      projhit.destroyOnRefect = true;
      // Neither Remington block sets rotationFollowVelocity, so that field keeps its earlier
      // value. Every other trail block sets it to true.
      proj.GetComponentInChildren<Compensation>().velocityPrediction = 0f;
      proj.GetComponentInChildren<MoveTransform>().gravity = 0f;
      projhit.objectsToSpawn = new ObjectToSpawn[]
      {
        new ObjectToSpawn
        {
          objectToSpawn = UPool.MyPool.GetObject("Small Calliber Bullet hit")
        }
      };
      proj.GetComponentInChildren<Compensation>().upwardsRangeCompensation = 0f;
      proj.GetComponentInChildren<Compensation>().positionPredictionAmount = 0f;
      projhit.force = 30f;
    }

    // Same values as Remington plus ignoreTeamMates true. The statements come in a different
    // order, which does not change the result because each writes a separate field.
    if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Remington(Paratrooper)"))
    {
      proj.SetStaticMesh(directory + "/Shotgunbullet", 0.25f, null, new Vector3(0, 0, 0), "PinaCollada Mesh Object");
      proj.transform.localScale = new Vector3(1f, 1f, 2f);
      projhit.damage = 75;
      projhit.allowedHits = 2;
      projhit.stopAditionalHitsOnArmor = false;
      proj.AddComponent<TrailRenderer>().allowOcclusionWhenDynamic = true;
      proj.GetComponentInChildren<TrailRenderer>().autodestruct = true;
      proj.GetComponentInChildren<TrailRenderer>().endWidth = 0.04f;
      proj.GetComponentInChildren<TrailRenderer>().time = 0.01f;
      proj.GetComponentInChildren<TrailRenderer>().startWidth = 0.04f;
      proj.GetComponentInChildren<TrailRenderer>().startColor = new Color(249 / 256f, 86 / 256f, 45 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().endColor = new Color(249 / 256f, 86 / 256f, 45 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().material.color = new Color(249 / 256f, 86 / 256f, 45 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().emitting = true;
      proj.GetComponentInChildren<TrailRenderer>().enabled = true;
      projhit.destroyOnRefect = true;
      projhit.SoundRef = "Modernization/bullethit";
      proj.GetComponentInChildren<Compensation>().rangePow = 1f;
      proj.GetComponentInChildren<Compensation>().velocityPrediction = 0f;
      projhit.ignoreTeamMates = true;
      proj.GetComponentInChildren<MoveTransform>().gravity = 0f;
      projhit.objectsToSpawn = new ObjectToSpawn[]
      {
        new ObjectToSpawn
        {
          objectToSpawn = UPool.MyPool.GetObject("Small Calliber Bullet hit")
        }
      };
      proj.GetComponentInChildren<Compensation>().upwardsRangeCompensation = 0f;
      proj.GetComponentInChildren<Compensation>().positionPredictionAmount = 0f;
      projhit.force = 30f;
    }

    // Grenade thrower reads components with GetComponent, which looks only at proj and not at its
    // children. RemoveAfterSeconds, ProjectileBounce, Compensation, MoveTransform and
    // ProjectileHit must therefore sit on proj itself.
    if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Grenade thrower"))
    {
      proj.SetStaticMesh(directory + "/grenade", 0.018f, new Vector3(0, 0, 0), new Vector3(0, 0, -0.15f),
        "PinaCollada Mesh Object");
      proj.transform.localScale = new Vector3(0.75f, 0.75f, 0.75f);
      // damage 5 is the lowest in this method, and destroyOnHit is turned off below.
      projhit.damage = 5;
      // Sets the existing RemoveAfterSeconds to 5 seconds. Nothing is added here, so proj must
      // already carry one.
      proj.GetComponent<RemoveAfterSeconds>().seconds = 5f;
      proj.GetComponent<ProjectileBounce>().maxBounce = 0;
      proj.GetComponent<ProjectileBounce>().minBounce = 0;
      // Apart from the localScale multiplications, this is the only relative edit in the method:
      // upwardsRangeCompensation drops to three quarters of its current value, so 4 becomes 3. If
      // the same proj went through this method twice, the cut would compound, from 4 to 3 to 2.25.
      proj.GetComponent<Compensation>().upwardsRangeCompensation *= 0.75f;
      proj.GetComponent<MoveTransform>().gravity = 5f;
      // destroyOnHit is written to proj's own ProjectileHit, while damage above goes to projhit.
      // The two are the same object only when the caller passed proj's component.
      proj.GetComponent<ProjectileHit>().destroyOnHit = false;
      projhit.objectsToSpawn = new ObjectToSpawn[]
      {
        new ObjectToSpawn
        {
          // The Grenade pool entry is also the impact for Grenade Launcher, so both units share
          // one impact object key.
          objectToSpawn = UPool.MyPool.GetObject("Grenade")
        }
      };
    }

    // RPG and Grenade Launcher share damage 50, force 150, gravity 0.25 and a zero
    // upwardsRangeCompensation. RPG leaves ProjectileBounce alone and uses blockPoweredNeeded 5,
    // against the launcher's 1.
    if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("RPG"))
    {
      // The Rocket asset takes scale argument 0.00125 and rotation (0, 90, 0). No other block uses
      // either value.
      proj.SetStaticMesh(directory + "/Rocket", 0.00125f, new Vector3(0, 90, 0), new Vector3(0, 0, 0),
        "PinaCollada Mesh Object");
      proj.transform.localScale = new Vector3(1f, 1f, 1f);
      projhit.blockPoweredNeeded = 5f;
      projhit.damage = 50;
      projhit.force = 150f;
      proj.GetComponentInChildren<Compensation>().upwardsRangeCompensation = 0f;
      // gravity 0.25 is the lowest non-zero gravity set here. Tank rider 8 uses 0.5, and the
      // bullet blocks use 0.
      proj.GetComponentInChildren<MoveTransform>().gravity = 0.25f;
      proj.GetComponentInChildren<MoveTransform>().rotationFollowVelocity = true;
      projhit.objectsToSpawn = new ObjectToSpawn[]
      {
        new ObjectToSpawn
        {
          objectToSpawn = UPool.MyPool.GetObject("RPG")
        }
      };
    }

    // Tank rider 8 is the only Tank rider that touches ProjectileBounce, clearing minBounce and
    // maxBounce to 0, and the only one with gravity 0.5. It takes its impact from the Drone Strike
    // pool entry.
    if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Tank rider 8"))
    {
      proj.transform.localScale = new Vector3(1f, 1f, 1f);
      proj.SetStaticMesh(directory + "/missile", 0.0035f, new Vector3(180, 0, 0), new Vector3(0, 0, 0),
        "PinaCollada Mesh Object");
      projhit.blockPoweredNeeded = 5f;
      projhit.damage = 500;
      projhit.force = 150f;
      proj.GetComponentInChildren<Compensation>().upwardsRangeCompensation = 0f;
      proj.GetComponentInChildren<MoveTransform>().gravity = 0.5f;
      proj.GetComponentInChildren<MoveTransform>().rotationFollowVelocity = true;
      // minBounce and maxBounce are both set so that neither bound stays above zero; the same pair
      // is cleared in Grenade Launcher and Grenade thrower.
      proj.GetComponentInChildren<ProjectileBounce>().minBounce = 0f;
      proj.GetComponentInChildren<ProjectileBounce>().maxBounce = 0f;
      proj.GetComponentInChildren<ProjectileSound>().SoundRef = "Modernization/rocketthrusthers";
      projhit.objectsToSpawn = new ObjectToSpawn[]
      {
        new ObjectToSpawn
        {
          objectToSpawn = UPool.MyPool.GetObject("Drone Strike")
        }
      };
    }

    // blockPoweredNeeded 1 is the lowest value set in this method. Like the others, it reaches the
    // projectile through projhit.
    if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Grenade Launcher"))
    {
      proj.SetStaticMesh(directory + "/grenadelauncherammo", 0.15f, new Vector3(-90f, 0, 0), new Vector3(0, 0, 0),
        "PinaCollada Mesh Object");
      proj.transform.localScale = new Vector3(1f, 1f, 1f);
      projhit.blockPoweredNeeded = 1;
      projhit.damage = 50;
      projhit.force = 150f;
      proj.GetComponentInChildren<Compensation>().upwardsRangeCompensation = 0f;
      proj.GetComponentInChildren<MoveTransform>().gravity = 0.25f;
      proj.GetComponentInChildren<MoveTransform>().rotationFollowVelocity = true;
      // ProjectileBounce is looked up with GetComponentInChildren here, where Grenade thrower uses
      // GetComponent, so this block also accepts a bounce component on a child.
      proj.GetComponentInChildren<ProjectileBounce>().minBounce = 0f;
      proj.GetComponentInChildren<ProjectileBounce>().maxBounce = 0f;
      projhit.objectsToSpawn = new ObjectToSpawn[]
      {
        new ObjectToSpawn
        {
          objectToSpawn = UPool.MyPool.GetObject("Grenade")
        }
      };
    }

    // FN-Scar, Lieutenant and AK-47 all use damage 50 with allowedHits 1. FN-Scar and Lieutenant
    // use force 25 and AK-47 uses 30, and AK-47's scale argument is 0.058 instead of 0.055.
    if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("FN-Scar"))
    {
      proj.SetStaticMesh(directory + "/heavybullet", 0.055f, new Vector3(90f, 0, 0), new Vector3(0, 0, 0),
        "PinaCollada Mesh Object");
      proj.transform.localScale = new Vector3(2f, 2f, 2f);
      projhit.damage = 50;
      projhit.SoundRef = "Modernization/bullethit";
      proj.GetComponentInChildren<Compensation>().rangePow = 1f;
      projhit.allowedHits = 1;
      projhit.stopAditionalHitsOnArmor = false;
      projhit.destroyOnRefect = true;
      proj.AddComponent<TrailRenderer>().allowOcclusionWhenDynamic = true;
      proj.GetComponentInChildren<TrailRenderer>().autodestruct = true;
      proj.GetComponentInChildren<TrailRenderer>().endWidth = 0.04f;
      proj.GetComponentInChildren<TrailRenderer>().time = 0.01f;
      proj.GetComponentInChildren<TrailRenderer>().startWidth = 0.04f;
      proj.GetComponentInChildren<TrailRenderer>().startColor = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().endColor = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().material.color = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().emitting = true;
      proj.GetComponentInChildren<TrailRenderer>().enabled = true;
      proj.GetComponentInChildren<MoveTransform>().gravity = 0f;
      proj.GetComponentInChildren<MoveTransform>().rotationFollowVelocity = true;
      proj.GetComponentInChildren<Compensation>().velocityPrediction = 0f;
      projhit.objectsToSpawn = new ObjectToSpawn[]
      {
        new ObjectToSpawn
        {
          objectToSpawn = UPool.MyPool.GetObject("Small Calliber Bullet hit")
        }
      };
      proj.GetComponentInChildren<Compensation>().upwardsRangeCompensation = 0f;
      proj.GetComponentInChildren<Compensation>().positionPredictionAmount = 0f;
      projhit.force = 25f;
    }

    // Adds only ignoreTeamMates true to the FN-Scar values. Each block is separate, so a later
    // change to FN-Scar's numbers does not reach this one.
    if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("FN-Scar(Paratrooper)"))
    {
      proj.SetStaticMesh(directory + "/heavybullet", 0.055f, new Vector3(90f, 0, 0), new Vector3(0, 0, 0),
        "PinaCollada Mesh Object");
      proj.transform.localScale = new Vector3(2, 2, 2);
      projhit.damage = 50;
      projhit.SoundRef = "Modernization/bullethit";
      proj.GetComponentInChildren<Compensation>().rangePow = 1f;
      projhit.allowedHits = 1;
      projhit.stopAditionalHitsOnArmor = false;
      projhit.destroyOnRefect = true;
      projhit.ignoreTeamMates = true;
      proj.AddComponent<TrailRenderer>().allowOcclusionWhenDynamic = true;
      proj.GetComponentInChildren<TrailRenderer>().autodestruct = true;
      proj.GetComponentInChildren<TrailRenderer>().endWidth = 0.04f;
      proj.GetComponentInChildren<TrailRenderer>().time = 0.01f;
      proj.GetComponentInChildren<TrailRenderer>().startWidth = 0.04f;
      proj.GetComponentInChildren<TrailRenderer>().startColor = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().endColor = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().material.color = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().emitting = true;
      proj.GetComponentInChildren<TrailRenderer>().enabled = true;
      proj.GetComponentInChildren<MoveTransform>().gravity = 0f;
      proj.GetComponentInChildren<MoveTransform>().rotationFollowVelocity = true;
      proj.GetComponentInChildren<Compensation>().velocityPrediction = 0f;
      projhit.objectsToSpawn = new ObjectToSpawn[]
      {
        new ObjectToSpawn
        {
          objectToSpawn = UPool.MyPool.GetObject("Small Calliber Bullet hit")
        }
      };
      proj.GetComponentInChildren<Compensation>().upwardsRangeCompensation = 0f;
      proj.GetComponentInChildren<Compensation>().positionPredictionAmount = 0f;
      projhit.force = 25f;
    }

    // Lieutenant uses the FN-Scar numbers but has no Paratrooper block and does not set
    // ignoreTeamMates.
    if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Lieutenant"))
    {
      proj.SetStaticMesh(directory + "/heavybullet", 0.055f, new Vector3(90f, 0, 0), new Vector3(0, 0, 0),
        "PinaCollada Mesh Object");
      proj.transform.localScale = new Vector3(2f, 2f, 2f);
      projhit.damage = 50;
      projhit.SoundRef = "Modernization/bullethit";
      proj.GetComponentInChildren<Compensation>().rangePow = 1f;
      proj.GetComponentInChildren<MoveTransform>().gravity = 0f;
      projhit.allowedHits = 1;
      proj.AddComponent<TrailRenderer>().allowOcclusionWhenDynamic = true;
      proj.GetComponentInChildren<TrailRenderer>().autodestruct = true;
      proj.GetComponentInChildren<TrailRenderer>().endWidth = 0.04f;
      proj.GetComponentInChildren<TrailRenderer>().time = 0.01f;
      proj.GetComponentInChildren<TrailRenderer>().startWidth = 0.04f;
      proj.GetComponentInChildren<TrailRenderer>().startColor = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().endColor = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().material.color = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().emitting = true;
      proj.GetComponentInChildren<TrailRenderer>().enabled = true;
      projhit.stopAditionalHitsOnArmor = false;
      projhit.destroyOnRefect = true;
      proj.GetComponentInChildren<MoveTransform>().rotationFollowVelocity = true;
      proj.GetComponentInChildren<Compensation>().velocityPrediction = 0f;
      projhit.objectsToSpawn = new ObjectToSpawn[]
      {
        new ObjectToSpawn
        {
          objectToSpawn = UPool.MyPool.GetObject("Small Calliber Bullet hit")
        }
      };
      proj.GetComponentInChildren<Compensation>().upwardsRangeCompensation = 0f;
      proj.GetComponentInChildren<Compensation>().positionPredictionAmount = 0f;
      projhit.force = 25f;
    }

    // SS2 AR sits between AR-15 and AK-47, with damage 45 and force 25.
    if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("SS2 AR"))
    {
      proj.SetStaticMesh(directory + "/heavybullet", 0.055f, new Vector3(90f, 0, 0), new Vector3(0, 0, 0),
        "PinaCollada Mesh Object");
      proj.transform.localScale = new Vector3(2f, 2f, 2f);
      projhit.damage = 45;
      projhit.SoundRef = "Modernization/bullethit";
      proj.GetComponentInChildren<Compensation>().rangePow = 1f;
      projhit.allowedHits = 1;
      proj.AddComponent<TrailRenderer>().allowOcclusionWhenDynamic = true;
      proj.GetComponentInChildren<TrailRenderer>().autodestruct = true;
      proj.GetComponentInChildren<TrailRenderer>().endWidth = 0.04f;
      proj.GetComponentInChildren<TrailRenderer>().time = 0.01f;
      proj.GetComponentInChildren<TrailRenderer>().startWidth = 0.04f;
      proj.GetComponentInChildren<TrailRenderer>().startColor = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().endColor = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().material.color = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().emitting = true;
      proj.GetComponentInChildren<TrailRenderer>().enabled = true;
      projhit.stopAditionalHitsOnArmor = false;
      projhit.destroyOnRefect = true;
      proj.GetComponentInChildren<Compensation>().velocityPrediction = 0f;
      proj.GetComponentInChildren<MoveTransform>().gravity = 0f;
      projhit.objectsToSpawn = new ObjectToSpawn[]
      {
        new ObjectToSpawn
        {
          objectToSpawn = UPool.MyPool.GetObject("Small Calliber Bullet hit")
        }
      };
      proj.GetComponentInChildren<MoveTransform>().rotationFollowVelocity = true;
      proj.GetComponentInChildren<Compensation>().upwardsRangeCompensation = 0f;
      proj.GetComponentInChildren<Compensation>().positionPredictionAmount = 0f;
      projhit.force = 25f;
    }

    // Differs from SS2 AR only by ignoreTeamMates true.
    if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("SS2 AR(Paratrooper)"))
    {
      proj.SetStaticMesh(directory + "/heavybullet", 0.055f, new Vector3(90f, 0, 0), new Vector3(0, 0, 0),
        "PinaCollada Mesh Object");
      proj.transform.localScale = new Vector3(2, 2, 2);
      projhit.damage = 45;
      projhit.SoundRef = "Modernization/bullethit";
      proj.GetComponentInChildren<Compensation>().rangePow = 1f;
      projhit.allowedHits = 1;
      proj.AddComponent<TrailRenderer>().allowOcclusionWhenDynamic = true;
      proj.GetComponentInChildren<TrailRenderer>().autodestruct = true;
      proj.GetComponentInChildren<TrailRenderer>().endWidth = 0.04f;
      proj.GetComponentInChildren<TrailRenderer>().time = 0.01f;
      proj.GetComponentInChildren<TrailRenderer>().startWidth = 0.04f;
      proj.GetComponentInChildren<TrailRenderer>().startColor = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().endColor = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().material.color = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().emitting = true;
      proj.GetComponentInChildren<TrailRenderer>().enabled = true;
      projhit.stopAditionalHitsOnArmor = false;
      projhit.destroyOnRefect = true;
      projhit.ignoreTeamMates = true;
      proj.GetComponentInChildren<Compensation>().velocityPrediction = 0f;
      proj.GetComponentInChildren<MoveTransform>().gravity = 0f;
      projhit.objectsToSpawn = new ObjectToSpawn[]
      {
        new ObjectToSpawn
        {
          objectToSpawn = UPool.MyPool.GetObject("Small Calliber Bullet hit")
        }
      };
      proj.GetComponentInChildren<MoveTransform>().rotationFollowVelocity = true;
      proj.GetComponentInChildren<Compensation>().upwardsRangeCompensation = 0f;
      proj.GetComponentInChildren<Compensation>().positionPredictionAmount = 0f;
      projhit.force = 25f;
    }

    // Among the blocks with blockPoweredNeeded 2, the two M249 blocks are the only ones with
    // allowedHits 1. Deagle, Minigun and Tank rider 11 allow 2, and Tank rider 3 leaves the field
    // alone.
    if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("M249"))
    {
      proj.SetStaticMesh(directory + "/heavybullet", 0.06f, new Vector3(90f, 0, 0), new Vector3(0, 0, 0),
        "PinaCollada Mesh Object");
      proj.transform.localScale = new Vector3(2f, 2f, 2f);
      projhit.blockPoweredNeeded = 2f;
      projhit.damage = 75;
      projhit.allowedHits = 1;
      proj.AddComponent<TrailRenderer>().allowOcclusionWhenDynamic = true;
      proj.GetComponentInChildren<TrailRenderer>().autodestruct = true;
      proj.GetComponentInChildren<TrailRenderer>().endWidth = 0.04f;
      proj.GetComponentInChildren<TrailRenderer>().time = 0.01f;
      proj.GetComponentInChildren<TrailRenderer>().startWidth = 0.04f;
      proj.GetComponentInChildren<TrailRenderer>().startColor = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().endColor = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().material.color = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().emitting = true;
      proj.GetComponentInChildren<TrailRenderer>().enabled = true;
      projhit.stopAditionalHitsOnArmor = false;
      projhit.destroyOnRefect = true;
      projhit.SoundRef = "Modernization/bullethit";
      proj.GetComponentInChildren<Compensation>().rangePow = 1f;
      proj.GetComponentInChildren<MoveTransform>().gravity = 0f;
      projhit.objectsToSpawn = new ObjectToSpawn[]
      {
        new ObjectToSpawn
        {
          objectToSpawn = UPool.MyPool.GetObject("Big Calliber Bullet hit")
        }
      };
      proj.GetComponentInChildren<MoveTransform>().rotationFollowVelocity = true;
      proj.GetComponentInChildren<Compensation>().velocityPrediction = 0f;
      proj.GetComponentInChildren<Compensation>().upwardsRangeCompensation = 0f;
      proj.GetComponentInChildren<Compensation>().positionPredictionAmount = 0f;
      projhit.force = 30f;
    }

    // Battlefield Medic only hides a LineRenderer and changes no projhit value.
    // GetComponentInChildren returns the first LineRenderer on proj or a child, so any further
    // LineRenderers stay enabled.
    if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Battlefield Medic"))
    {
      proj.GetComponentInChildren<LineRenderer>().enabled = false;
    }

    // The Paratrooper medic does the same. It is the only Paratrooper block without
    // ignoreTeamMates, since it never touches projhit.
    if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Battlefield Medic(Paratrooper)"))
    {
      proj.GetComponentInChildren<LineRenderer>().enabled = false;
    }

    // Adds ignoreTeamMates true to the M249 values; everything else matches that block.
    if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("M249(Paratrooper)"))
    {
      proj.SetStaticMesh(directory + "/heavybullet", 0.06f, new Vector3(90f, 0, 0), new Vector3(0, 0, 0),
        "PinaCollada Mesh Object");
      proj.transform.localScale = new Vector3(2, 2, 2);
      projhit.blockPoweredNeeded = 2f;
      projhit.damage = 75;
      projhit.allowedHits = 1;
      proj.AddComponent<TrailRenderer>().allowOcclusionWhenDynamic = true;
      proj.GetComponentInChildren<TrailRenderer>().autodestruct = true;
      proj.GetComponentInChildren<TrailRenderer>().endWidth = 0.04f;
      proj.GetComponentInChildren<TrailRenderer>().time = 0.01f;
      proj.GetComponentInChildren<TrailRenderer>().startWidth = 0.04f;
      proj.GetComponentInChildren<TrailRenderer>().startColor = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().endColor = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().material.color = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().emitting = true;
      proj.GetComponentInChildren<TrailRenderer>().enabled = true;
      projhit.stopAditionalHitsOnArmor = false;
      projhit.destroyOnRefect = true;
      projhit.ignoreTeamMates = true;
      projhit.SoundRef = "Modernization/bullethit";
      proj.GetComponentInChildren<Compensation>().rangePow = 1f;
      proj.GetComponentInChildren<MoveTransform>().gravity = 0f;
      projhit.objectsToSpawn = new ObjectToSpawn[]
      {
        new ObjectToSpawn
        {
          objectToSpawn = UPool.MyPool.GetObject("Big Calliber Bullet hit")
        }
      };
      proj.GetComponentInChildren<MoveTransform>().rotationFollowVelocity = true;
      proj.GetComponentInChildren<Compensation>().velocityPrediction = 0f;
      proj.GetComponentInChildren<Compensation>().upwardsRangeCompensation = 0f;
      proj.GetComponentInChildren<Compensation>().positionPredictionAmount = 0f;
      projhit.force = 30f;
    }

    // Dual Uzi has the lowest force among the trail blocks, 15, with damage 25 and the Small
    // Calliber impact. It does not set ignoreTeamMates.
    if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Dual Uzi"))
    {
      proj.SetStaticMesh(directory + "/heavybullet", 0.05f, new Vector3(90f, 0, 0), new Vector3(0, 0, 0),
        "PinaCollada Mesh Object");
      proj.transform.localScale = new Vector3(2f, 2f, 2f);
      projhit.damage = 25;
      projhit.SoundRef = "Modernization/bullethit";
      proj.GetComponentInChildren<Compensation>().rangePow = 1f;
      proj.GetComponentInChildren<MoveTransform>().gravity = 0f;
      projhit.allowedHits = 1;
      proj.AddComponent<TrailRenderer>().allowOcclusionWhenDynamic = true;
      proj.GetComponentInChildren<TrailRenderer>().autodestruct = true;
      proj.GetComponentInChildren<TrailRenderer>().endWidth = 0.04f;
      proj.GetComponentInChildren<TrailRenderer>().time = 0.01f;
      proj.GetComponentInChildren<TrailRenderer>().startWidth = 0.04f;
      proj.GetComponentInChildren<TrailRenderer>().startColor = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().endColor = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().material.color = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().emitting = true;
      proj.GetComponentInChildren<TrailRenderer>().enabled = true;
      projhit.stopAditionalHitsOnArmor = false;
      projhit.destroyOnRefect = true;
      proj.GetComponentInChildren<MoveTransform>().rotationFollowVelocity = true;
      projhit.objectsToSpawn = new ObjectToSpawn[]
      {
        new ObjectToSpawn
        {
          objectToSpawn = UPool.MyPool.GetObject("Small Calliber Bullet hit")
        }
      };
      proj.GetComponentInChildren<Compensation>().velocityPrediction = 0f;
      proj.GetComponentInChildren<Compensation>().upwardsRangeCompensation = 0f;
      proj.GetComponentInChildren<Compensation>().positionPredictionAmount = 0f;
      projhit.force = 15f;
    }

    // Blitz shield and Artillery-strike caller run the same trail and flight statements, both with
    // force 20. They differ only in damage, 50 here and 20 there. Damage is assigned last, after
    // the impact array, with the same result as assigning it first.
    if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Blitz shield"))
    {
      proj.SetStaticMesh(directory + "/heavybullet", 0.05f, new Vector3(90f, 0, 0), new Vector3(0, 0, 0),
        "PinaCollada Mesh Object");
      proj.transform.localScale = new Vector3(2f, 2f, 2f);
      proj.GetComponentInChildren<Compensation>().rangePow = 1f;
      proj.GetComponentInChildren<Compensation>().velocityPrediction = 0f;
      projhit.allowedHits = 1;
      projhit.stopAditionalHitsOnArmor = false;
      projhit.destroyOnRefect = true;
      proj.AddComponent<TrailRenderer>().allowOcclusionWhenDynamic = true;
      proj.GetComponentInChildren<TrailRenderer>().autodestruct = true;
      proj.GetComponentInChildren<TrailRenderer>().endWidth = 0.04f;
      proj.GetComponentInChildren<TrailRenderer>().time = 0.01f;
      proj.GetComponentInChildren<TrailRenderer>().startWidth = 0.04f;
      proj.GetComponentInChildren<TrailRenderer>().startColor = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().endColor = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().material.color = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().emitting = true;
      proj.GetComponentInChildren<TrailRenderer>().enabled = true;
      projhit.SoundRef = "Modernization/bullethit";
      proj.GetComponentInChildren<Compensation>().upwardsRangeCompensation = 0f;
      proj.GetComponentInChildren<Compensation>().positionPredictionAmount = 0f;
      proj.GetComponentInChildren<MoveTransform>().gravity = 0f;
      projhit.objectsToSpawn = new ObjectToSpawn[]
      {
        new ObjectToSpawn
        {
          objectToSpawn = UPool.MyPool.GetObject("Small Calliber Bullet hit")
        }
      };
      proj.GetComponentInChildren<MoveTransform>().rotationFollowVelocity = true;
      projhit.damage = 50;
      projhit.force = 20f;
    }

    // The offset Vector3(0, -0, 0) equals Vector3(0, 0, 0), because -0f compares equal to 0f. The
    // same form appears in Deagle and Minigun.
    if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Artillery-strike caller"))
    {
      proj.SetStaticMesh(directory + "/heavybullet", 0.05f, new Vector3(90f, 0, 0), new Vector3(0, -0, 0),
        "PinaCollada Mesh Object");
      proj.transform.localScale = new Vector3(2f, 2f, 2f);
      proj.GetComponentInChildren<Compensation>().rangePow = 1f;
      projhit.allowedHits = 1;
      projhit.stopAditionalHitsOnArmor = false;
      projhit.destroyOnRefect = true;
      proj.AddComponent<TrailRenderer>().allowOcclusionWhenDynamic = true;
      proj.GetComponentInChildren<TrailRenderer>().autodestruct = true;
      proj.GetComponentInChildren<TrailRenderer>().endWidth = 0.04f;
      proj.GetComponentInChildren<TrailRenderer>().time = 0.01f;
      proj.GetComponentInChildren<TrailRenderer>().startWidth = 0.04f;
      proj.GetComponentInChildren<TrailRenderer>().startColor = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().endColor = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().material.color = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().emitting = true;
      proj.GetComponentInChildren<TrailRenderer>().enabled = true;
      proj.GetComponentInChildren<Compensation>().velocityPrediction = 0f;
      projhit.SoundRef = "Modernization/bullethit";
      proj.GetComponentInChildren<Compensation>().upwardsRangeCompensation = 0f;
      proj.GetComponentInChildren<Compensation>().positionPredictionAmount = 0f;
      proj.GetComponentInChildren<MoveTransform>().gravity = 0f;
      projhit.objectsToSpawn = new ObjectToSpawn[]
      {
        new ObjectToSpawn
        {
          objectToSpawn = UPool.MyPool.GetObject("Small Calliber Bullet hit")
        }
      };
      proj.GetComponentInChildren<MoveTransform>().rotationFollowVelocity = true;
      projhit.damage = 20;
      projhit.force = 20f;
    }

    // Artillery multiplies nothing and instead assigns a zero scale, so proj's mesh collapses to a
    // point. It sets positionPredictionAmount to 1, where every other block that writes it uses 0,
    // and rangePow 0.85, the only value between 0 and 1.
    if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Artillery"))
    {
      proj.transform.localScale = new Vector3(0f, 0f, 0f);
      proj.GetComponentInChildren<ProjectileSound>().SoundRef = "Modernization/artillery";
      proj.GetComponentInChildren<Compensation>().rangePow = 0.85f;
      proj.GetComponentInChildren<Compensation>().velocityPrediction = 0f;
      proj.GetComponentInChildren<MoveTransform>().gravity = 0f;
      proj.GetComponentInChildren<Compensation>().upwardsRangeCompensation = 0f;
      // blockPoweredNeeded is written to proj's own ProjectileHit through GetComponent, while
      // damage and objectsToSpawn go to projhit. All three land on one component only when the
      // caller passed proj's ProjectileHit.
      proj.GetComponent<ProjectileHit>().blockPoweredNeeded = 100f;
      proj.GetComponentInChildren<Compensation>().positionPredictionAmount = 1f;
      // No force is set, so projhit keeps its earlier force. Damage 1000 equals the value in Tank
      // riders 4, 6, 7 and 9.
      projhit.damage = 1000;
      projhit.objectsToSpawn = new ObjectToSpawn[]
      {
        new ObjectToSpawn
        {
          objectToSpawn = UPool.MyPool.GetObject("Artillery strike")
        }
      };
    }

    // AR-15 shares damage 20 with P90 and Artillery-strike caller, but uses force 25 and scale
    // argument 0.055.
    if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("AR-15"))
    {
      proj.SetStaticMesh(directory + "/heavybullet", 0.055f, new Vector3(90f, 0, 0), new Vector3(0, 0, 0),
        "PinaCollada Mesh Object");
      proj.transform.localScale = new Vector3(2f, 2f, 2f);
      projhit.damage = 20;
      projhit.SoundRef = "Modernization/bullethit";
      proj.GetComponentInChildren<Compensation>().rangePow = 1f;
      proj.GetComponentInChildren<Compensation>().velocityPrediction = 0f;
      projhit.allowedHits = 1;
      proj.AddComponent<TrailRenderer>().allowOcclusionWhenDynamic = true;
      proj.GetComponentInChildren<TrailRenderer>().autodestruct = true;
      proj.GetComponentInChildren<TrailRenderer>().endWidth = 0.04f;
      proj.GetComponentInChildren<TrailRenderer>().time = 0.01f;
      proj.GetComponentInChildren<TrailRenderer>().startWidth = 0.04f;
      proj.GetComponentInChildren<TrailRenderer>().startColor = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().endColor = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().material.color = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().emitting = true;
      proj.GetComponentInChildren<TrailRenderer>().enabled = true;
      projhit.stopAditionalHitsOnArmor = false;
      projhit.destroyOnRefect = true;
      proj.GetComponentInChildren<MoveTransform>().gravity = 0f;
      projhit.objectsToSpawn = new ObjectToSpawn[]
      {
        new ObjectToSpawn
        {
          objectToSpawn = UPool.MyPool.GetObject("Small Calliber Bullet hit")
        }
      };
      proj.GetComponentInChildren<MoveTransform>().rotationFollowVelocity = true;
      proj.GetComponentInChildren<Compensation>().upwardsRangeCompensation = 0f;
      proj.GetComponentInChildren<Compensation>().positionPredictionAmount = 0f;
      projhit.force = 25f;
    }

    // The only difference from AR-15 is ignoreTeamMates true. The statements are ordered
    // differently, but each writes its own field.
    if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("AR-15(Paratrooper)"))
    {
      proj.SetStaticMesh(directory + "/heavybullet", 0.055f, new Vector3(90f, 0, 0), new Vector3(0, 0, 0),
        "PinaCollada Mesh Object");
      proj.transform.localScale = new Vector3(2, 2, 2);
      projhit.damage = 20;
      projhit.SoundRef = "Modernization/bullethit";
      proj.GetComponentInChildren<Compensation>().rangePow = 1f;
      projhit.allowedHits = 1;
      proj.AddComponent<TrailRenderer>().allowOcclusionWhenDynamic = true;
      proj.GetComponentInChildren<TrailRenderer>().autodestruct = true;
      proj.GetComponentInChildren<TrailRenderer>().endWidth = 0.04f;
      proj.GetComponentInChildren<TrailRenderer>().time = 0.01f;
      proj.GetComponentInChildren<TrailRenderer>().startWidth = 0.04f;
      proj.GetComponentInChildren<TrailRenderer>().startColor = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().endColor = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().material.color = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().emitting = true;
      proj.GetComponentInChildren<TrailRenderer>().enabled = true;
      projhit.stopAditionalHitsOnArmor = false;
      projhit.destroyOnRefect = true;
      projhit.ignoreTeamMates = true;
      proj.GetComponentInChildren<Compensation>().velocityPrediction = 0f;
      proj.GetComponentInChildren<MoveTransform>().gravity = 0f;
      projhit.objectsToSpawn = new ObjectToSpawn[]
      {
        new ObjectToSpawn
        {
          objectToSpawn = UPool.MyPool.GetObject("Small Calliber Bullet hit")
        }
      };
      proj.GetComponentInChildren<MoveTransform>().rotationFollowVelocity = true;
      proj.GetComponentInChildren<Compensation>().upwardsRangeCompensation = 0f;
      proj.GetComponentInChildren<Compensation>().positionPredictionAmount = 0f;
      projhit.force = 25f;
    }

    if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("AK-47"))
    {
      // The two AK-47 blocks are the only ones that pass 0.058 as the heavybullet scale argument.
      proj.SetStaticMesh(directory + "/heavybullet", 0.058f, new Vector3(90f, 0, 0), new Vector3(0, 0, 0),
        "PinaCollada Mesh Object");
      proj.transform.localScale = new Vector3(2f, 2f, 2f);
      projhit.damage = 50;
      projhit.SoundRef = "Modernization/bullethit";
      proj.GetComponentInChildren<Compensation>().rangePow = 1f;
      projhit.allowedHits = 1;
      proj.AddComponent<TrailRenderer>().allowOcclusionWhenDynamic = true;
      proj.GetComponentInChildren<TrailRenderer>().autodestruct = true;
      proj.GetComponentInChildren<TrailRenderer>().endWidth = 0.04f;
      proj.GetComponentInChildren<TrailRenderer>().time = 0.01f;
      proj.GetComponentInChildren<TrailRenderer>().startWidth = 0.04f;
      proj.GetComponentInChildren<TrailRenderer>().startColor = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().endColor = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().material.color = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().emitting = true;
      proj.GetComponentInChildren<TrailRenderer>().enabled = true;
      projhit.stopAditionalHitsOnArmor = false;
      projhit.destroyOnRefect = true;
      proj.GetComponentInChildren<Compensation>().velocityPrediction = 0f;
      proj.GetComponentInChildren<MoveTransform>().gravity = 0f;
      projhit.objectsToSpawn = new ObjectToSpawn[]
      {
        new ObjectToSpawn
        {
          objectToSpawn = UPool.MyPool.GetObject("Small Calliber Bullet hit")
        }
      };
      proj.GetComponentInChildren<MoveTransform>().rotationFollowVelocity = true;
      proj.GetComponentInChildren<Compensation>().upwardsRangeCompensation = 0f;
      proj.GetComponentInChildren<Compensation>().positionPredictionAmount = 0f;
      projhit.force = 30f;
    }

    // Adds ignoreTeamMates true to the AK-47 values.
    if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("AK-47(Paratrooper)"))
    {
      proj.SetStaticMesh(directory + "/heavybullet", 0.058f, new Vector3(90f, 0, 0), new Vector3(0, 0, 0),
        "PinaCollada Mesh Object");
      proj.transform.localScale = new Vector3(2, 2, 2);
      projhit.damage = 50;
      projhit.allowedHits = 1;
      projhit.stopAditionalHitsOnArmor = false;
      projhit.destroyOnRefect = true;
      proj.AddComponent<TrailRenderer>().allowOcclusionWhenDynamic = true;
      proj.GetComponentInChildren<TrailRenderer>().autodestruct = true;
      proj.GetComponentInChildren<TrailRenderer>().endWidth = 0.04f;
      proj.GetComponentInChildren<TrailRenderer>().time = 0.01f;
      proj.GetComponentInChildren<TrailRenderer>().startWidth = 0.04f;
      proj.GetComponentInChildren<TrailRenderer>().startColor = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().endColor = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().material.color = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().emitting = true;
      proj.GetComponentInChildren<TrailRenderer>().enabled = true;
      projhit.ignoreTeamMates = true;
      projhit.SoundRef = "Modernization/bullethit";
      proj.GetComponentInChildren<Compensation>().rangePow = 1f;
      proj.GetComponentInChildren<Compensation>().velocityPrediction = 0f;
      proj.GetComponentInChildren<MoveTransform>().gravity = 0f;
      projhit.objectsToSpawn = new ObjectToSpawn[]
      {
        new ObjectToSpawn
        {
          objectToSpawn = UPool.MyPool.GetObject("Small Calliber Bullet hit")
        }
      };
      proj.GetComponentInChildren<MoveTransform>().rotationFollowVelocity = true;
      proj.GetComponentInChildren<Compensation>().upwardsRangeCompensation = 0f;
      proj.GetComponentInChildren<Compensation>().positionPredictionAmount = 0f;
      projhit.force = 30f;
    }

    // Deagle and Minigun share damage 100, blockPoweredNeeded 2, allowedHits 2 and the Big
    // Calliber impact. Minigun differs by scale argument 0.075, a transform scale of 2.5 and force
    // 35 instead of 30.
    if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Deagle"))
    {
      proj.SetStaticMesh(directory + "/heavybullet", 0.06f, new Vector3(90f, 0, 0), new Vector3(0, -0, 0),
        "PinaCollada Mesh Object");
      proj.transform.localScale = new Vector3(2f, 2f, 2f);
      projhit.blockPoweredNeeded = 2f;
      projhit.damage = 100;
      projhit.allowedHits = 2;
      projhit.stopAditionalHitsOnArmor = false;
      projhit.destroyOnRefect = true;
      proj.AddComponent<TrailRenderer>().allowOcclusionWhenDynamic = true;
      proj.GetComponentInChildren<TrailRenderer>().autodestruct = true;
      proj.GetComponentInChildren<TrailRenderer>().endWidth = 0.04f;
      proj.GetComponentInChildren<TrailRenderer>().time = 0.01f;
      proj.GetComponentInChildren<TrailRenderer>().startWidth = 0.04f;
      proj.GetComponentInChildren<TrailRenderer>().startColor = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().endColor = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().material.color = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().emitting = true;
      proj.GetComponentInChildren<TrailRenderer>().enabled = true;
      projhit.SoundRef = "Modernization/bullethit";
      proj.GetComponentInChildren<Compensation>().rangePow = 1f;
      proj.GetComponentInChildren<MoveTransform>().gravity = 0f;
      projhit.objectsToSpawn = new ObjectToSpawn[]
      {
        new ObjectToSpawn
        {
          objectToSpawn = UPool.MyPool.GetObject("Big Calliber Bullet hit")
        }
      };
      proj.GetComponentInChildren<MoveTransform>().rotationFollowVelocity = true;
      proj.GetComponentInChildren<Compensation>().velocityPrediction = 0f;
      proj.GetComponentInChildren<Compensation>().upwardsRangeCompensation = 0f;
      proj.GetComponentInChildren<Compensation>().positionPredictionAmount = 0f;
      projhit.force = 30f;
    }

    // Cheytac Intervention sets the highest allowedHits in this method, 5, the highest bullet
    // damage, 850, the largest heavybullet scale argument, 0.085, and the largest trail-block
    // force, 45.
    if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Cheytac Intervention"))
    {
      proj.SetStaticMesh(directory + "/heavybullet", 0.085f, new Vector3(90f, 0, 0), new Vector3(0, 0, 0),
        "PinaCollada Mesh Object");
      proj.transform.localScale = new Vector3(2.5f, 2.5f, 2.5f);
      projhit.blockPoweredNeeded = 5f;
      projhit.damage = 850;
      projhit.allowedHits = 5;
      proj.AddComponent<TrailRenderer>().allowOcclusionWhenDynamic = true;
      proj.GetComponentInChildren<TrailRenderer>().autodestruct = true;
      proj.GetComponentInChildren<TrailRenderer>().endWidth = 0.04f;
      proj.GetComponentInChildren<TrailRenderer>().time = 0.01f;
      proj.GetComponentInChildren<TrailRenderer>().startWidth = 0.04f;
      proj.GetComponentInChildren<TrailRenderer>().startColor = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().endColor = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().material.color = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().emitting = true;
      proj.GetComponentInChildren<TrailRenderer>().enabled = true;
      projhit.stopAditionalHitsOnArmor = false;
      projhit.destroyOnRefect = true;
      projhit.SoundRef = "Modernization/bullethit";
      proj.GetComponentInChildren<Compensation>().rangePow = 1f;
      proj.GetComponentInChildren<Compensation>().velocityPrediction = 0f;
      projhit.objectsToSpawn = new ObjectToSpawn[]
      {
        new ObjectToSpawn
        {
          objectToSpawn = UPool.MyPool.GetObject("Big Calliber Bullet hit")
        }
      };
      proj.GetComponentInChildren<MoveTransform>().gravity = 0f;
      proj.GetComponentInChildren<MoveTransform>().rotationFollowVelocity = true;
      proj.GetComponentInChildren<Compensation>().upwardsRangeCompensation = 0f;
      proj.GetComponentInChildren<Compensation>().positionPredictionAmount = 0f;
      projhit.force = 45f;
    }

    // Minigun writes gravity and the remaining Compensation fields after the impact array, as
    // Cheytac does. The result does not depend on that order.
    if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Minigun"))
    {
      proj.SetStaticMesh(directory + "/heavybullet", 0.075f, new Vector3(90f, 0, 0), new Vector3(0, -0, 0),
        "PinaCollada Mesh Object");
      proj.transform.localScale = new Vector3(2.5f, 2.5f, 2.5f);
      projhit.blockPoweredNeeded = 2f;
      projhit.damage = 100;
      projhit.allowedHits = 2;
      projhit.stopAditionalHitsOnArmor = false;
      projhit.destroyOnRefect = true;
      proj.AddComponent<TrailRenderer>().allowOcclusionWhenDynamic = true;
      proj.GetComponentInChildren<TrailRenderer>().autodestruct = true;
      proj.GetComponentInChildren<TrailRenderer>().endWidth = 0.04f;
      proj.GetComponentInChildren<TrailRenderer>().time = 0.01f;
      proj.GetComponentInChildren<TrailRenderer>().startWidth = 0.04f;
      proj.GetComponentInChildren<TrailRenderer>().startColor = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().endColor = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().material.color = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().emitting = true;
      proj.GetComponentInChildren<TrailRenderer>().enabled = true;
      projhit.SoundRef = "Modernization/bullethit";
      proj.GetComponentInChildren<Compensation>().rangePow = 1f;
      proj.GetComponentInChildren<Compensation>().velocityPrediction = 0f;
      projhit.objectsToSpawn = new ObjectToSpawn[]
      {
        new ObjectToSpawn
        {
          objectToSpawn = UPool.MyPool.GetObject("Big Calliber Bullet hit")
        }
      };
      proj.GetComponentInChildren<MoveTransform>().gravity = 0f;
      proj.GetComponentInChildren<MoveTransform>().rotationFollowVelocity = true;
      proj.GetComponentInChildren<Compensation>().upwardsRangeCompensation = 0f;
      proj.GetComponentInChildren<Compensation>().positionPredictionAmount = 0f;
      projhit.force = 35f;
    }

    // This block comes before the plain VSS MK1 block. The order of blocks does not matter because
    // each one is chosen by its own name test. It differs from VSS MK1 only by ignoreTeamMates
    // true.
    if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("VSS MK1(Paratrooper)"))
    {
      proj.SetStaticMesh(directory + "/heavybullet", 0.06f, new Vector3(90f, 0, 0), new Vector3(0, 0, 0),
        "PinaCollada Mesh Object");
      proj.transform.localScale = new Vector3(2, 2, 2);
      projhit.damage = 100;
      projhit.SoundRef = "Modernization/bullethit";
      proj.GetComponentInChildren<Compensation>().rangePow = 1f;
      projhit.allowedHits = 2;
      projhit.stopAditionalHitsOnArmor = false;
      projhit.destroyOnRefect = true;
      proj.AddComponent<TrailRenderer>().allowOcclusionWhenDynamic = true;
      proj.GetComponentInChildren<TrailRenderer>().autodestruct = true;
      proj.GetComponentInChildren<TrailRenderer>().endWidth = 0.04f;
      proj.GetComponentInChildren<TrailRenderer>().time = 0.01f;
      proj.GetComponentInChildren<TrailRenderer>().startWidth = 0.04f;
      proj.GetComponentInChildren<TrailRenderer>().startColor = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().endColor = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().material.color = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().emitting = true;
      proj.GetComponentInChildren<TrailRenderer>().enabled = true;
      projhit.ignoreTeamMates = true;
      proj.GetComponentInChildren<Compensation>().velocityPrediction = 0f;
      proj.GetComponentInChildren<MoveTransform>().gravity = 0f;
      projhit.objectsToSpawn = new ObjectToSpawn[]
      {
        new ObjectToSpawn
        {
          objectToSpawn = UPool.MyPool.GetObject("Small Calliber Bullet hit")
        }
      };
      proj.GetComponentInChildren<MoveTransform>().rotationFollowVelocity = true;
      proj.GetComponentInChildren<Compensation>().upwardsRangeCompensation = 0f;
      proj.GetComponentInChildren<Compensation>().positionPredictionAmount = 0f;
      projhit.force = 25f;
    }

    // VSS MK1 pairs damage 100 and allowedHits 2 with the Small Calliber impact and force 25.
    // Deagle has the same damage and hit count but uses the Big impact and force 30.
    if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("VSS MK1"))
    {
      proj.SetStaticMesh(directory + "/heavybullet", 0.06f, new Vector3(90f, 0, 0), new Vector3(0, 0, 0),
        "PinaCollada Mesh Object");
      proj.transform.localScale = new Vector3(2f, 2f, 2f);
      projhit.damage = 100;
      projhit.SoundRef = "Modernization/bullethit";
      proj.GetComponentInChildren<Compensation>().rangePow = 1f;
      projhit.allowedHits = 2;
      proj.AddComponent<TrailRenderer>().allowOcclusionWhenDynamic = true;
      proj.GetComponentInChildren<TrailRenderer>().autodestruct = true;
      proj.GetComponentInChildren<TrailRenderer>().endWidth = 0.04f;
      proj.GetComponentInChildren<TrailRenderer>().time = 0.01f;
      proj.GetComponentInChildren<TrailRenderer>().startWidth = 0.04f;
      proj.GetComponentInChildren<TrailRenderer>().startColor = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().endColor = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().material.color = new Color(255 / 256f, 227 / 256f, 46 / 256f);
      proj.GetComponentInChildren<TrailRenderer>().emitting = true;
      proj.GetComponentInChildren<TrailRenderer>().enabled = true;
      projhit.stopAditionalHitsOnArmor = false;
      projhit.destroyOnRefect = true;
      proj.GetComponentInChildren<Compensation>().velocityPrediction = 0f;
      proj.GetComponentInChildren<MoveTransform>().gravity = 0f;
      projhit.objectsToSpawn = new ObjectToSpawn[]
      {
        new ObjectToSpawn
        {
          objectToSpawn = UPool.MyPool.GetObject("Small Calliber Bullet hit")
        }
      };
      proj.GetComponentInChildren<MoveTransform>().rotationFollowVelocity = true;
      proj.GetComponentInChildren<Compensation>().upwardsRangeCompensation = 0f;
      proj.GetComponentInChildren<Compensation>().positionPredictionAmount = 0f;
      projhit.force = 25f;
    }

    // Reinforcer23 turns the projectile into a carrier for one soldier. The flight is reshaped
    // with rangePow 0, clampDistance 10, gravity 7 and no upward compensation, and a timed
    // USpawner holding one blueprint is attached. clampDistance is written only in these branches.
    if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Reinforcer23"))
    {
      // UnityEngine.Random.Range with int arguments leaves out the upper bound, so soldierChoice runs
      // from 0 to 11. Each of the twelve branches below has a 1 in 12 chance, about 8.3%. Exactly
      // one branch matches, so each carrier gets exactly one USpawner. A new soldier needs both a
      // new branch and a bound raised to 13. A bound above the branch count would leave some
      // carriers with no spawner. A bound below it would mean the top branches are never drawn.
      var soldierChoice = Random.Range(0, 12);
      // Branch 0 differs from branches 1 to 11 only in its blueprint and in
      // RemoveAfterSeconds.seconds, 10 instead of 20. That RemoveAfterSeconds is looked up, not
      // added, so proj or a child must already carry one.
      if (soldierChoice == 0)
      {
        proj.GetComponentInChildren<Compensation>().rangePow = 0f;
        proj.GetComponentInChildren<Compensation>().clampDistance = 10f;
        proj.GetComponentInChildren<MoveTransform>().gravity = 7f;
        proj.GetComponentInChildren<Compensation>().upwardsRangeCompensation = 0;
        proj.GetComponentInChildren<RemoveAfterSeconds>().seconds = 10f;
        // AddComponent always attaches a new USpawner. The lines below read it back with
        // GetComponent, which returns the first USpawner on proj, so they reach this one only
        // while proj had none before. The name must be a key under "blueprints" for this assembly.
        // The stored value must be a UnitBlueprint, or the cast throws InvalidCastException.
        proj.AddComponent<USpawner>().unitsToSpawn = new UnitBlueprint[]
          { (UnitBlueprint)ULoader.MDic[UFunctions.AssemName()]["blueprints"]["Minigun"] };
        // u_numOfObjects 1, u_startDelay 1, u_cd 0 and OnTimer are the same in all twelve
        // branches. Only the blueprint key changes from one branch to the next.
        proj.GetComponent<USpawner>().u_numOfObjects = 1;
        proj.GetComponent<USpawner>().u_startDelay = 1f;
        proj.GetComponent<USpawner>().u_cd = 0f;
        proj.GetComponent<USpawner>().u_triggerType = TriggerType.OnTimer;
      }

      // Branch 1 spawns the Cheytac Intervention blueprint. From here on, every branch keeps the
      // carrier for 20 seconds.
      if (soldierChoice == 1)
      {
        proj.GetComponentInChildren<Compensation>().rangePow = 0f;
        proj.GetComponentInChildren<Compensation>().clampDistance = 10f;
        proj.GetComponentInChildren<MoveTransform>().gravity = 7f;
        proj.GetComponentInChildren<Compensation>().upwardsRangeCompensation = 0;
        proj.GetComponentInChildren<RemoveAfterSeconds>().seconds = 20f;
        proj.AddComponent<USpawner>().unitsToSpawn = new UnitBlueprint[]
          { (UnitBlueprint)ULoader.MDic[UFunctions.AssemName()]["blueprints"]["Cheytac Intervention"] };
        proj.GetComponent<USpawner>().u_numOfObjects = 1;
        proj.GetComponent<USpawner>().u_startDelay = 1f;
        proj.GetComponent<USpawner>().u_cd = 0f;
        proj.GetComponent<USpawner>().u_triggerType = TriggerType.OnTimer;
      }

      if (soldierChoice == 2)
      {
        // rangePow = 0 and gravity = 7 are int literals converted to float, giving the same values
        // as the 0f and 7f in the other branches.
        proj.GetComponentInChildren<Compensation>().rangePow = 0;
        proj.GetComponentInChildren<Compensation>().clampDistance = 10f;
        proj.GetComponentInChildren<MoveTransform>().gravity = 7;
        proj.GetComponentInChildren<Compensation>().upwardsRangeCompensation = 0;
        proj.GetComponentInChildren<RemoveAfterSeconds>().seconds = 20f;
        proj.AddComponent<USpawner>().unitsToSpawn = new UnitBlueprint[]
          { (UnitBlueprint)ULoader.MDic[UFunctions.AssemName()]["blueprints"]["VSS MK1"] };
        proj.GetComponent<USpawner>().u_numOfObjects = 1;
        proj.GetComponent<USpawner>().u_startDelay = 1f;
        proj.GetComponent<USpawner>().u_cd = 0f;
        proj.GetComponent<USpawner>().u_triggerType = TriggerType.OnTimer;
      }

      if (soldierChoice == 3)
      {
        proj.GetComponentInChildren<Compensation>().rangePow = 0f;
        proj.GetComponentInChildren<Compensation>().clampDistance = 10f;
        proj.GetComponentInChildren<MoveTransform>().gravity = 7f;
        proj.GetComponentInChildren<Compensation>().upwardsRangeCompensation = 0f;
        proj.GetComponentInChildren<RemoveAfterSeconds>().seconds = 20f;
        proj.AddComponent<USpawner>().unitsToSpawn = new UnitBlueprint[]
          { (UnitBlueprint)ULoader.MDic[UFunctions.AssemName()]["blueprints"]["M249"] };
        proj.GetComponent<USpawner>().u_numOfObjects = 1;
        proj.GetComponent<USpawner>().u_startDelay = 1f;
        proj.GetComponent<USpawner>().u_cd = 0f;
        proj.GetComponent<USpawner>().u_triggerType = TriggerType.OnTimer;
      }

      if (soldierChoice == 4)
      {
        proj.GetComponentInChildren<Compensation>().rangePow = 0f;
        proj.GetComponentInChildren<Compensation>().clampDistance = 10f;
        proj.GetComponentInChildren<MoveTransform>().gravity = 7f;
        proj.GetComponentInChildren<Compensation>().upwardsRangeCompensation = 0f;
        proj.GetComponentInChildren<RemoveAfterSeconds>().seconds = 20f;
        // Each blueprint key in these branches is also a unit name that one of the earlier blocks
        // in this method matches.
        proj.AddComponent<USpawner>().unitsToSpawn = new UnitBlueprint[]
          { (UnitBlueprint)ULoader.MDic[UFunctions.AssemName()]["blueprints"]["FN-Scar"] };
        proj.GetComponent<USpawner>().u_numOfObjects = 1;
        proj.GetComponent<USpawner>().u_startDelay = 1f;
        proj.GetComponent<USpawner>().u_cd = 0f;
        proj.GetComponent<USpawner>().u_triggerType = TriggerType.OnTimer;
      }

      if (soldierChoice == 5)
      {
        proj.GetComponentInChildren<Compensation>().rangePow = 0f;
        proj.GetComponentInChildren<Compensation>().clampDistance = 10f;
        proj.GetComponentInChildren<MoveTransform>().gravity = 7f;
        proj.GetComponentInChildren<Compensation>().upwardsRangeCompensation = 0f;
        proj.GetComponentInChildren<RemoveAfterSeconds>().seconds = 20f;
        proj.AddComponent<USpawner>().unitsToSpawn = new UnitBlueprint[]
          { (UnitBlueprint)ULoader.MDic[UFunctions.AssemName()]["blueprints"]["SS2 AR"] };
        proj.GetComponent<USpawner>().u_numOfObjects = 1;
        proj.GetComponent<USpawner>().u_startDelay = 1f;
        proj.GetComponent<USpawner>().u_cd = 0f;
        proj.GetComponent<USpawner>().u_triggerType = TriggerType.OnTimer;
      }

      if (soldierChoice == 6)
      {
        proj.GetComponentInChildren<Compensation>().rangePow = 0f;
        proj.GetComponentInChildren<Compensation>().clampDistance = 10f;
        proj.GetComponentInChildren<MoveTransform>().gravity = 7;
        proj.GetComponentInChildren<Compensation>().upwardsRangeCompensation = 0;
        proj.GetComponentInChildren<RemoveAfterSeconds>().seconds = 20f;
        proj.AddComponent<USpawner>().unitsToSpawn = new UnitBlueprint[]
          { (UnitBlueprint)ULoader.MDic[UFunctions.AssemName()]["blueprints"]["AR-15"] };
        proj.GetComponent<USpawner>().u_numOfObjects = 1;
        proj.GetComponent<USpawner>().u_startDelay = 1f;
        proj.GetComponent<USpawner>().u_cd = 0f;
        proj.GetComponent<USpawner>().u_triggerType = TriggerType.OnTimer;
      }

      if (soldierChoice == 7)
      {
        proj.GetComponentInChildren<Compensation>().rangePow = 0f;
        proj.GetComponentInChildren<Compensation>().clampDistance = 10f;
        proj.GetComponentInChildren<MoveTransform>().gravity = 7f;
        proj.GetComponentInChildren<Compensation>().upwardsRangeCompensation = 0f;
        proj.GetComponentInChildren<RemoveAfterSeconds>().seconds = 20f;
        proj.AddComponent<USpawner>().unitsToSpawn = new UnitBlueprint[]
          { (UnitBlueprint)ULoader.MDic[UFunctions.AssemName()]["blueprints"]["AK-47"] };
        proj.GetComponent<USpawner>().u_numOfObjects = 1;
        proj.GetComponent<USpawner>().u_startDelay = 1f;
        proj.GetComponent<USpawner>().u_cd = 0f;
        proj.GetComponent<USpawner>().u_triggerType = TriggerType.OnTimer;
      }

      if (soldierChoice == 8)
      {
        proj.GetComponentInChildren<Compensation>().rangePow = 0f;
        proj.GetComponentInChildren<Compensation>().clampDistance = 10f;
        proj.GetComponentInChildren<MoveTransform>().gravity = 7f;
        proj.GetComponentInChildren<Compensation>().upwardsRangeCompensation = 0;
        proj.GetComponentInChildren<RemoveAfterSeconds>().seconds = 20f;
        proj.AddComponent<USpawner>().unitsToSpawn = new UnitBlueprint[]
          { (UnitBlueprint)ULoader.MDic[UFunctions.AssemName()]["blueprints"]["P90"] };
        proj.GetComponent<USpawner>().u_numOfObjects = 1;
        proj.GetComponent<USpawner>().u_startDelay = 1f;
        proj.GetComponent<USpawner>().u_cd = 0f;
        proj.GetComponent<USpawner>().u_triggerType = TriggerType.OnTimer;
      }

      if (soldierChoice == 9)
      {
        proj.GetComponentInChildren<Compensation>().rangePow = 0f;
        proj.GetComponentInChildren<Compensation>().clampDistance = 10f;
        proj.GetComponentInChildren<MoveTransform>().gravity = 7f;
        proj.GetComponentInChildren<Compensation>().upwardsRangeCompensation = 0;
        proj.GetComponentInChildren<RemoveAfterSeconds>().seconds = 20f;
        proj.AddComponent<USpawner>().unitsToSpawn = new UnitBlueprint[]
          { (UnitBlueprint)ULoader.MDic[UFunctions.AssemName()]["blueprints"]["Dual Uzi"] };
        proj.GetComponent<USpawner>().u_numOfObjects = 1;
        proj.GetComponent<USpawner>().u_startDelay = 1f;
        proj.GetComponent<USpawner>().u_cd = 0f;
        proj.GetComponent<USpawner>().u_triggerType = TriggerType.OnTimer;
      }

      // Branch 10 spawns the Remington blueprint, using the same int-literal form as branch 2.
      if (soldierChoice == 10)
      {
        proj.GetComponentInChildren<Compensation>().rangePow = 0;
        proj.GetComponentInChildren<Compensation>().clampDistance = 10f;
        proj.GetComponentInChildren<MoveTransform>().gravity = 7;
        proj.GetComponentInChildren<Compensation>().upwardsRangeCompensation = 0;
        proj.GetComponentInChildren<RemoveAfterSeconds>().seconds = 20f;
        proj.AddComponent<USpawner>().unitsToSpawn = new UnitBlueprint[]
          { (UnitBlueprint)ULoader.MDic[UFunctions.AssemName()]["blueprints"]["Remington"] };
        proj.GetComponent<USpawner>().u_numOfObjects = 1;
        proj.GetComponent<USpawner>().u_startDelay = 1f;
        proj.GetComponent<USpawner>().u_cd = 0f;
        proj.GetComponent<USpawner>().u_triggerType = TriggerType.OnTimer;
      }

      // Branch 11 is the highest value Random.Range(0, 12) can return, and it spawns the
      // Battlefield Medic blueprint.
      if (soldierChoice == 11)
      {
        proj.GetComponentInChildren<Compensation>().rangePow = 0f;
        proj.GetComponentInChildren<Compensation>().clampDistance = 10f;
        proj.GetComponentInChildren<MoveTransform>().gravity = 7f;
        proj.GetComponentInChildren<Compensation>().upwardsRangeCompensation = 0;
        proj.GetComponentInChildren<RemoveAfterSeconds>().seconds = 20f;
        proj.AddComponent<USpawner>().unitsToSpawn = new UnitBlueprint[]
          { (UnitBlueprint)ULoader.MDic[UFunctions.AssemName()]["blueprints"]["Battlefield Medic"] };
        proj.GetComponent<USpawner>().u_numOfObjects = 1;
        proj.GetComponent<USpawner>().u_startDelay = 1f;
        proj.GetComponent<USpawner>().u_cd = 0f;
        proj.GetComponent<USpawner>().u_triggerType = TriggerType.OnTimer;
      }
    }

    // Reinforcer21 draws from the same twelve blueprints in the same order as Reinforcer23, but
    // leaves gravity, rangePow, clampDistance and RemoveAfterSeconds alone. It zeroes the scale,
    // raises upwardsRangeCompensation to 25 and triggers the USpawner OnStart with no delay.
    if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Reinforcer21"))
    {
      // This is a separate draw from Reinforcer23's, over the same range of 0 to 11, so a roll of
      // 7 gives AK-47 here just as it does there.
      var soldierChoice = Random.Range(0, 12);
      if (soldierChoice == 0)
      {
        // Multiplying by 0 gives (0, 0, 0) whatever the earlier scale was, so (1.5, 1.5, 1.5) also
        // becomes (0, 0, 0).
        proj.transform.localScale = proj.transform.localScale * 0f;
        // upwardsRangeCompensation 25 is the largest value written to that field in this method.
        // Every other block that sets it uses 0, apart from Grenade thrower's relative cut.
        proj.GetComponentInChildren<Compensation>().upwardsRangeCompensation = 25;
        proj.AddComponent<USpawner>().unitsToSpawn = new UnitBlueprint[]
          { (UnitBlueprint)ULoader.MDic[UFunctions.AssemName()]["blueprints"]["Minigun"] };
        proj.GetComponent<USpawner>().u_numOfObjects = 1;
        proj.GetComponent<USpawner>().u_startDelay = 0f;
        proj.GetComponent<USpawner>().u_cd = 0f;
        // u_startDelay 0 with OnStart here, against 1 with OnTimer in Reinforcer23. These values
        // are the same in every branch of this block.
        proj.GetComponent<USpawner>().u_triggerType = TriggerType.OnStart;
      }

      if (soldierChoice == 1)
      {
        proj.transform.localScale = proj.transform.localScale * 0f;
        proj.GetComponentInChildren<Compensation>().upwardsRangeCompensation = 25;
        proj.AddComponent<USpawner>().unitsToSpawn = new UnitBlueprint[]
          { (UnitBlueprint)ULoader.MDic[UFunctions.AssemName()]["blueprints"]["Cheytac Intervention"] };
        proj.GetComponent<USpawner>().u_numOfObjects = 1;
        proj.GetComponent<USpawner>().u_startDelay = 0f;
        proj.GetComponent<USpawner>().u_cd = 0f;
        proj.GetComponent<USpawner>().u_triggerType = TriggerType.OnStart;
      }

      if (soldierChoice == 2)
      {
        proj.transform.localScale = proj.transform.localScale * 0f;
        proj.GetComponentInChildren<Compensation>().upwardsRangeCompensation = 25;
        proj.AddComponent<USpawner>().unitsToSpawn = new UnitBlueprint[]
          { (UnitBlueprint)ULoader.MDic[UFunctions.AssemName()]["blueprints"]["VSS MK1"] };
        proj.GetComponent<USpawner>().u_numOfObjects = 1;
        proj.GetComponent<USpawner>().u_startDelay = 0f;
        proj.GetComponent<USpawner>().u_cd = 0f;
        proj.GetComponent<USpawner>().u_triggerType = TriggerType.OnStart;
      }

      if (soldierChoice == 3)
      {
        proj.transform.localScale = proj.transform.localScale * 0f;
        proj.GetComponentInChildren<Compensation>().upwardsRangeCompensation = 25;
        proj.AddComponent<USpawner>().unitsToSpawn = new UnitBlueprint[]
          { (UnitBlueprint)ULoader.MDic[UFunctions.AssemName()]["blueprints"]["M249"] };
        proj.GetComponent<USpawner>().u_numOfObjects = 1;
        proj.GetComponent<USpawner>().u_startDelay = 0f;
        proj.GetComponent<USpawner>().u_cd = 0f;
        proj.GetComponent<USpawner>().u_triggerType = TriggerType.OnStart;
      }

      if (soldierChoice == 4)
      {
        proj.transform.localScale = proj.transform.localScale * 0f;
        proj.GetComponentInChildren<Compensation>().upwardsRangeCompensation = 25;
        proj.AddComponent<USpawner>().unitsToSpawn = new UnitBlueprint[]
          { (UnitBlueprint)ULoader.MDic[UFunctions.AssemName()]["blueprints"]["FN-Scar"] };
        proj.GetComponent<USpawner>().u_numOfObjects = 1;
        proj.GetComponent<USpawner>().u_startDelay = 0f;
        proj.GetComponent<USpawner>().u_cd = 0f;
        proj.GetComponent<USpawner>().u_triggerType = TriggerType.OnStart;
      }

      if (soldierChoice == 5)
      {
        proj.transform.localScale = proj.transform.localScale * 0f;
        proj.GetComponentInChildren<Compensation>().upwardsRangeCompensation = 25;
        proj.AddComponent<USpawner>().unitsToSpawn = new UnitBlueprint[]
          { (UnitBlueprint)ULoader.MDic[UFunctions.AssemName()]["blueprints"]["SS2 AR"] };
        proj.GetComponent<USpawner>().u_numOfObjects = 1;
        proj.GetComponent<USpawner>().u_startDelay = 0f;
        proj.GetComponent<USpawner>().u_cd = 0f;
        proj.GetComponent<USpawner>().u_triggerType = TriggerType.OnStart;
      }

      if (soldierChoice == 6)
      {
        proj.transform.localScale = proj.transform.localScale * 0f;
        proj.GetComponentInChildren<Compensation>().upwardsRangeCompensation = 25;
        proj.AddComponent<USpawner>().unitsToSpawn = new UnitBlueprint[]
          { (UnitBlueprint)ULoader.MDic[UFunctions.AssemName()]["blueprints"]["AR-15"] };
        proj.GetComponent<USpawner>().u_numOfObjects = 1;
        proj.GetComponent<USpawner>().u_startDelay = 0f;
        proj.GetComponent<USpawner>().u_cd = 0f;
        proj.GetComponent<USpawner>().u_triggerType = TriggerType.OnStart;
      }

      if (soldierChoice == 7)
      {
        proj.transform.localScale = proj.transform.localScale * 0f;
        proj.GetComponentInChildren<Compensation>().upwardsRangeCompensation = 25;
        proj.AddComponent<USpawner>().unitsToSpawn = new UnitBlueprint[]
          { (UnitBlueprint)ULoader.MDic[UFunctions.AssemName()]["blueprints"]["AK-47"] };
        proj.GetComponent<USpawner>().u_numOfObjects = 1;
        proj.GetComponent<USpawner>().u_startDelay = 0f;
        proj.GetComponent<USpawner>().u_cd = 0f;
        proj.GetComponent<USpawner>().u_triggerType = TriggerType.OnStart;
      }

      if (soldierChoice == 8)
      {
        proj.transform.localScale = proj.transform.localScale * 0f;
        proj.GetComponentInChildren<Compensation>().upwardsRangeCompensation = 25;
        proj.AddComponent<USpawner>().unitsToSpawn = new UnitBlueprint[]
          { (UnitBlueprint)ULoader.MDic[UFunctions.AssemName()]["blueprints"]["P90"] };
        proj.GetComponent<USpawner>().u_numOfObjects = 1;
        proj.GetComponent<USpawner>().u_startDelay = 0f;
        proj.GetComponent<USpawner>().u_cd = 0f;
        proj.GetComponent<USpawner>().u_triggerType = TriggerType.OnStart;
      }

      if (soldierChoice == 9)
      {
        proj.transform.localScale = proj.transform.localScale * 0f;
        proj.GetComponentInChildren<Compensation>().upwardsRangeCompensation = 25;
        proj.AddComponent<USpawner>().unitsToSpawn = new UnitBlueprint[]
          { (UnitBlueprint)ULoader.MDic[UFunctions.AssemName()]["blueprints"]["Dual Uzi"] };
        proj.GetComponent<USpawner>().u_numOfObjects = 1;
        proj.GetComponent<USpawner>().u_startDelay = 0f;
        proj.GetComponent<USpawner>().u_cd = 0f;
        proj.GetComponent<USpawner>().u_triggerType = TriggerType.OnStart;
      }

      if (soldierChoice == 10)
      {
        proj.transform.localScale = proj.transform.localScale * 0f;
        proj.GetComponentInChildren<Compensation>().upwardsRangeCompensation = 25;
        proj.AddComponent<USpawner>().unitsToSpawn = new UnitBlueprint[]
          { (UnitBlueprint)ULoader.MDic[UFunctions.AssemName()]["blueprints"]["Remington"] };
        proj.GetComponent<USpawner>().u_numOfObjects = 1;
        proj.GetComponent<USpawner>().u_startDelay = 0f;
        proj.GetComponent<USpawner>().u_cd = 0f;
        proj.GetComponent<USpawner>().u_triggerType = TriggerType.OnStart;
      }

      // Branch 11 has the same settings as branch 0. Between any two branches here, only the
      // blueprint key differs.
      if (soldierChoice == 11)
      {
        proj.transform.localScale = proj.transform.localScale * 0f;
        proj.GetComponentInChildren<Compensation>().upwardsRangeCompensation = 25;
        proj.AddComponent<USpawner>().unitsToSpawn = new UnitBlueprint[]
          { (UnitBlueprint)ULoader.MDic[UFunctions.AssemName()]["blueprints"]["Battlefield Medic"] };
        proj.GetComponent<USpawner>().u_numOfObjects = 1;
        proj.GetComponent<USpawner>().u_startDelay = 0f;
        proj.GetComponent<USpawner>().u_cd = 0f;
        proj.GetComponent<USpawner>().u_triggerType = TriggerType.OnStart;
      }
    }

    // Reinforcer20 picks among nine Paratrooper blueprints instead of twelve, with no Minigun,
    // Cheytac Intervention or Dual Uzi. It zeroes the scale, keeps proj's earlier flight settings
    // and triggers the USpawner OnGround after a delay of 1.
    if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Reinforcer20"))
    {
      // Random.Range(0, 9) returns 0 through 8, matching the nine branches below, so each has a 1
      // in 9 chance, about 11.1%. The upper bound must stay equal to the branch count.
      var soldierChoice = Random.Range(0, 9);
      if (soldierChoice == 0)
      {
        proj.transform.localScale = proj.transform.localScale * 0f;
        proj.AddComponent<USpawner>().unitsToSpawn = new UnitBlueprint[]
          { (UnitBlueprint)ULoader.MDic[UFunctions.AssemName()]["blueprints"]["VSS MK1(Paratrooper)"] };
        proj.GetComponent<USpawner>().u_numOfObjects = 1;
        proj.GetComponent<USpawner>().u_startDelay = 1f;
        proj.GetComponent<USpawner>().u_cd = 0f;
        // TriggerType.OnGround appears only in this block. Reinforcer23 uses OnTimer and
        // Reinforcer21 uses OnStart.
        proj.GetComponent<USpawner>().u_triggerType = TriggerType.OnGround;
      }

      if (soldierChoice == 1)
      {
        proj.transform.localScale = proj.transform.localScale * 0f;
        proj.AddComponent<USpawner>().unitsToSpawn = new UnitBlueprint[]
          { (UnitBlueprint)ULoader.MDic[UFunctions.AssemName()]["blueprints"]["M249(Paratrooper)"] };
        proj.GetComponent<USpawner>().u_numOfObjects = 1;
        proj.GetComponent<USpawner>().u_startDelay = 1f;
        proj.GetComponent<USpawner>().u_cd = 0f;
        proj.GetComponent<USpawner>().u_triggerType = TriggerType.OnGround;
      }

      if (soldierChoice == 2)
      {
        proj.transform.localScale = proj.transform.localScale * 0f;
        proj.AddComponent<USpawner>().unitsToSpawn = new UnitBlueprint[]
          { (UnitBlueprint)ULoader.MDic[UFunctions.AssemName()]["blueprints"]["FN-Scar(Paratrooper)"] };
        proj.GetComponent<USpawner>().u_numOfObjects = 1;
        proj.GetComponent<USpawner>().u_startDelay = 1f;
        proj.GetComponent<USpawner>().u_cd = 0f;
        proj.GetComponent<USpawner>().u_triggerType = TriggerType.OnGround;
      }

      if (soldierChoice == 3)
      {
        proj.transform.localScale = proj.transform.localScale * 0f;
        proj.AddComponent<USpawner>().unitsToSpawn = new UnitBlueprint[]
          { (UnitBlueprint)ULoader.MDic[UFunctions.AssemName()]["blueprints"]["SS2 AR(Paratrooper)"] };
        proj.GetComponent<USpawner>().u_numOfObjects = 1;
        proj.GetComponent<USpawner>().u_startDelay = 1f;
        proj.GetComponent<USpawner>().u_cd = 0f;
        proj.GetComponent<USpawner>().u_triggerType = TriggerType.OnGround;
      }

      if (soldierChoice == 4)
      {
        proj.transform.localScale = proj.transform.localScale * 0f;
        proj.AddComponent<USpawner>().unitsToSpawn = new UnitBlueprint[]
          { (UnitBlueprint)ULoader.MDic[UFunctions.AssemName()]["blueprints"]["AR-15(Paratrooper)"] };
        proj.GetComponent<USpawner>().u_numOfObjects = 1;
        proj.GetComponent<USpawner>().u_startDelay = 1f;
        proj.GetComponent<USpawner>().u_cd = 0f;
        proj.GetComponent<USpawner>().u_triggerType = TriggerType.OnGround;
      }

      if (soldierChoice == 5)
      {
        proj.transform.localScale = proj.transform.localScale * 0f;
        proj.AddComponent<USpawner>().unitsToSpawn = new UnitBlueprint[]
          { (UnitBlueprint)ULoader.MDic[UFunctions.AssemName()]["blueprints"]["AK-47(Paratrooper)"] };
        proj.GetComponent<USpawner>().u_numOfObjects = 1;
        proj.GetComponent<USpawner>().u_startDelay = 1f;
        proj.GetComponent<USpawner>().u_cd = 0f;
        proj.GetComponent<USpawner>().u_triggerType = TriggerType.OnGround;
      }

      if (soldierChoice == 6)
      {
        proj.transform.localScale = proj.transform.localScale * 0f;
        proj.AddComponent<USpawner>().unitsToSpawn = new UnitBlueprint[]
          { (UnitBlueprint)ULoader.MDic[UFunctions.AssemName()]["blueprints"]["P90(Paratrooper)"] };
        proj.GetComponent<USpawner>().u_numOfObjects = 1;
        proj.GetComponent<USpawner>().u_startDelay = 1f;
        proj.GetComponent<USpawner>().u_cd = 0f;
        proj.GetComponent<USpawner>().u_triggerType = TriggerType.OnGround;
      }

      if (soldierChoice == 7)
      {
        proj.transform.localScale = proj.transform.localScale * 0f;
        proj.AddComponent<USpawner>().unitsToSpawn = new UnitBlueprint[]
          { (UnitBlueprint)ULoader.MDic[UFunctions.AssemName()]["blueprints"]["Remington(Paratrooper)"] };
        proj.GetComponent<USpawner>().u_numOfObjects = 1;
        proj.GetComponent<USpawner>().u_startDelay = 1f;
        proj.GetComponent<USpawner>().u_cd = 0f;
        proj.GetComponent<USpawner>().u_triggerType = TriggerType.OnGround;
      }

      // Branch 8 is the highest value this draw can return, and it spawns the Battlefield
      // Medic(Paratrooper) blueprint.
      if (soldierChoice == 8)
      {
        proj.transform.localScale = proj.transform.localScale * 0f;
        proj.AddComponent<USpawner>().unitsToSpawn = new UnitBlueprint[]
          { (UnitBlueprint)ULoader.MDic[UFunctions.AssemName()]["blueprints"]["Battlefield Medic(Paratrooper)"] };
        proj.GetComponent<USpawner>().u_numOfObjects = 1;
        proj.GetComponent<USpawner>().u_startDelay = 1f;
        proj.GetComponent<USpawner>().u_cd = 0f;
        proj.GetComponent<USpawner>().u_triggerType = TriggerType.OnGround;
      }
    }
  }
}
