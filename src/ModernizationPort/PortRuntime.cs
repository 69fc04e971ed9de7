/*
 * Shared runtime helpers: ownership tests, per-unit state, foot-sound and conditional-event setup,
 * visual restoration, per-unit projectile prefabs and sound registration. A unit belongs to the
 * port when its blueprint entity's GUID is a key in ULoader.Names, and the Harmony hooks use Owns
 * to leave other units alone. PortUnitState is the per-unit store: IsolateProjectile adds prefab
 * copies to it, and its OnDestroy destroys them, so each copy lasts as long as its unit's
 * GameObject.
 */
using TFBGames;
using System;
using System.Linq;
using HarmonyLib;
using UModLoader;
using Landfall.TABS;
using UnityEngine;
using UnityEngine.Events;

namespace ModernizationPort
{
    public sealed class PortUnitState : MonoBehaviour
    {
        internal bool SpawnConfigured, AfterSpawnConfigured;
        internal int NextPropIndex;
        internal readonly System.Collections.Generic.List<GameObject> ProjectilePrefabs = new System.Collections.Generic.List<GameObject>();
        /// <summary>
        /// Entries already destroyed elsewhere fail the Unity null check and are skipped.
        /// </summary>
        private void OnDestroy() { foreach (GameObject prefab in ProjectilePrefabs) if (prefab) Destroy(prefab); }
    }
    public sealed class PortProjectile : MonoBehaviour { }

    public static class PortRuntime
    {
        internal static bool Owns(UnitBlueprint blueprint)
        {
            // False for a null blueprint or one without an entity.
            return blueprint && blueprint.Entity != null && ULoader.Names.ContainsKey(blueprint.Entity.GUID);
        }
        internal static bool Owns(Unit unit) { return unit && Owns(unit.unitBlueprint); }

        internal static void SetIdentity(Unit unit)
        {
            // Units that are not owned are left untouched; owned ones get the result of
            // ShallowCopy on the blueprint's entity in the private m_entity field.
            if (Owns(unit)) AccessTools.Field(typeof(Unit), "m_entity").SetValue(unit, unit.unitBlueprint.Entity.ShallowCopy());
        }

        public static T Ensure<T>(this GameObject go) where T : Component { var c = go.GetComponent<T>(); return c ? c : go.AddComponent<T>(); }

        public static void SetFootSound(UnitSounds sounds, string path)
        {
            if (!sounds) return;
            // A null, empty or whitespace path clears the foot sound. Otherwise the path must have
            // exactly two slash-separated parts: "a/b" gives AudioPathData("a", "b", 1, 1), while
            // "a" or "a/b/c" throws FormatException.
            if (string.IsNullOrWhiteSpace(path)) { sounds.FootPathData = null; return; }
            string[] parts = path.Split('/');
            if (parts.Length != 2) throw new FormatException("Invalid foot sound: " + path);
            sounds.FootPathData = new AudioPathData(parts[0], parts[1], 1f, 1f);
        }
        /// <summary>
        /// Zeroes extraRange, then sets every distance-valued Distance condition to fire when the
        /// distance is less than range. TargetAmount conditions are made to count units regardless
        /// of range, and instances with no condition list are skipped.
        /// </summary>
        public static void SetConditionalRange(ConditionalEvent move, float range)
        {
            move.extraRange = 0f;
            if (move.events == null) return;
            foreach (ConditionalEventInstance instance in move.events)
            {
                if (instance.conditions == null) continue;
                foreach (EventCondition condition in instance.conditions)
                {
                    if (condition.conditionType == EventCondition.ConditionType.Distance
                        && condition.valueType == EventCondition.ValueType.Distance)
                    {
                        condition.value = range;
                        condition.rangeType = EventCondition.RangeType.Less;
                    }
                    if (condition.conditionType == EventCondition.ConditionType.TargetAmount)
                        condition.onlyCountWhenUnitInRange = false;
                }
            }
        }
        public static GameObject[] SpawnNative(UnitBlueprint blueprint, Vector3 position, Quaternion rotation, Team team)
        {
            return blueprint.Spawn(position, rotation, team, 1f, null);
        }

        internal static void RestoreVisuals(GameObject go)
        {
            foreach (PortVisual visual in go.GetComponentsInChildren<PortVisual>(true))
                foreach (Renderer renderer in visual.GetComponentsInChildren<Renderer>(true)) renderer.enabled = true;
        }

        internal static void IsolateProjectile(RangeWeapon weapon, Unit owner)
        {
            if (!weapon || !weapon.ObjectToSpawn) return;
            GameObject shared = weapon.ObjectToSpawn;
            // Only pooled projectiles are copied; any other kind keeps spawning the shared object.
            if (!shared.GetComponent<PooledProjectile>()) return;
            GameObject prefab = UPool.MyPool.ClonePrivate(shared);
            // PooledProjectile components are removed from the copy at once, before the weapon can
            // spawn it. The copy is then recorded on the owner so it is destroyed with the unit.
            foreach (PooledProjectile pooled in prefab.GetComponentsInChildren<PooledProjectile>(true)) UnityEngine.Object.DestroyImmediate(pooled);
            Ensure<PortUnitState>(owner.gameObject).ProjectilePrefabs.Add(prefab);
            weapon.ObjectToSpawn = prefab;
        }

        internal static void RegisterSounds(SoundBank bank)
        {
            var categories = (bank.Categories ?? new SoundBankCategory[0]).ToList();
            // Registering a second time on the same bank throws here.
            if (categories.Any(x => x.categoryName == "Modernization"))
                throw new InvalidOperationException("Another Modernization audio category is already installed.");
            // The mixer group comes from the first category whose name contains "weapon" in any
            // case; otherwise from the first category; with no categories it is null.
            SoundBankCategory template = categories.FirstOrDefault(x => x.categoryName.IndexOf("weapon", StringComparison.OrdinalIgnoreCase) >= 0)
                ?? categories.FirstOrDefault();
            var effects = new System.Collections.Generic.List<SoundEffectInstance>();
            foreach (var sound in PinaCollada.Sounds)
            {
                SoundEffectInstance original = sound.Value, clone = new SoundEffectInstance();
                // Each sound becomes a new instance with all public fields copied from the
                // original, then its soundRef is set to its dictionary key.
                foreach (var field in typeof(SoundEffectInstance).GetFields()) field.SetValue(clone, field.GetValue(original));
                clone.soundRef = sound.Key;
                effects.Add(clone);
            }
            categories.Add(new SoundBankCategory()
            {
                categoryName = "Modernization",
                soundEffects = effects.ToArray(),
                categoryMixerGroup = template == null ? null : template.categoryMixerGroup,
                volumeMultiplier = 1f,
                pitchMultiplier = 1f,
                minDistanceMultiplier = 1f,
                maxDistanceMultiplier = 1f
            });
            bank.Categories = categories.ToArray();
        }
        internal static void PlayReload(LegacyMagazine magazine)
        {
            if (!magazine || string.IsNullOrEmpty(magazine.ReloadSound)) return;
            // Nothing plays when no SoundPlayer service is found.
            SoundPlayer player = ServiceLocator.GetService<SoundPlayer>();
            if (player) player.PlaySoundEffect(magazine.ReloadSound, 1f, magazine.transform.position,
                SoundEffectVariations.MaterialType.Default, null, 1f);
        }
    }
}
