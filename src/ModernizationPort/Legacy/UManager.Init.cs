using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Rendering;
using Landfall.TABS;
using TMPro;
using UnityEngine.Events;
using Random = UnityEngine.Random;
using UModLoader;

namespace ModernizationPort.Legacy
{
    public partial class UManager
    {
        /// <summary>
        /// Registers every faction and unit, then builds the pooled explosion variants and the
        /// rocket. Each unit lookup reads the faction back out of MDic by name under this
        /// assembly's key, so a CreateFaction call must run before any CreateUnit that names its
        /// faction, and the name strings must match exactly.
        /// </summary>
        public void Init(LandfallUnitDatabase db)
        {
            // Called first because every faction icon below comes from PinaCollada.GetSprite.
            PinaCollada.EnsureLoaded();
            UModLoader.UFunctions.CreateFaction("Modern", null, PinaCollada.GetSprite(this.directory + "/modern"));
            UModLoader.UFunctions.CreateUnit("Tank", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Wheelbarrow"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"], null);
            UModLoader.UFunctions.CreateUnit("Battlefield Medic", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Healer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"], null);
            UModLoader.UFunctions.CreateUnit("P90", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"], null);
            UModLoader.UFunctions.CreateUnit("Dual Uzi", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"], null);
            UModLoader.UFunctions.CreateUnit("FN-Scar", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"], null);
            UModLoader.UFunctions.CreateUnit("AR-15", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"], null);
            UModLoader.UFunctions.CreateUnit("SS2 AR", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"], null);
            UModLoader.UFunctions.CreateUnit("Deagle", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"], null);
            UModLoader.UFunctions.CreateUnit("AK-47", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"], null);
            UModLoader.UFunctions.CreateUnit("M249", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"], null);
            UModLoader.UFunctions.CreateUnit("Remington", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"], null);
            UModLoader.UFunctions.CreateUnit("Blitz shield", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"], null);
            UModLoader.UFunctions.CreateUnit("Riot Police", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"], null);
            UModLoader.UFunctions.CreateUnit("Flamethrower", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"], null);
            UModLoader.UFunctions.CreateUnit("Cheytac Intervention", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"], null);
            UModLoader.UFunctions.CreateUnit("VSS MK1", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"], null);
            UModLoader.UFunctions.CreateUnit("RPG", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"], null);
            UModLoader.UFunctions.CreateUnit("Javelin Missile Launcher", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"], null);
            UModLoader.UFunctions.CreateUnit("Grenade thrower", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Clubber"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"], null);
            UModLoader.UFunctions.CreateUnit("Grenade Launcher", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"], null);
            UModLoader.UFunctions.CreateUnit("Minigun", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"], null);
            UModLoader.UFunctions.CreateUnit("Drone", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"], null);
            UModLoader.UFunctions.CreateUnit("Artillery-strike caller", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"], null);
            UModLoader.UFunctions.CreateUnit("Lieutenant", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"], null);
            UModLoader.UFunctions.CreateUnit("Pac3", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Cannon"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"], null);
            UModLoader.UFunctions.CreateUnit("Missile Launcher", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Cannon"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"], null);
            UModLoader.UFunctions.CreateUnit("Attack helicopter", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"], null);
            UModLoader.UFunctions.CreateUnit("F16", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"], null);
            UModLoader.UFunctions.CreateUnit("B2 Stealth Bomber", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"], null);
            UModLoader.UFunctions.CreateUnit("SR-71 Blackbird", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"], null);
            UModLoader.UFunctions.CreateUnit("Transport helicopter", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"], null);
            UModLoader.UFunctions.CreateUnit("Transport plane", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Modern"], null);
            UModLoader.UFunctions.CreateFaction("buildings and maps", null, PinaCollada.GetSprite(this.directory + "/buildings"));
            UModLoader.UFunctions.CreateUnit("Map1", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["buildings and maps"], null);
            UModLoader.UFunctions.CreateUnit("Sandbags", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["buildings and maps"], null);
            UModLoader.UFunctions.CreateUnit("hesco barrier", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["buildings and maps"], null);
            UModLoader.UFunctions.CreateUnit("barrier w/ spikes", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["buildings and maps"], null);
            UModLoader.UFunctions.CreateUnit("Watchtower 1", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["buildings and maps"], null);
            UModLoader.UFunctions.CreateUnit("Watchtower 2", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["buildings and maps"], null);
            UModLoader.UFunctions.CreateUnit("Military base wall(front)", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["buildings and maps"], null);
            UModLoader.UFunctions.CreateUnit("Military base wall(side)", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["buildings and maps"], null);
            UModLoader.UFunctions.CreateUnit("Concrete barricade(front)", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["buildings and maps"], null);
            UModLoader.UFunctions.CreateUnit("Concrete barricade(side)", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["buildings and maps"], null);
            UModLoader.UFunctions.CreateUnit("ruins 1", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["buildings and maps"], null);
            UModLoader.UFunctions.CreateUnit("ruins 2", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["buildings and maps"], null);
            UModLoader.UFunctions.CreateUnit("ruins 3", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["buildings and maps"], null);
            UModLoader.UFunctions.CreateUnit("Crate", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["buildings and maps"], null);
            // The faction is registered like the two visible ones but has m_displayFaction
            // cleared, so its units exist for spawning by other units without appearing as a
            // selectable faction; it reuses the buildings icon.
            UModLoader.UFunctions.CreateFaction("Subunits2", null, PinaCollada.GetSprite(this.directory + "/buildings")).m_displayFaction = false;
            UModLoader.UFunctions.CreateUnit("Artillery", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"], null);
            UModLoader.UFunctions.CreateUnit("Tank rider 1", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"], null);
            UModLoader.UFunctions.CreateUnit("Tank rider 2", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["CavalryKnight"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"], null);
            UModLoader.UFunctions.CreateUnit("Tank rider 3", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"], null);
            UModLoader.UFunctions.CreateUnit("Tank rider 4", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"], null);
            UModLoader.UFunctions.CreateUnit("Tank rider 5", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"], null);
            UModLoader.UFunctions.CreateUnit("Tank rider 6", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"], null);
            UModLoader.UFunctions.CreateUnit("Tank rider 7", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"], null);
            UModLoader.UFunctions.CreateUnit("Tank rider 8", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"], null);
            UModLoader.UFunctions.CreateUnit("Tank rider 9", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"], null);
            UModLoader.UFunctions.CreateUnit("Tank rider 10", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"], null);
            UModLoader.UFunctions.CreateUnit("Tank rider 11", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"], null);
            UModLoader.UFunctions.CreateUnit("Bringer", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"], null);
            UModLoader.UFunctions.CreateUnit("Bringer2", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"], null);
            UModLoader.UFunctions.CreateUnit("Vehicle1", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"], null);
            UModLoader.UFunctions.CreateUnit("Vehicle2", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"], null);
            UModLoader.UFunctions.CreateUnit("Reinforcer21", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"], null);
            UModLoader.UFunctions.CreateUnit("Reinforcer23", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"], null);
            UModLoader.UFunctions.CreateUnit("Reinforcer20", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"], null);
            UModLoader.UFunctions.CreateUnit("P90(Paratrooper)", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"], null);
            UModLoader.UFunctions.CreateUnit("FN-Scar(Paratrooper)", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"], null);
            UModLoader.UFunctions.CreateUnit("Battlefield Medic(Paratrooper)", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Healer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"], null);
            UModLoader.UFunctions.CreateUnit("M249(Paratrooper)", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"], null);
            UModLoader.UFunctions.CreateUnit("AR-15(Paratrooper)", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"], null);
            UModLoader.UFunctions.CreateUnit("Remington(Paratrooper)", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"], null);
            UModLoader.UFunctions.CreateUnit("AK-47(Paratrooper)", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"], null);
            UModLoader.UFunctions.CreateUnit("VSS MK1(Paratrooper)", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"], null);
            UModLoader.UFunctions.CreateUnit("SS2 AR(Paratrooper)", (UnitBlueprint)UModLoader.ULoader.VDic["blueprints"]["Musketeer"], (Faction)UModLoader.ULoader.MDic[UModLoader.UFunctions.AssemName()]["factions"]["Subunits2"], null);
            // Each AddObject clones a base game explosion under a new pool key; the edits that
            // follow are applied to that pooled copy, and code that spawns an effect must use the
            // same key string, including its spaces and capitals.
            GameObject gameObject = UModLoader.UPool.MyPool.AddObject("RPG", (GameObject)UModLoader.ULoader.VDic["explosions"]["E_ExplosionBombCannon"], true, HideFlags.DontSave);
            // Multiplying by 1 leaves force at the base value; it is kept so all variants read the
            // same way. The same holds for every other factor of exactly 1.
            gameObject.GetComponent<Explosion>().force *= 1F;
            gameObject.GetComponent<Explosion>().radius *= 1F;
            gameObject.GetComponent<ParticleSystem>().playbackSpeed *= 0.5F;
            foreach (Renderer renderer in gameObject.GetComponentsInChildren<Renderer>(true))
            {
                foreach (Material material in renderer.materials)
                {
                    // Colour channels are divided by 256, not 255, so the orange is slightly
                    // darker than 255,122,0: red comes out at about 0.996 and green at about
                    // 0.477.
                    material.color = new Color(255F / 256F, 122F / 256F, 0F);
                }
            }
            // Damage is set outright rather than scaled, so this value replaces the base
            // explosion's damage and does not depend on it.
            gameObject.GetComponent<Explosion>().damage = 350F;
            gameObject.GetComponent<PlaySoundEffect>().SoundRef = ("Modernization/Explosionsound");
            // localScale is multiplied, so the 1.5 stacks on whatever scale the cloned base
            // carries; calling this twice on one pooled object would give 2.25.
            gameObject.GetComponent<Explosion>().transform.localScale *= 1.5F;
            GameObject gameObject3 = UModLoader.UPool.MyPool.AddObject("Tank", (GameObject)UModLoader.ULoader.VDic["explosions"]["E_ExplosionBombCannon"], true, HideFlags.DontSave);
            gameObject3.GetComponent<Explosion>().force *= 1F;
            gameObject3.GetComponent<Explosion>().radius *= 1.1F;
            foreach (Renderer renderer2 in gameObject3.GetComponentsInChildren<Renderer>(true))
            {
                foreach (Material material2 in renderer2.materials)
                {
                    material2.color = new Color(255F / 256F, 122F / 256F, 0F);
                }
            }
            gameObject3.GetComponent<Explosion>().damage = 500F;
            gameObject3.GetComponent<PlaySoundEffect>().SoundRef = ("Modernization/Explosionsound");
            gameObject3.GetComponent<Explosion>().transform.localScale *= 1.55F;
            // The grenade keeps the base colours because it has no tint loop, unlike the RPG and
            // Tank variants.
            GameObject gameObject11 = UModLoader.UPool.MyPool.AddObject("Grenade", (GameObject)UModLoader.ULoader.VDic["explosions"]["E_ExplosionBombCannon"], true, HideFlags.DontSave);
            gameObject11.GetComponent<Explosion>().force *= 1.035F;
            gameObject11.GetComponent<Explosion>().radius *= 0.8F;
            gameObject11.GetComponent<Explosion>().damage = 250F;
            gameObject11.GetComponent<PlaySoundEffect>().SoundRef = ("Modernization/grenadeexplosion");
            gameObject11.GetComponent<Explosion>().transform.localScale *= 1.35F;
            GameObject gameObject12 = UModLoader.UPool.MyPool.AddObject("Drone Strike", (GameObject)UModLoader.ULoader.VDic["explosions"]["E_ExplosionBombCannon"], true, HideFlags.DontSave);
            gameObject12.GetComponent<Explosion>().force *= 1.125F;
            gameObject12.GetComponent<Explosion>().radius *= 2F;
            // The lifetime is longer here because playback runs at a quarter speed below; at 0.25
            // the particle effect takes four times its base duration, so a short lifetime would
            // cut it off.
            gameObject12.GetComponent<RemoveAfterSeconds>().seconds = 10F;
            foreach (Renderer renderer3 in gameObject12.GetComponentsInChildren<Renderer>(true))
            {
                foreach (Material material3 in renderer3.materials)
                {
                    // Dark red, about 0.695, 0.133, 0.133, is used by the slow, large strikes; the
                    // quicker hits use orange.
                    material3.color = new Color(178F / 256F, 34F / 256F, 34F / 256F);
                }
            }
            gameObject12.GetComponent<ParticleSystem>().playbackSpeed *= 0.25F;
            gameObject12.GetComponent<Explosion>().damage = 500F;
            gameObject12.GetComponent<PlaySoundEffect>().SoundRef = ("Modernization/Explosionsound");
            gameObject12.GetComponent<Explosion>().transform.localScale *= 3F;
            GameObject gameObject13 = UModLoader.UPool.MyPool.AddObject("F16missile", (GameObject)UModLoader.ULoader.VDic["explosions"]["E_ExplosionBombCannon"], true, HideFlags.DontSave);
            gameObject13.GetComponent<Explosion>().force *= 1.1F;
            gameObject13.GetComponent<Explosion>().radius *= 1.2F;
            gameObject13.GetComponent<RemoveAfterSeconds>().seconds = 5F;
            foreach (Renderer renderer4 in gameObject13.GetComponentsInChildren<Renderer>(true))
            {
                foreach (Material material4 in renderer4.materials)
                {
                    material4.color = new Color(255F / 256F, 122F / 256F, 0F);
                }
            }
            gameObject13.GetComponent<ParticleSystem>().playbackSpeed *= 0.5F;
            gameObject13.GetComponent<Explosion>().damage = 500F;
            gameObject13.GetComponent<PlaySoundEffect>().SoundRef = ("Modernization/Explosionsound");
            gameObject13.GetComponent<Explosion>().transform.localScale *= 1.8F;
            GameObject gameObject14 = UModLoader.UPool.MyPool.AddObject("F16guidedmissile", (GameObject)UModLoader.ULoader.VDic["explosions"]["E_ExplosionBombCannon"], true, HideFlags.DontSave);
            gameObject14.GetComponent<Explosion>().force *= 1.2F;
            gameObject14.GetComponent<Explosion>().radius *= 1.5F;
            gameObject14.GetComponent<RemoveAfterSeconds>().seconds = 10F;
            foreach (Renderer renderer5 in gameObject14.GetComponentsInChildren<Renderer>(true))
            {
                foreach (Material material5 in renderer5.materials)
                {
                    material5.color = new Color(178F / 256F, 34F / 256F, 34F / 256F);
                }
            }
            gameObject14.GetComponent<ParticleSystem>().playbackSpeed *= 0.35F;
            gameObject14.GetComponent<Explosion>().damage = 750F;
            // With ignoreTeamMates cleared, this blast also damages units on the firing side.
            gameObject14.GetComponent<Explosion>().ignoreTeamMates = (false);
            gameObject14.GetComponent<PlaySoundEffect>().SoundRef = ("Modernization/Explosionsound");
            gameObject14.GetComponent<Explosion>().transform.localScale *= 2.25F;
            GameObject gameObject15 = UModLoader.UPool.MyPool.AddObject("B2strike", (GameObject)UModLoader.ULoader.VDic["explosions"]["E_ExplosionBombCannon"], true, HideFlags.DontSave);
            gameObject15.GetComponent<Explosion>().force *= 1.1F;
            gameObject15.GetComponent<Explosion>().radius *= 1.5F;
            gameObject15.GetComponent<RemoveAfterSeconds>().seconds = 7.5F;
            foreach (Renderer renderer6 in gameObject15.GetComponentsInChildren<Renderer>(true))
            {
                foreach (Material material6 in renderer6.materials)
                {
                    material6.color = new Color(178F / 256F, 34F / 256F, 34F / 256F);
                }
            }
            // At 0.025 the particles play at one fortieth of their normal speed, yet the object is
            // removed after 7.5 seconds, so only the early part of the effect is seen.
            gameObject15.GetComponent<ParticleSystem>().playbackSpeed *= 0.025F;
            gameObject15.GetComponent<Explosion>().damage = 500F;
            // minMassCap is raised on the heavy strikes (2 here, 30 on the nuclear strike) and on
            // the bullet hits.
            gameObject15.GetComponent<Explosion>().minMassCap = 2F;
            gameObject15.GetComponent<PlaySoundEffect>().SoundRef = ("Modernization/b2bombsound");
            gameObject15.GetComponent<Explosion>().transform.localScale *= 2.25F;
            GameObject gameObject16 = UModLoader.UPool.MyPool.AddObject("NuclearStrike", (GameObject)UModLoader.ULoader.VDic["explosions"]["E_ExplosionBombCannon"], true, HideFlags.DontSave);
            gameObject16.GetComponent<Explosion>().force *= 2F;
            // Radius grows fifteenfold while visual scale grows 32.5 times, so the fireball looks
            // about twice as wide as the area it damages, judged against the base proportions.
            gameObject16.GetComponent<Explosion>().radius *= 15F;
            gameObject16.GetComponent<Explosion>().damage = 10000F;
            // 0.0025 is one four-hundredth of normal speed; together with the 30 second lifetime
            // and shrink turned off, the cloud stays large and nearly still until it is removed.
            gameObject16.GetComponent<ParticleSystem>().playbackSpeed *= 0.0025F;
            // Only this variant and a few others scale screen shake; the bullet hits below set it
            // to zero.
            gameObject16.GetComponent<AddScreensShake>().amount *= 3F;
            gameObject16.GetComponent<Explosion>().minMassCap = 30F;
            foreach (Renderer renderer7 in gameObject16.GetComponentsInChildren<Renderer>(true))
            {
                // The array is read once into a local so both loops below change the same material
                // instances; each read of renderer.materials hands back per-renderer instances, so
                // the tint never reaches the shared base explosion assets.
                Material[] materials = renderer7.materials;
                for (int i = 0; i < materials.Length; i++)
                {
                    materials[i].color = new Color(178F / 256F, 34F / 256F, 34F / 256F);
                }
                // Runs after the first loop, so materials at index 0 and 1 keep the dark red while
                // index 2 onward are overwritten with orange; with two or fewer materials the
                // whole renderer stays dark red.
                for (int j = 2; j < materials.Length; j++)
                {
                    materials[j].color = new Color(255F / 256F, 122F / 256F, 0F);
                }
            }
            gameObject16.GetComponent<RemoveAfterSeconds>().seconds = 30F;
            // Shrink is turned off so the object keeps its full size until removal instead of
            // scaling down.
            gameObject16.GetComponent<RemoveAfterSeconds>().shrink = (false);
            gameObject16.GetComponent<PlaySoundEffect>().SoundRef = ("Modernization/nuclearexplosion");
            gameObject16.GetComponent<Explosion>().transform.localScale *= 32.5F;
            GameObject gameObject17 = UModLoader.UPool.MyPool.AddObject("helimissile", (GameObject)UModLoader.ULoader.VDic["explosions"]["E_ExplosionBombCannon"], true, HideFlags.DontSave);
            gameObject17.GetComponent<Explosion>().force *= 1F;
            gameObject17.GetComponent<Explosion>().radius *= 0.9F;
            gameObject17.GetComponent<ParticleSystem>().playbackSpeed *= 0.75F;
            gameObject17.GetComponent<Explosion>().damage = 250F;
            foreach (Renderer renderer8 in gameObject17.GetComponentsInChildren<Renderer>(true))
            {
                foreach (Material material7 in renderer8.materials)
                {
                    material7.color = new Color(255F / 256F, 122F / 256F, 0F);
                }
            }
            gameObject17.GetComponent<PlaySoundEffect>().SoundRef = ("Modernization/Explosionsound");
            gameObject17.GetComponent<Explosion>().transform.localScale *= 1.35F;
            GameObject gameObject18 = UModLoader.UPool.MyPool.AddObject("Artillery strike", (GameObject)UModLoader.ULoader.VDic["explosions"]["E_ExplosionBombCannon"], true, HideFlags.DontSave);
            gameObject18.GetComponent<Explosion>().force *= 1.125F;
            gameObject18.GetComponent<Explosion>().radius *= 1.2F;
            foreach (Renderer renderer9 in gameObject18.GetComponentsInChildren<Renderer>(true))
            {
                foreach (Material material8 in renderer9.materials)
                {
                    material8.color = new Color(255F / 256F, 122F / 256F, 0F);
                }
            }
            gameObject18.GetComponent<RemoveAfterSeconds>().seconds = 10F;
            gameObject18.GetComponent<ParticleSystem>().playbackSpeed *= 0.5F;
            gameObject18.GetComponent<Explosion>().damage = 500F;
            gameObject18.GetComponent<PlaySoundEffect>().SoundRef = ("Modernization/Explosionsound");
            gameObject18.GetComponent<Explosion>().transform.localScale *= 1.8F;
            // Bullet hits clone a different base explosion from the strikes; damage is near zero
            // and radius and force are cut hard, so the effect is mainly visual with a small push.
            GameObject gameObject19 = UModLoader.UPool.MyPool.AddObject("Small Calliber Bullet hit", (GameObject)UModLoader.ULoader.VDic["explosions"]["E_ExplosionSamuraiGiant"], true, HideFlags.DontSave);
            gameObject19.GetComponent<Explosion>().force *= 0.15F;
            gameObject19.GetComponent<Explosion>().radius *= 0.1F;
            gameObject19.GetComponent<AddScreensShake>().amount = 0F;
            // Damage is 0.001, not 0, so the explosion still treats it as a damaging hit while
            // dealing almost nothing.
            gameObject19.GetComponent<Explosion>().damage = 0.001F;
            foreach (Renderer renderer10 in gameObject19.GetComponentsInChildren<Renderer>(true))
            {
                foreach (Material material9 in renderer10.materials)
                {
                    // Black makes the impact read as a dark puff rather than a fireball.
                    material9.color = new Color(0F, 0F, 0F);
                }
            }
            gameObject19.GetComponent<Explosion>().minMassCap = 1F;
            gameObject19.GetComponent<Explosion>().transform.localScale *= 0.425F;
            // Compared with the small hit, this one doubles force, raises minMassCap from 1 to 2
            // and draws larger, 0.625 against 0.425.
            GameObject gameObject20 = UModLoader.UPool.MyPool.AddObject("Big Calliber Bullet hit", (GameObject)UModLoader.ULoader.VDic["explosions"]["E_ExplosionSamuraiGiant"], true, HideFlags.DontSave);
            gameObject20.GetComponent<Explosion>().force *= 0.3F;
            gameObject20.GetComponent<AddScreensShake>().amount = 0F;
            gameObject20.GetComponent<Explosion>().radius *= 0.1F;
            foreach (Renderer renderer11 in gameObject20.GetComponentsInChildren<Renderer>(true))
            {
                foreach (Material material10 in renderer11.materials)
                {
                    material10.color = new Color(0F, 0F, 0F);
                }
            }
            gameObject20.GetComponent<Explosion>().damage = 0.001F;
            gameObject20.GetComponent<Explosion>().minMassCap = 2F;
            gameObject20.GetComponent<Explosion>().transform.localScale *= 0.625F;
            // This variant keeps the base radius and scale but cuts force to 0.35, so it hurts
            // nearby units at 500 damage without throwing them far.
            GameObject gameObject21 = UModLoader.UPool.MyPool.AddObject("Vehicle final explosion", (GameObject)UModLoader.ULoader.VDic["explosions"]["E_ExplosionBombCannon"], true, HideFlags.DontSave);
            gameObject21.GetComponent<Explosion>().force *= 0.35F;
            gameObject21.GetComponent<Explosion>().radius *= 1F;
            gameObject21.GetComponent<Explosion>().damage = 500F;
            gameObject21.GetComponent<ParticleSystem>().playbackSpeed *= 0.5F;
            gameObject21.GetComponent<AddScreensShake>().amount *= 1F;
            foreach (Renderer renderer12 in gameObject21.GetComponentsInChildren<Renderer>(true))
            {
                foreach (Material material11 in renderer12.materials)
                {
                    material11.color = new Color(255F / 256F, 122F / 256F, 0F);
                }
            }
            gameObject21.GetComponent<RemoveAfterSeconds>().seconds = 5F;
            gameObject21.GetComponent<RemoveAfterSeconds>().shrink = (false);
            gameObject21.GetComponent<PlaySoundEffect>().SoundRef = ("Modernization/Explosionsound");
            gameObject21.GetComponent<Explosion>().transform.localScale *= 1F;
            // The half radius and half scale with 0.15 force make this a small local blast.
            GameObject gameObject22 = UModLoader.UPool.MyPool.AddObject("Components explosion", (GameObject)UModLoader.ULoader.VDic["explosions"]["E_ExplosionBombCannon"], true, HideFlags.DontSave);
            gameObject22.GetComponent<Explosion>().force *= 0.15F;
            gameObject22.GetComponent<Explosion>().radius *= 0.5F;
            gameObject22.GetComponent<Explosion>().damage = 250F;
            gameObject22.GetComponent<AddScreensShake>().amount *= 0.75F;
            foreach (Renderer renderer13 in gameObject22.GetComponentsInChildren<Renderer>(true))
            {
                foreach (Material material12 in renderer13.materials)
                {
                    material12.color = new Color(255F / 256F, 122F / 256F, 0F);
                }
            }
            gameObject22.GetComponent<PlaySoundEffect>().SoundRef = ("Modernization/Explosionsound");
            gameObject22.GetComponent<Explosion>().transform.localScale *= 0.5F;
            // The rocket is a plain cube primitive carrying a projectile component; unlike the
            // explosions, it is not built from a base game asset.
            GameObject gameObject23 = GameObject.CreatePrimitive(PrimitiveType.Cube);
            gameObject23.AddComponent<TFBGames.Projectile>();
            // The third argument is false here and true for every explosion, so the rocket is
            // pooled with a different setting from the cloned effects.
            UModLoader.UPool.MyPool.AddObject("rocket", gameObject23, false, HideFlags.DontSave);
        }
    }
}
