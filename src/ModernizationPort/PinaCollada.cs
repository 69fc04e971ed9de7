/*
 * Reads one gzip-compressed binary package beside the plugin assembly into process-wide caches of
 * meshes with per-submesh materials, textures, and sound definitions with generated clips, then
 * attaches those meshes to game objects. EnsureLoaded parses the sections in a fixed order between
 * two 8-byte ASCII markers, and GetSprite, SetStaticMesh and SetStaticMeshToBone each call it
 * before any lookup. Counts are range-checked and short reads throw, so a truncated or malformed
 * package fails the load and leaves the loaded flag unset.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Landfall.TABS;
using UnityEngine;

namespace ModernizationPort
{
    /// <summary>Loads the native PinaCollada models, icons and generated audio from Modernization.assets.gz.</summary>
    public static class PinaCollada
    {
        /// <summary>
        /// Mesh plus materials aligned with its submeshes; Materials is trimmed to the count
        /// returned by RuntimeCompatibilityRules.MaterialSlots.
        /// </summary>
        internal sealed class Model { internal Mesh Mesh; internal Material[] Materials; }
        /// <summary>
        /// Keys compare case-insensitively, so lookups ignore letter case, and Add throws if the
        /// package repeats a name in any case.
        /// </summary>
        internal static readonly Dictionary<string, Model> Models = new Dictionary<string, Model>(StringComparer.OrdinalIgnoreCase);
        internal static readonly Dictionary<string, Texture2D> Textures = new Dictionary<string, Texture2D>(StringComparer.OrdinalIgnoreCase);
        internal static readonly Dictionary<string, SoundEffectInstance> Sounds = new Dictionary<string, SoundEffectInstance>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Filled lazily by GetSprite rather than by EnsureLoaded, so it is not among the caches
        /// cleared at the start of a load.
        /// </summary>
        private static readonly Dictionary<string, Sprite> Sprites = new Dictionary<string, Sprite>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Set only after the whole package, end marker included, has parsed; a failed load leaves
        /// it false so the next call starts over.
        /// </summary>
        private static bool loaded;

        /// <summary>
        /// Reads a signed 32-bit length and rejects negatives or values above maximum before any
        /// array is allocated; with the default cap, a count of -1 or 30000000 throws
        /// InvalidDataException.
        /// </summary>
        private static int Count(BinaryReader r, int maximum = 20000000)
        {
            int c = r.ReadInt32();
            if (c < 0 || c > maximum) throw new InvalidDataException("Invalid asset count: " + c);
            return c;
        }
        /// <summary>
        /// Length-prefixed UTF-8 string of at most 65536 bytes; a short read throws rather than
        /// returning a truncated name.
        /// </summary>
        private static string String(BinaryReader r)
        {
            int c = Count(r, 65536);
            var b = r.ReadBytes(c);
            if (b.Length != c) throw new EndOfStreamException();
            return Encoding.UTF8.GetString(b);
        }
        /// <summary>
        /// A count followed by that many x, y, z single-precision triples; a stream that ends early
        /// throws from ReadSingle.
        /// </summary>
        private static Vector3[] Vectors3(BinaryReader r)
        {
            var v = new Vector3[Count(r)];
            for (int i = 0; i < v.Length; i++) v[i] = new Vector3(r.ReadSingle(), r.ReadSingle(), r.ReadSingle());
            return v;
        }
        private static Vector2[] Vectors2(BinaryReader r)
        {
            var v = new Vector2[Count(r)];
            for (int i = 0; i < v.Length; i++) v[i] = new Vector2(r.ReadSingle(), r.ReadSingle());
            return v;
        }
        /// <summary>
        /// ReadBytes returns fewer bytes at end of stream instead of throwing, so the length check
        /// turns truncation into an error.
        /// </summary>
        private static byte[] Bytes(BinaryReader r, int count)
        {
            var b = r.ReadBytes(count);
            if (b.Length != count) throw new EndOfStreamException();
            return b;
        }

        public static void EnsureLoaded()
        {
            if (loaded) return;
            // Clears partial results from an earlier failed attempt, since entries are added as
            // each one parses and Add would throw on a name seen before.
            Models.Clear(); Textures.Clear(); Sounds.Clear();
            // The package must sit in the same directory as this assembly.
            string path = Path.Combine(Path.GetDirectoryName(typeof(PinaCollada).Assembly.Location), "Modernization.assets.gz");
            using (var file = File.OpenRead(path))
            using (var gzip = new GZipStream(file, CompressionMode.Decompress))
            using (var r = new BinaryReader(gzip))
            {
                // The 8-byte header must match exactly before any section is read.
                if (Encoding.ASCII.GetString(Bytes(r, 8)) != "MODPORT1")
                    throw new InvalidDataException("Incorrect Modernization resources.");
                int modelCount = Count(r, 1000);
                // The shader falls back from Standard to Diffuse, then to the shader of any loaded
                // material that has _Color and no UI in its shader name; the load fails if none is
                // found.
                var shader = Shader.Find("Standard");
                if (!shader) shader = Shader.Find("Diffuse");
                if (!shader)
                {
                    // Prefer a native world-space 3D game shader; never reuse an ordinary UI shader.
                    var native = Resources.FindObjectsOfTypeAll<Material>()
                        .FirstOrDefault(x => x && x.shader && x.HasProperty("_Color") &&
                                             x.shader.name.IndexOf("UI", StringComparison.OrdinalIgnoreCase) < 0);
                    if (native) shader = native.shader;
                }
                if (!shader) throw new InvalidOperationException("A material shader is unavailable.");
                for (int i = 0; i < modelCount; i++)
                {
                    string name = String(r);
                    var mesh = new Mesh { name = "Modernization/" + name, hideFlags = HideFlags.HideAndDontSave };
                    var vertices = Vectors3(r);
                    // Meshes over 65535 vertices switch to 32-bit indices before the vertices are
                    // assigned, because Unity's default 16-bit index format limits how many
                    // vertices triangles can address.
                    if (vertices.Length > 65535) mesh.indexFormat = UnityEngine.Rendering.IndexFormat.UInt32;
                    mesh.vertices = vertices;
                    // Empty normal or UV arrays are allowed and skipped; missing normals are
                    // computed after the triangles are set.
                    var normals = Vectors3(r); if (normals.Length > 0) mesh.normals = normals;
                    var uvs = Vectors2(r); if (uvs.Length > 0) mesh.uv = uvs;
                    int subs = Count(r, 1000); mesh.subMeshCount = subs;
                    for (int s = 0; s < subs; s++)
                    {
                        var indices = new int[Count(r)];
                        for (int j = 0; j < indices.Length; j++) indices[j] = r.ReadInt32();
                        // Passing false skips the per-submesh bounds update; a single
                        // RecalculateBounds follows once all submeshes are set.
                        mesh.SetTriangles(indices, s, false);
                    }
                    mesh.RecalculateBounds(); if (normals.Length == 0) mesh.RecalculateNormals();
                    int mats = Count(r, 1000);
                    var materials = new Material[mats];
                    for (int m = 0; m < mats; m++)
                    {
                        // Each material record is four RGBA floats; all materials share the chosen
                        // shader and a fixed low glossiness.
                        var color = new Color(r.ReadSingle(), r.ReadSingle(), r.ReadSingle(), r.ReadSingle());
                        var material = new Material(shader) { name = "Modernization/" + name + "/" + m, hideFlags = HideFlags.HideAndDontSave, color = color };
                        material.SetFloat("_Glossiness", 0.12f);
                        materials[m] = material;
                    }
                    Models.Add(name, new Model { Mesh = mesh,
                        // Preserve the source submesh/material association
                        // instead of selecting one material for every surface.
                        Materials = materials.Take(RuntimeCompatibilityRules.MaterialSlots(subs, materials.Length)).ToArray() });
                }

                int textures = Count(r, 1000);
                for (int i = 0; i < textures; i++)
                {
                    string name = String(r);
                    var bytes = Bytes(r, Count(r));
                    // LoadImage resizes the 2x2 texture to the encoded image's own dimensions, and
                    // point filtering stays until GetSprite sets another mode.
                    var texture = new Texture2D(2, 2, TextureFormat.RGBA32, false) { name = "Modernization/" + name, hideFlags = HideFlags.HideAndDontSave, filterMode = FilterMode.Point };
                    if (!ImageConversion.LoadImage(texture, bytes)) throw new InvalidDataException("Invalid texture: " + name);
                    Textures.Add(name, texture);
                }

                int sounds = Count(r, 1000);
                for (int i = 0; i < sounds; i++)
                {
                    string reference = String(r);
                    // Initializer members are evaluated left to right, so the stream order is two
                    // volume floats, two pitch floats, max instances, cooldown, spatial blend,
                    // reverb mix, min and max distance, then measure length.
                    var sound = new SoundEffectInstance { soundRef = reference, volume = new Vector2(r.ReadSingle(), r.ReadSingle()), pitch = new Vector2(r.ReadSingle(), r.ReadSingle()), maxInstances = r.ReadInt32(), cooldown = r.ReadSingle(), spatialBlend = r.ReadSingle(), reverbZoneMix = r.ReadSingle(), minDistance = r.ReadSingle(), maxDistance = r.ReadSingle(), lengthInMeasures = r.ReadInt32() };
                    sound.transitionMeasures = new int[Count(r, 1000)];
                    for (int j = 0; j < sound.transitionMeasures.Length; j++) sound.transitionMeasures[j] = r.ReadInt32();
                    sound.clipTypes = new SoundEffectVariations[Count(r, 1000)];
                    for (int ct = 0; ct < sound.clipTypes.Length; ct++)
                    {
                        var types = new SoundEffectVariations { materialType = (SoundEffectVariations.MaterialType)r.ReadInt32(), clips = new AudioClip[Count(r, 1000)] };
                        for (int v = 0; v < types.clips.Length; v++)
                        {
                            string clipName = String(r);
                            // Samples are per channel, so the float count must equal samples times
                            // channels; for example, 44100 stereo samples need 88200 floats. Only
                            // mono or stereo clips with a positive frequency pass.
                            int frequency = r.ReadInt32(), samples = r.ReadInt32(), channels = r.ReadInt32();
                            int count = Count(r);
                            if (count != samples * channels || frequency <= 0 || channels < 1 || channels > 2) throw new InvalidDataException("Invalid audio: " + clipName);
                            var data = new float[count];
                            // checked makes an overflowing byte length throw instead of wrapping;
                            // BlockCopy then reinterprets the raw bytes as floats in the machine's
                            // byte order.
                            var bytes = Bytes(r, checked(count * 4));
                            Buffer.BlockCopy(bytes, 0, data, 0, bytes.Length);
                            // With stream set to false, the clip holds its samples in memory, and
                            // SetData fills them from sample offset 0.
                            var clip = AudioClip.Create("Modernization/" + clipName, samples, channels, frequency, false);
                            clip.hideFlags = HideFlags.HideAndDontSave;
                            if (!clip.SetData(data, 0)) throw new InvalidDataException("Could not create audio: " + clipName);
                            types.clips[v] = clip;
                        }
                        sound.clipTypes[ct] = types;
                    }
                    Sounds.Add(reference, sound);
                }
                // The end marker must follow and the decompressed stream must then be exhausted,
                // so trailing data also fails the load.
                if (Encoding.ASCII.GetString(Bytes(r, 8)) != "ENDPORT1" || r.BaseStream.ReadByte() != -1)
                    throw new InvalidDataException("Incomplete resource package.");
            }
            // Adds a second key that shares the same sound instance; it runs after parsing, so it
            // is rebuilt on every successful load.
            Alias(Sounds, "artileryfire", "artillery");
            loaded = true;
            PortPlugin.Info("Original resources ready: " + Models.Count + " models, " + Textures.Count + " images, 29 sound sets.");
        }
        /// <summary>
        /// Does nothing if the alias key already exists or the source key is missing.
        /// </summary>
        private static void Alias<T>(Dictionary<string, T> items, string name, string original)
        {
            if (!items.ContainsKey(name) && items.ContainsKey(original)) items.Add(name, items[original]);
        }
        /// <summary>
        /// Keeps the text after the last '/', so "ui/icons/sword" gives "sword"; a path without a
        /// slash is used whole.
        /// </summary>
        private static string Key(string path)
        {
            int slash = path.LastIndexOf('/');
            return slash < 0 ? path : path.Substring(slash + 1);
        }

        public static Sprite GetSprite(string path, int? size = null, FilterMode filter = FilterMode.Point)
        {
            EnsureLoaded();
            string name = Key(path);
            // Sprites are cached by short name, so a later call with a different size or filter
            // returns the first sprite unchanged.
            if (Sprites.TryGetValue(name, out Sprite cached)) return cached;
            if (!Textures.TryGetValue(name, out Texture2D texture))
                throw new KeyNotFoundException("Original icon missing: " + path);
            // The filter mode is set on the shared cached texture, so it affects every user of
            // that texture.
            texture.filterMode = filter;
            // size is pixels per unit and defaults to 100; the pivot is the centre of the whole
            // texture.
            Sprite sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f), size.GetValueOrDefault(100));
            sprite.name = "Modernization/" + name;
            sprite.hideFlags = HideFlags.HideAndDontSave;
            Sprites.Add(name, sprite);
            return sprite;
        }

        /// <summary>
        /// Creates a child tagged with PortVisual so SetMeshRenderers leaves it alone, assigns the
        /// cached mesh and materials by shared reference, and copies the parent's layer.
        /// </summary>
        static GameObject Attach(Transform parent, string path, float scale, Vector3? rotation, Vector3? position, string name)
        {
            EnsureLoaded();
            string modelName = Key(path);
            if (!Models.TryGetValue(modelName, out var model)) throw new KeyNotFoundException("Original mesh missing: " + path);
            var child = new GameObject(name);
            child.AddComponent<PortVisual>();
            // Passing false keeps the local position, rotation and scale set next relative to the
            // parent.
            child.transform.SetParent(parent, false);
            child.transform.localPosition = position ?? Vector3.zero;
            child.transform.localRotation = Quaternion.Euler(rotation ?? Vector3.zero);
            child.transform.localScale = Vector3.one * scale;
            child.AddComponent<MeshFilter>().sharedMesh = model.Mesh;
            child.AddComponent<MeshRenderer>().sharedMaterials = model.Materials;
            child.layer = parent.gameObject.layer;
            return child;
        }
        /// <summary>
        /// Toggles each renderer found under go except those whose own object or an ancestor
        /// carries PortVisual, so only the game's own renderers are hidden or shown.
        /// </summary>
        public static void SetMeshRenderers(this GameObject go, bool enabled)
        {
            foreach (var renderer in go.GetComponentsInChildren<Renderer>(true))
                if (!renderer.GetComponentInParent<PortVisual>()) renderer.enabled = enabled;
        }
        /// <summary>
        /// Hides the game's renderers, then adds the cached model as a child; calling it again adds
        /// another child rather than replacing the first.
        /// </summary>
        public static void SetStaticMesh(this GameObject go, string path, float scale, Vector3? rotation = null, Vector3? position = null, string name = "PinaCollada Mesh Object")
        {
            SetMeshRenderers(go, false);
            Attach(go.transform, path, scale, rotation, position, name);
        }
        public static void SetStaticMeshToBone(GameObject go, string path, float scale, Vector3? rotation, Vector3? position, string name, UnitRig.GearType gear, UnitRig.EquipType equip)
        {
            SetMeshRenderers(go, false);
            // Searches upward from go first, then everything under the root.
            var rig = go.GetComponentInParent<UnitRig>();
            if (!rig) rig = go.transform.root.GetComponentInChildren<UnitRig>();
            if (!rig) throw new InvalidOperationException("Native unit rig missing: " + path);
            rig.GetBonesForEquip(gear, out var bone, out var weapon);
            if (!bone && !weapon) throw new InvalidOperationException("Native attachment bone missing: " + path);
            // The mesh goes on bone for hand equips or when there is no weapon bone, and also on a
            // distinct weapon bone for left-hand or two-handed equips, so a left-hand item with
            // both bones is attached twice.
            if (bone && (equip == UnitRig.EquipType.LeftHand || equip == UnitRig.EquipType.RightHand || weapon == null))
                Attach(bone, path, scale, rotation, position, name);
            if (weapon && weapon != bone && (equip == UnitRig.EquipType.LeftHand || equip == UnitRig.EquipType.BothHands))
                Attach(weapon, path, scale, rotation, position, name);
        }
    }
}
