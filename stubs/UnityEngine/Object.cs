// Stand-in for the Unity engine's object model (UnityEngine.CoreModule): objects, game objects,
// components, transforms and cloning, done plainly in memory. No renderer or physics solver.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    [Flags]
    public enum HideFlags { None = 0, HideInHierarchy = 1, HideInInspector = 2, DontSaveInEditor = 4, NotEditable = 8, DontSaveInBuild = 16, DontUnloadUnusedAsset = 32, DontSave = 52, HideAndDontSave = 61 }

    public class Object
    {
        internal static readonly List<Object> Live = new List<Object>();
        private static int nextId;
        internal bool destroyed;
        private readonly int id = ++nextId;
        private string objectName = "";
        public virtual string name { get { return objectName; } set { objectName = value; } }
        public HideFlags hideFlags { get; set; }

        public Object() { Live.Add(this); }
        public override string ToString() { return name + " (" + GetType().Name + ")"; }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.destroyed, bNull = ReferenceEquals(b, null) || b.destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
        public override bool Equals(object other) { return other is Object o ? this == o : other == null && destroyed; }
        public override int GetHashCode() { return id; }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float delay)
        {
            if (obj) EngineLoop.QueueDestroy(obj, Time.time + delay);
        }
        public static void DestroyImmediate(Object obj) { if (obj) obj.DestroyNow(); }
        /// <summary>
        /// Does nothing in this stub, whereas in Unity the target survives the next scene load
        /// instead of being destroyed with the scene.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) { }

        internal virtual void DestroyNow() { destroyed = true; Live.Remove(this); }

        /// <summary>The engine side of a destroyed object is gone: using it throws, as in Unity.</summary>
        internal void Check()
        {
            if (destroyed) throw new MissingReferenceException("The object of type '" + GetType().Name + "' has been destroyed but you are still trying to access it.");
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (Object o in Live.ToArray())
                if (o is T t && !o.destroyed && (!(o is Component c) || c.gameObject.activeInHierarchy && !c.gameObject.IsAsset)) return t;
            return null;
        }

        public static T Instantiate<T>(T original) where T : Object { return (T)Clone(original, null); }
        public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Clone(original, parent); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            T copy = (T)Clone(original, null);
            Transform t = copy is GameObject g ? g.transform : copy is Component c ? c.transform : null;
            if (t != null) { t.position = position; t.rotation = rotation; }
            return copy;
        }

        private static Object Clone(Object original, Transform parent)
        {
            if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
            if (original is Component component)
                return ((GameObject)Clone(component.gameObject, parent)).GetComponents<Component>()[component.gameObject.components.IndexOf(component)];
            if (original is GameObject go)
            {
                var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
                GameObject copy = go.CopyTree(map, parent);
                copy.name = go.name + "(Clone)";
                foreach (var pair in map.ToArray())
                    if (pair.Key is Component from) Cloner.CopyFields(from, (Component)pair.Value, map);
                copy.Awaken();
                return copy;
            }
            var clone = (Object)Activator.CreateInstance(original.GetType(), true);
            var refs = new Dictionary<object, object>(ReferenceEqualityComparer.Instance) { { original, clone } };
            Cloner.CopyFields(original, clone, refs);
            clone.name = original.name + "(Clone)";
            return clone;
        }
    }

    /// <summary>Copies fields for Instantiate: references into the copied hierarchy point at the copies.</summary>
    internal static class Cloner
    {
        /// <summary>
        /// Copies every instance field, public or private, serialized or not, so a clone shares
        /// values that Unity would leave at their initializers; Unity's Instantiate copies only
        /// serialized fields.
        /// </summary>
        internal static void CopyFields(object from, object to, Dictionary<object, object> map)
        {
            for (Type t = from.GetType(); t != null && t != typeof(Object) && t != typeof(object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (t == typeof(Component) || t == typeof(GameObject) || t == typeof(Transform) || f.IsDefined(typeof(NonCopiedAttribute))) continue;
                    f.SetValue(to, Copy(f.GetValue(from), map));
                }
        }

        internal static object Copy(object value, Dictionary<object, object> map)
        {
            if (value == null || value is string || value is Type || value is Delegate || value is MemberInfo || value.GetType().IsPrimitive || value.GetType().IsEnum) return value;
            if (map.TryGetValue(value, out object mapped)) return mapped;
            if (value is Object) return value;
            Type type = value.GetType();
            if (type.IsValueType && (type.Namespace == "System" || type.Namespace == "UnityEngine")) return value;
            if (value is Array array)
            {
                var copy = (Array)array.Clone();
                map[value] = copy;
                for (int i = 0; i < copy.Length; i++) copy.SetValue(Copy(array.GetValue(i), map), i);
                return copy;
            }
            object clone = RuntimeHelpers.GetUninitializedObject(type);
            if (!type.IsValueType) map[value] = clone;
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    f.SetValue(clone, Copy(f.GetValue(value), map));
            return clone;
        }
    }

    /// <summary>Marks stand-in bookkeeping fields that Instantiate leaves to the copy's own constructor.</summary>
    [AttributeUsage(AttributeTargets.Field)]
    internal sealed class NonCopiedAttribute : Attribute { }

    public sealed class MissingReferenceException : Exception { public MissingReferenceException(string message) : base(message) { } }

    public enum PrimitiveType { Sphere, Capsule, Cylinder, Cube, Plane, Quad }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        private bool active = true;

        internal bool asset;
        /// <summary>A prefab asset (its root is one): not in the scene, so its behaviours never run.</summary>
        internal bool IsAsset { get { return transform.root.gameObject.asset; } }
        public int layer { get; set; }

        public GameObject() : this("New Game Object") { }
        public GameObject(string name, params Type[] types)
        {
            this.name = name;
            AttachTransform(types != null && types.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform());
            foreach (Type type in types ?? new Type[0])
                if (!typeof(Transform).IsAssignableFrom(type)) AddComponent(type);
        }
        private GameObject(bool raw) { }

        private void AttachTransform(Transform t) { t.owner = this; components.Add(t); }

        public Transform transform { get { Check(); return (Transform)components[0]; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return !destroyed && active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        /// <summary>
        /// Only Awake is sent on activation in this stub, whereas Unity also sends OnEnable to
        /// enabled behaviours when activated and OnDisable when deactivated.
        /// </summary>
        public void SetActive(bool value)
        {
            if (active == value) return;
            active = value;
            if (value) Awaken();
        }

        /// <summary>Runs Awake on every component of the active part of this hierarchy that has not had it.</summary>
        internal void Awaken()
        {
            if (!activeInHierarchy || IsAsset) return;
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour m && !m.awoken && !c.destroyed) { m.awoken = true; Messages.Send(m, "Awake"); }
            foreach (Transform child in transform.children.ToArray()) child.gameObject.Awaken();
        }

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            c.owner = this;
            components.Add(c);
            // Unity also sends OnEnable after Awake here when the object is active; this stub
            // sends only Awake.
            if (c is MonoBehaviour m && activeInHierarchy && !IsAsset) { m.awoken = true; Messages.Send(m, "Awake"); }
            return c;
        }
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(Type type) { return components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c)); }
        public T[] GetComponents<T>() { return components.Where(c => !c.destroyed && c is T).Cast<T>().ToArray(); }
        public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
        public T GetComponentInChildren<T>(bool includeInactive) { return GetComponentsInChildren<T>(includeInactive).FirstOrDefault(); }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            var found = new List<T>();
            Collect(found, includeInactive);
            return found.ToArray();
        }
        private void Collect<T>(List<T> found, bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) return;
            found.AddRange(GetComponents<T>());
            foreach (Transform child in transform.children) child.gameObject.Collect(found, includeInactive);
        }
        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                if (!t.gameObject.activeInHierarchy) continue;
                T c = t.gameObject.GetComponent<T>();
                if (c != null && !(c is Object o && !o)) return c;
            }
            return default(T);
        }

        /// <summary>
        /// Every shape gets a BoxCollider and an empty mesh that has only a name here, unlike
        /// Unity, which builds real geometry and fits the collider to the shape (a sphere gets a
        /// SphereCollider, a plane a MeshCollider).
        /// </summary>
        public static GameObject CreatePrimitive(PrimitiveType type)
        {
            var go = new GameObject(type.ToString());
            go.AddComponent<MeshFilter>().sharedMesh = new Mesh { name = type.ToString() };
            go.AddComponent<MeshRenderer>().sharedMaterial = new Material(Shader.Find("Standard"));
            go.AddComponent<BoxCollider>();
            return go;
        }

        internal GameObject CopyTree(Dictionary<object, object> map, Transform parent)
        {
            var copy = new GameObject(true) { name = name, hideFlags = hideFlags, layer = layer, active = active };
            map[this] = copy;
            var t = (Transform)Activator.CreateInstance(transform.GetType(), true);
            copy.AttachTransform(t);
            map[transform] = t;
            t.CopyPose(transform);
            if (parent != null) t.Attach(parent);
            foreach (Component c in components.Skip(1))
            {
                if (c.destroyed) continue;
                var cc = (Component)Activator.CreateInstance(c.GetType(), true);
                cc.owner = copy;
                copy.components.Add(cc);
                map[c] = cc;
            }
            foreach (Transform child in transform.children.ToArray())
                if (!child.destroyed) child.gameObject.CopyTree(map, t);
            return copy;
        }

        internal override void DestroyNow()
        {
            if (destroyed) return;
            Transform own = (Transform)components[0];
            foreach (Transform child in own.children.ToArray()) child.gameObject.DestroyNow();
            foreach (Component c in components.ToArray()) c.DestroyNow();
            base.DestroyNow();
            own.Attach(null);
        }
    }

    public class Component : Object
    {
        internal GameObject owner;
        public GameObject gameObject { get { Check(); return owner; } }
        public Transform transform { get { Check(); return owner.transform; } }
        public override string name { get { return owner == null ? base.name : owner.name; } set { if (owner == null) base.name = value; else owner.name = value; } }
        public T GetComponent<T>() { return owner.GetComponent<T>(); }
        public Component GetComponent(Type type) { return owner.GetComponent(type); }
        public T[] GetComponents<T>() { return owner.GetComponents<T>(); }
        public T GetComponentInChildren<T>() { return owner.GetComponentInChildren<T>(false); }
        public T GetComponentInChildren<T>(bool includeInactive) { return owner.GetComponentInChildren<T>(includeInactive); }
        public T[] GetComponentsInChildren<T>() { return owner.GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return owner.GetComponentsInChildren<T>(includeInactive); }
        public T GetComponentInParent<T>() { return owner.GetComponentInParent<T>(); }

        internal override void DestroyNow()
        {
            if (destroyed) return;
            if (this is MonoBehaviour m && m.awoken) Messages.Send(m, "OnDestroy");
            base.DestroyNow();
            if (owner != null && !owner.destroyed)
            {
                // Destroying a Transform takes its whole GameObject with it in this stub, whereas
                // Unity refuses to destroy a Transform component and logs an error.
                if (this is Transform) { owner.DestroyNow(); return; }
                owner.components.Remove(this);
            }
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain flag in this stub: Unity sends OnEnable or OnDisable to a MonoBehaviour when
        /// this changes, which never happens here.
        /// </summary>
        public bool enabled { get; set; } = true;
        public bool isActiveAndEnabled { get { return enabled && gameObject.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        [NonCopied] internal bool awoken, started;
        public Coroutine StartCoroutine(IEnumerator routine) { return EngineLoop.Start(this, routine); }
    }

    public class ScriptableObject : Object
    {
        /// <summary>
        /// Only constructs the object here, whereas Unity also sends Awake and OnEnable to the new
        /// instance.
        /// </summary>
        public static T CreateInstance<T>() where T : ScriptableObject { return (T)Activator.CreateInstance(typeof(T), true); }
    }

    /// <summary>Calls Unity's message methods (Awake, Start, Update, ...) by name, as the engine does.</summary>
    internal static class Messages
    {
        private static readonly Dictionary<(Type, string), MethodInfo> cache = new Dictionary<(Type, string), MethodInfo>();
        internal static MethodInfo Find(Type type, string message)
        {
            if (cache.TryGetValue((type, message), out MethodInfo method)) return method;
            for (Type t = type; t != null && method == null && t != typeof(MonoBehaviour); t = t.BaseType)
                method = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
            return cache[(type, message)] = method;
        }
        internal static bool Send(MonoBehaviour target, string message)
        {
            MethodInfo method = Find(target.GetType(), message);
            if (method == null) return false;
            try
            {
                object result = method.Invoke(target, null);
                if (result is IEnumerator routine) target.StartCoroutine(routine);
            }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException, target); }
            return true;
        }
    }
}
