// Part of the engine stand-in: EngineHost is the engine's own part, which scripts never call. It runs
// frames (Start, FixedUpdate, Update, coroutines, Invokes, end-of-frame work and destroys), calls message
// methods by reflection, activates, clones and destroys objects, loads scenes through registered builders,
// and feeds input. Tests and the example drive it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine.Events;

namespace UnityEngine
{
    public static class EngineHost
    {
        internal const float DeltaTime = 0.02f;

        private const int PhaseStart = 0;
        private const int PhaseFixed = 1;
        private const int PhaseUpdate = 2;
        private const int PhaseEndOfFrame = 3;
        private const int PhaseBetween = 4;

        private const BindingFlags DeclaredMembers = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>A 1x1 transparent PNG.</summary>
        private static readonly byte[] BlankPng = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAAC0lEQVR4nGNgAAIAAAUAAXpeqz8AAAAASUVORK5CYII=");

        internal static readonly List<GameObject> s_Roots = new List<GameObject>();
        internal static readonly List<string> s_PendingScreenshots = new List<string>();
        internal static double s_Time;

        private static readonly List<Object> s_PendingDestroy = new List<Object>();
        private static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        private static readonly List<InvokeEntry> s_Invokes = new List<InvokeEntry>();
        private static readonly Dictionary<string, Action> s_SceneBuilders = new Dictionary<string, Action>();
        private static readonly Dictionary<string, MethodInfo> s_Methods = new Dictionary<string, MethodInfo>();
        private static int s_Frame;
        private static int s_Phase = PhaseBetween;

        /// <summary>Every name given to Application.LoadLevelAdditive, built or not.</summary>
        public static readonly List<string> LoadedScenes = new List<string>();

        /// <summary>Every url given to Application.OpenURL.</summary>
        public static readonly List<string> OpenedUrls = new List<string>();

        /// <summary>Set by Application.Quit.</summary>
        public static bool QuitRequested { get; internal set; }

        private sealed class InvokeEntry
        {
            public MonoBehaviour Target;
            public MethodInfo Method;
            public double Due;
            public float Rate;
        }

        #region Public

        /// <summary>
        /// Destroys every object at once (OnDisable, OnDestroy) and clears PlayerPrefs, scene builders, the
        /// loaded-scene log, input, time, the Resources cache, opened urls, the quit flag and the platform.
        /// </summary>
        public static void Reset()
        {
            for (int pass = 0; pass < 10 && s_Roots.Count > 0; pass++)
            {
                foreach (GameObject go in s_Roots.ToArray())
                {
                    DestroyNow(go);
                }
            }

            s_Roots.Clear();
            s_PendingDestroy.Clear();
            s_PendingScreenshots.Clear();
            s_Coroutines.Clear();
            s_Invokes.Clear();
            s_SceneBuilders.Clear();
            LoadedScenes.Clear();
            OpenedUrls.Clear();
            QuitRequested = false;
            Application.s_Platform = RuntimePlatform.Android;
            PlayerPrefs.s_Values.Clear();
            Resources.s_Cache.Clear();
            Input.s_KeysUp.Clear();
            Input.s_Touches = new Touch[0];
            Input.s_MousePosition = Vector3.zero;
            Camera.s_Main = null;
            s_Time = 0;
            s_Frame = 0;
            s_Phase = PhaseBetween;
        }

        /// <summary>
        /// Runs <paramref name="n"/> frames. Each: pending Starts, FixedUpdate (then WaitForFixedUpdate
        /// coroutines), Update, due Invokes, coroutines waiting on null / WaitForSeconds, animators, destroys,
        /// screenshots, WaitForEndOfFrame coroutines, destroys; then Time.time moves on by Time.deltaTime and
        /// key releases are forgotten.
        /// </summary>
        public static void RunFrames(int n = 1)
        {
            for (int i = 0; i < n; i++)
            {
                RunFrame();
            }
        }

        /// <summary>Application.LoadLevelAdditive(name) calls <paramref name="build"/> at once.</summary>
        public static void RegisterScene(string name, Action build)
        {
            s_SceneBuilders[name] = build;
        }

        /// <summary>Sets a field (any access level, base classes searched) as a scene file would.</summary>
        public static void SetField(object target, string field, object value)
        {
            FieldInfo info = FindField(target.GetType(), field);
            if (info == null)
            {
                throw new ArgumentException(target.GetType().FullName + " has no field " + field);
            }

            if (value != null && !info.FieldType.IsInstanceOfType(value) && value is IConvertible && !info.FieldType.IsEnum)
            {
                value = Convert.ChangeType(value, info.FieldType);
            }

            info.SetValue(target, value);
        }

