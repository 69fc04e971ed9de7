// Stand-in for the game's units, blueprints, rigs, weapons, props and mounts (the game's own
// assembly). Each native does the plain work its name says; the host spawns through these.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.Events;

namespace Landfall.TABS
{
    public enum Team { Red, Blue }

    [Serializable]
    public sealed class TurningData { public float turnSpeed = 1f; }
    public enum TargetingComponentType { Default, Healer, Flying }

    public sealed class UnitBlueprint : ScriptableObject, IDatabaseEntity
    {
        private DatabaseEntity m_entity;
        private UnitBlueprint[] Riders;
        private bool m_customRider;
        private AudioPathData vocalPathData;
        public VoiceBundle voiceBundle;
        public GameObject UnitBase, RightWeapon, LeftWeapon, rightProjectile, leftProjectile;
        public GameObject[] m_props = new GameObject[0];
        public PropItemData[] m_propData = new PropItemData[0];
        public GameObject[] objectsToSpawnAsChildren = new GameObject[0];
        public float health = 100f, sizeMultiplier = 1f, massMultiplier = 1f, minSizeRandom = 1f, maxSizeRandom = 1f, movementSpeedMuiltiplier = 1f;
        public float stepMultiplier = 1f, balanceMultiplier = 1f, animationMultiplier = 1f, turnSpeed = 1f, ArmLimitMultiplier = 1f;
        public uint forceCost = 100;
        public bool holdinigWithTwoHands, excludeFromWinCondition, removeCloseRangeMiss;
        public TurningData turningData = new TurningData();
        public AnimationCurve turnSpeedCurve = AnimationCurve.EaseInOut(0, 1, 1, 1);
        public TargetingComponentType TargetingComponent;

        public DatabaseEntity Entity { get { return m_entity; } }
        public UnitBlueprint[] UnitRiders { get { return Riders; } }
        public string VocalRef { get { return voiceBundle ? voiceBundle.VocalRef : null; } }
        public void SetNoCustomRider() { m_customRider = false; }

        /// <summary>Places the unit: its base is cloned and built by the full overload.</summary>
        public GameObject[] Spawn(Vector3 position, Quaternion rotation, Team team, float spawnMultiplier, Unit parentUnit)
        {
            GameObject body = Instantiate(UnitBase, position, rotation);
            body.name = Entity.Name;
            Unit unit = body.GetComponent<Unit>() ?? body.AddComponent<Unit>();
            return Spawn(position, rotation, team, spawnMultiplier, parentUnit, unit, true, true, false);
        }

        /// <summary>Builds the unit from its base: data, riders in their seats, child moves, weapons and props.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GameObject[] Spawn(Vector3 position, Quaternion rotation, Team team, float spawnMultiplier, Unit parentUnit, Unit unitToSpawn, bool spawnRiders, bool playSpawnSound, bool isRider)
        {
            var spawned = new List<GameObject> { unitToSpawn.gameObject };
            unitToSpawn.unitBlueprint = this;
            unitToSpawn.m_entity = Entity;
            unitToSpawn.transform.localScale = Vector3.one * sizeMultiplier;
            Transform dataHolder = unitToSpawn.transform.Find("Data") ?? new GameObject("Data").transform;
            dataHolder.SetParent(unitToSpawn.transform, false);
            DataHandler data = dataHolder.GetComponent<DataHandler>() ?? dataHolder.gameObject.AddComponent<DataHandler>();
            data.unit = unitToSpawn;
            data.team = team;
            data.allRigs = unitToSpawn.GetComponentsInChildren<Rigidbody>();
            data.mainRig = data.allRigs.FirstOrDefault();
            data.head = unitToSpawn.transform.FindChildRecursive("Head");
            data.healthHandler = dataHolder.GetComponent<HealthHandler>() ?? dataHolder.gameObject.AddComponent<HealthHandler>();
            data.healthHandler.health = health;
            unitToSpawn.data = data;
            (unitToSpawn.GetComponent<TeamHolder>() ?? unitToSpawn.gameObject.AddComponent<TeamHolder>()).team = team;
            if (spawnRiders && Riders != null)
            {
                MountPos[] seats = unitToSpawn.GetComponentsInChildren<MountPos>();
                RiderHolder holder = unitToSpawn.GetComponent<RiderHolder>() ?? unitToSpawn.gameObject.AddComponent<RiderHolder>();
                for (int i = 0; i < Riders.Length; i++)
                {
                    if (!Riders[i]) continue;
                    if (i >= seats.Length) throw new InvalidOperationException("No MountPos for rider " + i + " of " + Entity.Name);
                    GameObject rider = Riders[i].Spawn(seats[i].transform.position, seats[i].transform.rotation, team, spawnMultiplier, unitToSpawn)[0];
                    rider.AddComponent<Mount>().seat = seats[i];
                    Instantiate(seats[i].gameObject, rider.transform).name = "MountPos";
                    holder.riders.Add(rider);
                    spawned.Add(rider);
                }
            }
            foreach (GameObject child in objectsToSpawnAsChildren ?? new GameObject[0])
                if (child) Instantiate(child, unitToSpawn.transform);
            if (RightWeapon) SetWeapon(unitToSpawn, team, RightWeapon, new PropItemData(), HoldingHandler.HandType.LeftHand, rotation, spawned);
            if (LeftWeapon) SetWeapon(unitToSpawn, team, LeftWeapon, new PropItemData(), HoldingHandler.HandType.RightHand, rotation, spawned);
            UnitRig rig = unitToSpawn.GetComponentInChildren<UnitRig>();
            if (rig && m_props != null) rig.SpawnProps(m_props, m_propData, team);
            return spawned.ToArray();
        }

