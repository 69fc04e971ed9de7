// Stand-in for the game's content database, identities, localisation and sound service
// (the game's own assembly): the names and values the plug-in reads, nothing more.
using System;
using System.Collections.Generic;
using System.Linq;
using Landfall.TABS;
using UnityEngine;

namespace DM
{
    public sealed class AssetLoader
    {
        private readonly Dictionary<DatabaseID, UnityEngine.Object> m_nonStreamableAssets = new Dictionary<DatabaseID, UnityEngine.Object>();
    }

    public sealed class ContentDatabase
    {
        private static ContentDatabase m_instance;
        public static ContentDatabase Instance() { return m_instance; }
        public LandfallContentDatabase LandfallContentDatabase { get; private set; }
        public AssetLoader AssetLoader { get; } = new AssetLoader();
        /// <summary>Makes the database the game's one instance, as the game does once its content is loaded.</summary>
        public static ContentDatabase Publish(LandfallContentDatabase content)
        {
            return m_instance = new ContentDatabase { LandfallContentDatabase = content };
        }
    }

    public sealed class LandfallContentDatabase
    {
        private readonly Dictionary<DatabaseID, UnityEngine.Object> m_unitBlueprints = new Dictionary<DatabaseID, UnityEngine.Object>();
        private readonly Dictionary<DatabaseID, UnityEngine.Object> m_factions = new Dictionary<DatabaseID, UnityEngine.Object>();
        public readonly List<GameObject> Weapons = new List<GameObject>(), CharacterProps = new List<GameObject>(), CombatMoves = new List<GameObject>(), UnitBases = new List<GameObject>(), Projectiles = new List<GameObject>();

        public void Add(UnitBlueprint blueprint) { m_unitBlueprints.Add(blueprint.Entity.GUID, blueprint); }
        public void Add(Faction faction) { m_factions.Add(faction.Entity.GUID, faction); }
        public IEnumerable<UnitBlueprint> GetUnitBlueprints() { return m_unitBlueprints.Values.OfType<UnitBlueprint>(); }
        public IEnumerable<Faction> GetFactions() { return m_factions.Values.OfType<Faction>().OrderBy(f => f.index); }
        public IEnumerable<GameObject> GetWeapons() { return Weapons; }
        public IEnumerable<GameObject> GetCharacterProps() { return CharacterProps; }
        public IEnumerable<GameObject> GetCombatMoves() { return CombatMoves; }
        public IEnumerable<GameObject> GetUnitBases() { return UnitBases; }
        public IEnumerable<GameObject> GetProjectiles() { return Projectiles; }
    }
}

namespace Landfall.TABS
{
    public struct DatabaseID : IEquatable<DatabaseID>
    {
        public int modID, m_ID;
        public DatabaseID(int modID, int id) { this.modID = modID; m_ID = id; }
        public bool Equals(DatabaseID other) { return modID == other.modID && m_ID == other.m_ID; }
        public override bool Equals(object obj) { return obj is DatabaseID other && Equals(other); }
        public override int GetHashCode() { return modID * 397 ^ m_ID; }
        public override string ToString() { return modID + ":" + m_ID; }
    }

    public interface IDatabaseEntity { DatabaseEntity Entity { get; } }

    [Serializable]
    public class DatabaseEntity
    {
        public DatabaseID GUID;
        public string Name;
        private string m_unlockKey;
        private Sprite m_spriteIcon;
        public DatabaseEntity(string name, DatabaseID id, string unlockKey = "") { Name = name; GUID = id; m_unlockKey = unlockKey; }
        public Sprite SpriteIcon { get { return m_spriteIcon; } set { m_spriteIcon = value; } }
        public DatabaseEntity ShallowCopy() { return (DatabaseEntity)MemberwiseClone(); }
        public void SetSpriteIcon(Sprite icon) { m_spriteIcon = icon; }
    }

    public sealed class Faction : ScriptableObject, IDatabaseEntity
    {
        private DatabaseEntity m_entity;
        public UnitBlueprint[] Units = new UnitBlueprint[0];
        public bool m_displayFaction;
        public int index;
        public DatabaseEntity Entity { get { return m_entity; } }
    }

    /// <summary>The legacy unit database handed to mod managers; the plug-in passes none.</summary>
    public sealed class LandfallUnitDatabase { }