        /// <summary>Input.GetKeyUp(key) is true during the next frame only.</summary>
        public static void PressKeyUp(KeyCode key)
        {
            Input.s_KeysUp.Add(key);
        }

        /// <summary>One touch per movement given (none clears them); they stay until set again.</summary>
        public static void SetTouch(params Vector2[] deltaPositions)
        {
            Touch[] touches = new Touch[deltaPositions.Length];
            for (int i = 0; i < touches.Length; i++)
            {
                touches[i].deltaPosition = deltaPositions[i];
            }

            Input.s_Touches = touches;
        }

        /// <summary>Application.platform returns <paramref name="platform"/> until set again or Reset.</summary>
        public static void SetPlatform(RuntimePlatform platform)
        {
            Application.s_Platform = platform;
        }

        public static void SetMousePosition(Vector3 position)
        {
            Input.s_MousePosition = position;
        }

        /// <summary>
        /// Calls the named method (any access level, matching the argument count) on every component of an
        /// active object, enabled or not, as the engine sends OnTriggerEnter2D, OnMouseDown and the like.
        /// </summary>
        public static void SendMessage(GameObject go, string message, params object[] args)
        {
            if (go == null || !go.activeInHierarchy)
            {
                return;
            }

            foreach (Component component in go.m_Components.ToArray())
            {
                if (!component.m_Destroyed)
                {
                    Send(component, message, args);
                }
            }
        }

        /// <summary>
        /// As SendMessage, but only to enabled components, as the event system delivers pointer and drag
        /// events (e.g. SendEvent(go, "OnDrag", new PointerEventData())).
        /// </summary>
        public static void SendEvent(GameObject go, string message, params object[] args)
        {
            if (go == null || !go.activeInHierarchy)
            {
                return;
            }

            foreach (Component component in go.m_Components.ToArray())
            {
                if (!component.m_Destroyed && component.IsEnabled)
                {
                    Send(component, message, args);
                }
            }
        }

        #endregion

        #region Frame

        private static void RunFrame()
        {
            s_Frame++;

            s_Phase = PhaseStart;
            RunStarts();

            s_Phase = PhaseFixed;
            // FixedUpdate runs exactly once per frame here and every frame lasts DeltaTime. Unity
            // may run FixedUpdate zero or several times in a frame and lets the frame time vary.
            SendToRunning("FixedUpdate");
            StepCoroutines(PhaseFixed);

            s_Phase = PhaseUpdate;
            SendToRunning("Update");
            RunInvokes();
            StepCoroutines(PhaseUpdate);
            foreach (Component component in ActiveComponents())
            {
                Animator animator = component as Animator;
                if (animator != null && animator.enabled && !animator.m_Destroyed)
                {
                    animator.Step();
                }
            }

            ProcessDestroys();

            s_Phase = PhaseEndOfFrame;
            WriteScreenshots();
            StepCoroutines(PhaseEndOfFrame);
            ProcessDestroys();

            s_Phase = PhaseBetween;
            // Time is rebuilt from the frame count, not from a clock. After frame 3, Time.time is
            // 3 * 0.02 = 0.06 however long the frame took, unlike Unity's measured time.
            s_Time = s_Frame * 0.02;
            Input.s_KeysUp.Clear();
        }

        /// <summary>Start for every awake, enabled component on an active object that has not started, until none is left.</summary>
        private static void RunStarts()
        {
            bool any = true;
            while (any)
            {
                any = false;
                foreach (Component component in ActiveComponents())
                {
                    if (component.m_Awoken && !component.m_Started && IsRunnable(component))
                    {
                        component.m_Started = true;
                        any = true;
                        IEnumerator routine = Send(component, "Start") as IEnumerator;
                        MonoBehaviour owner = component as MonoBehaviour;
                        if (routine != null && owner != null)
                        {
                            StartCoroutine(owner, routine);
                        }
                    }
                }
            }
        }

        private static void SendToRunning(string message)
        {
            foreach (Component component in ActiveComponents())
            {
                if (component.m_Started && IsRunnable(component))
                {
                    Send(component, message);
                }
            }
        }

