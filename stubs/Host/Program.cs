// Stand-in for the game program and BepInEx's start: builds the game's content, loads the
// plug-ins from BepInEx/plugins as BepInEx does, runs frames and takes typed commands.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using BepInEx;
using BepInEx.Configuration;
using DM;
using Landfall.TABS;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace GameHost
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            Game.Start(AppContext.BaseDirectory);
            Chainloader.LoadPlugins();
            Console.WriteLine("[Game] ready; type commands (wait, factions, show, spawn, units, fire, dodge, block, remove, kill, destroy, menu, battle, language, font, key, click, ui, config, quit)");
            string line;
            while ((line = Console.ReadLine()) != null)
                if (!Game.Execute(line)) break;
        }
    }

    public static class Game
    {
        public const float FrameSeconds = 0.05f;
        private static readonly Dictionary<int, Unit> units = new Dictionary<int, Unit>();
        private static readonly HashSet<Unit> known = new HashSet<Unit>();

        /// <summary>Builds the game's content in the given game folder; plug-ins are loaded after.</summary>
        public static void Start(string gameRoot)
        {
            Paths.GameRootPath = gameRoot;
            Content.Build();
        }

        public static void Wait(float seconds)
        {
            // Game time advances in fixed 0.05 s steps, unlike Unity, whose frame time follows the
            // real clock. "wait 1" runs 20 steps, and the 1e-4 margin keeps float rounding from
            // adding a 21st. "wait 0.01" still runs one full step, because t = 0 passes the test.
            for (float t = 0; t < seconds - 1e-4f; t += FrameSeconds) { EngineLoop.Step(FrameSeconds); Track(); }
        }

        /// <summary>Gives an id to each unit that has appeared on the field.</summary>
        private static void Track()
        {
            foreach (Unit unit in Resources.FindObjectsOfTypeAll<Unit>())
                if (unit.gameObject.activeInHierarchy && known.Add(unit))
                {
                    int id = units.Count + 1;
                    units[id] = unit;
                    Console.WriteLine("[Game] unit " + id + ": " + UnitName(unit) + " (" + (unit.data ? unit.data.team.ToString() : "?") + ")");
                }
        }

        public static Unit UnitById(int id) { return units.TryGetValue(id, out Unit unit) ? unit : null; }
        public static int IdOf(Unit unit) { return units.FirstOrDefault(p => p.Value == unit).Key; }
        private static string UnitName(Unit unit) { return unit.unitBlueprint && unit.unitBlueprint.Entity != null ? unit.unitBlueprint.Entity.Name : unit.name; }

        /// <summary>Runs one typed command; false ends the game.</summary>
        public static bool Execute(string line)
        {
            List<string> words = Split(line);
            if (words.Count == 0) return true;
            string arg = words.Count > 1 ? words[1] : null;
            try
            {
                switch (words[0].ToLowerInvariant())
                {
                    case "quit": return false;
                    case "wait": Wait(float.Parse(arg, System.Globalization.CultureInfo.InvariantCulture)); break;
                    case "factions": Factions(); break;
                    case "show": Show(arg); break;
                    case "config": Config(arg, words.Count > 2 ? words[2] : ""); break;
                    case "spawn": Spawn(arg, words.Count > 2 ? words[2] : "red"); break;
                    case "units": foreach (var p in units) Console.WriteLine(p.Key + ": " + (p.Value ? UnitName(p.Value) + ", " + p.Value.data.team + ", " + (p.Value.dead ? "dead" : "alive") : "removed")); break;
                    case "fire": Fire(Need(arg), words.Count > 2 ? int.Parse(words[2]) : 1); break;
                    case "dodge": foreach (DodgeMove move in Need(arg).GetComponentsInChildren<DodgeMove>()) move.DoMove(null, null, null); break;
                    case "block": foreach (BlockMove move in Need(arg).GetComponentsInChildren<BlockMove>().Where(b => b.isActiveAndEnabled)) move.ProjectileBlock(Need(arg).transform.position + Vector3.forward * 5); break;
                    case "remove": Content.Brush.RemoveUnitInternal(Need(arg)); Wait(FrameSeconds); break;
                    case "kill": Need(arg).data.healthHandler.Die(); Console.WriteLine("[Game] unit " + arg + " died"); break;
                    case "destroy": Destroy(arg); break;
                    case "menu": Content.MainMenu.SetActive(true); Console.WriteLine("[Game] main menu shown"); break;
                    case "battle": Content.MainMenu.SetActive(false); Console.WriteLine("[Game] main menu gone: battle"); break;
                    case "language": Localizer.SetLanguage((Localizer.Language)int.Parse(arg)); Console.WriteLine("[Game] language " + Localizer.CurrentLanguage); break;
                    case "font": Localizer.CurrentFont = arg == "latin" ? Content.LatinFont : arg == "full" ? Content.FullFont : throw new ArgumentException("no font " + arg); Localizer.SetLanguage(Localizer.CurrentLanguage); Console.WriteLine("[Game] font " + Localizer.CurrentFont.name); break;
                    case "key": EngineLoop.Press((KeyCode)Enum.Parse(typeof(KeyCode), arg, true)); Wait(FrameSeconds); break;
                    case "click": Click(arg); break;
                    case "ui": Ui(); break;
                    default: Console.WriteLine("[Game] unknown command: " + words[0]); break;
                }
            }
            catch (Exception e) when (e is ArgumentException || e is FormatException || e is KeyNotFoundException || e is OverflowException)
            {
                Console.WriteLine("[Game] " + (arg == null ? "missing argument for " + words[0] : e.Message));
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
            Track();
            return true;
        }

        private static List<string> Split(string line)
        {
            var words = new List<string>();
            var current = new StringBuilder();
            bool quoted = false, any = false;
            foreach (char c in line.Trim())
            {
                if (c == '"') { quoted = !quoted; any = true; }
                else if (c == ' ' && !quoted) { if (any) words.Add(current.ToString()); current.Clear(); any = false; }
                else { current.Append(c); any = true; }
            }
            if (any) words.Add(current.ToString());
            return words;
        }

        private static Unit Need(string id)
        {
            Unit unit = int.TryParse(id, out int n) ? UnitById(n) : null;
            if (!unit) throw new KeyNotFoundException("no unit " + id);
            return unit;
        }

        private static void Factions()
        {
            ContentDatabase database = ContentDatabase.Instance();
            if (database == null) { Console.WriteLine("[Game] the content database is not ready"); return; }
            foreach (Faction faction in database.LandfallContentDatabase.GetFactions())
                Console.WriteLine(faction.index + ": " + faction.Entity.Name + (faction.m_displayFaction ? "" : " (hidden)") + ": " + string.Join(", ", faction.Units.Where(u => u).Select(u => u.Entity.Name)));
        }

        private static UnitBlueprint Blueprint(string name)
        {
            ContentDatabase database = ContentDatabase.Instance();
            return database?.LandfallContentDatabase.GetUnitBlueprints().FirstOrDefault(b => b.Entity.Name == name);
        }

        private static void Spawn(string name, string team)
        {
            UnitBlueprint blueprint = Blueprint(name) ?? throw new KeyNotFoundException("no blueprint " + name);
            Team side = team.ToLowerInvariant() == "blue" ? Team.Blue : team.ToLowerInvariant() == "red" ? Team.Red : throw new ArgumentException("no team " + team);
            blueprint.Spawn(new Vector3(units.Count * 3, 0, side == Team.Red ? -10 : 10), Quaternion.identity, side, 1f, null);
        }

        private static void Fire(Unit unit, int shots)
        {
            RangeWeapon[] weapons = unit.GetComponentsInChildren<RangeWeapon>();
            if (weapons.Length == 0) Console.WriteLine("[Game] unit has no ranged weapon");
            for (int i = 0; i < shots; i++)
            {
                foreach (RangeWeapon weapon in weapons)
                {
                    weapon.Shoot(unit.transform.forward + Vector3.up * 0.2f);
                    Console.WriteLine("[Game] " + weapon.name + " fired; ammo " + typeof(RangeWeapon).GetField("ammo", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(weapon) + "/" + weapon.magSize);
                }
                Wait(FrameSeconds);
            }
        }

        private static void Destroy(string path)
        {
            string[] parts = (path ?? throw new ArgumentException("missing argument for destroy")).Split(new[] { '/' }, 2);
            Transform target = Need(parts[0]).transform;
            if (parts.Length > 1) target = target.Find(parts[1]) ?? throw new KeyNotFoundException("no child " + parts[1]);
            UnityEngine.Object.DestroyImmediate(target.gameObject);
            Console.WriteLine("[Game] destroyed " + path);
        }

        private static void Config(string key, string value)
        {
            var entry = BepInEx.Chainloader.Plugins.SelectMany(p => p.Config.Entries).FirstOrDefault(e => e.Definition.ToString() == key)
                ?? throw new KeyNotFoundException("no setting " + key);
            entry.BoxedValue = value;
            Console.WriteLine("[Game] " + key + " = " + entry.BoxedValue);
        }

        private static void Click(string name)
        {
            Button button = Resources.FindObjectsOfTypeAll<Button>().FirstOrDefault(b => b.gameObject.activeInHierarchy && b.name == name)
                ?? throw new KeyNotFoundException("no button " + name);
            Console.WriteLine("[Game] clicked " + name);
            button.onClick.Invoke();
            Wait(FrameSeconds);
        }

        private static void Ui()
        {
            Canvas[] canvases = Resources.FindObjectsOfTypeAll<Canvas>().Where(c => c.gameObject.activeInHierarchy).ToArray();
            if (canvases.Length == 0) Console.WriteLine("[Game] no canvas open");
            foreach (Canvas canvas in canvases) Ui(canvas.transform, 0);
        }

        private static void Ui(Transform node, int depth)
        {
            var line = new StringBuilder(new string(' ', depth * 2) + node.name);
            if (node.GetComponent<TMP_Text>() is TMP_Text text) line.Append(": \"" + text.text + "\"" + (text.font ? " [" + text.font.name + "]" : ""));
            if (node.GetComponent<Button>()) line.Append(" (button)");
            if (node.name == "Panel" && node is RectTransform rect)
                line.Append(" anchor " + rect.anchorMin + "-" + rect.anchorMax + ", pivot " + rect.pivot + ", position " + rect.anchoredPosition + ", size " + rect.sizeDelta);
            Console.WriteLine(line);
            foreach (Transform child in node) Ui(child, depth + 1);
        }

        /// <summary>A unit by id, or a blueprint, faction or pooled object by name: its fields, and a game object's hierarchy.</summary>
        private static void Show(string name)
        {
            if (name == null) throw new ArgumentException("missing argument for show");
            if (int.TryParse(name, out int id)) { Hierarchy(Need(name).transform, 0); return; }
            ContentDatabase database = ContentDatabase.Instance();
            UnityEngine.Object asset = (UnityEngine.Object)Blueprint(name)
                ?? database?.LandfallContentDatabase.GetFactions().FirstOrDefault(f => f.Entity.Name == name);
            if (asset) { Fields(asset, "  "); return; }
            GameObject go = Resources.FindObjectsOfTypeAll<GameObject>().FirstOrDefault(g => g.name == "Modernization/" + name)
                ?? Resources.FindObjectsOfTypeAll<GameObject>().FirstOrDefault(g => g.name == name);
            if (!go) throw new KeyNotFoundException("nothing named " + name);
            Hierarchy(go.transform, 0);
        }

        private static void Hierarchy(Transform node, int depth)
        {
            string indent = new string(' ', depth * 2);
            Console.WriteLine(indent + node.name + (node.gameObject.activeSelf ? "" : " (inactive)"));
            foreach (Component component in node.gameObject.GetComponents<Component>())
            {
                if (component is Transform) continue;
                Console.WriteLine(indent + "  [" + component.GetType().Name + "]");
                Fields(component, indent + "    ");
            }
            foreach (Transform child in node) Hierarchy(child, depth + 1);
        }

        private static void Fields(object target, string indent)
        {
            for (Type t = target.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(ScriptableObject) && t != typeof(UnityEngine.Object); t = t.BaseType)
                foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    Console.WriteLine(indent + field.Name.Replace("<", "").Replace(">k__BackingField", "") + " = " + Format(field.GetValue(target)));
        }

        private static string Format(object value)
        {
            if (value == null) return "null";
            if (value is UnityEngine.Object o) return o ? o.name : "null (destroyed)";
            if (value is string s) return "\"" + s + "\"";
            if (value is DatabaseEntity e) return e.Name + " " + e.GUID;
            if (value is IEnumerable list)
            {
                var items = list.Cast<object>().Select(Format).ToList();
                return "[" + string.Join(", ", items.Take(12)) + (items.Count > 12 ? ", ... " + items.Count + " in all" : "") + "]";
            }
            if (value.GetType().IsClass && value.GetType().Namespace != "System" && !(value is Delegate))
                return "{" + string.Join(", ", value.GetType().GetFields().Select(f => f.Name + " = " + Format(f.GetValue(value)))) + "}";
            return Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
