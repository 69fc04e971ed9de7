/*
 * Turns exceptions thrown by native game methods into log entries about expansion units, and also
 * changes how BlockMove picks its rigs. Each failure report is a Harmony finalizer that collects
 * the units tied to the native component and hands them to PortDiagnostics.Failure. Failure keeps
 * only expansion-owned units, names them, and passes entity, issue and full exception text through
 * the shared DiagnosticGate before logging. Info, Warn and Failure all share that one gate.
 * Classes marked DiagnosticPatch only lose their reporting if they fail to patch; they never block
 * loading.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using BepInEx.Logging;
using HarmonyLib;
using UnityEngine;
using Landfall.TABS;

namespace ModernizationPort
{
    /// <summary>
    /// Converts native exceptions into actionable expansion issues. Logging always
    /// keeps the original root exception and its inner chain, preventing a secondary
    /// property/provider failure from masking the real cause again.
    /// </summary>
    internal static class PortDiagnostics
    {
        /// <summary>
        /// One gate serves Info, Warn and Failure; when Admit returns null the caller logs nothing.
        /// </summary>
        private static readonly DiagnosticGate gate = new DiagnosticGate(200);

        /// <summary>
        /// Resolves a display name. A null or destroyed unit gives "?", through Unity's bool
        /// conversion. Otherwise it uses the expansion registry name keyed by the blueprint
        /// entity's GUID when one exists, and the GameObject name as the last fallback.
        /// </summary>
        internal static string Name(Unit unit)
        {
            if (!unit) return "?";
            UnitBlueprint blueprint = unit.unitBlueprint;

            if (blueprint && blueprint.Entity != null &&
                UModLoader.ULoader.Names.TryGetValue(blueprint.Entity.GUID, out var name))
                return name;

            return unit.name;
        }

        internal static void Info(Unit unit, string issue, string detail)
        {
            string message = gate.Admit(Name(unit), issue, detail);

            if (message != null) PortPlugin.Info(message);
        }

        internal static void Warn(Unit unit, string issue, string detail)
        {
            string message = gate.Admit(Name(unit), issue, detail);

            if (message != null) PortPlugin.Warn(message);
        }

        /// <summary>
        /// Units the expansion does not own are dropped, so a failure that involves no owned unit
        /// logs nothing. Any error raised while building the report goes to PortPlugin.Report
        /// instead of escaping.
        /// </summary>
        internal static void Failure(
            string method, IEnumerable<Unit> units, Exception exception)
        {
            if (exception == null) return;

            try
            {
                // Distinct removes duplicates. For example, if a Mount's own unit and its other
                // side resolve to the same expansion unit, the entity reads as one name rather
                // than "X, X".
                Unit[] owned = units.Where(PortRuntime.Owns).Distinct().ToArray();
                if (owned.Length == 0) return;

                string entity = string.Join(", ", owned.Select(Name).ToArray());
                // The detail is exception.ToString(), which carries the inner-exception chain and
                // the stack trace.
                string message = gate.Admit(
                    entity,
                    method + " threw " + exception.GetType().Name,
                    exception.ToString());

                if (message != null) PortPlugin.Error(message);
            }
            catch (Exception reporting)
            {
                // Never let diagnostics replace the native failure being reported.
                PortPlugin.Report("Diagnostics for " + method, reporting);
            }
        }

        internal static Unit Of(Component component)
        {
            return component ? component.GetComponentInParent<Unit>() : null;
        }

        internal static Unit Of(DataHandler data)
        {
            return data ? data.unit : null;
        }
    }

    /// <summary>
    /// BlockMove calls this as it constructs its block state. A block with no
    /// hands and no weapon controller has no target source, so use the vehicle's
    /// own body as a zero-offset source instead of leaving the list empty.
    /// </summary>
    [HarmonyPatch(typeof(BlockMove), "GetAcceptableRigs")]
    internal static class BlockMoveAnchorHook
    {
        private static readonly FieldInfo Handler = AccessTools.Field(
            typeof(BlockMove), "weaponHandler");
        private static readonly FieldInfo Rigs = AccessTools.Field(
            typeof(BlockMove), "acceptableRigs");

        /// <summary>
        /// Returning true lets the native GetAcceptableRigs run. Returning false skips it after the
        /// anchor has been added. Units the expansion does not own always take the native path.
        /// </summary>
        private static bool Prefix(BlockMove __instance)
        {
            Unit unit = PortDiagnostics.Of(__instance);
            if (!PortRuntime.Owns(unit)) return true;

            // Both fields are private, so they are read through the FieldInfo handles resolved
            // once above.
            WeaponHandler handler = (WeaponHandler)Handler.GetValue(__instance);
            var rigs = (System.Collections.Generic.List<Rigidbody>)Rigs.GetValue(__instance);
            bool rightMelee = handler && handler.rightWeapon &&
                handler.rightWeapon.GetComponent<MeleeWeapon>() != null;
            bool leftMelee = handler && handler.leftWeapon &&
                handler.leftWeapon.GetComponent<MeleeWeapon>() != null;
            // Searches the whole hierarchy under the transform root for a HandLeft, not just this
            // object.
            bool handLeft = __instance.transform.root.GetComponentInChildren<HandLeft>() != null;

            // RuntimeCompatibilityRules makes the decision from these facts; a null rig list is
            // passed as zero rigs.
            if (!RuntimeCompatibilityRules.NeedsBlockAnchor(
                    handler != null, rightMelee, leftMelee,
                    rigs == null ? 0 : rigs.Count, handLeft))
                return true;

            Rigidbody anchor = unit.data ? unit.data.mainRig : null;
            // Without a main rigidbody or a rig list there is nothing to anchor to, so it warns
            // and falls back to the native method.
            if (!anchor || rigs == null)
            {
                PortDiagnostics.Warn(unit,
                    "BlockMove has neither hands nor a main rigidbody",
                    __instance.name);
                return true;
            }

            rigs.Add(anchor);
            PortDiagnostics.Info(unit,
                "BlockMove anchored to the vehicle body because its base has no hands",
                __instance.name);
            return false;
        }
    }

    /// <summary>
    /// Reports Mount failures of expansion units and their riders.
    /// </summary>
    [HarmonyPatch]
    [DiagnosticPatch]
    internal static class MountFailureReport
    {
        private static IEnumerable<MethodBase> TargetMethods()
        {
            yield return AccessTools.Method(typeof(Mount), "Update", null, null);
            yield return AccessTools.Method(typeof(Mount), "EnterMount", null, null);
        }

        /// <summary>
        /// Because this finalizer returns void, Harmony still rethrows the original exception after
        /// it runs; it only reports.
        /// </summary>
        private static void Finalizer(
            Exception __exception, Mount __instance, MethodBase __originalMethod)
        {
            if (__exception == null) return;
            List<Unit> units = new List<Unit>();
            units.Add(PortDiagnostics.Of(__instance));
            // The unit behind OtherData is added too, so the report names either side when it is
            // expansion-owned.
            units.Add(PortDiagnostics.Of(__instance ? __instance.OtherData : null));

            PortDiagnostics.Failure(
                "Mount." + __originalMethod.Name,
                units,
                __exception);
        }
    }

    /// <summary>
    /// Reports DodgeMove failures for expansion units. The coroutine's reference
    /// to its owner identifies expansion dodges.
    /// </summary>
    [HarmonyPatch(typeof(DodgeMove), "DoMove",
        new Type[] { typeof(Rigidbody), typeof(Rigidbody), typeof(DataHandler) })]
    [DiagnosticPatch]
    internal static class DodgeMoveFailureReport
    {
        private static void Finalizer(Exception __exception, DodgeMove __instance)
        {
            if (__exception == null) return;

            PortDiagnostics.Failure("DodgeMove.DoMove",
                new Unit[] { PortDiagnostics.Of(__instance) },
                __exception);
        }
    }

    /// <summary>
    /// Reports failures inside the DoMoveSequence coroutine. Its body runs in a nested iterator
    /// type, not in DodgeMove itself.
    /// </summary>
    [HarmonyPatch]
    [DiagnosticPatch]
    internal static class DodgeSequenceFailureReport
    {
        private static FieldInfo owner;

        /// <summary>
        /// Single throws if no nested type, or more than one, has this prefix. Since the class is
        /// marked DiagnosticPatch, that only logs at load. The owner field handle is cached here
        /// for the finalizer.
        /// </summary>
        private static MethodBase TargetMethod()
        {
            Type type = typeof(DodgeMove).GetNestedTypes(BindingFlags.NonPublic)
                .Single(t => t.Name.StartsWith("<DoMoveSequence>"));
            owner = AccessTools.Field(type, "<>4__this");
            return AccessTools.Method(type, "MoveNext", null, null);
        }

        private static void Finalizer(Exception __exception, object __instance)
        {
            if (__exception == null) return;

            // The iterator's <>4__this field holds the DodgeMove that started it. If that field
            // was not found, the unit resolves to null.
            DodgeMove instance = owner == null ? null : owner.GetValue(__instance) as DodgeMove;
            PortDiagnostics.Failure("DodgeMove.DoMoveSequence",
                new Unit[] { PortDiagnostics.Of(instance) },
                __exception);
        }
    }

    [HarmonyPatch(typeof(BlockMove), "ProjectileBlock")]
    [DiagnosticPatch]
    internal static class BlockMoveFailureReport
    {
        private static void Finalizer(Exception __exception, BlockMove __instance)
        {
            if (__exception == null) return;

            PortDiagnostics.Failure("BlockMove.ProjectileBlock",
                new Unit[] { PortDiagnostics.Of(__instance) },
                __exception);
        }
    }

    /// <summary>
    /// Reports failures while removing a placed unit, including its riders.
    /// </summary>
    [HarmonyPatch(typeof(Landfall.TABS.UnitPlacement.UnitPlacementBrush),
        "RemoveUnitInternal")]
    [DiagnosticPatch]
    internal static class RemoveUnitFailureReport
    {
        /// <summary>
        /// The unit parameter binds to the native argument of the same name. Riders from its
        /// RiderHolder are appended, and Failure later drops any that are not owned.
        /// </summary>
        private static void Finalizer(Exception __exception, Unit unit)
        {
            if (__exception == null) return;

            List<Unit> units = new List<Unit>();
            units.Add(unit);
            RiderHolder holder = unit ? unit.GetComponent<RiderHolder>() : null;

            if (holder && holder.riders != null)
                foreach (GameObject rider in holder.riders)
                    if (rider) units.Add(rider.GetComponent<Unit>());

            PortDiagnostics.Failure("UnitPlacement.RemoveUnitInternal",
                units,
                __exception);
        }
    }

    [HarmonyPatch]
    [DiagnosticPatch]
    internal static class CharacterMovementFailureReport
    {
        /// <summary>
        /// When Prepare returns false Harmony skips the whole class, so the hook is simply absent
        /// when no CharacterMovement type exists.
        /// </summary>
        private static bool Prepare()
        {
            return AccessTools.TypeByName("CharacterMovement") != null;
        }

        /// <summary>
        /// Yields only the methods AccessTools can find, so a missing Start, Update or FixedUpdate
        /// leaves just that method unpatched.
        /// </summary>
        private static IEnumerable<MethodBase> TargetMethods()
        {
            Type type = AccessTools.TypeByName("CharacterMovement");
            string[] names = { "Start", "Update", "FixedUpdate" };

            foreach (string name in names)
            {
                MethodInfo method = AccessTools.Method(type, name, null, null);
                if (method != null) yield return method;
            }
        }

        private static void Finalizer(Exception __exception, MonoBehaviour __instance,
            MethodBase __originalMethod)
        {
            if (__exception == null) return;

            PortDiagnostics.Failure("CharacterMovement." + __originalMethod.Name,
                new Unit[] { PortDiagnostics.Of(__instance) },
                __exception);
        }
    }
}