        /// <summary>Puts a copy of the weapon in the unit's hand and its weapon handler. The right weapon
        /// is held with HandType.LeftHand and the left one with HandType.RightHand.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Weapon SetWeapon(Unit unit, Team team, GameObject weapon, PropItemData propData, HoldingHandler.HandType handType, Quaternion rotation, List<GameObject> spawned)
        {
            bool right = handType == HoldingHandler.HandType.LeftHand;
            Transform hand = right ? unit.GetComponentInChildren<HandRight>()?.transform : unit.GetComponentInChildren<HandLeft>()?.transform;
            WeaponHandler handler = unit.GetComponentInChildren<WeaponHandler>() ?? unit.gameObject.AddComponent<WeaponHandler>();
            GameObject copy = Instantiate(weapon, hand ? hand : handler.transform);
            Weapon result = copy.GetComponent<Weapon>();
            if (!result) throw new InvalidOperationException("Not a weapon: " + weapon.name);
            result.connectedData = unit.data;
            if (right) handler.rightWeapon = result; else handler.leftWeapon = result;
            spawned.Add(copy);
            return result;
        }
    }

    public sealed class Unit : MonoBehaviour, IDatabaseEntity
    {
        public enum UnitType { Warrior, Sapper, Structure }
        internal DatabaseEntity m_entity;
        public UnitBlueprint unitBlueprint;
        public DataHandler data;
        public UnitType unitType;
        public float targetingPriorityMultiplier = 1f, thickness = 1f, fleesWithinThisManyMeters, lowestAttackTimeOfWeapons = float.PositiveInfinity;
        public bool targetYourFriends, neverStopRunning;
        public bool dead;
        public DatabaseEntity Entity { get { return m_entity; } }
        public WeaponHandler WeaponHandler { get { return GetComponentInChildren<WeaponHandler>(); } }

        /// <summary>Takes the quickest attack time of the weapons the unit holds now.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Start()
        {
            WeaponHandler handler = WeaponHandler;
            if (handler && handler.rightWeapon) lowestAttackTimeOfWeapons = Mathf.Min(lowestAttackTimeOfWeapons, handler.rightWeapon.GetLowestAttackTimeOfWeapons());
            if (handler && handler.leftWeapon) lowestAttackTimeOfWeapons = Mathf.Min(lowestAttackTimeOfWeapons, handler.leftWeapon.GetLowestAttackTimeOfWeapons());
        }
    }

    public sealed class DataHandler : MonoBehaviour
    {
        public Unit unit;
        public Team team;
        public Rigidbody mainRig;
        public Transform head;
        public Rigidbody[] allRigs;
        public HealthHandler healthHandler;
        public bool canFall = true, takeFallDamage = true;
    }

    public sealed class HealthHandler : MonoBehaviour
    {
        public float health;
        private readonly List<Action> dieActions = new List<Action>();
        public void AddDieAction(Action action) { dieActions.Add(action); }
        /// <summary>The unit dies: it is marked dead and its die actions run.</summary>
        public void Die()
        {
            Unit unit = GetComponentInParent<Unit>();
            if (unit.dead) return;
            unit.dead = true;
            health = 0;
            foreach (Action action in dieActions.ToArray()) action();
        }
    }

    public static class TransformExtensions
    {
        /// <summary>The first descendant with the name, searched depth-first.</summary>
        public static Transform FindChildRecursive(this Transform parent, string name)
        {
            foreach (Transform child in parent)
            {
                if (child.name == name) return child;
                Transform found = child.FindChildRecursive(name);
                if (found) return found;
            }
            return null;
        }
    }

