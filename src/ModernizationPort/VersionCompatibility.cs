/*
 * Static tables, pure decision rules used by the rest of the port, and a gate that limits repeated
 * diagnostics. The rule methods take plain booleans and counts, so the Harmony hooks and
 * VehicleCompatibility read the values from game objects and act on the answer.
 */
using System;
using System.Collections.Generic;
using Landfall.TABS;
using UnityEngine;

namespace ModernizationPort {
    internal static class RequiredTemplates {
        /// <summary>
        /// Pairs of category and template name; every legacy name in TemplateCompatibility.Rules
        /// appears here.
        /// </summary>
        internal static readonly string[][] Items = {
            new[]{"blueprints","Cannon"},new[]{"blueprints","CavalryKnight"},new[]{"blueprints","Clubber"},
            new[]{"blueprints","Healer"},new[]{"blueprints","Musketeer"},new[]{"blueprints","Wheelbarrow"},
            new[]{"clothes","Ancient_Belt001"},new[]{"clothes","Ancient_Belt004"},new[]{"clothes","Ancient_ChestArmor003"},
            new[]{"clothes","Ancient_Helmet004"},new[]{"clothes","Ancient_Shirt002"},new[]{"clothes","Halloween_Archer_Glove002"},
            new[]{"clothes","Halloween_Archer_Wrist"},new[]{"clothes","Medieval_Pants002"},new[]{"clothes","NinjaShoes001"},
            new[]{"clothes","Renaissance_HandGuard"},
            new[]{"clothes","Renaissance_Shirt005"},new[]{"explosions","E_ExplosionBombCannon"},new[]{"explosions","E_ExplosionSamuraiGiant"},
            new[]{"moves","BarrelArmor_ArmLeft"},new[]{"moves","BarrelArmor_ArmRight"},new[]{"moves","BarrelArmor_ElbowLeft"},
            new[]{"moves","BarrelArmor_ElbowRight"},new[]{"moves","BarrelArmor_Head"},new[]{"moves","BarrelArmor_Hip"},
            new[]{"moves","BarrelArmor_KneeLeft"},new[]{"moves","BarrelArmor_KneeRight"},new[]{"moves","BarrelArmor_LegLeft"},
            new[]{"moves","BarrelArmor_LegRight"},new[]{"moves","BarrelArmor_Torso"},new[]{"moves","BlockShogun"},
            new[]{"moves","CavalryCharge"},new[]{"moves","Chukonu_Walk"},new[]{"moves","Fencer_Dodge"},new[]{"moves","FireBreath"},
            new[]{"moves","FireBreath_Wheelbarrow"},new[]{"moves","MinotaurCharge"},new[]{"moves","SwordArtParry"},
            new[]{"moves","Wings"},new[]{"weapons","BrawlerAxe"},new[]{"weapons","Chukonu"},new[]{"weapons","FanSpear"},
            new[]{"weapons","Musket"},
            new[]{"weapons","PriestStaff"},new[]{"weapons","Shield_Tower"},new[]{"weapons","Stick"},new[]{"weapons","Sword"},
            new[]{"weapons","Thrower_WheelBarrowApple"},
            new[]{"weapons","Thrown_Spear"}
        };
    }

    internal static class RuntimeCompatibilityRules {
        /// <summary>
        /// Riders that do not exist are trimmed from the end, but gaps before the last existing
        /// rider count. For example [A, null, B, null] gives 3, while a null array or all-null
        /// riders give 0.
        /// </summary>
        internal static int RequiredSeats<T>(T[] riders, Func<T, bool> exists) {
            int required = riders == null ? 0 : riders.Length;
            while (required > 0 && !exists(riders[required - 1])) required--;
            return required;
        }

        /// <summary>
        /// Negative counts throw; 3 submeshes and 2 materials give 2 slots.
        /// </summary>
        internal static int MaterialSlots(int submeshes, int materials) {
            if (submeshes < 0 || materials < 0) throw new ArgumentOutOfRangeException();
            return Math.Min(submeshes, materials);
        }
        internal static bool CanDodge(bool enabled, bool data, bool rigidbodies) => enabled && data && rigidbodies;

        internal static bool CanUpdateMount(bool mounted, bool otherData) => mounted || otherData;
        internal static bool NeedsBlockAnchor(bool hasWeaponHandler, bool meleeRight, bool meleeLeft,
                                              int collectedRigs, bool hasLeftHand) {
            return hasWeaponHandler && !meleeRight && !meleeLeft && collectedRigs == 0 && !hasLeftHand;
        }
    }

    internal sealed class DiagnosticGate {
        private readonly int limit;
        private bool overflowReported;
        private readonly HashSet<string> seen = new HashSet<string>(StringComparer.Ordinal);

        /// <summary>
        /// A limit of zero or less acts as one.
        /// </summary>
        internal DiagnosticGate(int limit) { this.limit = Math.Max(1, limit); }
        /// <summary>
        /// Counts admitted keys, at most limit.
        /// </summary>
        internal int Count => seen.Count;

        /// <summary>
        /// Returns the message to log, or null to stay silent. The key is built from unit and issue
        /// only, so a repeat with a different detail is dropped. With limit 2: A/x logs, A/x again
        /// gives null, B/y logs, C/z gives the single suppression notice, and D/w and any later new
        /// keys give null.
        /// </summary>
        internal string Admit(string unit, string issue, string detail) {
            string key = (unit ?? "?") + "\n" + (issue ?? "?");
            if (seen.Contains(key)) return null;
            if (seen.Count >= limit) {
                if (overflowReported) return null;
                overflowReported = true;
                return "Further unit diagnostics suppressed after " + limit + " distinct reports.";
            }
            seen.Add(key);
            return "[unit: " + (string.IsNullOrEmpty(unit) ? "?" : unit) + "] " + issue +
                (string.IsNullOrEmpty(detail) ? "" : ": " + detail);
        }
    }
}
