/*
 * Adds a delayed-initialization step to the partial UManager class that sets its comment field to
 * a fixed warning.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System;
using Object = UnityEngine.Object;
using UnityEngine.Events;
using System.Linq;
using Landfall.TABS;

namespace ModernizationPort.Legacy
{
    public partial class UManager
    {
        public void InitDelayed(LandfallUnitDatabase db)
        {
            // Plain assignment, so each call replaces any earlier comment text.
            comment = "Never use this, unless you want to grab objects from other mods";
        }
    }
}