    public sealed class TeamHolder : MonoBehaviour { public Team team; }
    public sealed class RiderHolder : MonoBehaviour { public List<GameObject> riders = new List<GameObject>(); }
    public sealed class HandLeft : MonoBehaviour { }
    public sealed class HandRight : MonoBehaviour { }
    public sealed class RigidbodyHolder : MonoBehaviour { public bool randomizeRigidbodySizes = true; }
    public sealed class EyeSpawner : MonoBehaviour { public bool visible = true; public void SetEyesVisable(bool value) { visible = value; } }
    [Serializable] public sealed class GravityData { public float gravity = 1f; }
    public sealed class GravityHandler : MonoBehaviour { public GravityData gravityData = new GravityData(); }
    public sealed class MovementHandler : MonoBehaviour { public float lerpSpeed = 1f, cowardMultiplier = 1f; }
    public sealed class UnitSounds : MonoBehaviour { public AudioPathData FootPathData; }

    [Serializable]
    public sealed class PropItemData { public Vector3 m_positionOffset; public Quaternion m_rotationOffset = Quaternion.identity; public float m_scale = 1f; }

    public sealed class CharacterItem : MonoBehaviour, IDatabaseEntity
    {
        private DatabaseEntity m_entity;
        public UnitRig.GearType GearT;
        public DatabaseEntity Entity { get { return m_entity; } }
    }

    public sealed class UnitRig : MonoBehaviour
    {
        public enum GearType { Head = 0, Face = 1, Neck = 2, Torso = 3, Arms = 4, Hands = 5, Legs = 6, Shoes = 7 }
        public enum EquipType { None = 0, RightHand = 1, LeftHand = 2, BothHands = 3 }

        /// <summary>The bone a gear type is worn on (Head, Torso, Legs, ...), and the held weapon for hand gear.</summary>
        public void GetBonesForEquip(GearType gear, out Transform bone, out Transform weapon)
        {
            string name = gear == GearType.Head || gear == GearType.Face || gear == GearType.Neck ? "Head"
                : gear == GearType.Legs || gear == GearType.Shoes ? "Legs" : gear == GearType.Arms || gear == GearType.Hands ? "HandLeft" : "Torso";
            bone = transform.root.FindChildRecursive(name) ?? transform;
            WeaponHandler handler = transform.root.GetComponentInChildren<WeaponHandler>();
            weapon = handler && handler.leftWeapon ? handler.leftWeapon.transform : null;
        }

        /// <summary>Clones every prop, then attaches each clone through SpawnProp.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SpawnProps(GameObject[] props, PropItemData[] propData, Team team)
        {
            var clones = props.Select(p => p ? Instantiate(p, transform) : null).ToArray();
            for (int i = 0; i < props.Length; i++)
                if (props[i]) SpawnProp(props[i].GetComponent<CharacterItem>(), propData != null && i < propData.Length ? propData[i] : null, team, clones[i]);
        }

        /// <summary>Attaches the prop's clone to the bone its gear type is worn on, with the prop data's offsets.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GameObject SpawnProp(CharacterItem prop, PropItemData propData, Team team, GameObject clone)
        {
            GetBonesForEquip(prop.GearT, out Transform bone, out Transform weapon);
            clone.transform.SetParent(bone, false);
            if (propData != null)
            {
                clone.transform.localPosition = propData.m_positionOffset;
                clone.transform.localRotation = propData.m_rotationOffset;
                clone.transform.localScale = Vector3.one * propData.m_scale;
            }
            return clone;
        }
    }

    public sealed class HoldingHandler : MonoBehaviour
    {
        public enum HandType { RightHand, LeftHand }
    }

    public sealed class WeaponHandler : MonoBehaviour
    {
        public Weapon rightWeapon, leftWeapon;
    }

    [Serializable] public sealed class HoldableData { public Vector3 relativePosition; }
    public sealed class Holdable : MonoBehaviour { public HoldableData holdableData = new HoldableData(); }
    [Serializable] public sealed class AnimationHoldingData { public Vector3 upRotation; }
    public sealed class HoldingAnimation : MonoBehaviour { public float delay; public bool animatePosition = true, animateRotation = true; public AnimationHoldingData animationHoldingData = new AnimationHoldingData(); }
    public sealed class WeaponForceAnimation : MonoBehaviour { public float upwardsModifier = 1f; }
    public sealed class ShootPosition : MonoBehaviour { public bool useAltShootPos, useAltShootRot; }
    public sealed class WeaponItem : MonoBehaviour, IDatabaseEntity
    {
        private DatabaseEntity m_entity;
        public DatabaseEntity Entity { get { return m_entity; } }
    }
    public sealed class ShieldWobble : MonoBehaviour { }
    public sealed class MeleeWeaponDissarm : MonoBehaviour { }
    public sealed class CollisionWeapon : MonoBehaviour { public float damage; }
    public sealed class CollisionDamage : MonoBehaviour { }

