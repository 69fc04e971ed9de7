// Stand-in for the game's content, as the game stand-in's host builds it: unit bases, weapons,
// clothes, combat moves, projectiles, explosions, blueprints, factions, the sound bank, the
// localiser's English names and fonts, the main menu and the placement brush. Names, components
// and the values the plug-in reads, nothing more.
using System;
using System.Collections.Generic;
using System.Linq;
using DM;
using Landfall.TABS;
using Landfall.TABS.UnitPlacement;
using TMPro;
using UnityEngine;

namespace GameHost
{
    public static class Content
    {
        public static LandfallContentDatabase Database { get; private set; }
        public static SoundPlayer Sounds { get; private set; }
        public static GameObject MainMenu { get; private set; }
        public static UnitPlacementBrush Brush { get; private set; }
        public static TMP_FontAsset FullFont, LatinFont;
        private static int nextId = 1;

        /// <summary>Builds every prefab and blueprint; the database is published later by the loader.</summary>
        public static void Build()
        {
            Database = new LandfallContentDatabase();

            GameObject humanoid = Humanoid("Humanoid");
            GameObject horse = Vehicle("Horse", "Saddle");
            Child(horse, "Head", typeof(Rigidbody), typeof(SkinnedMeshRenderer)).transform.localPosition = new Vector3(0, 1.8f, 1f);
            GameObject cart = Vehicle("Wheelbarrow base", "Seat");
            GameObject cannonBase = Humanoid("Cannon base");
            GameObject bombCannonBase = Humanoid("Bomb cannon base");
            Database.UnitBases.AddRange(new[] { humanoid, horse, cart, cannonBase, bombCannonBase });

            GameObject bigHit = Explosion("E_ExplosionBombCannon");
            Explosion("E_ExplosionSamuraiGiant");
            GameObject ball = Projectile("P_MusketBall", true);
            GameObject arrow = Projectile("P_Arrow", false);
            GameObject cannonBall = Projectile("P_CannonBall", false);
            cannonBall.GetComponent<ProjectileHit>().objectsToSpawn = new[] { new ObjectToSpawn { objectToSpawn = bigHit } };
            GameObject apple = Projectile("P_Apple", false);
            GameObject spear = Projectile("P_Spear", false);
            GameObject bomb = Projectile("P_Bomb", false);
            Database.Projectiles.AddRange(new[] { ball, arrow, cannonBall, apple, spear, bomb });

            GameObject musket = Ranged("Musket", ball, 1, 4f);
            GameObject bow = Ranged("W_LongBow", arrow, 1, 2f);
            GameObject chukonu = Ranged("Chukonu", arrow, 10, 0.2f);
            GameObject fanSpear = Ranged("WP_Fan_Spear", spear, 1, 3f);
            GameObject appleThrower = Ranged("AppleThrower", apple, 1, 2f);
            GameObject thrownSpear = Ranged("SpearThrow", spear, 1, 2f);
            GameObject bombThrow = Ranged("Bomb_Throw", bomb, 1, 3f);
            Child(cannonBase, "Cannon barrel").AddComponent<RangeWeapon>().ObjectToSpawn = cannonBall;
            Child(bombCannonBase, "Bomb cannon barrel").AddComponent<RangeWeapon>().ObjectToSpawn = bomb;
            GameObject sword = Melee("Sword_OneHanded");
            GameObject axe = Melee("BrawlerAxe");
            GameObject staff = Ranged("PriestStaff", Projectile("P_HealOrb", false), 1, 2f);
            GameObject stick = Melee("Stick");
            GameObject club = Melee("Club");
            GameObject katana = Melee("Katana");
            GameObject shield = Prefab("TowerShield", typeof(MeleeWeapon), typeof(ShieldWobble), typeof(Holdable), typeof(HoldingAnimation), typeof(Rigidbody), typeof(MeshRenderer));
            Entity(Child(shield, "Item").AddComponent<WeaponItem>(), "Shield_Tower");
            Database.Weapons.AddRange(new[] { musket, bow, chukonu, fanSpear, appleThrower, bombThrow, sword, axe, staff, stick, club, katana, shield });

            var gear = new Dictionary<string, UnitRig.GearType>
            {
                { "Ancient_Belt001", UnitRig.GearType.Torso }, { "Ancient_Belt004", UnitRig.GearType.Torso }, { "Ancient_ChestArmor003", UnitRig.GearType.Torso },
                { "Ancient_Helmet004", UnitRig.GearType.Head }, { "Ancient_Shirt002", UnitRig.GearType.Torso }, { "Halloween_Archer_Glove002", UnitRig.GearType.Hands },
                { "Halloween_Archer_Wrist", UnitRig.GearType.Arms }, { "Medieval_Pants002", UnitRig.GearType.Legs }, { "Renaissance_HandGuard", UnitRig.GearType.Hands },
                { "Renaissance_Shirt005", UnitRig.GearType.Torso }, { "Samurai_Helmet", UnitRig.GearType.Head }
            };
            foreach (var item in gear) Database.CharacterProps.Add(Prop(item.Key, item.Value));
            GameObject ninjaShoes = Prop("NinjaFeet", UnitRig.GearType.Shoes);

            foreach (string part in new[] { "ArmLeft", "ArmRight", "ElbowLeft", "ElbowRight", "Head", "Hip", "KneeLeft", "KneeRight", "LegLeft", "LegRight", "Torso" })
                Database.CombatMoves.Add(Prefab("BarrelArmor_" + part, typeof(GoToBodyPart), typeof(RotationSpring), typeof(Rigidbody), typeof(MeshRenderer)));
            GameObject block = Prefab("BlockShogun", typeof(BlockMove));
            GameObject charge = Prefab("CavalryCharge", typeof(ConditionalEvent));
            GameObject walk = Prefab("Chukonu_Walk", typeof(ConditionalEvent));
            GameObject dodge = Prefab("Fencer_Dodge", typeof(DodgeMove), typeof(ConditionalEvent));
            dodge.GetComponent<DodgeMove>().moves = new[] { new CombatMoveDataInstance { rigidbodyToMove = CombatMoveDataInstance.RigidBodyToMove.Body, force = 2f } };
            GameObject fire = Prefab("FireBreath", typeof(ConditionalEvent), typeof(ParticleSystem), typeof(MeshRenderer), typeof(AudioSource));
            GameObject fire2 = Prefab("FireBreath_Wheelbarrow", typeof(ConditionalEvent), typeof(ParticleSystem), typeof(MeshRenderer), typeof(AudioSource));
            GameObject minotaur = Prefab("MinotaurCharge", typeof(ConditionalEvent));
            GameObject parry = Prefab("SwordArtParry", typeof(Parry), typeof(Counter));
            GameObject wings = Prefab("Wings", typeof(Wings), typeof(MeshRenderer));
            foreach (GameObject move in new[] { charge, walk, dodge, fire, fire2, minotaur })
                move.GetComponent<ConditionalEvent>().events = new[] { new ConditionalEventInstance { conditions = new[] {
                    new EventCondition { conditionType = EventCondition.ConditionType.Distance, valueType = EventCondition.ValueType.Distance, value = 5f },
                    new EventCondition { conditionType = EventCondition.ConditionType.TargetAmount, valueType = EventCondition.ValueType.Amount, value = 1f } } } };
            Database.CombatMoves.AddRange(new[] { block, charge, walk, dodge, fire, fire2, minotaur, parry, wings });

            var tribal = Faction("Tribal", 0, true);
            var farmer = Faction("Farmer", 1, true);
            var secret = Faction("Secret", 2, false);
            Unit(tribal, "Clubber", humanoid, club, null, "Ancient_Belt001");
            Unit(tribal, "Healer", humanoid, staff, null, "Ancient_Shirt002").TargetingComponent = TargetingComponentType.Healer;
            Unit(tribal, "Archer", humanoid, bow, null, "Halloween_Archer_Glove002");
            Unit(tribal, "Musketeer", humanoid, musket, null, "Renaissance_Shirt005", "Renaissance_HandGuard");
            Unit(tribal, "CavalryKnight", horse, sword, null, "Ancient_Helmet004");
            Unit(tribal, "Cannon", cannonBase, null, null);
            Unit(tribal, "Squire", humanoid, sword, null, "Medieval_Pants002");
            Unit(tribal, "Knight", humanoid, sword, shield, "Ancient_ChestArmor003");
            Unit(tribal, "ShieldBearer", humanoid, null, shield, "Ancient_Belt004");
            Unit(farmer, "Wheelbarrow", cart, appleThrower, null);
            Unit(farmer, "SpearThrower", humanoid, thrownSpear, null);
            Unit(farmer, "BombThrower", humanoid, bombThrow, null);
            Unit(farmer, "BombCannon", bombCannonBase, null, null);
            UnitBlueprint ninja = Unit(secret, "Ninja", humanoid, katana, null);
            ninja.m_props = new[] { ninjaShoes };
            Unit(secret, "Samurai", humanoid, katana, null, "Samurai_Helmet");
            Unit(secret, "Shogun", humanoid, katana, null, "Samurai_Helmet");
            UnitBlueprint valkyrie = Unit(secret, "Valkyrie", humanoid, sword, null);
            valkyrie.objectsToSpawnAsChildren = new[] { wings };
            valkyrie.turnSpeed = 3f;
            valkyrie.turningData = new TurningData { turnSpeed = 3f };

            var english = Localizer.GetLanguage(Localizer.Language.English);
            foreach (var name in new[] { "CavalryKnight:Cavalry Knight", "BombThrower:Bomb Thrower", "BombCannon:Bomb Cannon", "SpearThrower:Spear Thrower", "ShieldBearer:Shield Bearer", "W_LongBow:Long Bow" })
                english[name.Split(':')[0]] = name.Split(':')[1];

            var bank = ScriptableObject.CreateInstance<SoundBank>();
            bank.name = "Game sound bank";
            bank.Categories = new[] { Category("Weapons", "weapons", "Musket", "Bow"), Category("Explosions", "explosions", "Cannon"), Category("Feet", "feet", "Step") };
            var soundObject = new GameObject("Sound player");
            Sounds = soundObject.AddComponent<SoundPlayer>();
            Sounds.soundBank = bank;

            FullFont = ScriptableObject.CreateInstance<TMP_FontAsset>();
            FullFont.name = "Game font (full)";
            LatinFont = ScriptableObject.CreateInstance<TMP_FontAsset>();
            LatinFont.name = "Game font (Latin and Cyrillic)";
            // TextMesh Pro font assets record their glyphs in a character table, but this stub's
            // font asset instead answers coverage with a code-point test. The ranges are below
            // U+0250 (Basic Latin through Latin Extended-B), U+0400 to U+052F (Cyrillic and
            // Cyrillic Supplement) and U+2000 to U+206F (General Punctuation).
            LatinFont.characters = c => c < 0x0250 || (c >= 0x0400 && c < 0x0530) || (c >= 0x2000 && c < 0x2070);
            TMP_Settings.defaultFontAsset = FullFont;
            Localizer.CurrentFont = FullFont;

            MainMenu = new GameObject("Main menu");
            MainMenu.AddComponent<MainMenuButtons>();
            MainMenu.SetActive(false);
            Brush = new GameObject("Unit placement brush").AddComponent<UnitPlacementBrush>();
            new GameObject("Content loader").AddComponent<ContentLoader>();
        }

