/*
 * Unit tests for the port's pure rules, needing no game. They cover name matching, seat and
 * material-slot counts, the diagnostic gate, invitation text and the invitation's timing.
 */
using System.Collections.Generic;
using ModernizationPort;
using Xunit;

public class RulesTests
{
    [Fact]
    public void CanonicalStripsCloneAndPrefixesAndTryFindRefusesAmbiguity()
    {
        // The name loses "(Clone)" and the prefixes, drops separators and is lowercased, so
        // "WP_Fan_Spear(Clone)" becomes "fanspear".
        Assert.Equal("fanspear", TemplateCompatibility.Canonical("WP_Fan_Spear(Clone)"));
        Assert.Equal("sword", TemplateCompatibility.Canonical("W_WP_Sword"));
        var catalog = new Dictionary<string, object> { { "Fan_Spear", "a" }, { "Spear_Tower", "b" }, { "Tower Spear", "c" } };
        // Matching uses canonical forms. "Spear_Tower" never matches "towerspear" because word
        // order counts.
        Assert.True(TemplateCompatibility.TryFind(catalog, "WP_FanSpear", out object found));
        Assert.Equal("a", found);
        Assert.False(TemplateCompatibility.TryFind(catalog, "Missing", out found));
        catalog["TowerSpear"] = "c";
        // Two keys now map to "towerspear" but hold the same value "c", so the match succeeds.
        // Once "Tower-Spear" adds "d", the match is ambiguous and TryFind returns false with a
        // null result.
        Assert.True(TemplateCompatibility.TryFind(catalog, "Tower_Spear", out found));
        catalog["Tower-Spear"] = "d";
        Assert.False(TemplateCompatibility.TryFind(catalog, "Tower_Spear", out found));
        Assert.Null(found);
    }

    [Fact]
    public void SeatsCountUpToTheLastRiderAndMaterialSlotsTakeTheSmaller()
    {
        // The count runs up to the last rider that passes, gaps included: [a, null, b, null] needs
        // 3 seats, and a null list needs 0.
        Assert.Equal(3, RuntimeCompatibilityRules.RequiredSeats(new[] { "a", null, "b", null }, x => x != null));
        Assert.Equal(0, RuntimeCompatibilityRules.RequiredSeats<string>(null, x => x != null));
        // Returns the smaller count, 3 for (3,5) and 1 for (4,1). A negative first count throws.
        Assert.Equal(3, RuntimeCompatibilityRules.MaterialSlots(3, 5));
        Assert.Equal(1, RuntimeCompatibilityRules.MaterialSlots(4, 1));
        Assert.Throws<System.ArgumentOutOfRangeException>(() => RuntimeCompatibilityRules.MaterialSlots(-1, 1));
    }

    [Fact]
    public void DiagnosticGateDropsRepeatsAndNoticesOverflowOnce()
    {
        // With room for two messages, a repeated unit and title returns null whatever the detail,
        // and a missing unit prints as "?". The third distinct message gets a single suppression
        // notice, later ones get null, and Count stays 2.
        var gate = new DiagnosticGate(2);
        Assert.Equal("[unit: Tank] Mount failed: detail", gate.Admit("Tank", "Mount failed", "detail"));
        Assert.Null(gate.Admit("Tank", "Mount failed", "other detail"));
        Assert.Equal("[unit: ?] Dodge", gate.Admit(null, "Dodge", ""));
        Assert.Contains("suppressed after 2", gate.Admit("Drone", "Block", null));
        Assert.Null(gate.Admit("F16", "Block", null));
        Assert.Equal(2, gate.Count);
    }

    [Fact]
    public void InviteTextFallsBackAndFitsToTheFont()
    {
        // Indexes out of range, -1 and 9, fall back to the English text.
        Assert.Same(InviteText.English, InviteText.For(-1));
        Assert.Same(InviteText.English, InviteText.For(9));
        Assert.Equal("Deutsch", InviteText.For(3).Language);
        Assert.Equal("Mod news, updates and discussions - on our server.",
            InviteText.FitToFont(InviteText.English.Body, c => c < 128));
        Assert.Equal("Unete a", InviteText.FitToFont("¡Unete a", c => c < 128));
        Assert.Null(InviteText.FitToFont("Зайти", c => c < 128));
        Assert.Null(InviteText.For(6).FitToFont(c => c < 128));
        Assert.Equal("Join us on Discord!", InviteText.English.FitToFont(c => true).Title);
    }

    [Fact]
    public void InviteWaitsOneAndAHalfSecondsOnTheMenu()
    {
        // Shows only when the first and third flags are true, the second is false, and at least
        // 1.5 seconds have passed: 1.49 fails and 1.5 passes.
        Assert.False(InviteSchedule.ShouldShow(true, false, true, 1.49f));
        Assert.True(InviteSchedule.ShouldShow(true, false, true, 1.5f));
        Assert.False(InviteSchedule.ShouldShow(true, true, true, 5f));
        Assert.False(InviteSchedule.ShouldShow(false, false, true, 5f));
        Assert.False(InviteSchedule.ShouldShow(true, false, false, 5f));
    }
}
