/*
 * Adds a spawn hook to the partial UManager class; calling it stores a usage note in its comment
 * field.
 */
using Landfall.TABS;
using UnityEngine;
using HarmonyLib;

namespace ModernizationPort.Legacy;

public partial class UManager {
    public void CodeOnSpawn(Unit unit, LandfallUnitDatabase db) {
        comment = "Always use CodeAfterSpawn() instead of this one, unless you want to run code before some of the units components are loaded (TeamColor...)";
    }
}
