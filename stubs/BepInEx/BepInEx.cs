// Stand-in for BepInEx, the plug-in loader: BaseUnityPlugin with its Logger and Config, the
// BepInPlugin attribute, a ConfigFile that reads and writes BepInEx/config/<GUID>.cfg, and the
// Chainloader that loads plug-ins from BepInEx/plugins as BepInEx does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using BepInEx.Configuration;
using BepInEx.Logging;
using UnityEngine;

namespace BepInEx
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class BepInPlugin : Attribute
    {
        public string GUID { get; }
        public string Name { get; }
        /// <summary>
        /// Version is a plain string here, while BepInEx parses it into a System.Version.
        /// </summary>
        public string Version { get; }
        public BepInPlugin(string GUID, string Name, string Version) { this.GUID = GUID; this.Name = Name; this.Version = Version; }
    }

    public static class Paths
    {
        /// <summary>The game's folder; BepInEx lives under it.</summary>
        public static string GameRootPath { get; set; } = Directory.GetCurrentDirectory();
        public static string ConfigPath { get { return Path.Combine(GameRootPath, "BepInEx", "config"); } }
        public static string PluginPath { get { return Path.Combine(GameRootPath, "BepInEx", "plugins"); } }
    }

    public abstract class BaseUnityPlugin : MonoBehaviour
    {
        protected BaseUnityPlugin()
        {
            var info = GetType().GetCustomAttribute<BepInPlugin>();
            Logger = new ManualLogSource(info.Name);
            Config = new ConfigFile(Path.Combine(Paths.ConfigPath, info.GUID + ".cfg"));
        }
        public ManualLogSource Logger { get; }
        public ConfigFile Config { get; }
    }

    public static class Chainloader
    {
        public static readonly List<BaseUnityPlugin> Plugins = new List<BaseUnityPlugin>();

        /// <summary>Loads every assembly in BepInEx/plugins and starts its plug-ins.</summary>
        public static void LoadPlugins()
        {
            if (!Directory.Exists(Paths.PluginPath)) return;
            // Only the top plugins folder is searched here, while BepInEx also searches its
            // subfolders.
            foreach (string file in Directory.GetFiles(Paths.PluginPath, "*.dll"))
            {
                Assembly assembly = Assembly.LoadFrom(file);
                if (assembly.GetTypes().Any(t => t.IsDefined(typeof(BepInPlugin), false))) Load(assembly);
            }
        }

        /// <summary>Adds each BepInPlugin type of the assembly to a new GameObject, so its Awake runs.</summary>
        public static void Load(Assembly assembly)
        {
            foreach (Type type in assembly.GetTypes())
            {
                var info = type.GetCustomAttribute<BepInPlugin>();
                if (info == null || type.IsAbstract || !typeof(BaseUnityPlugin).IsAssignableFrom(type)) continue;
                // Each plug-in gets its own GameObject named after it here, while BepInEx adds
                // every plug-in to one shared manager object.
                var holder = new GameObject(info.Name);
                UnityEngine.Object.DontDestroyOnLoad(holder);
                Plugins.Add((BaseUnityPlugin)holder.AddComponent(type));
            }
        }
    }
}

namespace BepInEx.Logging
{
    /// <summary>
    /// There are only three levels here, while BepInEx's LogLevel is a flags enum that also has
    /// Fatal, Message and Debug.
    /// </summary>
    public enum LogLevel { Error, Warning, Info }

    public sealed class ManualLogSource
    {
        public string SourceName { get; }
        public static event Action<LogLevel, string, string> Written;
        public ManualLogSource(string sourceName) { SourceName = sourceName; }
        public void LogInfo(object data) { Log(LogLevel.Info, data); }
        public void LogWarning(object data) { Log(LogLevel.Warning, data); }
        public void LogError(object data) { Log(LogLevel.Error, data); }
        private void Log(LogLevel level, object data)
        {
            // Writes to the console and the Written event, rather than going through BepInEx's log
            // listeners.
            Console.WriteLine("[" + level.ToString().PadRight(7) + ":" + SourceName + "] " + data);
            Written?.Invoke(level, SourceName, data?.ToString());
        }
    }
}

