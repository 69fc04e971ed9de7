/*
 * Resolves legacy template names to entries in per-category catalogs, allowing for differences in
 * prefix, case and punctuation. Each TemplateAlias rule holds a legacy name, alternate names to
 * try in order, and the units that need it. Apply walks the rules and calls TryFind for each
 * candidate, then falls back to a replacement supplied by the caller. It writes the result back
 * under the legacy name, so later lookups by that name hit directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;

namespace ModernizationPort
{
    internal enum TemplateRole { Ranged, Melee, Shoes, Shield }

    internal sealed class TemplateAlias
    {
        internal readonly string Category;
        internal readonly string LegacyName;
        internal readonly string[] AlternateNames;
        internal readonly string[] Units;
        internal readonly TemplateRole Role;
        /// <summary>
        /// Only an optional rule may stay unresolved; an unresolved required rule makes Apply
        /// throw.
        /// </summary>
        internal readonly bool Optional;
        internal TemplateAlias(string category,string name,TemplateRole role,string[] alternatives,string[] units,bool optional = false)
        { Category=category; LegacyName=name; Role=role; AlternateNames=alternatives; Units=units; Optional=optional; }
    }

    internal static class TemplateCompatibility
    {
        /// <summary>
        /// Only the shoes rule is optional.
        /// </summary>
        internal static readonly TemplateAlias[] Rules = {
            new TemplateAlias("clothes","NinjaShoes001",TemplateRole.Shoes,
                new[]{ "Ninja_Shoes001","Ninja_Shoes_001","NinjaShoes","ShoesNinja" },
                new[]{ "Ninja","Shogun","Samurai","Musketeer" },optional:true),
            new TemplateAlias("weapons","FanSpear",TemplateRole.Ranged,new[]{"Fan_Spear","Spear_Fan"},new[]{"Musketeer"}),
            new TemplateAlias("weapons","Shield_Tower",TemplateRole.Shield,
                new[]{"TowerShield","Tower_Shield","Shield Tower","Tower Shield"},new[]{"ShieldBearer","Shield Bearer"}),
            new TemplateAlias("weapons","Sword",TemplateRole.Melee,
                new[]{"SquireSword","SwordSquire","Sword_Squire","Sword_OneHanded"},new[]{"Squire","Knight"}),
            new TemplateAlias("weapons","Thrower_WheelBarrowApple",TemplateRole.Ranged,
                new[]{"Thrower_Wheelbarrow_Apple","WheelbarrowApple","Wheelbarrow_Apple","AppleThrower","Apple"},new[]{"Wheelbarrow"}),
            new TemplateAlias("weapons","Thrown_Spear",TemplateRole.Ranged,
                new[]{"ThrownSpear","Spear_Thrown","SpearThrower","ThrowingSpear"},new[]{"SpearThrower","Spear Thrower"})
        };

        /// <summary>
        /// Drops "(Clone)" and trims, then strips known prefixes one at a time until none match,
        /// then keeps only lowercased letters and digits. For example "E_B_Thrown_Spear(Clone)"
        /// becomes "B_Thrown_Spear", then "Thrown_Spear", then "thrownspear", which matches
        /// "ThrownSpear". Null or empty gives an empty string.
        /// </summary>
        internal static string Canonical(string name)
        {
            if (string.IsNullOrEmpty(name)) return "";
            name = name.Replace("(Clone)","").Trim();
            bool removed;
            do {
                removed = false;
                foreach (string p in new[]{ "CP_","WP_","W_","P_","Move_","E_","B_" })
                    if (name.StartsWith(p,StringComparison.OrdinalIgnoreCase)) { name = name.Substring(p.Length); removed=true; break; }
            } while (removed);
            var b = new StringBuilder();
            foreach (char c in name) if (char.IsLetterOrDigit(c)) b.Append(char.ToLowerInvariant(c));
            return b.ToString();
        }

        internal static bool TryFind<T>(IDictionary<string,T> catalog,string name,out T value) where T:class
        {
            // An exact key always wins before any fuzzy match.
            if (catalog.TryGetValue(name,out value)) return true;
            string wanted=Canonical(name);
            // Every key is canonicalised on each call. Only distinct non-null values are kept, and
            // Take(2) is enough to tell one match from several. Keys that share one object count
            // as a single match, but two different objects make the name ambiguous, and the lookup
            // then fails with value null.
            T[] matches = (from p in catalog where Canonical(p.Key)==wanted select p.Value).Where(v=>v!=null).Distinct().Take(2).ToArray();
            value = matches.Length==1 ? matches[0] : null;
            return matches.Length==1;
        }

        internal static void Apply<T>(IDictionary<string,Dictionary<string,T>> catalogs,
            Func<TemplateAlias,T,bool> valid,Func<TemplateAlias,T> nativeReplacement,Action<TemplateAlias,T> resolved) where T:class
        {
            foreach (TemplateAlias rule in Rules)
            {
                Dictionary<string,T> catalog=catalogs[rule.Category];
                T value=null;
                foreach (string candidate in new[] { rule.LegacyName }.Concat(rule.AlternateNames))
                {
                    T found;
                    // The legacy name is tried before the alternates, and an entry that is found
                    // is still rejected when valid says no.
                    if (TryFind(catalog,candidate,out found) && valid(rule,found)) { value=found; break; }
                }
                if (value == null)
                {
                    // valid receives the replacement even when it is null, so it must handle null.
                    T replacement = nativeReplacement(rule);
                    if (valid(rule, replacement)) value = replacement;
                }
                if (value == null)
                {
                    if (!rule.Optional)
                        throw new MissingMemberException("Required vanilla " + rule.Role + " template unavailable: " + rule.Category + "/" + rule.LegacyName + "; source units: " + string.Join(", ", rule.Units));
                }
                // For an optional rule with no match, null is stored under the legacy name and
                // passed to resolved.
                catalog[rule.LegacyName]=value;
                if (resolved != null) resolved(rule, value);
            }
        }
    }
}