    public class Weapon : MonoBehaviour
    {
        public enum WeaponAlignment { Up, Forward }
        public enum WeaponMaterialType { Wood, Metal }
        public float internalCooldown = 1f, maxRange = 2f, maxAngle = 30f;
        public bool isRange;
        public WeaponAlignment weaponAlignment;
        public WeaponMaterialType weaponMaterialType;
        public DataHandler connectedData;
        public float GetLowestAttackTimeOfWeapons() { return internalCooldown; }
    }

    public sealed class MeleeWeapon : Weapon
    {
        public float curveForce = 1f;
    }

    [Serializable]
    public sealed class ShootEvent : UnityEvent { }

    public sealed class RangeWeapon : Weapon
    {
        public enum SpawnPosition { Weapon, Head }
        public GameObject ObjectToSpawn;
        public ShootEvent shootEvent = new ShootEvent();
        public AnimationCurve shootHelpAngleCurve = AnimationCurve.EaseInOut(0, 0, 1, 1);
        public SpawnPosition spawnPosition;
        public string SoundRef;
        public int magSize = 1, numberOfObjects = 1, maxProjectilesPerFrane = 10;
        public float reloadTime = 1f, spread, charge = 1f, shootRecoil, torsoRecoil, characterForwardOffset, projectileSpeedSpread, randomZ, delayPerSpawn, clampRange;
        public bool allowedToFire = true, randomCooldown = true;
        public Vector3 positionOffset;
        private int ammo;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Start() { ammo = magSize; }

        /// <summary>Fires once: spawns its projectiles, counts down the ammunition and reloads when it is empty.</summary>
        public void Shoot(Vector3 direction)
        {
            if (!allowedToFire || !ObjectToSpawn) return;
            if (ammo <= 0) { Reload(); return; }
            for (int i = 0; i < Math.Max(1, numberOfObjects); i++)
            {
                GameObject projectile = Instantiate(ObjectToSpawn, transform.position + positionOffset, Quaternion.LookRotation(direction));
                SetProjectileStats(projectile, direction);
            }
            ammo--;
            if (ammo <= 0) Reload();
        }

        /// <summary>Gives the projectile its team and speed.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetProjectileStats(GameObject spawnedObject, Vector3 direction)
        {
            (spawnedObject.GetComponent<TeamHolder>() ?? spawnedObject.AddComponent<TeamHolder>()).team = connectedData ? connectedData.team : Team.Red;
            MoveTransform move = spawnedObject.GetComponentInChildren<MoveTransform>();
            if (move) move.velocity = direction.normalized * move.speed;
        }

        /// <summary>Refills the magazine.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Reload() { ammo = magSize; }
    }

    /// <summary>A rider's hold on its vehicle: it enters its seat one frame after it spawns.</summary>
    public sealed class Mount : MonoBehaviour
    {
        public bool IsMounted;
        public DataHandler OtherData;
        public MountPos seat;

        private IEnumerator Start()
        {
            yield return null;
            EnterMount(seat);
        }

        /// <summary>Keeps the rider on its seat and follows the vehicle's team.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Update()
        {
            transform.position = seat.transform.position;
            GetComponent<Unit>().data.team = OtherData.team;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EnterMount(MountPos mountPos)
        {
            transform.position = mountPos.transform.position;
            OtherData = mountPos.GetComponentInParent<Unit>().data;
            IsMounted = true;
        }
    }

    public sealed class MountPos : MonoBehaviour
    {
        public bool neverLetGo, killVehicleIfRiderDies = true, killRiderIfVehicleDies = true, LockedLegs;
        public float jointStrength = 1f, angularJointStrength = 1f, dieDelay;
        public Explosion[] explosionsToProtectAgainst;
        public UnityEvent riderDieEvent;
    }
}

namespace Landfall.TABS.UnitPlacement
{
    public sealed class UnitPlacementBrush : MonoBehaviour
    {
        /// <summary>Takes a placed unit off the field, riders first.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveUnitInternal(Unit unit)
        {
            RiderHolder holder = unit.GetComponent<RiderHolder>();
            if (holder) foreach (GameObject rider in holder.riders) if (rider) Destroy(rider);
            foreach (Rigidbody rig in unit.data.allRigs) rig.isKinematic = true;
            Destroy(unit.gameObject);
        }
    }
}
