/*
 * Harmony prefixes that guard two game methods for units whose blueprint belongs to this port. For
 * other units each prefix returns true and the original runs unchanged. Returning false skips the
 * original method.
 */
using System;
using System.Reflection;
using HarmonyLib;
using TFBGames;
using Landfall.TABS;
using UnityEngine;

namespace ModernizationPort
{
    [HarmonyPatch(typeof(DodgeMove),"DoMove",new Type[]{typeof(Rigidbody),typeof(Rigidbody),typeof(DataHandler)})]
    internal static class DodgeMoveHook
    {
        private static readonly FieldInfo Data=AccessTools.Field(typeof(DodgeMove),"data");
        private static readonly FieldInfo Rigs=AccessTools.Field(typeof(DodgeMove),"allRigs");
        // Before the original runs, the private data and allRigs fields are filled from the unit's
        // data through reflection. Any move aimed at the body of a unit with no head is retargeted
        // to its main rigidbody. A warning is logged only for an active component, so a disabled
        // one is skipped silently.
        private static bool Prefix(DodgeMove __instance)
        {
            Unit unit=__instance.GetComponentInParent<Unit>();
            if (!PortRuntime.Owns(unit)) return true;
            bool active=__instance.isActiveAndEnabled;
            if (!RuntimeCompatibilityRules.CanDodge(active, unit.data != null, unit.data != null && unit.data.allRigs != null))
            {
                if (active) PortDiagnostics.Warn(unit, "DodgeMove skipped: unit data or ragdoll holder missing", __instance.name);
                return false;
            }
            Data.SetValue(__instance,unit.data); Rigs.SetValue(__instance,unit.data.allRigs);
            if (__instance.moves != null)
                foreach (CombatMoveDataInstance move in __instance.moves)
                    if (move != null && move.rigidbodyToMove == CombatMoveDataInstance.RigidBodyToMove.Body && !unit.data.head)
                    { move.rigidbodyToMove=CombatMoveDataInstance.RigidBodyToMove.Specific; move.specificRig=unit.data.mainRig; }
            return true;
        }
    }

    [HarmonyPatch(typeof(Mount),"Update")]
    internal static class MountUpdateHook
    {
        private static bool Prefix(Mount __instance)
        {
            Unit unit=__instance.GetComponent<Unit>();
            if (!PortRuntime.Owns(unit)) return true;
            // The original Update runs while the unit is mounted or once OtherData is set;
            // otherwise it is skipped and an info message is logged.
            if (RuntimeCompatibilityRules.CanUpdateMount(__instance.IsMounted, __instance.OtherData != null)) return true;
            PortDiagnostics.Info(unit,"Mount.Update deferred: rider has not entered a seat yet",null); return false;
        }
    }
}