        /// <summary>Publishes the content database and the sound service after the first frames, as the game does once loaded.</summary>
        private sealed class ContentLoader : MonoBehaviour
        {
            private int frames;
            private void Update()
            {
                // Publishing waits a fixed count of Updates rather than for the game to finish
                // loading: frames 1 to 9 return early, and the tenth Update publishes. Destroying
                // its own object right after means the publish happens only once.
                if (++frames < 10) return;
                ContentDatabase.Publish(Database);
                ServiceLocator.SetService(Sounds);
                Console.WriteLine("[Game] content database ready: " + Database.GetUnitBlueprints().Count() + " blueprints, " + Database.GetFactions().Count() + " factions");
                Destroy(gameObject);
            }
        }

        private static DatabaseEntity NewEntity(string name) { return new DatabaseEntity(name, new DatabaseID(0, nextId++), "UNLOCK_" + name.ToUpperInvariant()); }

        private static T Entity<T>(T owner, string name) where T : IDatabaseEntity
        {
            typeof(T).GetField("m_entity", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(owner, NewEntity(name));
            return owner;
        }

        private static GameObject Prefab(string name, params Type[] components)
        {
            GameObject go = EngineLoop.MakeAsset(new GameObject(name));
            foreach (Type type in components) go.AddComponent(type);
            return go;
        }

        private static GameObject Child(GameObject parent, string name, params Type[] components)
        {
            var go = new GameObject(name);
            go.transform.SetParent(parent.transform, false);
            foreach (Type type in components) go.AddComponent(type);
            return go;
        }

        /// <summary>A handless base: a body with one seat.</summary>
        private static GameObject Vehicle(string name, string seat)
        {
            GameObject body = Prefab(name, typeof(UnitRig), typeof(WeaponHandler), typeof(RigidbodyHolder), typeof(MovementHandler), typeof(GravityHandler), typeof(UnitSounds), typeof(EyeSpawner), typeof(CharacterMovement));
            GameObject frame = Child(body, "Body", typeof(Rigidbody), typeof(MeshRenderer));
            frame.GetComponent<MeshRenderer>().sharedMaterial = new Material(Shader.Find("Standard")) { name = "Paint" };
            Child(frame, seat, typeof(MountPos)).transform.localPosition = new Vector3(0, 1f, 0);
            return body;
        }

        private static GameObject Humanoid(string name)
        {
            GameObject body = Prefab(name, typeof(UnitRig), typeof(WeaponHandler), typeof(RigidbodyHolder), typeof(MovementHandler), typeof(GravityHandler), typeof(UnitSounds), typeof(EyeSpawner), typeof(CharacterMovement));
            Child(body, "Hip", typeof(Rigidbody), typeof(SkinnedMeshRenderer));
            Child(body, "Torso", typeof(Rigidbody), typeof(SkinnedMeshRenderer)).transform.localPosition = new Vector3(0, 1, 0);
            Child(body, "Head", typeof(Rigidbody), typeof(SkinnedMeshRenderer)).transform.localPosition = new Vector3(0, 1.6f, 0);
            Child(body, "Legs", typeof(Rigidbody), typeof(SkinnedMeshRenderer));
            Child(body, "HandRight", typeof(HandRight), typeof(Rigidbody)).transform.localPosition = new Vector3(0.4f, 1, 0.3f);
            Child(body, "HandLeft", typeof(HandLeft), typeof(Rigidbody)).transform.localPosition = new Vector3(-0.4f, 1, 0.3f);
            foreach (Renderer renderer in body.GetComponentsInChildren<Renderer>(true)) renderer.sharedMaterial = new Material(Shader.Find("Standard")) { name = "Skin" };
            return body;
        }

        private static GameObject Explosion(string name)
        {
            GameObject go = Prefab(name, typeof(Explosion), typeof(ParticleSystem), typeof(PlaySoundEffect), typeof(RemoveAfterSeconds), typeof(AddScreensShake), typeof(MeshRenderer));
            go.GetComponent<MeshRenderer>().sharedMaterials = new[] { new Material(Shader.Find("Standard")) { name = "Fire" }, new Material(Shader.Find("Standard")) { name = "Smoke" } };
            go.GetComponent<PlaySoundEffect>().SoundRef = "Explosions/Cannon";
            return go;
        }

        private static GameObject Projectile(string name, bool pooled)
        {
            GameObject go = Prefab(name, typeof(ProjectileHit), typeof(MoveTransform), typeof(Compensation), typeof(RemoveAfterSeconds), typeof(ProjectileSound),
                typeof(ProjectileBounce), typeof(RaycastTrail), typeof(TFBGames.Projectile), typeof(MeshRenderer), typeof(LineRenderer));
            if (pooled) go.AddComponent<PooledProjectile>();
            go.GetComponent<RemoveAfterSeconds>().seconds = 10f;
            return go;
        }

        private static GameObject Ranged(string name, GameObject projectile, int magazine, float cooldown)
        {
            GameObject go = Prefab(name, typeof(RangeWeapon), typeof(Holdable), typeof(HoldingAnimation), typeof(Rigidbody), typeof(MeshRenderer));
            var range = go.GetComponent<RangeWeapon>();
            range.ObjectToSpawn = projectile; range.magSize = magazine; range.internalCooldown = cooldown; range.isRange = true; range.maxRange = 40f;
            range.SoundRef = "Weapons/Musket";
            Child(go, "ShootPosition", typeof(ShootPosition), typeof(WeaponForceAnimation));
            Child(go, "LeftHand");
            Entity(go.AddComponent<WeaponItem>(), name);
            return go;
        }

        private static GameObject Melee(string name)
        {
            GameObject go = Prefab(name, typeof(MeleeWeapon), typeof(Holdable), typeof(HoldingAnimation), typeof(CollisionWeapon), typeof(Rigidbody), typeof(MeshRenderer));
            Entity(go.AddComponent<WeaponItem>(), name);
            return go;
        }

        private static GameObject Prop(string name, UnitRig.GearType gear)
        {
            GameObject go = Prefab(name, typeof(MeshRenderer));
            Entity(go.AddComponent<CharacterItem>(), name).GearT = gear;
            go.GetComponent<MeshRenderer>().sharedMaterial = new Material(Shader.Find("Standard")) { name = name };
            return go;
        }

        private static Faction Faction(string name, int index, bool displayed)
        {
            var faction = Entity(ScriptableObject.CreateInstance<Faction>(), name);
            faction.name = name; faction.index = index; faction.m_displayFaction = displayed;
            Database.Add(faction);
            return faction;
        }

        private static UnitBlueprint Unit(Faction faction, string name, GameObject body, GameObject right, GameObject left, params string[] props)
        {
            var unit = Entity(ScriptableObject.CreateInstance<UnitBlueprint>(), name);
            unit.name = name;
            unit.UnitBase = body; unit.RightWeapon = right; unit.LeftWeapon = left;
            unit.m_props = props.Select(p => Database.CharacterProps.First(x => x.name == p)).ToArray();
            unit.m_propData = unit.m_props.Select(p => new PropItemData()).ToArray();
            unit.voiceBundle = ScriptableObject.CreateInstance<VoiceBundle>();
            unit.voiceBundle.VocalRef = "Voices/" + name;
            unit.voiceBundle.name = name + " voice";
            Database.Add(unit);
            faction.Units = faction.Units.Concat(new[] { unit }).ToArray();
            return unit;
        }

        private static SoundBankCategory Category(string name, string mixer, params string[] effects)
        {
            // The game's sound bank holds recorded sounds, but here each named effect gets a
            // single mono AudioClip of 441 samples at 44100 Hz, which is 10 ms, and no sample data
            // is written to it.
            return new SoundBankCategory
            {
                categoryName = name, categoryMixerGroup = mixer,
                soundEffects = effects.Select(e => new SoundEffectInstance { soundRef = e, clipTypes = new[] { new SoundEffectVariations { clips = new[] { AudioClip.Create(e, 441, 1, 44100, false) } } } }).ToArray()
            };
        }
    }
}
