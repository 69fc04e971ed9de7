/*
 * Supplies native game objects to the template compatibility pass over the loader's dictionary.
 * Valid decides whether a found value fits a legacy alias's role, and Replacement searches native
 * unit blueprints for one that fits; each outcome is logged. The search tries the alias's listed
 * units first, then role-specific fallbacks.
 */
#nullable disable
using Landfall.TABS;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace ModernizationPort
{
	internal static class NativeTemplateAdapter
	{
		internal static void Apply()
		{
			TemplateCompatibility.Apply<object>(UModLoader.ULoader.VDic, Valid, Replacement,
				(rule, value) =>
				{
					var target = value as GameObject;
					// A result that is not a GameObject is logged as an omitted optional footwear
					// item.
					PortPlugin.Info(target
						? "Template resolved: " + rule.Category + "/" + rule.LegacyName + " -> " + target.name
						: "Optional footwear omitted: " + rule.Category + "/" + rule.LegacyName);
				});
		}

		static bool Valid(TemplateAlias rule, object value)
		{
			var target = value as GameObject;
			if (!target) return false;
			switch (rule.Role)
			{
				case TemplateRole.Ranged:
					return target.GetComponent<RangeWeapon>() != null;
				case TemplateRole.Melee:
					return target.GetComponent<MeleeWeapon>() != null;
				case TemplateRole.Shoes:
					var clothing = target.GetComponentInChildren<CharacterItem>(true);
					return clothing && clothing.GearT == UnitRig.GearType.Shoes;
				case TemplateRole.Shield:
					// A shield must be a weapon but not a ranged one. A ShieldWobble anywhere
					// below accepts it; otherwise it needs a name containing "shield" in any case,
					// such as "Round_Shield", on the object or on its item entity.
					if (target.GetComponent<Weapon>() == null || target.GetComponent<RangeWeapon>() != null) return false;
					if (target.GetComponentInChildren<ShieldWobble>(true)) return true;
					var item = target.GetComponentInChildren<WeaponItem>(true);
					return HasShieldName(target.name) || (item && item.Entity != null && HasShieldName(item.Entity.Name));
			}
			return false;
		}

		static bool HasShieldName(string name)
		{
			return name != null && name.IndexOf("shield", StringComparison.OrdinalIgnoreCase) >= 0;
		}

		static object Replacement(TemplateAlias rule)
		{
			foreach (var unitName in rule.Units)
			{
				var unit = NativeUnit(unitName);
				var result = FromUnit(rule, unit);
				if (result) return result;
			}
			if (rule.Role == TemplateRole.Shoes)
			{
				// Shoes absent from the listed units come from all character props, ordered by
				// ordinal name so the same prop is chosen on every run.
				return UModLoader.ULoader.Native.GetCharacterProps().Where(p => Valid(rule, p))
					.OrderBy(p => p.name, StringComparer.Ordinal).FirstOrDefault();
			}
			if (rule.LegacyName == "Thrower_WheelBarrowApple")
			{
				foreach (var unitName in new[] { "SpearThrower", "Musketeer" })
				{
					var result = FromUnit(rule, NativeUnit(unitName));
					if (result) return result;
				}
			}
			return null;
		}

		static UnitBlueprint NativeUnit(string name)
		{
			object value;
			// Returns null when the blueprints table lacks the name or holds something other than
			// a UnitBlueprint.
			if (!TemplateCompatibility.TryFind<object>(UModLoader.ULoader.VDic["blueprints"], name, out value)) return null;
			return value as UnitBlueprint;
		}

		static GameObject FromUnit(TemplateAlias rule, UnitBlueprint unit)
		{
			if (!unit) return null;
			if (rule.Role == TemplateRole.Shoes)
			{
				return (unit.m_props ?? new GameObject[0])
					.FirstOrDefault(p => Valid(rule, p));
			}
			// A fresh set for each search lets Weapons stop at blueprints it has already visited.
			return Weapons(unit, new HashSet<UnitBlueprint>()).FirstOrDefault(p => Valid(rule, p));
		}

		static IEnumerable<GameObject> Weapons(UnitBlueprint unit, HashSet<UnitBlueprint> seen)
		{
			// Yields the left weapon, the right weapon, rider weapons, then every Weapon under the
			// base; the seen set ends cycles among riders and skips blueprints reached twice.
			if (!unit || !seen.Add(unit)) yield break;
			if (unit.LeftWeapon) yield return unit.LeftWeapon;
			if (unit.RightWeapon) yield return unit.RightWeapon;
			foreach (var rider in unit.UnitRiders ?? new UnitBlueprint[0])
				foreach (var weapon in Weapons(rider, seen)) yield return weapon;
			if (unit.UnitBase)
			{
				foreach (var weapon in unit.UnitBase.GetComponentsInChildren<Weapon>(true))
					if (weapon) yield return weapon.gameObject;
			}
		}
	}
}
