// Stand-in for the game's combat moves, projectiles and explosions (the game's own assembly):
// the fields the plug-in edits and the natives its hooks patch.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Landfall.TABS;
using UnityEngine;

[Serializable]
public sealed class CombatMoveDataInstance
{
    public enum RigidBodyToMove { Body, Specific }
    public RigidBodyToMove rigidbodyToMove;
    public Rigidbody specificRig;
    public float force = 1f;
}

public sealed class DodgeMove : MonoBehaviour
{
    public CombatMoveDataInstance[] moves = new CombatMoveDataInstance[0];
    public float forceMultiplier = 1f;
    private DataHandler data;
    private Rigidbody[] allRigs;

    /// <summary>Starts the dodge against the given attacker.</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void DoMove(Rigidbody enemyWeapon, Rigidbody enemyTorso, DataHandler targetData)
    {
        if (data.unit.dead) return;
        StartCoroutine(DoMoveSequence());
    }

    /// <summary>Pushes each move's rigidbody: the head's for Body moves, else its own.</summary>
    private IEnumerator DoMoveSequence()
    {
        foreach (CombatMoveDataInstance move in moves)
        {
            Rigidbody rig = move.rigidbodyToMove == CombatMoveDataInstance.RigidBodyToMove.Body ? data.head.GetComponent<Rigidbody>() : move.specificRig;
            rig.AddForce(Vector3.up * move.force * forceMultiplier * allRigs.Length);
            yield return null;
        }
    }
}

public sealed class BlockMove : MonoBehaviour
{
    public float blockPower = 1f, blockMoveImpulse = 1f;
    public bool blockFriendlyProjectiles;
    public GameObject sliceEffect;
    private WeaponHandler weaponHandler;
    private List<Rigidbody> acceptableRigs = new List<Rigidbody>();

    /// <summary>Builds the block state: the weapon handler and the rigs that can block.</summary>
    private void Start()
    {
        weaponHandler = GetComponentInParent<Unit>().WeaponHandler;
        GetAcceptableRigs();
    }

    /// <summary>The rigidbodies of the melee weapons held, else the left hand's.</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void GetAcceptableRigs()
    {
        foreach (Weapon weapon in new[] { weaponHandler.rightWeapon, weaponHandler.leftWeapon })
            if (weapon && weapon is MeleeWeapon && weapon.GetComponent<Rigidbody>()) acceptableRigs.Add(weapon.GetComponent<Rigidbody>());
        HandLeft hand = transform.root.GetComponentInChildren<HandLeft>();
        if (acceptableRigs.Count == 0 && hand && hand.GetComponent<Rigidbody>()) acceptableRigs.Add(hand.GetComponent<Rigidbody>());
    }

    /// <summary>Moves the first blocking rig towards an incoming projectile.</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ProjectileBlock(Vector3 projectilePosition)
    {
        Rigidbody rig = acceptableRigs[0];
        rig.AddForce((projectilePosition - rig.transform.position).normalized * blockMoveImpulse * blockPower);
    }
}

[Serializable]
public sealed class EventCondition
{
    public enum ConditionType { Distance, TargetAmount, Health }
    public enum ValueType { Distance, Amount, Percent }
    public enum RangeType { Less, Equal, More }
    public ConditionType conditionType;
    public ValueType valueType;
    public RangeType rangeType;
    public float value;
    public bool onlyCountWhenUnitInRange = true;
}

[Serializable]
public sealed class ConditionalEventInstance { public EventCondition[] conditions = new EventCondition[0]; }

public sealed class ConditionalEvent : MonoBehaviour
{
    public float extraRange;
    public bool controllableByPlayer;
    public ConditionalEventInstance[] events = new ConditionalEventInstance[0];
}

public sealed class Parry : MonoBehaviour { public float force = 1f; public string soundRef; }
public sealed class Counter : MonoBehaviour { public float cooldown, counter; }
public sealed class Wings : MonoBehaviour { public float flightForce = 1f, heightVariance, legForceMultiplier = 1f, rotationTorque = 1f, variationSpeed = 1f; }
public sealed class GoToBodyPart : MonoBehaviour { public bool setRotation, useCenterOfMass; }
public sealed class RotationSpring : MonoBehaviour { public float drag, gravity; public bool stuck; }

/// <summary>The game's character controller; its Start, Update and FixedUpdate run each frame.</summary>
public sealed class CharacterMovement : MonoBehaviour
{
    private DataHandler data;
    private Rigidbody hip;
    private void Start() { data = GetComponentInParent<Unit>().data; hip = data.mainRig; }
    private void Update() { if (!data.unit.dead) hip.AddForce(Vector3.zero); }
    private void FixedUpdate() { hip.velocity = hip.velocity * 0.98f; }
}

namespace TFBGames
{
    public sealed class Projectile : MonoBehaviour { }
}

namespace Landfall.TABS
{
    [Serializable]
    public sealed class ObjectToSpawn { public GameObject objectToSpawn; }

    public sealed class ProjectileHit : MonoBehaviour
    {
        public float damage = 10f, force = 1f, blockPoweredNeeded;
        public int allowedHits = 1;
        public string SoundRef;
        public bool destroyOnHit = true, destroyOnRefect, ignoreTeamMates, stopAditionalHitsOnArmor = true;
        public ObjectToSpawn[] objectsToSpawn = new ObjectToSpawn[0];
    }

    /// <summary>Moves a projectile each frame by its velocity, pulled down by its gravity.</summary>
    public sealed class MoveTransform : MonoBehaviour
    {
        public Vector3 velocity;
        public float speed = 50f, gravity = 9.81f;
        public bool rotationFollowVelocity;
        private void Update()
        {
            velocity += Vector3.down * gravity * Time.deltaTime;
            transform.position += velocity * Time.deltaTime;
            if (rotationFollowVelocity && velocity.sqrMagnitude > 0) transform.rotation = Quaternion.LookRotation(velocity);
        }
    }

    public sealed class Compensation : MonoBehaviour { public float rangePow = 1f, clampDistance, positionPredictionAmount = 1f, upwardsRangeCompensation, velocityPrediction = 1f; }
    public sealed class RemoveAfterSeconds : MonoBehaviour
    {
        public float seconds = 5f;
        public bool shrink;
        private void Start() { Destroy(gameObject, seconds); }
    }
    public sealed class Explosion : MonoBehaviour { public float damage = 100f, force = 1f, radius = 1f, minMassCap; public bool ignoreTeamMates; }
    public sealed class PlaySoundEffect : MonoBehaviour { public string SoundRef; }
    public sealed class AddScreensShake : MonoBehaviour { public float amount = 1f; }
    public sealed class PooledProjectile : MonoBehaviour { }
    public sealed class ProjectileSound : MonoBehaviour { public string SoundRef; }
    public sealed class ProjectileBounce : MonoBehaviour { public float maxBounce, minBounce; }
    public sealed class RaycastTrail : MonoBehaviour { public int mask = -1; }
    public sealed class RocketMovement : MonoBehaviour { public GameObject objectToSpawn; public float speed = 1f, rotSpeed = 1f; public AnimationCurve forceCurve; }
}
