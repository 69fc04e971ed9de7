/*
 * Starts one game host with the plug-in loaded as BepInEx would load it. The tests then check
 * start-up: hooks installed, config written, content registered once after polling, and failed
 * loads rolled back. GameFixture starts the host in a new temporary root and records every log
 * write. It also offers helpers to spawn units, capture console output and wait for readiness.
 * Test parallelisation is disabled, so the "game" collection runs its tests one after another
 * against this single host. The rollback tests run a second game, either in its own
 * AssemblyLoadContext or as a separate dotnet process.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using BepInEx;
using BepInEx.Logging;
using DM;
using GameHost;
using HarmonyLib;
using Landfall.TABS;
using ModernizationPort;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>One game for every test that needs it: the host's content with the plug-in loaded as BepInEx does.</summary>
public sealed class GameFixture
{
    public readonly List<string> Log = new List<string>();
    /// <summary>
    /// A new GUID gives each run its own folder for config and content files.
    /// </summary>
    public readonly string Root = Path.Combine(Path.GetTempPath(), "modernization-game-" + Guid.NewGuid().ToString("N"));

    public GameFixture()
    {
        // The handler is attached before Start and Load, so load messages are captured. Entries
        // read "level: text", and Count matches them by substring.
        ManualLogSource.Written += (level, source, text) => { lock (Log) Log.Add(level + ": " + text); };
        Game.Start(Root);
        Chainloader.Load(typeof(PortPlugin).Assembly);
    }

    public int Count(string text) { lock (Log) return Log.Count(l => l.Contains(text)); }

    public Unit Spawn(string blueprint, string team = "red")
    {
        // The name is quoted because blueprint names can contain spaces, e.g. "Transport plane".
        Game.Execute("spawn \"" + blueprint + "\" " + team);
        // The spawn command returns nothing, so the unit is found by blueprint name and the
        // highest host id is taken as the newest.
        return Resources.FindObjectsOfTypeAll<Unit>().Where(u => u.unitBlueprint && u.unitBlueprint.Entity.Name == blueprint)
            .OrderByDescending(u => Game.IdOf(u)).First();
    }

    public string Console(Action action)
    {
        // Console.Out is restored in finally even if the action throws. The method returns
        // whatever was written in the meantime.
        TextWriter old = System.Console.Out;
        var writer = new StringWriter();
        System.Console.SetOut(writer);
        try { action(); } finally { System.Console.SetOut(old); }
        return writer.ToString();
    }

    public void Ready()
    {
        // Readiness comes after polling, so only the first caller waits three seconds through the
        // host.
        if (!PortPlugin.Ready) Game.Wait(3);
        Assert.True(PortPlugin.Ready);
    }
}

[CollectionDefinition("game")]
public sealed class GameCollection : ICollectionFixture<GameFixture> { }

[Collection("game")]
public class LoadTests
{
    private readonly GameFixture game;
    public LoadTests(GameFixture game) { this.game = game; }

    [Fact]
    public void J1_AwakeInstallsEveryHookBindsTheSettingAndAddsTheController()
    {
        // Collects the declaring type of every applied prefix, postfix and finalizer. Each of the
        // 17 [HarmonyPatch] classes must be among them.
        var hooks = Harmony.GetAllPatchedMethods().Select(Harmony.GetPatchInfo)
            .SelectMany(p => p.Prefixes.Concat(p.Postfixes).Concat(p.Finalizers)).Select(p => p.PatchMethod.DeclaringType).ToHashSet();
        Type[] patches = typeof(PortPlugin).Assembly.GetTypes().Where(t => t.IsDefined(typeof(HarmonyPatch), false)).ToArray();
        Assert.Equal(17, patches.Length);
        Assert.All(patches, t => Assert.Contains(t, hooks));
        Assert.Contains(Harmony.GetAllPatchedMethods(), m => m.DeclaringType.Name == "CharacterMovement" && m.Name == "FixedUpdate");
        Assert.Equal(1, game.Count("0.9.4 loaded"));
        Assert.Equal(0, game.Count("unavailable") + game.Count("Could not install"));
        // BepInEx writes the bound setting with its default value and its description line.
        string config = File.ReadAllText(Path.Combine(game.Root, "BepInEx", "config", "modernization.port.bepinex.cfg"));
        Assert.Contains("ShowDiscordInvite = true", config);
        Assert.Contains("## Show a small Discord invitation once per game launch", config);
        Assert.Single(Resources.FindObjectsOfTypeAll<PortPlugin>(), p => p.GetComponent<DiscordInviteController>());
    }

    [Fact]
    public void J2_ContentIsRegisteredOnceAfterThePolling()
    {
        // The polling state can only be seen if nothing has waited for readiness yet. In that
        // case, after 0.2 seconds the database is still absent.
        if (!PortPlugin.Ready)
        {
            Game.Wait(0.2f);
            Assert.Null(ContentDatabase.Instance());
            Assert.False(PortPlugin.Ready);
        }
        game.Ready();
        LandfallContentDatabase database = ContentDatabase.Instance().LandfallContentDatabase;
        var factions = database.GetFactions().ToDictionary(f => f.Entity.Name);
        Assert.True(factions["Modern"].m_displayFaction && factions["buildings and maps"].m_displayFaction);
        Assert.False(factions["Subunits2"].m_displayFaction);
        Assert.Equal(74, UModLoader.ULoader.CreatedUnits.Count);
        Assert.All(UModLoader.ULoader.CreatedUnits, u => Assert.Contains(u, database.GetUnitBlueprints()));
        Assert.Contains(factions["Modern"].Units, u => u.Entity.Name == "AK-47");
        Assert.Equal(1, game.Count("MODERNIZATION READY: 74 blueprints, 3 factions"));
        Assert.Equal(1, game.Count("Template preflight complete: 49"));
        // The second-game test below puts a category with this name in place first to force a
        // failure.
        Assert.Single(Content.Sounds.soundBank.Categories, c => c.categoryName == "Modernization" && c.soundEffects.Length == 29);
        Assert.Equal((72, 29), (PinaCollada.Models.Count, PinaCollada.Textures.Count));
        Assert.Equal(1, PinaCollada.Models["Ak-47"].Mesh.subMeshCount);
        Assert.All(UModLoader.UPool.MyPool.GetObject("RPG").GetComponent<MeshRenderer>().sharedMaterials, m => Assert.Equal(122f / 256f, m.color.g));
        Assert.All(((GameObject)UModLoader.ULoader.VDic["explosions"]["E_ExplosionBombCannon"]).GetComponent<MeshRenderer>().sharedMaterials, m => Assert.Equal(1f, m.color.g));
        // After two more seconds there is still one ready message, so registration does not
        // repeat.
        Game.Wait(2);
        Assert.Equal(1, game.Count("MODERNIZATION READY"));
    }

    /// <summary>A second game in its own load context, so its static state is its own.</summary>
    private sealed class SecondGame : System.Runtime.Loader.AssemblyLoadContext
    {
        /// <summary>
        /// Only these assemblies are loaded again from the test output folder. Returning null lets
        /// the default context supply the rest, so the game's statics are separate from the first
        /// game's.
        /// </summary>
        private static readonly string[] Own = { "UnityEngine", "BepInEx", "Assembly-CSharp", "GameHost", "Modernization" };
        protected override Assembly Load(AssemblyName name)
        {
            return Own.Contains(name.Name) ? LoadFromAssemblyPath(Path.Combine(AppContext.BaseDirectory, name.Name + ".dll")) : null;
        }
        /// <summary>
        /// With throwOnError set to true, a missing type fails the test immediately.
        /// </summary>
        public Type Type(string assembly, string name) { return LoadFromAssemblyName(new AssemblyName(assembly)).GetType(name, true); }
    }

    [Fact]
    public void J2_AFailedAttemptRollsBackEveryRegisteredUnitAndFactionAndLogsOneError()
    {
        var second = new SecondGame();
        // Reflection is used because the second game's types are distinct from the compiled ones,
        // even when their names match.
        Type gameType = second.Type("GameHost", "GameHost.Game"), category = second.Type("Assembly-CSharp", "Landfall.TABS.SoundBankCategory");
        string output = game.Console(() =>
        {
            gameType.GetMethod("Start").Invoke(null, new object[] { Path.Combine(game.Root, "second") });
            object player = second.Type("GameHost", "GameHost.Content").GetProperty("Sounds").GetValue(null);
            object bank = player.GetType().GetField("soundBank").GetValue(player);
            var categories = (Array)bank.GetType().GetField("Categories").GetValue(bank);
            // Arrays cannot grow, so the categories are copied into a longer array with a
            // "Modernization" category appended before the plug-in loads.
            var grown = Array.CreateInstance(category, categories.Length + 1);
            categories.CopyTo(grown, 0);
            object taken = Activator.CreateInstance(category);
            category.GetField("categoryName").SetValue(taken, "Modernization");
            grown.SetValue(taken, categories.Length);
            bank.GetType().GetField("Categories").SetValue(bank, grown);
            second.Type("BepInEx", "BepInEx.Chainloader").GetMethod("Load").Invoke(null, new object[] { second.Type("Modernization", "ModernizationPort.PortPlugin").Assembly });
            gameType.GetMethod("Wait").Invoke(null, new object[] { 3f });
            gameType.GetMethod("Execute").Invoke(null, new object[] { "factions" });
        });
        string[] lines = output.Split('\n');
        // Seats were prepared before the error, so rollback has work to undo.
        Assert.Contains(lines, l => l.Contains("Vehicle seats prepared: Tank"));
        Assert.Single(lines, l => l.StartsWith("[Error") && l.Contains("rolled back: System.InvalidOperationException: Another Modernization audio category"));
        // Faction lines start with a digit and a colon. Cutting each line at the next colon found
        // after index 3 keeps only the index and the name, and only the game's three factions may
        // remain.
        Assert.Equal(new[] { "0: Tribal", "1: Farmer", "2: Secret (hidden)" }, lines.Where(l => l.Length > 2 && l[1] == ':').Select(l => l.Substring(0, l.IndexOf(':', 3))).ToArray());
        object database = second.Type("Assembly-CSharp", "DM.ContentDatabase").GetMethod("Instance").Invoke(null, null);
        object content = database.GetType().GetProperty("LandfallContentDatabase").GetValue(database);
        // Seventeen blueprints and an empty non-streamable asset table show that nothing
        // registered was left behind.
        Assert.Equal(17, ((System.Collections.IEnumerable)content.GetType().GetMethod("GetUnitBlueprints").Invoke(content, null)).Cast<object>().Count());
        object loader = database.GetType().GetProperty("AssetLoader").GetValue(database);
        Assert.Empty((System.Collections.IDictionary)loader.GetType().GetField("m_nonStreamableAssets", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(loader));
    }

    [Fact]
    public void J2_TheHostWithoutThePackageRollsBackAndKeepsTheGamesFactions()
    {
        // The host is copied to a new folder so the package can be deleted without touching the
        // shared build output.
        string hostDir = typeof(LoadTests).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>().Single(a => a.Key == "HostDir").Value;
        string root = Path.Combine(Path.GetTempPath(), "modernization-host-" + Guid.NewGuid().ToString("N"));
        foreach (string file in Directory.GetFiles(hostDir, "*", SearchOption.AllDirectories))
        {
            string target = Path.Combine(root, Path.GetRelativePath(hostDir, file));
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            File.Copy(file, target);
        }
        File.Delete(Path.Combine(root, "BepInEx", "plugins", "Modernization.assets.gz"));
        var start = new System.Diagnostics.ProcessStartInfo("dotnet", "\"" + Path.Combine(root, "GameHost.dll") + "\"")
        { RedirectStandardInput = true, RedirectStandardOutput = true, UseShellExecute = false };
        using var host = System.Diagnostics.Process.Start(start);
        // Closing input lets the host read quit. Output is read to the end before WaitForExit, so
        // a full pipe cannot block the exit.
        host.StandardInput.Write("wait 3\nfactions\nquit\n");
        host.StandardInput.Close();
        string[] output = host.StandardOutput.ReadToEnd().Split('\n');
        host.WaitForExit();
        // Without the package, the FileNotFoundException is logged once, no ready message appears,
        // and the factions stay the game's own.
        Assert.Single(output, l => l.StartsWith("[Error") && l.Contains("Modernization initialization rolled back") && l.Contains("FileNotFoundException"));
        Assert.DoesNotContain(output, l => l.Contains("MODERNIZATION READY"));
        Assert.Equal(new[] { "0: Tribal", "1: Farmer", "2: Secret (hidden)" }, output.Where(l => l.Length > 2 && l[1] == ':').Select(l => l.Substring(0, l.IndexOf(':', 3))).ToArray());
    }
}
