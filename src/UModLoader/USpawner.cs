/*
 * Spawns native units from a component, either as soon as it starts or when it first touches
 * ground that is not part of a unit. One trigger path runs Begin, which starts Spawn at most once
 * per component. Spawn waits for the start delay, picks a team from its parents, and spawns up to
 * 64 units at the current transform, pausing between them.
 */
using Landfall.TABS;
using System.Collections;
using UnityEngine;

namespace UModLoader
{
    public enum TriggerType { OnStart, OnTimer, OnGround }

    public sealed class USpawner : MonoBehaviour
    {
        public UnitBlueprint[] unitsToSpawn;
        public float u_startDelay;
        public int u_numOfObjects = 1;
        public float u_cd;
        public TriggerType u_triggerType;
        private bool triggered;
        /// <summary>
        /// This stores the position from the last frame, which Update uses to cast along the path
        /// moved.
        /// </summary>
        private Vector3 previous;
        private void Start()
        {
            previous = transform.position;
            // OnStart and OnTimer behave the same here: both begin at once, and any timing comes
            // from u_startDelay.
            if (u_triggerType != TriggerType.OnGround) Begin();
        }
        private void Update()
        {
            if (triggered || u_triggerType != TriggerType.OnGround) return;
            Vector3 current = transform.position;
            Vector3 step = current - previous;
            // Casts along the path moved since the last frame, plus a 0.05 margin, so fast
            // movement cannot pass through the ground between frames. It falls back to a 0.3
            // downward probe. Colliders that belong to units or to the spawner itself do not count
            // as ground.
            if (step.sqrMagnitude > 0.0001f && Physics.Raycast(previous, step.normalized, out RaycastHit hit, step.magnitude + 0.05f) && !hit.collider.GetComponentInParent<Unit>() && !hit.collider.transform.IsChildOf(transform)) Begin();
            else if (Physics.Raycast(current, Vector3.down, out hit, 0.3f) && !hit.collider.GetComponentInParent<Unit>()) Begin();
            // The position is stored after the checks so the next frame casts from here.
            previous = current;
        }
        private void OnCollisionEnter(Collision collision)
        {
            if (u_triggerType == TriggerType.OnGround && !collision.collider.GetComponentInParent<Unit>()) Begin();
        }
        private void OnTriggerEnter(Collider collider)
        {
            if (u_triggerType == TriggerType.OnGround && !collider.GetComponentInParent<Unit>()) Begin();
        }
        private void Begin()
        {
            // Begin can fire more than once in the same frame, from Update and from the collision
            // callbacks, so this guard limits each spawner to one spawn run.
            if (triggered) return;
            triggered = true;
            StartCoroutine(Spawn());
        }
        private IEnumerator Spawn()
        {
            if (u_startDelay > 0) yield return new WaitForSeconds(u_startDelay);
            // This check runs after the delay, so blueprints assigned during the wait are still
            // used.
            if (unitsToSpawn == null || unitsToSpawn.Length == 0) yield break;
            TeamHolder holder = GetComponentInParent<TeamHolder>();
            Unit unit = GetComponentInParent<Unit>();
            // The team comes from a parent TeamHolder first, then from a parent Unit, and
            // otherwise it is Red.
            Team team = holder ? holder.team : unit ? unit.data.team : Team.Red;
            // The count is capped at 64, so 100 gives 64 spawns and zero or a negative value gives
            // none.
            for (int i = 0; i < System.Math.Min(u_numOfObjects, 64); i++)
            {
                // The spawner may be destroyed during a wait, and this stops the loop when that
                // happens.
                if (!this || !gameObject) yield break;
                // Blueprints are used in turn, so three blueprints and five spawns use indexes 0,
                // 1, 2, 0 and 1.
                UnitBlueprint blueprint = unitsToSpawn[i % unitsToSpawn.Length];
                // A null entry is skipped but still counts toward the total and the cooldown. The
                // position and rotation are read at each spawn, so they follow the spawner as it
                // moves.
                if (blueprint) ModernizationPort.PortRuntime.SpawnNative(blueprint, transform.position, transform.rotation, team);
                if (u_cd > 0) yield return new WaitForSeconds(u_cd);
            }
        }
    }
}
