/*
 * Tests engine helpers without a running game: cloning through the object pool, hiding mesh
 * renderers while bringing back port visuals, and adding seats to vehicle blueprints. Each test
 * builds a small GameObject hierarchy and calls the code under test. It then checks the result and
 * also checks that the objects it passed in were left unchanged.
 */
using System;
using System.Linq;
using System.Reflection;
using Landfall.TABS;
using ModernizationPort;
using UModLoader;
using UnityEngine;
using Xunit;

[Collection("game")]
public class EngineTests
{
    [Fact]
    public void PoolCopiesLeaveTheOriginalUntouchedAndNamesAreUnique()
    {
        var original = new GameObject("Shell");
        var child = new GameObject("Tip");
        child.transform.SetParent(original.transform, false);
        var hit = original.AddComponent<ProjectileHit>();
        hit.objectsToSpawn = new[] { new ObjectToSpawn { objectToSpawn = child } };

        // AddObject registers a named entry and ClonePrivate makes an unnamed copy. Each one must
        // get its own ProjectileHit, and the spawn reference must point to that clone's own "Tip"
        // child.
        GameObject pooled = UPool.MyPool.AddObject("Test shell", original);
        GameObject copy = UPool.MyPool.ClonePrivate(original);
        foreach (GameObject clone in new[] { pooled, copy })
        {
            ProjectileHit cloneHit = clone.GetComponent<ProjectileHit>();
            Assert.NotSame(hit, cloneHit);
            Assert.Same(clone.transform.Find("Tip").gameObject, cloneHit.objectsToSpawn[0].objectToSpawn);
            // The clones are changed afterwards. The original then still having damage 10 and its
            // own child shows that no component state is shared.
            cloneHit.damage = 999;
            cloneHit.objectsToSpawn[0].objectToSpawn = null;
        }
        Assert.Equal(10, hit.damage);
        Assert.Same(child, hit.objectsToSpawn[0].objectToSpawn);
        Assert.Equal("Shell", original.name);
        Assert.Equal("Modernization/Test shell", pooled.name);
        // Lookup ignores case, since "TEST SHELL" finds "Test shell". Adding "test Shell" is
        // rejected as a duplicate.
        Assert.Same(pooled, UPool.MyPool.GetObject("TEST SHELL"));
        Assert.False(pooled.activeInHierarchy);
        Assert.Throws<ArgumentException>(() => UPool.MyPool.AddObject("test Shell", original));
    }

    [Fact]
    public void MeshRenderersAreHiddenAroundPortVisualsAndVisualsRestored()
    {
        var weapon = new GameObject("Weapon", typeof(MeshRenderer));
        var model = new GameObject("Model", typeof(PortVisual));
        model.transform.SetParent(weapon.transform, false);
        var part = new GameObject("Part", typeof(MeshRenderer));
        part.transform.SetParent(model.transform, false);
        // The part under PortVisual starts disabled, so the test can see RestoreVisuals turn it
        // back on while the weapon's own renderer stays off.
        part.GetComponent<MeshRenderer>().enabled = false;

        weapon.SetMeshRenderers(false);
        Assert.False(weapon.GetComponent<MeshRenderer>().enabled);
        Assert.False(part.GetComponent<MeshRenderer>().enabled);
        PortRuntime.RestoreVisuals(weapon);
        Assert.True(part.GetComponent<MeshRenderer>().enabled);
        Assert.False(weapon.GetComponent<MeshRenderer>().enabled);
        // SetMeshRenderers(true) also skips renderers under a PortVisual, so the part stays off.
        part.GetComponent<MeshRenderer>().enabled = false;
        weapon.SetMeshRenderers(true);
        Assert.True(weapon.GetComponent<MeshRenderer>().enabled);
        Assert.False(part.GetComponent<MeshRenderer>().enabled);
    }

    [Fact]
    public void SeatsUnderAnInactiveObjectDoNotCount()
    {
        var body = new GameObject("Cart base", typeof(Rigidbody));
        new GameObject("Seat", typeof(MountPos)).transform.SetParent(body.transform, false);
        var folded = new GameObject("Folded");
        folded.transform.SetParent(body.transform, false);
        new GameObject("Spare seat", typeof(MountPos)).transform.SetParent(folded.transform, false);
        // The spare seat sits under an inactive parent, so the base has one active seat for two
        // riders.
        folded.SetActive(false);
        var rider = ScriptableObject.CreateInstance<UnitBlueprint>();
        var blueprint = ScriptableObject.CreateInstance<UnitBlueprint>();
        typeof(UnitBlueprint).GetField("m_entity", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(blueprint, new DatabaseEntity("Cart", new DatabaseID(9, 9)));
        blueprint.UnitBase = body;
        LegacyBlueprint.For(blueprint).Riders = new[] { rider, rider };

        // The prepared base is a new object. The original keeps its two seats, the copy holds
        // three, and one new seat becomes active.
        VehicleCompatibility.PrepareBlueprint(blueprint);
        Assert.NotSame(body, blueprint.UnitBase);
        Assert.Equal(2, body.GetComponentsInChildren<MountPos>(true).Length);
        MountPos[] seats = blueprint.UnitBase.GetComponentsInChildren<MountPos>(true);
        Assert.Equal(3, seats.Length);
        Assert.Equal(new[] { "Seat", "Modernization seat 1" }, seats.Where(s => s.transform.parent.gameObject.activeSelf).Select(s => s.name));
        Assert.True(seats.Last().neverLetGo);

        // A null second rider needs only one seat, which the prepared base already has, so the
        // base is not replaced.
        LegacyBlueprint.For(blueprint).Riders = new[] { rider, null };
        GameObject prepared = blueprint.UnitBase;
        VehicleCompatibility.PrepareBlueprint(blueprint);
        Assert.Same(prepared, blueprint.UnitBase);
    }
}
