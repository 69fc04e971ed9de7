/*
 * Maps legacy numeric indices to vanilla unit blueprints, unit bases and weapon objects, all
 * looked up by name in ULoader.VDic["blueprints"]. An unmapped index throws NotSupportedException,
 * and a name that cannot be resolved throws MissingMemberException, so a missing template fails at
 * the call. Validate calls every mapped index once, so a missing template throws there; it also
 * checks that each weapon carries a RangeWeapon on its own root.
 */
using System;
using UModLoader;
using Landfall.TABS;
using UnityEngine;

namespace ModernizationPort
{
    public static class LegacyTemplates
    {
        /// <summary>
        /// Candidate names are tried in the order given, and the first one present wins, e.g.
        /// Named("Valkyrie", "ValkyrieUnit") uses "ValkyrieUnit" only when "Valkyrie" is absent.
        /// </summary>
        private static UnitBlueprint Named(params string[] names)
        {
            foreach (string name in names)
            {
                object value;
                if (ULoader.VDic["blueprints"].TryGetValue(name, out value)) return (UnitBlueprint)value;
            }
            throw new MissingMemberException("Required vanilla blueprint: " + string.Join(" / ", names));
        }

        public static UnitBlueprint Blueprint(int legacyIndex)
        {
            switch (legacyIndex)
            {
                case 17: return Named("Healer");
                case 81: return Named("Valkyrie", "ValkyrieUnit");
            }
            throw new NotSupportedException("Unmapped legacy blueprint " + legacyIndex);
        }
        public static GameObject Base(int legacyIndex)
        {
            switch (legacyIndex)
            {
                case 4: return Named("Wheelbarrow").UnitBase;
                case 12: return Named("CavalryKnight").UnitBase;
            }
            throw new NotSupportedException("Unmapped legacy base " + legacyIndex);
        }
        public static GameObject Weapon(int legacyIndex)
        {
            UnitBlueprint template;
            switch (legacyIndex)
            {
                case 2: template = Named("Archer"); break;
                case 14: template = Named("Cannon"); break;
                case 70:
                case 44: template = Named("Musketeer"); break;
                case 49: template = Named("BombThrower", "Bomb Thrower"); break;
                case 50: template = Named("BombCannon", "Bomb Cannon"); break;
                default: throw new NotSupportedException("Unmapped legacy weapon " + legacyIndex);
            }
            // When the template has no RightWeapon, the first RangeWeapon under its UnitBase is
            // used instead, including one on an inactive child.
            GameObject weapon = template.RightWeapon;
            if (!weapon && template.UnitBase)
            {
                RangeWeapon range = template.UnitBase.GetComponentInChildren<RangeWeapon>(true);
                if (range) weapon = range.gameObject;
            }
            if (!weapon) throw new MissingMemberException("Vanilla weapon unavailable: " + template.Entity.Name);
            return weapon;
        }

        internal static void Validate()
        {
            int[] weapons = { 2, 14, 44, 49, 50, 70 };
            foreach (int index in weapons)
            {
                GameObject weapon = Weapon(index);
                // Weapon may return a child holding a RangeWeapon, but Validate requires the
                // component on the returned object itself.
                if (!weapon.GetComponent<RangeWeapon>()) throw new MissingMemberException("Template is not a ranged weapon: " + weapon.name);
            }
            Base(4); Base(12); Blueprint(17); Blueprint(81);
        }
    }
}