        private static bool IsRunnable(Component component)
        {
            return !component.m_Destroyed && component.IsEnabled && component.m_GameObject.activeInHierarchy;
        }

        private static List<Component> ActiveComponents()
        {
            List<Component> list = new List<Component>();
            foreach (GameObject go in s_Roots.ToArray())
            {
                CollectActive(go, list);
            }

            return list;
        }

        private static void CollectActive(GameObject go, List<Component> list)
        {
            if (!go.activeSelf)
            {
                return;
            }

            list.AddRange(go.m_Components);
            foreach (Transform child in go.m_Transform.m_Children)
            {
                CollectActive(child.gameObject, list);
            }
        }

        /// <summary>Every live object, in hierarchy order.</summary>
        internal static List<GameObject> AllGameObjects()
        {
            List<GameObject> list = new List<GameObject>();
            foreach (GameObject go in s_Roots.ToArray())
            {
                CollectHierarchy(go, list);
            }

            return list;
        }

        private static void CollectHierarchy(GameObject go, List<GameObject> list)
        {
            list.Add(go);
            foreach (Transform child in go.m_Transform.m_Children)
            {
                CollectHierarchy(child.gameObject, list);
            }
        }

        private static void WriteScreenshots()
        {
            foreach (string path in s_PendingScreenshots.ToArray())
            {
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                // Each requested screenshot file gets the same fixed BlankPng bytes, not a capture
                // of what was drawn, which is what Unity's screenshot call writes.
                File.WriteAllBytes(path, BlankPng);
            }

            s_PendingScreenshots.Clear();
        }

        #endregion

        #region Messages

        /// <summary>Calls the named method (any access level, base classes too); exceptions are logged, as the engine does.</summary>
        internal static object Send(object target, string message, params object[] args)
        {
            MethodInfo method = FindMethod(target.GetType(), message, args.Length);
            if (method == null)
            {
                return null;
            }

            try
            {
                return method.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                LogException(e.InnerException, target, message);
                return null;
            }
        }

        internal static MethodInfo FindMethod(Type type, string name, int argCount)
        {
            string key = type.AssemblyQualifiedName + "|" + name + "|" + argCount;
            MethodInfo found;
            if (s_Methods.TryGetValue(key, out found))
            {
                return found;
            }

            for (Type t = type; t != null && found == null; t = t.BaseType)
            {
                foreach (MethodInfo method in t.GetMethods(DeclaredMembers))
                {
                    if (method.Name == name && !method.IsGenericMethodDefinition && method.GetParameters().Length == argCount)
                    {
                        found = method;
                        break;
                    }
                }
            }

            s_Methods[key] = found;
            return found;
        }

        private static void LogException(Exception e, object target, string where)
        {
            // Exceptions are written with Console.WriteLine rather than passed to Unity's log as
            // the engine does. So a handler that watches the log sees none of them.
            Console.WriteLine("Exception in " + target.GetType().FullName + "." + where + ": " + e);
        }

