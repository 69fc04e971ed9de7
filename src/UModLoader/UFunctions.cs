/*
 * Creates mod factions and unit blueprints by cloning existing game assets. Each clone gets its
 * own entity and ID from ULoader.Identity, is registered through ULoader.Register, is recorded for
 * ULoader.Rollback, and is filed by name in the Modernization buckets of MDic. ULoader.Prepare
 * must run first, because it sets Native and builds MDic.
 */
using Landfall.TABS;
using System;
using System.Linq;
using UnityEngine;

namespace UModLoader
{
    public static class UFunctions
    {
        public static string AssemName() => "Modernization";
        public static string ModNamify(string name) => "Modernization/" + name;
        /// <summary>
        /// Created entities map to "Modernization/&lt;name&gt;". Any other entity gives its own
        /// Name, and null gives an empty string.
        /// </summary>
        public static string ModName(DatabaseEntity entity) => entity != null && ULoader.Names.TryGetValue(entity.GUID, out string name) ? ModNamify(name) : entity != null ? entity.Name : "";

        public static Faction CreateFaction(string name, UnitBlueprint[] units, Sprite icon)
        {
            // The first faction that is shown in menus serves as the template, so First throws if
            // there is none.
            Faction faction = UnityEngine.Object.Instantiate(ULoader.Native.GetFactions().First(x => x && x.m_displayFaction));
            ULoader.Identity(faction, "faction", name);
            faction.name = "Modernization/" + name;
            faction.Units = units ?? new UnitBlueprint[0];
            faction.m_displayFaction = true;
            // The count is read before Register adds this faction, so the new index comes after
            // every existing one.
            faction.index = ULoader.Native.GetFactions().Count();
            if (icon) faction.Entity.SetSpriteIcon(icon);
            ULoader.Register(faction, faction, "m_factions");
            ULoader.CreatedFactions.Add(faction);
            ULoader.MDic[AssemName()]["factions"].Add(name, faction);
            return faction;
        }

        public static UnitBlueprint CreateUnit(string name, UnitBlueprint original, Faction faction, Sprite icon)
        {
            UnitBlueprint unit = UnityEngine.Object.Instantiate(original);
            ULoader.Identity(unit, "unit", name);
            unit.name = "Modernization/" + name;
            if (original.voiceBundle)
            {
                // Instantiate gives the unit its own voice bundle instead of sharing the
                // original's.
                unit.voiceBundle = UnityEngine.Object.Instantiate(original.voiceBundle);
                unit.voiceBundle.hideFlags = HideFlags.DontSave;
            }
            unit.SetNoCustomRider();
            if (icon) unit.Entity.SetSpriteIcon(icon);
            ULoader.Register(unit, unit, "m_unitBlueprints");
            ULoader.CreatedUnits.Add(unit);
            ULoader.MDic[AssemName()]["blueprints"].Add(name, unit);
            // The unit is appended by building a new array one element longer.
            var units = faction.Units.ToList();
            units.Add(unit);
            faction.Units = units.ToArray();
            return unit;
        }
    }
}