    [Serializable]
    public sealed class AudioPathData
    {
        public string category, effect;
        public float volume, pitch;
        public AudioPathData(string category, string effect, float volume, float pitch) { this.category = category; this.effect = effect; this.volume = volume; this.pitch = pitch; }
    }

    [Serializable]
    public sealed class SoundEffectVariations
    {
        public enum MaterialType { Default, Wood, Metal, Flesh, Stone }
        public MaterialType materialType;
        public AudioClip[] clips;
    }

    [Serializable]
    public sealed class SoundEffectInstance
    {
        public string soundRef;
        public Vector2 volume = Vector2.one, pitch = Vector2.one;
        public int maxInstances;
        public float cooldown, spatialBlend, reverbZoneMix, minDistance, maxDistance;
        public int lengthInMeasures;
        public int[] transitionMeasures;
        public SoundEffectVariations[] clipTypes;
    }

    [Serializable]
    public sealed class SoundBankCategory
    {
        public string categoryName;
        public SoundEffectInstance[] soundEffects;
        public string categoryMixerGroup;
        public float volumeMultiplier = 1f, pitchMultiplier = 1f, minDistanceMultiplier = 1f, maxDistanceMultiplier = 1f;
    }

    public sealed class SoundBank : ScriptableObject
    {
        public SoundBankCategory[] Categories;
    }

    public sealed class SoundPlayer : MonoBehaviour
    {
        public SoundBank soundBank;
        /// <summary>Looks the reference ("category/effect") up in the bank's categories and reports what it played.</summary>
        public void PlaySoundEffect(string soundRef, float volumeMultiplier, Vector3 position, SoundEffectVariations.MaterialType materialType, Transform followTransform, float pitchMultiplier)
        {
            int slash = soundRef == null ? -1 : soundRef.IndexOf('/');
            string category = slash < 0 ? "" : soundRef.Substring(0, slash);
            SoundEffectInstance effect = (soundBank ? soundBank.Categories ?? new SoundBankCategory[0] : new SoundBankCategory[0])
                .Where(c => c.categoryName == category).SelectMany(c => c.soundEffects ?? new SoundEffectInstance[0])
                .FirstOrDefault(e => e.soundRef == soundRef || category + "/" + e.soundRef == soundRef);
            if (effect == null) Console.WriteLine("[Sound] no sound effect found for " + soundRef);
            else Console.WriteLine("[Sound] played " + soundRef + " at " + position + " (" + (effect.clipTypes ?? new SoundEffectVariations[0]).Sum(c => c.clips.Length) + " clips)");
        }
    }

    public sealed class VoiceBundle : ScriptableObject
    {
        public string VocalRef;
    }
}

/// <summary>The game's service registry.</summary>
public static class ServiceLocator
{
    private static readonly Dictionary<Type, object> services = new Dictionary<Type, object>();
    public static void SetService<T>(T service) where T : class { services[typeof(T)] = service; }
    public static T GetService<T>() where T : class { return services.TryGetValue(typeof(T), out object s) ? (T)s : null; }
}

/// <summary>The game's main menu, shown while the player is on it.</summary>
public sealed class MainMenuButtons : MonoBehaviour { }

/// <summary>The game's localisation: the language, its display names and fonts, and change callbacks.</summary>
public static class Localizer
{
    public enum Language { English, French, Italian, German, Spanish, BrazilianPortuguese, Russian, Chinese, Japanese }
    private static Language m_locale;
    private static readonly Dictionary<Language, Dictionary<string, string>> languages = new Dictionary<Language, Dictionary<string, string>>();
    private static readonly Dictionary<object, Action> callbacks = new Dictionary<object, Action>();
    public static TMPro.TMP_FontAsset CurrentFont;

    public static Language CurrentLanguage { get { return m_locale; } }
    public static Dictionary<string, string> GetLanguage(Language language)
    {
        if (!languages.TryGetValue(language, out var table)) languages[language] = table = new Dictionary<string, string>();
        return table;
    }
    public static void SetLanguage(Language language)
    {
        m_locale = language;
        foreach (Action callback in callbacks.Values.ToArray()) callback();
    }
    public static TMPro.TMP_FontAsset GetCurrentFont(int index) { return CurrentFont; }
    public static void RegisterCallback(object owner, Action callback) { callbacks[owner] = callback; }
    public static void UnregisterCallback(object owner) { callbacks.Remove(owner); }
}