        internal static FieldInfo FindField(Type type, string name)
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, DeclaredMembers);
                if (field != null)
                {
                    return field;
                }
            }

            return null;
        }

        #endregion

        #region Activation

        internal static Component AddComponent(GameObject go, Type type)
        {
            if (type == typeof(RectTransform))
            {
                return EnsureRectTransform(go);
            }

            foreach (RequireComponent require in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (go.GetComponent(require.m_Type0) == null)
                {
                    AddComponent(go, require.m_Type0);
                }
            }

            if (type.Namespace == "UnityEngine.UI")
            {
                EnsureRectTransform(go);
            }

            Component component = (Component)Activator.CreateInstance(type, true);
            component.m_GameObject = go;
            go.m_Components.Add(component);

            if (go.activeInHierarchy)
            {
                component.m_Awoken = true;
                Send(component, "Awake");
                if (go.activeInHierarchy && !component.m_Destroyed && component.IsEnabled && !component.m_EnableSent)
                {
                    component.m_EnableSent = true;
                    Send(component, "OnEnable");
                }
            }

            return component;
        }

        /// <summary>Puts a RectTransform in place of the object's Transform, keeping its values and hierarchy.</summary>
        private static RectTransform EnsureRectTransform(GameObject go)
        {
            RectTransform rect = go.m_Transform as RectTransform;
            if (rect != null)
            {
                return rect;
            }

            Transform old = go.m_Transform;
            rect = new RectTransform();
            rect.m_GameObject = go;
            rect.localPosition = old.localPosition;
            rect.localRotation = old.localRotation;
            rect.localScale = old.localScale;
            rect.m_Parent = old.m_Parent;
            if (old.m_Parent != null)
            {
                List<Transform> siblings = old.m_Parent.m_Children;
                siblings[siblings.IndexOf(old)] = rect;
            }

            foreach (Transform child in old.m_Children)
            {
                child.m_Parent = rect;
                rect.m_Children.Add(child);
            }

            go.m_Components[go.m_Components.IndexOf(old)] = rect;
            go.m_Transform = rect;
            old.m_Destroyed = true;
            return rect;
        }

        internal static void ActiveChanged(GameObject go, bool was)
        {
            bool now = go.activeInHierarchy;
            if (was == now || go.m_Destroyed)
            {
                return;
            }

            if (now)
            {
                Activate(go);
            }
            else
            {
                Deactivate(go);
            }
        }

        /// <summary>Awake (first time) then OnEnable for each component, then the active children; stops if a message deactivates the object.</summary>
        private static void Activate(GameObject go)
        {
            foreach (Component component in go.m_Components.ToArray())
            {
                if (!go.activeInHierarchy)
                {
                    return;
                }

                if (component.m_Destroyed || component.m_GameObject != go)
                {
                    continue;
                }

                if (!component.m_Awoken)
                {
                    component.m_Awoken = true;
                    Send(component, "Awake");
                    if (!go.activeInHierarchy)
                    {
                        return;
                    }
                }

                if (component.IsEnabled && !component.m_EnableSent && !component.m_Destroyed)
                {
                    component.m_EnableSent = true;
                    Send(component, "OnEnable");
                }
            }

            foreach (Transform child in go.m_Transform.m_Children.ToArray())
            {
                if (!go.activeInHierarchy)
                {
                    return;
                }

                if (child.m_Parent == go.m_Transform && child.gameObject.activeSelf)
                {
                    Activate(child.gameObject);
                }
            }
        }

        /// <summary>OnDisable for each enabled component and a stop to its coroutines, then the children.</summary>
        private static void Deactivate(GameObject go)
        {
            foreach (Component component in go.m_Components.ToArray())
            {
                if (go.activeInHierarchy)
                {
                    return;
                }

                if (component.m_EnableSent)
                {
                    component.m_EnableSent = false;
                    Send(component, "OnDisable");
                }

                StopCoroutinesOf(component);
            }

            foreach (Transform child in go.m_Transform.m_Children.ToArray())
            {
                if (go.activeInHierarchy)
                {
                    return;
                }

                if (child.m_Parent == go.m_Transform && child.gameObject.activeSelf)
                {
                    Deactivate(child.gameObject);
                }
            }
        }

        internal static void EnabledChanged(Behaviour behaviour)
        {
            GameObject go = behaviour.m_GameObject;
            if (go == null || behaviour.m_Destroyed || !behaviour.m_Awoken || !go.activeInHierarchy)
            {
                return;
            }

            if (behaviour.enabled && !behaviour.m_EnableSent)
            {
                behaviour.m_EnableSent = true;
                Send(behaviour, "OnEnable");
            }
            else if (!behaviour.enabled && behaviour.m_EnableSent)
            {
                behaviour.m_EnableSent = false;
                Send(behaviour, "OnDisable");
            }
        }

        #endregion

        #region Destroy

        internal static void ScheduleDestroy(Object obj)
        {
            if (obj != null && !obj.m_Destroyed && !s_PendingDestroy.Contains(obj))
            {
                s_PendingDestroy.Add(obj);
            }
        }

        private static void ProcessDestroys()
        {
            while (s_PendingDestroy.Count > 0)
            {
                Object[] batch = s_PendingDestroy.ToArray();
                s_PendingDestroy.Clear();
                foreach (Object obj in batch)
                {
                    DestroyNow(obj);
                }
            }
        }

        /// <summary>OnDisable for the enabled components of the whole hierarchy, then OnDestroy for the awake ones; the object leaves the scene.</summary>
        private static void DestroyNow(Object obj)
        {
            if (obj.m_Destroyed)
            {
                return;
            }

            GameObject go = obj as GameObject;
            if (go != null)
            {
                List<GameObject> all = new List<GameObject>();
                CollectHierarchy(go, all);
                foreach (GameObject item in all)
                {
                    item.m_Destroyed = true;
                }

                foreach (GameObject item in all)
                {
                    foreach (Component component in item.m_Components.ToArray())
                    {
                        if (component.m_EnableSent)
                        {
                            component.m_EnableSent = false;
                            Send(component, "OnDisable");
                        }
                    }
                }

                foreach (GameObject item in all)
                {
                    foreach (Component component in item.m_Components.ToArray())
                    {
                        DestroyComponent(component);
                    }
                }

                go.m_Transform.Detach();
                return;
            }

            Component single = obj as Component;
            if (single is Transform)
            {
                Debug.LogWarning("Can't destroy the Transform of " + single.name + ".");
            }
            else if (single != null)
            {
                if (single.m_EnableSent)
                {
                    single.m_EnableSent = false;
                    Send(single, "OnDisable");
                }

                DestroyComponent(single);
                single.m_GameObject.m_Components.Remove(single);
            }
            else
            {
                obj.m_Destroyed = true;
            }
        }

        private static void DestroyComponent(Component component)
        {
            if (component.m_Destroyed)
            {
                return;
            }

            StopCoroutinesOf(component);
            s_Invokes.RemoveAll(e => e.Target == component);
            component.m_Destroyed = true;
            if (component.m_Awoken)
            {
                Send(component, "OnDestroy");
            }
        }

        #endregion

        #region Instantiate

        /// <summary>
        /// Clones the object's GameObject hierarchy: same components, serialized fields copied (public or
        /// [SerializeField]; arrays, lists and [Serializable] classes by value; UnityEvents fresh), references to
        /// objects inside the hierarchy pointing at the clone's own. The clone is a root; if active, it wakes.
        /// </summary>
        internal static Object Clone(Object original)
        {
            if (original == null)
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }

            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            GameObject root = original as GameObject;
            if (root == null && original is Component)
            {
                root = ((Component)original).m_GameObject;
            }

            if (root == null)
            {
                Object copy = (Object)Activator.CreateInstance(original.GetType(), true);
                CopyFields(original, copy, map, 0);
                copy.name = original.name + "(Clone)";
                return copy;
            }

            GameObject clone = CloneObject(root, map);
            clone.name = root.name + "(Clone)";
            // Only the position is carried over in world space. Rotation and scale are the
            // original's local values, while Unity's Instantiate also keeps the original's world
            // rotation.
            clone.m_Transform.localPosition = root.m_Transform.position;

            foreach (KeyValuePair<object, object> pair in new List<KeyValuePair<object, object>>(map))
            {
                if (pair.Key is Component && !(pair.Key is Transform))
                {
                    CopyFields(pair.Key, pair.Value, map, 0);
                }
            }

            s_Roots.Add(clone);
            if (clone.activeSelf)
            {
                Activate(clone);
            }

            return (Object)map[original];
        }

        private static GameObject CloneObject(GameObject source, Dictionary<object, object> map)
        {
            GameObject go = new GameObject(source.name, false);
            go.SetActiveSilently(source.activeSelf);
            go.tag = source.tag;
            if (source.m_Transform is RectTransform)
            {
                EnsureRectTransform(go);
            }

            Transform transform = go.m_Transform;
            transform.localPosition = source.m_Transform.localPosition;
            transform.localRotation = source.m_Transform.localRotation;
            transform.localScale = source.m_Transform.localScale;
            map[source] = go;
            map[source.m_Transform] = transform;

            foreach (Component component in source.m_Components)
            {
                if (component is Transform)
                {
                    continue;
                }

                Component copy = (Component)Activator.CreateInstance(component.GetType(), true);
                copy.m_GameObject = go;
                go.m_Components.Add(copy);
                map[component] = copy;
            }

            foreach (Transform child in source.m_Transform.m_Children)
            {
                GameObject childCopy = CloneObject(child.gameObject, map);
                childCopy.m_Transform.m_Parent = transform;
                transform.m_Children.Add(childCopy.m_Transform);
            }

            return go;
        }

        private static void CopyFields(object source, object target, Dictionary<object, object> map, int depth)
        {
            for (Type t = source.GetType(); t != null && t != typeof(Object) && t != typeof(object); t = t.BaseType)
            {
                foreach (FieldInfo field in t.GetFields(DeclaredMembers))
                {
                    if (IsSerialized(field) && CanSerialize(field.FieldType))
                    {
                        field.SetValue(target, CopyValue(field.GetValue(source), map, depth));
                    }
                }
            }
        }

        private static object CopyValue(object value, Dictionary<object, object> map, int depth)
        {
            // Structs are returned as they are, so an object reference inside a serialized struct
            // still points at the original hierarchy's object. Unity's Instantiate remaps such
            // references to the clone's own objects.
            if (value == null || value is string || value.GetType().IsValueType)
            {
                return value;
            }

            Object obj = value as Object;
            if (obj != null)
            {
                object mapped;
                return map.TryGetValue(obj, out mapped) ? mapped : obj;
            }

            if (value is UnityEventBase)
            {
                // The clone gets an empty event of the same type. Unity copies the event's
                // serialized persistent listeners into the clone.
                return Activator.CreateInstance(value.GetType(), true);
            }

            Array array = value as Array;
            if (array != null)
            {
                Array copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++)
                {
                    copy.SetValue(CopyValue(array.GetValue(i), map, depth + 1), i);
                }

                return copy;
            }

            IList list = value as IList;
            if (list != null)
            {
                IList copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in list)
                {
                    copy.Add(CopyValue(item, map, depth + 1));
                }

                return copy;
            }

            if (depth > 10)
            {
                return null;
            }

            object instance = RuntimeHelpers.GetUninitializedObject(value.GetType());
            CopyFields(value, instance, map, depth + 1);
            return instance;
        }

        /// <summary>Public or [SerializeField], not static, readonly or [NonSerialized].</summary>
        internal static bool IsSerialized(FieldInfo field)
        {
            return !field.IsStatic && !field.IsInitOnly && !field.IsNotSerialized
                && (field.IsPublic || field.IsDefined(typeof(SerializeField), false));
        }

        private static bool CanSerialize(Type type)
        {
            if (type.IsArray)
            {
                return type.GetArrayRank() == 1 && CanSerializeElement(type.GetElementType());
            }

            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                return CanSerializeElement(type.GetGenericArguments()[0]);
            }

            return CanSerializeElement(type);
        }

        private static bool CanSerializeElement(Type type)
        {
            // Every value type counts as serializable here. Unity serializes only its built-in
            // structs and structs marked [Serializable], so other struct fields are copied here
            // but would be skipped by Unity.
            if (type.IsPrimitive || type.IsEnum || type == typeof(string) || type.IsValueType)
            {
                return true;
            }

            if (typeof(Object).IsAssignableFrom(type) || typeof(UnityEventBase).IsAssignableFrom(type))
            {
                return true;
            }

            if (type.IsArray || type.IsInterface || type.IsAbstract || typeof(Delegate).IsAssignableFrom(type)
                || (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)))
            {
                return false;
            }

            return type.IsDefined(typeof(SerializableAttribute), false);
        }

        #endregion

        #region Coroutines and Invoke

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null)
            {
                throw new NullReferenceException("routine is null");
            }

            if (owner.m_GameObject == null || !owner.m_GameObject.activeInHierarchy)
            {
                Debug.LogWarning("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }

            Coroutine coroutine = new Coroutine();
            coroutine.m_Owner = owner;
            coroutine.m_Routine = routine;
            s_Coroutines.Add(coroutine);
            Step(coroutine);
            return coroutine;
        }

        /// <summary>Runs the routine to its next yield and records what it waits for.</summary>
        private static void Step(Coroutine coroutine)
        {
            coroutine.m_LastFrame = s_Frame;
            coroutine.m_LastPhase = s_Phase;
            coroutine.m_Wait = null;

            while (true)
            {
                bool more;
                try
                {
                    more = coroutine.m_Routine.MoveNext();
                }
                catch (Exception e)
                {
                    LogException(e, coroutine.m_Owner, "coroutine");
                    more = false;
                }

                if (coroutine.m_Done)
                {
                    return;
                }

                if (!more)
                {
                    Finish(coroutine);
                    return;
                }

                object current = coroutine.m_Routine.Current;
                IEnumerator nested = current as IEnumerator;
                if (nested != null)
                {
                    current = StartCoroutine(coroutine.m_Owner, nested);
                    if (current == null)
                    {
                        continue;
                    }
                }

                Coroutine child = current as Coroutine;
                if (child != null)
                {
                    if (child.m_Done)
                    {
                        continue;
                    }

                    child.m_Waiters.Add(coroutine);
                    coroutine.m_Wait = child;
                    return;
                }

                coroutine.m_Wait = current;
                WaitForSeconds seconds = current as WaitForSeconds;
                if (seconds != null)
                {
                    coroutine.m_ResumeAt = s_Time + seconds.m_Seconds;
                }

                return;
            }
        }

        /// <summary>Ends the routine and resumes the routines that yielded it.</summary>
        private static void Finish(Coroutine coroutine)
        {
            coroutine.m_Done = true;
            s_Coroutines.Remove(coroutine);
            foreach (Coroutine waiter in coroutine.m_Waiters.ToArray())
            {
                if (!waiter.m_Done && waiter.m_Wait == coroutine)
                {
                    Step(waiter);
                }
            }
        }

        private static void StepCoroutines(int phase)
        {
            foreach (Coroutine coroutine in s_Coroutines.ToArray())
            {
                if (coroutine.m_Done || coroutine.m_Wait is Coroutine)
                {
                    continue;
                }

                object wait = coroutine.m_Wait;
                bool later = s_Frame > coroutine.m_LastFrame || coroutine.m_LastPhase <= phase;
                bool ready;
                if (wait is WaitForFixedUpdate)
                {
                    ready = phase == PhaseFixed && later;
                }
                else if (wait is WaitForEndOfFrame)
                {
                    ready = phase == PhaseEndOfFrame && later;
                }
                else if (wait is WaitForSeconds)
                {
                    ready = phase == PhaseUpdate && s_Frame > coroutine.m_LastFrame && s_Time + 1e-6 >= coroutine.m_ResumeAt;
                }
                else
                {
                    ready = phase == PhaseUpdate && s_Frame > coroutine.m_LastFrame;
                }

                if (ready)
                {
                    Step(coroutine);
                }
            }
        }

        internal static void StopCoroutine(MonoBehaviour owner, Coroutine coroutine)
        {
            if (coroutine != null && coroutine.m_Owner == owner)
            {
                Stop(coroutine);
            }
        }

        internal static void StopCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            foreach (Coroutine coroutine in s_Coroutines.ToArray())
            {
                if (coroutine.m_Owner == owner && ReferenceEquals(coroutine.m_Routine, routine))
                {
                    Stop(coroutine);
                }
            }
        }

        private static void StopCoroutinesOf(Component owner)
        {
            foreach (Coroutine coroutine in s_Coroutines.ToArray())
            {
                if (coroutine.m_Owner == owner)
                {
                    Stop(coroutine);
                }
            }
        }

        private static void Stop(Coroutine coroutine)
        {
            coroutine.m_Done = true;
            s_Coroutines.Remove(coroutine);
        }

        internal static void Invoke(MonoBehaviour target, string methodName, float time, float repeatRate)
        {
            MethodInfo method = FindMethod(target.GetType(), methodName, 0);
            if (method == null)
            {
                Debug.LogWarning("Trying to Invoke method: " + target.GetType().Name + "." + methodName + " couldn't be called.");
                return;
            }

            s_Invokes.Add(new InvokeEntry { Target = target, Method = method, Due = s_Time + time, Rate = repeatRate });
        }

        private static void RunInvokes()
        {
            foreach (InvokeEntry entry in s_Invokes.ToArray())
            {
                if (entry.Target.m_Destroyed || s_Time + 1e-6 < entry.Due || !s_Invokes.Contains(entry))
                {
                    continue;
                }

                if (entry.Rate > 0f)
                {
                    entry.Due += entry.Rate;
                }
                else
                {
                    s_Invokes.Remove(entry);
                }

                try
                {
                    entry.Method.Invoke(entry.Target, null);
                }
                catch (TargetInvocationException e)
                {
                    LogException(e.InnerException, entry.Target, entry.Method.Name);
                }
            }
        }

        #endregion

        #region Scenes

        internal static void LoadScene(string name)
        {
            LoadedScenes.Add(name);
            Action build;
            if (s_SceneBuilders.TryGetValue(name, out build))
            {
                Debug.Log("Loading scene " + name);
                // The builder runs at once, inside the caller's frame, so its objects exist before
                // LoadLevelAdditive returns. Unity completes an additive load only in a later
                // frame.
                build();
            }
            else
            {
                // An unknown name is only logged and recorded in LoadedScenes. Unity reports an
                // error for a scene that is not in the build.
                Debug.Log("Scene " + name + " has no builder; nothing loaded");
            }
        }

        #endregion
    }
}
