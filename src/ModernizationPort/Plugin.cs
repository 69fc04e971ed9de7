/*
 * Loads the expansion into the game and routes native lifecycle events for its units to the shared
 * UManager. Awake installs every patch class. Update then polls until the game's content database
 * and sound bank exist and makes a single load attempt: it prepares blueprints, edits each through
 * Manager, registers sounds and finally sets Ready. The hooks below act only on owned units once
 * Ready is set, and wrap each Manager call so its failure is logged once per context.
 * PortUnitState flags and a prop cursor stop re-entrant Spawn and Start calls from configuring a
 * unit twice, and map props back to blueprint indices.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using System.Reflection;
using BepInEx;
using BepInEx.Configuration;
using BepInEx.Logging;
using DM;
using HarmonyLib;
using Landfall.TABS;
using Landfall.TABS.UnitPlacement;
using ModernizationPort.Legacy;
using UnityEngine;

namespace ModernizationPort
{
    [BepInPlugin(Guid, "modernization port by kit marlow", Version)]
    public sealed class PortPlugin : BaseUnityPlugin
    {
        public const string Guid = "modernization.port.bepinex";
        public const string Version = "0.9.4";

        /// <summary>
        /// The log source stays null until Awake, so Info, Warn, Error and Report drop anything
        /// sent before then.
        /// </summary>
        private static ManualLogSource log;
        internal static readonly UManager Manager = new UManager();
        /// <summary>
        /// Contexts already reported: Report logs each context string at most once per session. A
        /// failure that repeats with the same context, such as weapon setup for one unit and hand,
        /// shows only its first exception.
        /// </summary>
        private static readonly HashSet<string> errors = new HashSet<string>();
        /// <summary>
        /// Set only after the whole load has succeeded. It is false before that and again after a
        /// rollback, which keeps every Ready-checking hook idle.
        /// </summary>
        internal static bool Ready;

        /// <summary>
        /// True once the load has been tried, or when a native hook failed to install; either way
        /// Update stops polling.
        /// </summary>
        private bool attempted;
        private float nextCheck;

        internal static void Info(string message)
        {
            if (log != null) log.LogInfo(message);
        }

        internal static void Warn(string message)
        {
            if (log != null) log.LogWarning(message);
        }

        internal static void Error(string message)
        {
            if (log != null) log.LogError(message);
        }

        internal static void Report(string context, Exception exception)
        {
            if (log != null && errors.Add(context))
                log.LogError(context + ": " + exception);
        }

        private void Awake()
        {
            log = Logger;
            var harmony = new Harmony(Guid);

            // Diagnostic hooks must never consume the single load attempt.
            // Native hooks can fail only when upstream changes its API.
            foreach (Type patch in AccessTools.GetTypesFromAssembly(
                         typeof(PortPlugin).Assembly))
            {
                // Only types with a class-level HarmonyPatch attribute are processed, so
                // LegacyBlueprint and LegacyMagazine are skipped.
                if (!patch.IsDefined(typeof(HarmonyPatch), false)) continue;

                try { harmony.CreateClassProcessor(patch).Patch(); }
                catch (Exception exception)
                {
                    // A diagnostic class that fails to patch only loses its reporting, and loading
                    // continues.
                    if (patch.IsDefined(typeof(DiagnosticPatchAttribute), false))
                    {
                        PortPlugin.Report("Diagnostic hook " + patch.Name + " unavailable", exception);
                    }
                    else
                    {
                        // A failed native hook uses up the attempt, so Update never loads content
                        // against hooks that did not install.
                        attempted = true;
                        PortPlugin.Report("Could not install native API hook " + patch.Name, exception);
                    }
                }
            }

            // The loaded message appears only when every native hook installed.
            if (!attempted)
                Info("modernization port by kit marlow " + Version + " loaded; creator: kitmarlow; waiting for native content.");

            // The config entry is handed to the invite controller, which is attached to the
            // plugin's own GameObject.
            ConfigEntry<bool> invite = base.Config.Bind("General", "ShowDiscordInvite", true,
                "Show a small Discord invitation once per game launch, after the main menu is ready. Set to false to never show it.");
            base.gameObject.AddComponent<DiscordInviteController>().Init(invite);
        }

        private void Update()
        {
            // Checks at most once per real-time second, which Time.timeScale does not affect.
            if (attempted || Time.realtimeSinceStartup < nextCheck) return;
            nextCheck = Time.realtimeSinceStartup + 1f;

            // Reads the private static m_instance through reflection; it is null until the game
            // has created the database.
            ContentDatabase database = (ContentDatabase)AccessTools
                .Field(typeof(ContentDatabase), "m_instance").GetValue(null);
            // Content counts as ready only with at least one unit blueprint and at least one
            // faction flagged for display.
            bool contentReady = database != null &&
                database.LandfallContentDatabase != null &&
                database.LandfallContentDatabase.GetUnitBlueprints().Any() &&
                database.LandfallContentDatabase.GetFactions()
                    .Any(x => x && x.m_displayFaction);
            if (!contentReady) return;

            var sounds = ServiceLocator.GetService<SoundPlayer>();
            // The sound bank must exist too, because RegisterSounds at the end of the load needs
            // it.
            if (!sounds || !sounds.soundBank) return;

            // Set before the try, so an exception below leads to one rollback and no retry on
            // later frames.
            attempted = true;
            try
            {
                PinaCollada.EnsureLoaded();
                // Keep original UnitBlueprint visuals untouched and build new assets
                // instead. Only create every expansion blueprint and registry key
                // before the list is sealed or published.
                UModLoader.ULoader.Prepare(database);
                LegacyTemplates.Validate();
                Info("Native weapon/base/turning templates ready; registering Modernization factions.");

                Manager.Init(null);
                // Run only expansion code against expansion blueprints; a library
                // method may call Spawn and re-enter these expansion hooks.
                foreach (UnitBlueprint blueprint in UModLoader.ULoader.CreatedUnits)
                {
                    Manager.EditBlueprint(blueprint, UModLoader.ULoader.MDic["Modernization"], null);

                    // Preserve the expansion PropItemData list that EditBlueprint builds,
                    // padding it to one entry per prop.
                    if (blueprint.m_props == null) blueprint.m_props = new GameObject[0];
                    // Rebuilds m_propData to match m_props in length. For example, 3 props with
                    // data [d0] become [d0, new, new], and a null entry is also replaced by a
                    // fresh PropItemData.
                    PropItemData[] data = blueprint.m_propData;
                    blueprint.m_propData = new PropItemData[blueprint.m_props.Length];
                    for (int i = 0; i < blueprint.m_propData.Length; i++)
                        blueprint.m_propData[i] = data != null && i < data.Length && data[i] != null
                            ? data[i]
                            : new PropItemData();

                    // Ported expansion projectiles are strictly vehicle-owned.
                    blueprint.rightProjectile = null;
                    blueprint.leftProjectile = null;

                    // Charge/block compatibility is content, not spawn state; mark it here.
                    VehicleCompatibility.PrepareBlueprint(blueprint);
                }
                PortRuntime.RegisterSounds(sounds.soundBank);
                // Ready is set last, so no Ready-checking hook acts on a half-prepared expansion.
                Ready = true;
                // The game assembly's module version id is logged to identify the exact game
                // build.
                Info("MODERNIZATION READY: " + UModLoader.ULoader.CreatedUnits.Count +
                     " blueprints, " + UModLoader.ULoader.CreatedFactions.Count +
                     " factions; game MVID=" +
                     typeof(UnitBlueprint).Assembly.ManifestModule.ModuleVersionId);
            }
            catch (Exception exception)
            {
                // Clears Ready and asks the loader to roll back what Prepare created before the
                // failure is reported.
                Ready = false;
                UModLoader.ULoader.Rollback();
                Report("Modernization initialization rolled back", exception);
            }
        }
    }

    [HarmonyPatch(typeof(UnitBlueprint), "SetWeapon")]
    internal static class WeaponHook
    {
        /// <summary>
        /// Runs even before Ready, so an owned unit carries its identity while the native SetWeapon
        /// runs.
        /// </summary>
        private static void Prefix(Unit unit)
        {
            if (PortRuntime.Owns(unit)) PortRuntime.SetIdentity(unit);
        }

        /// <summary>
        /// The three steps have separate try blocks, so a failing weapon edit still lets visual
        /// restore and the attack-gate refresh run. Each failure is reported under its own context.
        /// </summary>
        private static void Postfix(Weapon __result, Unit unit,
            Team team, HoldingHandler.HandType handType)
        {
            if (!PortPlugin.Ready || !__result || !PortRuntime.Owns(unit)) return;

            string context = Name(unit) + "/" + handType;
            // Declared outside the first try, so step two still gets the RangeWeapon if
            // EditWeapons throws after it was found.
            RangeWeapon ranged = null;
            try
            {
                ranged = __result.GetComponentInChildren<RangeWeapon>();
                PortPlugin.Manager.EditWeapons(__result.gameObject, handType, team,
                    unit, __result.GetComponentInChildren<MeleeWeapon>(), ranged, null);
            }
            catch (Exception e) { PortPlugin.Report("Weapon setup for " + context, e); }
            try
            {
                PortRuntime.IsolateProjectile(ranged, unit);
                PortRuntime.RestoreVisuals(__result.gameObject);
            }
            catch (Exception e) { PortPlugin.Report("Visual setup for " + context, e); }
            try { RefreshUnitAttackGate(unit, __result); }
            catch (Exception e) { PortPlugin.Report("Attack gate refresh for " + context, e); }
        }

        private static string Name(Unit unit)
        {
            return unit && unit.unitBlueprint && unit.unitBlueprint.Entity != null
                ? unit.unitBlueprint.Entity.Name : "?";
        }

        // Native Unit.Start computes this before an expansion assigns weapons after
        // Start. Keep the source field/delay contract; only include the weapon it
        // missed.
        private static readonly HashSet<string> gateReports = new HashSet<string>();

        /// <summary>
        /// Lowers the unit's attack gate to the fastest of its current weapons, but never raises
        /// it. Example: right 0.5, left 0.8 and unit 1.0 gives 0.5. If the unit already has 0.4,
        /// nothing changes. A NaN or infinite minimum, such as when there are no weapons, is
        /// ignored.
        /// </summary>
        private static void RefreshUnitAttackGate(Unit unit, Weapon weapon)
        {
            if (!unit) return;

            WeaponHandler handler = unit.WeaponHandler;
            if (!handler && weapon) handler = weapon.GetComponentInParent<WeaponHandler>();
            if (!handler) return;

            float low = float.PositiveInfinity;
            if (handler.rightWeapon)
                low = Mathf.Min(low, handler.rightWeapon.GetLowestAttackTimeOfWeapons());
            if (handler.leftWeapon)
                low = Mathf.Min(low, handler.leftWeapon.GetLowestAttackTimeOfWeapons());

            if (float.IsNaN(low) || float.IsInfinity(low) ||
                low >= unit.lowestAttackTimeOfWeapons) return;

            unit.lowestAttackTimeOfWeapons = low;
            string entity = unit.unitBlueprint && unit.unitBlueprint.Entity != null
                ? unit.unitBlueprint.Entity.Name : "?";
            // The entity and value pair is logged once, so units of one type spawning repeatedly
            // do not flood the log.
            if (gateReports.Add(entity + "|" + low))
                PortPlugin.Info("[rate-gate] " + entity + ": lowestAttackTimeOfWeapons -> " + low);
        }
    }

    [HarmonyPatch]
    internal static class SpawnHook
    {
        private static MethodBase TargetMethod()
        {
            // Picks the one Spawn overload with nine parameters. Single throws if there is not
            // exactly one, which fails this native hook and stops the load.
            return typeof(UnitBlueprint).GetMethods()
                .Single(x => x.Name == "Spawn" && x.GetParameters().Length == 9);
        }

        private static void Postfix(UnitBlueprint __instance, Unit unitToSpawn)
        {
            if (!PortPlugin.Ready || !PortRuntime.Owns(__instance) || !unitToSpawn) return;
            PortRuntime.SetIdentity(unitToSpawn);

            // The SpawnConfigured flag makes spawn setup run once per unit, even when Spawn
            // re-enters for the same unit.
            PortUnitState state = PortRuntime.Ensure<PortUnitState>(unitToSpawn.gameObject);
            if (state.SpawnConfigured) return;
            state.SpawnConfigured = true;

            try
            {
                PortPlugin.Manager.CodeOnSpawn(unitToSpawn, null);
                GameObject[] moves = __instance.objectsToSpawnAsChildren ?? new GameObject[0];
                // Snapshots the unit's direct children once, before the ability edits run.
                Transform[] children = unitToSpawn.transform.Cast<Transform>().ToArray();

                // Match source order and duplicates without reusing a child or re-running abilities.
                HashSet<Transform> used = new HashSet<Transform>();
                for (int index = 0; index < moves.Length; index++)
                {
                    if (!moves[index]) continue;

                    // Each blueprint entry takes the first unused child with the same name, minus
                    // "(Clone)". Example: moves [A, A, B] with children A(Clone), A(Clone),
                    // B(Clone) pairs indices 0, 1 and 2 with distinct children. An entry with no
                    // match is skipped, but its index is still used for the entries after it.
                    Transform child = children.FirstOrDefault(x => !used.Contains(x) &&
                        x.name.Replace("(Clone)", "") == moves[index].name);
                    if (!child) continue;
                    used.Add(child);

                    PortPlugin.Manager.EditCombatMoves(child.gameObject, index,
                        unitToSpawn, null);
                }

                PortRuntime.RestoreVisuals(unitToSpawn.gameObject);
            }
            catch (Exception exception)
            {
                PortPlugin.Report("Abilities for " + __instance.Entity.Name, exception);
            }
        }
    }

    [HarmonyPatch(typeof(UnitRig), "SpawnProps")]
    internal static class PropsHook
    {
        /// <summary>
        /// Resets the prop cursor at the start of each SpawnProps, so PropHook scans the blueprint
        /// from index 0.
        /// </summary>
        private static void Prefix(UnitRig __instance)
        {
            Unit unit = __instance.GetComponentInParent<Unit>();
            if (!PortPlugin.Ready || !PortRuntime.Owns(unit)) return;

            PortRuntime.SetIdentity(unit);
            PortRuntime.Ensure<PortUnitState>(unit.gameObject).NextPropIndex = 0;
        }
    }

    [HarmonyPatch(typeof(UnitRig), "SpawnProp")]
    internal static class PropHook
    {
        // Native SpawnProps clones every prop before invoking this method, so its
        // instance ID and visible position cannot identify the blueprint index.
        // Record only the source index; mutate the final clone after native code
        // has applied its own attachment logic.
        private static void Prefix(UnitRig __instance, CharacterItem prop, out int __state)
        {
            // Harmony hands __state from prefix to postfix. -1 marks a prop that is not an
            // expansion prop, and the postfix then does nothing.
            __state = -1;
            Unit unit = __instance.GetComponentInParent<Unit>();
            if (!PortPlugin.Ready || !PortRuntime.Owns(unit) || !prop) return;

            PortUnitState state = PortRuntime.Ensure<PortUnitState>(unit.gameObject);
            GameObject[] source = unit.unitBlueprint.m_props;
            // Scans forward from the cursor, so duplicates map to successive indices. Example:
            // m_props [hat, hat, coat] gives 0, 1 and 2 across three calls. A prop not found
            // leaves __state at -1 and the cursor unchanged.
            for (int i = state.NextPropIndex; source != null && i < source.Length; i++)
            {
                if (source[i] == prop.gameObject)
                {
                    __state = i;
                    state.NextPropIndex = i + 1;
                    return;
                }
            }
        }

        private static void Postfix(UnitRig __instance, GameObject __result,
            PropItemData propData, int __state)
        {
            if (__state < 0 || !__result) return;

            Unit unit = __instance.GetComponentInParent<Unit>();
            try
            {
                PortPlugin.Manager.EditClothes(__result,
                    __result.GetComponent<CharacterItem>(), propData, unit,
                    __state, null);
                PortRuntime.RestoreVisuals(__result);
            }
            catch (Exception exception)
            {
                PortPlugin.Report("Clothing for " + unit.unitBlueprint.Entity.Name +
                    "/" + __state, exception);
            }
        }
    }

    [HarmonyPatch(typeof(Unit), "Start")]
    internal static class UnitStartHook
    {
        // SpawnBlueprint clones hidden templates before this identity can be
        // supplied, so Start can bind the real unit after Unit.Awake.

        private static void Prefix(Unit __instance)
        {
            // Sets identity before native Start, even before Ready, for units cloned from
            // templates.
            if (PortRuntime.Owns(__instance)) PortRuntime.SetIdentity(__instance);
        }

        private static void Postfix(Unit __instance)
        {
            if (!PortPlugin.Ready || !PortRuntime.Owns(__instance)) return;
            PortUnitState state = PortRuntime.Ensure<PortUnitState>(__instance.gameObject);
            // The AfterSpawnConfigured flag makes after-spawn setup run once per unit.
            if (state.AfterSpawnConfigured) return;
            state.AfterSpawnConfigured = true;

            try
            {
                PortPlugin.Manager.CodeAfterSpawn(__instance, null);
                PortRuntime.RestoreVisuals(__instance.gameObject);
            }
            catch (Exception exception)
            {
                PortPlugin.Report("After-spawn setup for " + __instance.unitBlueprint.Entity.Name,
                    exception);
            }
        }
    }

    [HarmonyPatch(typeof(RangeWeapon), "SetProjectileStats")]
    internal static class ProjectileHook
    {
        private static void Prefix(RangeWeapon __instance, GameObject spawnedObject)
        {
            if (!PortPlugin.Ready || !spawnedObject) return;

            // The owner comes from the weapon's connected data when present, otherwise from the
            // nearest parent Unit.
            Unit unit = __instance.connectedData
                ? __instance.connectedData.unit
                : __instance.GetComponentInParent<Unit>();

            // The PortProjectile marker is added before editing, so a spawned object is edited at
            // most once, even if that edit throws.
            if (!PortRuntime.Owns(unit) || spawnedObject.GetComponent<PortProjectile>()) return;
            spawnedObject.AddComponent<PortProjectile>();

            try
            {
                PortPlugin.Manager.EditProjectiles(spawnedObject,
                    spawnedObject.GetComponentInChildren<ProjectileHit>(), unit, null);
                PortRuntime.RestoreVisuals(spawnedObject);
            }
            catch (Exception exception)
            {
                PortPlugin.Report("Projectile setup for " + unit.unitBlueprint.Entity.Name,
                    exception);
            }
        }
    }

    [HarmonyPatch(typeof(RangeWeapon), "Start")]
    internal static class MagazineStartHook
    {
        private static void Postfix(RangeWeapon __instance)
        {
            LegacyMagazine magazine = __instance.GetComponent<LegacyMagazine>();
            // Applies to any RangeWeapon carrying a LegacyMagazine, whether or not Ready is set.
            // Example: StartingAmmo 5 writes 5 into the private ammo field after native Start; the
            // default -1 leaves native ammo untouched.
            if (magazine && magazine.StartingAmmo >= 0)
            {
                AccessTools.Field(typeof(RangeWeapon), "ammo")
                    .SetValue(__instance, magazine.StartingAmmo);
            }
        }
    }

    [HarmonyPatch(typeof(RangeWeapon), "Reload")]
    internal static class ReloadHook
    {
        private static void Prefix(RangeWeapon __instance)
        {
            // Passes the weapon's LegacyMagazine, or null when it has none.
            PortRuntime.PlayReload(__instance.GetComponent<LegacyMagazine>());
        }
    }

    /// <summary>
    /// Stable expansion API over UnitBlueprint's rider and voice fields.
    /// </summary>
    public sealed class LegacyBlueprint
    {
        private readonly UnitBlueprint unit;
        private LegacyBlueprint(UnitBlueprint value) { unit = value; }

        /// <summary>
        /// Each call builds a new wrapper holding only the blueprint reference, so every wrapper
        /// reads and writes the same blueprint fields.
        /// </summary>
        public static LegacyBlueprint For(UnitBlueprint value)
        {
            return new LegacyBlueprint(value);
        }

        public UnitBlueprint[] Riders
        {
            get { return unit.UnitRiders; }
            set
            {
                // Calls SetNoCustomRider first, then writes the private Riders field directly.
                unit.SetNoCustomRider();
                AccessTools.Field(typeof(UnitBlueprint), "Riders").SetValue(unit, value);
            }
        }

        public string VocalRef
        {
            get { return unit.VocalRef; }
            set
            {
                // Creates a VoiceBundle when the blueprint has none, then clears the private
                // vocalPathData field after the reference changes.
                if (!unit.voiceBundle)
                    unit.voiceBundle = ScriptableObject.CreateInstance<VoiceBundle>();
                unit.voiceBundle.VocalRef = value;
                AccessTools.Field(typeof(UnitBlueprint), "vocalPathData").SetValue(unit, null);
            }
        }
    }

    public sealed class LegacyMagazine : MonoBehaviour
    {
        /// <summary>
        /// -1 means "keep native ammo"; MagazineStartHook applies only values of 0 or more.
        /// </summary>
        internal int StartingAmmo = -1;
        public string ReloadSound;

        private RangeWeapon Weapon { get { return GetComponent<RangeWeapon>(); } }

        public static LegacyMagazine For(RangeWeapon weapon)
        {
            // A null or destroyed weapon throws; otherwise the magazine is obtained through
            // PortRuntime.Ensure on the weapon's GameObject.
            if (!weapon) throw new ArgumentNullException("weapon");
            return PortRuntime.Ensure<LegacyMagazine>(weapon.gameObject);
        }

        public int InitialAmmo { get { return StartingAmmo; } set { StartingAmmo = value; } }
        /// <summary>
        /// Setters clamp their input: Capacity 0 becomes 1, ReloadSeconds -2 becomes 0, and
        /// ShotInterval 0 becomes 0.001.
        /// </summary>
        public int Capacity { get { return Weapon.magSize; } set { Weapon.magSize = Math.Max(1, value); } }
        public float ReloadSeconds { get { return Weapon.reloadTime; } set { Weapon.reloadTime = Math.Max(0f, value); } }
        public float ShotInterval
        {
            get { return Weapon.internalCooldown; }
            set { Weapon.internalCooldown = Math.Max(0.001f, value); }
        }
    }
}