namespace BepInEx.Configuration
{
    public sealed class ConfigDefinition
    {
        public string Section { get; }
        public string Key { get; }
        public ConfigDefinition(string section, string key) { Section = section; Key = key; }
        public override string ToString() { return Section + "." + Key; }
    }

    public abstract class ConfigEntryBase
    {
        internal ConfigFile file;
        public ConfigDefinition Definition { get; internal set; }
        public string Description { get; internal set; }
        public abstract object BoxedValue { get; set; }
        public abstract object DefaultValue { get; }
        public abstract Type SettingType { get; }
    }

    public sealed class ConfigEntry<T> : ConfigEntryBase
    {
        private T value;
        public event EventHandler SettingChanged;
        internal ConfigEntry(T defaultValue, T value) { Default = defaultValue; this.value = value; }
        public T Default { get; }
        public override object DefaultValue { get { return Default; } }
        public override Type SettingType { get { return typeof(T); } }
        public T Value
        {
            get { return value; }
            set
            {
                if (Equals(this.value, value)) return;
                this.value = value;
                file.Save();
                SettingChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        public override object BoxedValue { get { return value; } set { Value = (T)Convert.ChangeType(value, typeof(T)); } }
    }

    /// <summary>A settings file of sections and "Key = value" lines, each entry with its description.</summary>
    public sealed class ConfigFile
    {
        private readonly Dictionary<string, string> stored = new Dictionary<string, string>();
        private readonly List<ConfigEntryBase> entries = new List<ConfigEntryBase>();
        public string ConfigFilePath { get; }

        public ConfigFile(string path)
        {
            ConfigFilePath = path;
            if (!File.Exists(path)) return;
            string section = "";
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]")) section = line.Substring(1, line.Length - 2);
                else if (!line.StartsWith("#") && line.Contains("="))
                    stored[section + "." + line.Substring(0, line.IndexOf('=')).Trim()] = line.Substring(line.IndexOf('=') + 1).Trim();
            }
        }

        public IEnumerable<ConfigEntryBase> Entries { get { return entries; } }

        /// <summary>
        /// Binding the same section and key again adds a second entry here, while BepInEx returns
        /// the entry already bound.
        /// </summary>
        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, string description)
        {
            T value = defaultValue;
            if (stored.TryGetValue(section + "." + key, out string text))
                try { value = (T)Convert.ChangeType(text, typeof(T), System.Globalization.CultureInfo.InvariantCulture); } catch (FormatException) { }
            var entry = new ConfigEntry<T>(defaultValue, value) { file = this, Definition = new ConfigDefinition(section, key), Description = description };
            entries.Add(entry);
            Save();
            return entry;
        }

        /// <summary>
        /// Keys that were read from the file but never bound are dropped when saving here, while
        /// BepInEx keeps them as orphaned entries.
        /// </summary>
        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(ConfigFilePath));
            var lines = new List<string>();
            foreach (var group in entries.GroupBy(e => e.Definition.Section))
            {
                lines.Add("[" + group.Key + "]");
                lines.Add("");
                foreach (ConfigEntryBase entry in group)
                {
                    lines.Add("## " + entry.Description);
                    lines.Add("# Setting type: " + entry.SettingType.Name);
                    lines.Add("# Default value: " + Format(entry.DefaultValue));
                    lines.Add(entry.Definition.Key + " = " + Format(entry.BoxedValue));
                    lines.Add("");
                }
            }
            File.WriteAllLines(ConfigFilePath, lines);
        }
        private static string Format(object value) { return value is bool b ? (b ? "true" : "false") : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture); }
    }
}
