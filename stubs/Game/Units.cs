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

        public GameObject[] Spawn(Vector3 position, Quaternion rotation, Team team, float spawnMultiplier, Unit parentUnit)
        {
            return new GameObject[0];
        }

        public GameObject[] Spawn(Vector3 position, Quaternion rotation, Team team, float spawnMultiplier, Unit parentUnit, Unit unitToSpawn, bool spawnRiders, bool playSpawnSound, bool isRider)
        {
            return new GameObject[0];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Weapon SetWeapon(Unit unit, Team team, GameObject weapon, PropItemData propData, HoldingHandler.HandType handType, Quaternion rotation, List<GameObject> spawned)
        {
            return null;
        }
    }

    public sealed class Unit : MonoBehaviour, IDatabaseEntity
    {
        public enum UnitType { Warrior, Sapper, Structure }
        private DatabaseEntity m_entity;
        public UnitBlueprint unitBlueprint;
        public DataHandler data;
        public UnitType unitType;
        public float targetingPriorityMultiplier = 1f, thickness = 1f, fleesWithinThisManyMeters, lowestAttackTimeOfWeapons = float.PositiveInfinity;
        public bool targetYourFriends, neverStopRunning;
        public DatabaseEntity Entity { get { return m_entity; } }
        public WeaponHandler WeaponHandler { get { return GetComponentInChildren<WeaponHandler>(); } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Start() { }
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

        public void GetBonesForEquip(GearType gear, out Transform bone, out Transform weapon)
        {
            bone = transform; weapon = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SpawnProps(GameObject[] props, PropItemData[] propData, Team team) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GameObject SpawnProp(CharacterItem prop, PropItemData propData, Team team)
        {
            return prop ? prop.gameObject : null;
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
        private void Start() { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetProjectileStats(GameObject spawnedObject, Vector3 direction) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Reload() { }
    }

    public sealed class Mount : MonoBehaviour
    {
        public bool IsMounted;
        public DataHandler OtherData;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Update() { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EnterMount(DataHandler rider) { }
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
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveUnitInternal(Unit unit) { }
    }
}
