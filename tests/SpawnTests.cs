/*
 * Spawns port units in the shared game and checks what the runtime compatibility code did to them.
 * This covers weapon setup, private projectile and base objects, seated riders, carrier spawning,
 * block and dodge guards, and failure logging that happens once. Game units such as the Musketeer
 * act as controls that must stay as the game made them. InviteTests checks the invitation window's
 * timing, the setting, language fallback and closing.
 */
using System.Linq;
using System.Reflection;
using GameHost;
using Landfall.TABS;
using ModernizationPort;
using TMPro;
using UModLoader;
using UnityEngine;
using Xunit;

[Collection("game")]
public class SpawnTests
{
    private readonly GameFixture game;
    /// <summary>
    /// xUnit creates an instance for each test, so Ready runs before every test but only waits the
    /// first time.
    /// </summary>
    public SpawnTests(GameFixture game) { this.game = game; game.Ready(); }

    private static int Ammo(RangeWeapon weapon) { return (int)typeof(RangeWeapon).GetField("ammo", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(weapon); }
    /// <summary>
    /// Gives the game's own blueprints by name, used to prove that shared game objects stay
    /// untouched.
    /// </summary>
    private static UnitBlueprint Native(string name) { return (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"][name]; }

    [Fact]
    public void J3_ARifleUnitGetsItsWeaponModelClothesMagazineAndProjectiles()
    {
        Unit ak = game.Spawn("AK-47");
        // A short wait lets the spawned unit's components start before its weapon is read.
        Game.Wait(0.1f);
        RangeWeapon gun = ak.GetComponentInChildren<RangeWeapon>();
        Assert.Equal("Modernization/ak47", gun.SoundRef);
        Assert.Equal(30, gun.magSize);
        Assert.Equal(30, Ammo(gun));
        Assert.Equal(0.1f, gun.internalCooldown);
        Assert.Equal(0.1f, ak.lowestAttackTimeOfWeapons);
        // The unit gets its own Entity object carrying the blueprint's GUID. The Musketeer below
        // shares the blueprint's entity.
        Assert.NotSame(ak.unitBlueprint.Entity, ak.Entity);
        Assert.Equal(ak.unitBlueprint.Entity.GUID, ak.Entity.GUID);
        Assert.Equal("Modernization/AK-47", gun.transform.Find("PinaCollada Mesh Object").GetComponent<MeshFilter>().sharedMesh.name);
        Assert.False(gun.GetComponent<MeshRenderer>().enabled);
        // The musket uses the game's shared projectile. The rifle's projectile must be a different
        // object without PooledProjectile, so its changes cannot reach musketeers.
        GameObject shared = Native("Musketeer").RightWeapon.GetComponent<RangeWeapon>().ObjectToSpawn;
        Assert.NotSame(shared, gun.ObjectToSpawn);
        Assert.Null(gun.ObjectToSpawn.GetComponent<PooledProjectile>());
        Assert.NotNull(ak.transform.Find("Head/Militaryhelmet5"));
        Assert.NotNull(ak.GetComponentInChildren<DodgeMove>());
        EventCondition flameRange = game.Spawn("Flamethrower").GetComponentInChildren<ConditionalEvent>().events[0].conditions[0];
        Assert.Equal(EventCondition.RangeType.Less, flameRange.rangeType);
        Assert.Equal(25f, flameRange.value);

        // Thirty shots empty the 30-round magazine, so a reload sound is printed and ammo is back
        // at 30.
        string output = game.Console(() => Game.Execute("fire " + Game.IdOf(ak) + " 30"));
        // Inactive PortProjectile objects are left out. Only shots in flight are checked for
        // damage 50, the hit sound and exactly one PortVisual.
        ProjectileHit[] shots = Resources.FindObjectsOfTypeAll<PortProjectile>().Select(p => p.GetComponent<ProjectileHit>()).Where(h => h.gameObject.activeInHierarchy).ToArray();
        Assert.NotEmpty(shots);
        Assert.All(shots, hit => { Assert.Equal(50, hit.damage); Assert.Equal("Modernization/bullethit", hit.SoundRef); });
        Assert.All(shots, hit => Assert.Single(hit.GetComponentsInChildren<PortVisual>()));
        Assert.Contains("[Sound] played Modernization/reloadsound", output);
        Assert.Equal(30, Ammo(gun));

        Unit musketeer = game.Spawn("Musketeer");
        Game.Wait(0.1f);
        RangeWeapon musket = musketeer.GetComponentInChildren<RangeWeapon>();
        Assert.Equal("Weapons/Musket", musket.SoundRef);
        Assert.Same(shared, musket.ObjectToSpawn);
        Assert.Null(musket.GetComponent<LegacyMagazine>());
        Assert.Null(musketeer.GetComponent<PortUnitState>());
        Assert.Same(musketeer.unitBlueprint.Entity, musketeer.Entity);
    }

    [Fact]
    public void J4_TheTankSpawnsWithBothRidersSeatedOnAPrivateBase()
    {
        Unit tank = game.Spawn("Tank");
        Game.Wait(0.2f);
        // Riders are read in RiderHolder order. Each must be mounted on the tank's own data.
        Unit[] riders = tank.GetComponent<RiderHolder>().riders.Select(r => r.GetComponent<Unit>()).ToArray();
        Assert.Equal(new[] { "Tank rider 1", "Tank rider 2" }, riders.Select(r => r.unitBlueprint.Entity.Name));
        Assert.All(riders, r => { Assert.True(r.GetComponent<Mount>().IsMounted); Assert.Same(tank.data, r.GetComponent<Mount>().OtherData); });
        // The tank's base must not be the Wheelbarrow's object. The tank's base holds two seats
        // while the game's keeps its single seat.
        GameObject shared = Native("Wheelbarrow").UnitBase;
        Assert.NotSame(shared, tank.unitBlueprint.UnitBase);
        Assert.Equal(2, tank.unitBlueprint.UnitBase.GetComponentsInChildren<MountPos>(true).Length);
        Assert.Single(shared.GetComponentsInChildren<MountPos>(true));
        Assert.Equal(1, game.Count("[unit: Tank rider 1] Mount.Update deferred: rider has not entered a seat yet"));
        Assert.Equal(1, game.Count("[unit: Tank rider 2] Mount.Update deferred"));
    }

    [Fact]
    public void J5_AGroundCarrierSpawnsItsUnitInItsTeam()
    {
        Unit plane = game.Spawn("Transport plane", "blue");
        Game.Wait(0.1f);
        Unit reinforcer = plane.GetComponent<RiderHolder>().riders[0].GetComponent<Unit>();
        Assert.Equal("Reinforcer20", reinforcer.unitBlueprint.Entity.Name);
        // Units that exist before firing are recorded, so Except isolates the new ones.
        Unit[] before = Resources.FindObjectsOfTypeAll<Unit>();
        Game.Execute("fire " + Game.IdOf(reinforcer));
        // The last active USpawner is taken as the carrier just fired. It triggers on ground
        // contact.
        USpawner carrier = Resources.FindObjectsOfTypeAll<USpawner>().Last(s => s.gameObject.activeInHierarchy);
        Assert.Equal(TriggerType.OnGround, carrier.u_triggerType);
        // After one second nothing new exists. Four seconds later the spawned units are all on the
        // plane's blue team, and at least one comes from the carrier's list.
        Game.Wait(1f);
        Assert.Empty(Resources.FindObjectsOfTypeAll<Unit>().Except(before));
        Game.Wait(4f);
        Unit[] spawned = Resources.FindObjectsOfTypeAll<Unit>().Except(before).ToArray();
        Assert.NotEmpty(spawned);
        Assert.All(spawned, u => Assert.Equal(Team.Blue, u.data.team));
        Assert.Contains(spawned, u => carrier.unitsToSpawn.Contains(u.unitBlueprint));
    }

    [Fact]
    public void J6_AHandlessBlockIsAnchoredAndADodgeWithoutDataIsSkipped()
    {
        Unit tank = game.Spawn("Tank");
        Game.Wait(0.1f);
        BlockMove block = tank.GetComponentInChildren<BlockMove>();
        // The tank's block power is 2.1 while the game's BlockShogun stays at 1, so the shared
        // move is unchanged.
        Assert.Equal(2.1f, block.blockPower);
        Assert.Equal(1f, ((GameObject)UModLoader.ULoader.VDic["moves"]["BlockShogun"]).GetComponent<BlockMove>().blockPower);
        // For a unit without hands, acceptableRigs holds only the main rig, and the block command
        // then runs without an index error.
        var rigs = (System.Collections.Generic.List<Rigidbody>)typeof(BlockMove).GetField("acceptableRigs", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(block);
        Assert.Equal(new[] { tank.data.mainRig }, rigs);
        Assert.Equal(1, game.Count("BlockMove anchored to the vehicle body"));
        Assert.DoesNotContain("Index was out of range", game.Console(() => Game.Execute("block " + Game.IdOf(tank))));

        Unit ak = game.Spawn("AK-47");
        Game.Wait(0.1f);
        DodgeMove dodge = ak.GetComponentInChildren<DodgeMove>();
        // The first call with live data stores the unit's data. After data is nulled, two more
        // calls log the skip message only once.
        dodge.DoMove(null, null, null);
        Assert.Same(ak.data, typeof(DodgeMove).GetField("data", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dodge));
        ak.data = null;
        dodge.DoMove(null, null, null);
        dodge.DoMove(null, null, null);
        Assert.Equal(1, game.Count("DodgeMove skipped: unit data or ragdoll holder missing"));
    }

    [Fact]
    public void J7_ANativeFailureIsLoggedOncePerUnitAndIssueAndNeverForGameUnits()
    {
        const string issue = "[unit: P90] CharacterMovement.Update threw MissingReferenceException";
        Unit first = game.Spawn("P90"), second = game.Spawn("P90"), musketeer = game.Spawn("Musketeer");
        Game.Wait(0.1f);
        // Destroying the Hip makes CharacterMovement.Update fail. A second P90 with the same name
        // and issue adds no new line, and the Musketeer's failure is never reported.
        foreach (Unit unit in new[] { first, musketeer }) Game.Execute("destroy " + Game.IdOf(unit) + "/Hip");
        Game.Wait(0.2f);
        Assert.Equal(1, game.Count(issue));
        Game.Execute("destroy " + Game.IdOf(second) + "/Hip");
        Game.Wait(0.2f);
        Assert.Equal(1, game.Count(issue));
        Assert.Equal(0, game.Count("[unit: Musketeer]"));
        // Removes the broken units so their failing updates do not run during later tests.
        foreach (Unit unit in new[] { first, second, musketeer }) Object.DestroyImmediate(unit.gameObject);
    }
}

[Collection("game")]
public class InviteTests
{
    private readonly GameFixture game;
    public InviteTests(GameFixture game) { this.game = game; }

    /// <summary>
    /// SingleOrDefault gives null when there is no window and throws if there are two.
    /// </summary>
    private static DiscordInviteWindow Window() { return Resources.FindObjectsOfTypeAll<DiscordInviteWindow>().SingleOrDefault(); }
    private static string Text(DiscordInviteWindow window, string name) { return window.GetComponentsInChildren<TMP_Text>().First(t => t.name == name).text; }

    [Fact]
    public void J8_TheInvitationOpensOnceAfterTheMenuSettlesAndFollowsTheSetting()
    {
        // The first menu visit ends at 1.2 seconds, below the 1.5-second wait. Going to battle and
        // back restarts the wait, so the window only appears after 2 seconds on the second visit.
        Game.Execute("menu");
        Game.Wait(1.2f);
        Assert.Null(Window());
        Game.Execute("battle");
        Game.Wait(0.3f);
        Game.Execute("menu");
        Game.Wait(1.2f);
        Assert.Null(Window());
        Game.Wait(0.8f);
        DiscordInviteWindow window = Window();
        Assert.Equal("Join us on Discord!", Text(window, "Title"));
        // The open window's title changes in place with the language.
        Game.Execute("language 3");
        Assert.Equal("Komm auf unseren Discord!", Text(window, "Title"));
        // Turning the setting off closes the window. Turning it back on does not reopen it, even
        // after three seconds on the menu, because it already showed once.
        Game.Execute("config General.ShowDiscordInvite false");
        Game.Wait(0.1f);
        Assert.Null(Window());
        Game.Execute("config General.ShowDiscordInvite true");
        Game.Execute("battle");
        Game.Wait(0.3f);
        Game.Execute("menu");
        Game.Wait(3f);
        Assert.Null(Window());
        // Resets the language and leaves the menu so later tests start from the defaults.
        Game.Execute("language 0");
        Game.Execute("battle");
    }

    [Fact]
    public void TheWindowFallsBackToEnglishOncePerLanguageAndClosesOnJoinAndEscape()
    {
        // With the Latin font, language 7's text does not fit, so the label falls back to English.
        // The missing glyphs are logged once although the language is set twice. Language 6's text
        // is shown as it is.
        Localizer.CurrentFont = Content.LatinFont;
        DiscordInviteWindow window = DiscordInviteWindow.Create();
        Game.Execute("language 7");
        Game.Execute("language 7");
        Assert.Equal("Join Discord", Text(window, "Label"));
        Assert.Equal(1, game.Count("lacks glyphs for language 7"));
        Game.Execute("language 6");
        Assert.Equal("Зайти в Discord", Text(window, "Label"));
        Game.Execute("key Escape");
        Assert.Null(Window());

        DiscordInviteWindow second = DiscordInviteWindow.Create();
        string output = game.Console(() => Game.Execute("click \"Join Discord\""));
        // Clicking join opens InviteText.Url and closes the window.
        Assert.Contains("OpenURL " + InviteText.Url, output);
        Assert.Null(Window());
        // Restores the full font and English for the tests that follow.
        Localizer.CurrentFont = Content.FullFont;
        Game.Execute("language 0");
    }
}
