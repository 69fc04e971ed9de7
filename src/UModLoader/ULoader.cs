/*
 * Builds name lookups over the game's native content and registers cloned mod content in the live
 * database. Prepare fills VDic with case-insensitive name variants for each native asset, adds
 * aliases, and throws if a required template name cannot be found. Identity and Register give each
 * clone a hashed ID and put it into both the database registry and the asset loader's table.
 * CreatedUnits, CreatedFactions and Names record that work so Rollback can undo it.
 */
using HarmonyLib;
using Landfall.TABS;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace UModLoader
{
    public static class ULoader
    {
        internal static DM.ContentDatabase Content;
        internal static DM.LandfallContentDatabase Native;
        /// <summary>
        /// This holds the English localisation table, which maps entity names to display text. It
        /// is filled in Prepare and read by Index.
        /// </summary>
        private static Dictionary<string, string> language;
        private const int ModId = 1459449901;
        internal static readonly List<UnitBlueprint> CreatedUnits = new List<UnitBlueprint>();
        internal static readonly List<Faction> CreatedFactions = new List<Faction>();
        /// <summary>
        /// This maps each generated ID to the plain name passed to Identity, and ModName reads it.
        /// </summary>
        internal static readonly Dictionary<DatabaseID, string> Names = new Dictionary<DatabaseID, string>();

        /// <summary>
        /// Each entry maps a category to a case-insensitive lookup from name variants to native
        /// assets.
        /// </summary>
        public static Dictionary<string, Dictionary<string, object>> VDic { get; private set; }
        /// <summary>
        /// The structure is mod, then bucket, then name, then created object. Only the
        /// "Modernization" mod is built, and it has only the blueprints and factions buckets.
        /// </summary>
        public static Dictionary<string, Dictionary<string, Dictionary<string, object>>> MDic { get; private set; }

        /// <summary>
        /// Calling Prepare again replaces VDic and MDic with fresh, empty dictionaries.
        /// </summary>
        internal static void Prepare(DM.ContentDatabase content)
        {
            Content = content;
            Native = content.LandfallContentDatabase;
            VDic = new Dictionary<string, Dictionary<string, object>>();
            foreach (string bucket in new[] { "blueprints", "weapons", "clothes", "moves", "bases", "explosions" })
            {
                VDic.Add(bucket, new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase));
            }
            MDic = new Dictionary<string, Dictionary<string, Dictionary<string, object>>>
            {
                { "Modernization", new Dictionary<string, Dictionary<string, object>>
                    {
                        { "blueprints", new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase) },
                        { "factions", new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase) }
                    }
                }
            };
            language = Localizer.GetLanguage(Localizer.Language.English);
            foreach (UnitBlueprint unit in Native.GetUnitBlueprints())
            {
                Add("blueprints", unit.Entity.Name, unit);
                // A unit can also be found by its English display name, in addition to its entity
                // name.
                if (language.TryGetValue(unit.Entity.Name, out string english)) Add("blueprints", english, unit);
            }
            Index("weapons", Native.GetWeapons());
            Index("clothes", Native.GetCharacterProps());
            Index("moves", Native.GetCombatMoves());
            Index("bases", Native.GetUnitBases());
            foreach (GameObject projectile in Native.GetProjectiles())
            {
                if (projectile) Add("projectiles-unused", projectile.name, projectile);
            }
            foreach (Explosion explosion in Resources.FindObjectsOfTypeAll<Explosion>())
            {
                if (explosion) Add("explosions", explosion.gameObject.name, explosion.gameObject);
            }
            // "CavalryKnight" is filled from the first of the two alternatives present, and only
            // if it is not already a key.
            Alias("blueprints", "CavalryKnight", "Cavalry", "Cavalry Knight");
            ModernizationPort.NativeTemplateAdapter.Apply();
            // Each required item is a bucket and name pair. Every missing pair is reported as
            // "bucket/name" in one exception, so startup stops before any mod content is created.
            string[] missing = ModernizationPort.RequiredTemplates.Items.Where(p => !VDic[p[0]].ContainsKey(p[1])).Select(p => p[0] + "/" + p[1]).ToArray();
            if (missing.Length > 0) throw new MissingMemberException("Vanilla templates unavailable: " + string.Join(", ", missing));
            ModernizationPort.PortPlugin.Info("Template preflight complete: " + ModernizationPort.RequiredTemplates.Items.Length + " required names resolved.");
        }

        /// <summary>
        /// Indexes each root under its own name and under the entity name and English name of every
        /// IDatabaseEntity component. Inactive children are searched too. All of these keys point
        /// to the root object.
        /// </summary>
        private static void Index(string category, IEnumerable<GameObject> objects)
        {
            foreach (GameObject root in objects)
            {
                if (!root) continue;
                Add(category, root.name, root);
                foreach (Component component in root.GetComponentsInChildren<Component>(true))
                {
                    if (component is IDatabaseEntity entity && entity.Entity != null)
                    {
                        Add(category, entity.Entity.Name, root);
                        if (language.TryGetValue(entity.Entity.Name, out string english)) Add(category, english, root);
                    }
                }
            }
        }

        /// <summary>
        /// Stores several spellings of one key, and the first value stored for a spelling wins. For
        /// example, "CP_Viking Helmet" is stored as itself and as "Viking Helmet", "VikingHelmet"
        /// and "CP_VikingHelmet".
        /// </summary>
        private static void Add(string category, string key, object value)
        {
            // Empty names and categories that have no bucket in VDic are ignored.
            if (string.IsNullOrEmpty(key) || !VDic.TryGetValue(category, out var dictionary)) return;
            key = key.Replace("(Clone)", "").Trim();
            if (!dictionary.ContainsKey(key)) dictionary.Add(key, value);
            string unprefixed = key;
            bool changed;
            // Prefixes are stripped repeatedly, so "CP_P_Sword" becomes "P_Sword" and then
            // "Sword".
            do
            {
                changed = false;
                foreach (string prefix in new[] { "CP_", "P_", "W_", "WP_", "Move_", "E_", "B_" })
                {
                    if (unprefixed.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
                    {
                        unprefixed = unprefixed.Substring(prefix.Length);
                        changed = true;
                        break;
                    }
                }
            }
            while (changed);
            if (!dictionary.ContainsKey(unprefixed)) dictionary.Add(unprefixed, value);
            string compact = unprefixed.Replace(" ", "");
            if (!dictionary.ContainsKey(compact)) dictionary.Add(compact, value);
            // This removes the spaces from the full prefixed key, not from the unprefixed one.
            string spaced = key.Replace(" ", "");
            if (!dictionary.ContainsKey(spaced)) dictionary.Add(spaced, value);
        }

        internal static void Alias(string category, string key, params string[] alternatives)
        {
            var dictionary = VDic[category];
            if (dictionary.ContainsKey(key)) return;
            foreach (string candidate in alternatives)
            {
                if (dictionary.TryGetValue(candidate, out object value))
                {
                    dictionary.Add(key, value);
                    return;
                }
            }
        }

        /// <summary>
        /// Computes an FNV-1a style hash over the UTF-16 characters, with wraparound
        /// multiplication. The top bit is masked off so the result lies between 0 and int.MaxValue.
        /// The value depends only on the text, so the same kind and name give the same ID on every
        /// load.
        /// </summary>
        private static int StableId(string text)
        {
            unchecked
            {
                uint hash = 2166136261;
                foreach (char value in text) { hash ^= value; hash *= 16777619; }
                return (int)(hash & 0x7fffffff);
            }
        }

        /// <summary>
        /// The owner gets a shallow copy of its entity, so changing the GUID and Name does not
        /// change the template it was cloned from. Names.Add throws if the same kind and name, or a
        /// hash collision, has already been registered.
        /// </summary>
        internal static void Identity(IDatabaseEntity owner, string kind, string name)
        {
            DatabaseEntity value = owner.Entity.ShallowCopy();
            value.GUID = new DatabaseID(ModId, StableId(kind + "/" + name));
            value.Name = name;
            AccessTools.Field(typeof(DatabaseEntity), "m_unlockKey").SetValue(value, "");
            // The copy is written into the owner's private m_entity field by reflection.
            AccessTools.Field(owner.GetType(), "m_entity").SetValue(owner, value);
            Names.Add(value.GUID, name);
        }

        /// <summary>
        /// Adds the object under its entity GUID to a database registry, chosen by field name, and
        /// to the asset loader's non-streamable table. A duplicate in either one throws before
        /// anything is changed.
        /// </summary>
        internal static void Register(IDatabaseEntity entity, UnityEngine.Object obj, string field)
        {
            var registry = (IDictionary)AccessTools.Field(typeof(DM.LandfallContentDatabase), field).GetValue(Native);
            var assets = (IDictionary)AccessTools.Field(Content.AssetLoader.GetType(), "m_nonStreamableAssets").GetValue(Content.AssetLoader);
            if (registry.Contains(entity.Entity.GUID) || assets.Contains(entity.Entity.GUID)) throw new InvalidOperationException("Modernization ID already registered: " + entity.Entity.Name);
            registry.Add(entity.Entity.GUID, obj);
            // If the second insert fails, the first is undone, so the object never stays in just
            // one of the two tables.
            try { assets.Add(entity.Entity.GUID, obj); } catch { registry.Remove(entity.Entity.GUID); throw; }
        }

        /// <summary>
        /// Takes every created unit and faction out of both tables, destroys the clones and any
        /// cloned voice bundles, and then empties the tracking collections. It does nothing if
        /// Prepare never ran.
        /// </summary>
        internal static void Rollback()
        {
            if (Content == null) return;
            var assets = (IDictionary)AccessTools.Field(Content.AssetLoader.GetType(), "m_nonStreamableAssets").GetValue(Content.AssetLoader);
            foreach (UnitBlueprint unit in CreatedUnits)
            {
                ((IDictionary)AccessTools.Field(typeof(DM.LandfallContentDatabase), "m_unitBlueprints").GetValue(Native)).Remove(unit.Entity.GUID);
                assets.Remove(unit.Entity.GUID);
                if (unit.voiceBundle) UnityEngine.Object.Destroy(unit.voiceBundle);
                UnityEngine.Object.Destroy(unit);
            }
            foreach (Faction faction in CreatedFactions)
            {
                ((IDictionary)AccessTools.Field(typeof(DM.LandfallContentDatabase), "m_factions").GetValue(Native)).Remove(faction.Entity.GUID);
                assets.Remove(faction.Entity.GUID);
                UnityEngine.Object.Destroy(faction);
            }
            CreatedUnits.Clear();
            CreatedFactions.Clear();
            Names.Clear();
        }
    }
}
