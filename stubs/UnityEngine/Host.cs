// Stand-in for the Unity engine: its frame loop, and the side of it that the host program drives
// (scene builders, prefabs, taps, the screen print). The engine itself can't be had here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();

        internal static readonly Dictionary<string, Object> prefabs = new Dictionary<string, Object>();

        internal static readonly List<(Object obj, double at)> destroys = new List<(Object, double)>();

        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();

        static readonly List<Coroutine> coroutines = new List<Coroutine>();

        static HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();

        static readonly List<Vector2> taps = new List<Vector2>();

        static readonly StringBuilder log = new StringBuilder();

        /// <summary>Game time, scaled by Time.timeScale.</summary>
        internal static double clock;

        internal static string nextLevel;

        static int frameCount;

        /// <summary>Set by Application.Quit.</summary>
        public static bool quit { get; internal set; }

        /// <summary>The name of the scene that was built last.</summary>
        public static string level { get; private set; }

        /// <summary>Registers the builder that makes the scene's objects when that level loads.</summary>
        public static void Scene(string name, Action build) => builders[name] = build;

        /// <summary>A game object outside the scene, that Resources.Load returns under its name and Instantiate copies.</summary>
        public static GameObject Prefab(string name)
        {
            var prefab = new GameObject(name) { prefab = true };
            scene.Remove(prefab);
            prefabs[name] = prefab;
            return prefab;
        }

        public static void SetScreen(int width, int height)
        {
            Screen.width = width;
            Screen.height = height;
        }

        /// <summary>Every scene object goes, and the builder of that level builds the next scene.</summary>
        public static void Load(string name)
        {
            foreach (var o in scene.ToArray())
                Kill(o);
            coroutines.Clear();
            destroys.Clear();
            contacts.Clear();
            level = name;
            if (builders.TryGetValue(name, out var build))
                build();
            else
                Log("Level '" + name + "' has no builder.");
        }

        /// <summary>A touch at that screen point begins in the next frame and ends in the one after.</summary>
        public static void Tap(float x, float y) => taps.Add(new Vector2(x, y));

        public static void Frame()
        {
            frameCount++;
            clock += Time.frame * Time.timeScale;
            Input.current = Input.current.Where(t => t.phase == TouchPhase.Began)
                .Select(t => new Touch { phase = TouchPhase.Ended, position = t.position })
                .Concat(taps.Select(p => new Touch { phase = TouchPhase.Began, position = p })).ToArray();
            taps.Clear();
            var objects = scene.ToArray();
            foreach (var (o, b) in Behaviours(objects))
                if (o.InPlay && b.enabled && !b.started && !b.destroyed)
                {
                    b.started = true;
                    Send(b, "Start");
                }
            Physics();
            // A behaviour that comes into play during this pass gets its first Update in the next frame.
            foreach (var (o, b) in Behaviours(objects).Where(p => p.Item1.InPlay && p.Item2.enabled).ToArray())
                if (o.InPlay && b.enabled && b.started && !b.destroyed && !o.doomed && !b.doomed)
                    Send(b, "Update");
            foreach (var c in coroutines.ToArray())
                if (c.owner.destroyed || !c.owner.gameObject.InPlay)
                    coroutines.Remove(c);
                else if (c.frame < frameCount && clock + 1e-9 >= c.due && !Step(c))
                    coroutines.Remove(c);
            GUI.drawn.Clear();
            foreach (var (o, b) in Behaviours(scene.ToArray()))
                if (o.InPlay && b.enabled && b.started && !b.destroyed)
                    Send(b, "OnGUI");
            foreach (var d in destroys.Where(d => d.at <= clock + 1e-9).ToArray())
            {
                destroys.Remove(d);
                Kill(d.obj);
            }
            if (nextLevel != null)
            {
                var name = nextLevel;
                nextLevel = null;
                Load(name);
            }
        }

        static IEnumerable<(GameObject, MonoBehaviour)> Behaviours(GameObject[] objects) =>
            objects.SelectMany(o => o.components.OfType<MonoBehaviour>().ToArray().Select(b => (o, b)));

        static void Kill(Object obj)
        {
            obj.destroyed = true;
            if (obj is GameObject o)
            {
                foreach (var c in o.components)
                    c.destroyed = true;
                scene.Remove(o);
            }
            else if (obj is Component c)
                c.gameObject.components.Remove(c);
        }

        /// <summary>
        /// Rigidbodies move by their velocity; an object with a Rigidbody and a collider that comes to
        /// overlap another collider sends OnTriggerEnter to both objects, once for that contact.
        /// </summary>
        static void Physics()
        {
            foreach (var o in scene.Where(o => o.InPlay))
                if (o.GetComponent<Rigidbody>() is Rigidbody body)
                    o.transform.position = o.transform.position + body.velocity * Time.deltaTime;
            var colliders = scene.Where(o => o.InPlay).Select(o => o.GetComponent<SphereCollider>()).Where(c => c != null).ToArray();
            var touching = new HashSet<(Collider, Collider)>();
            var entered = new List<(Collider, Collider)>();
            for (int i = 0; i < colliders.Length; i++)
                for (int j = i + 1; j < colliders.Length; j++)
                {
                    SphereCollider a = colliders[i], b = colliders[j];
                    if (a.rigidbody == null && b.rigidbody == null)
                        continue;
                    if (Vector3.Distance(a.transform.position, b.transform.position) < a.radius + b.radius)
                    {
                        touching.Add((a, b));
                        if (!contacts.Contains((a, b)))
                            entered.Add((a, b));
                    }
                }
            contacts = touching;
            foreach (var (a, b) in entered)
            {
                foreach (var behaviour in a.gameObject.components.OfType<MonoBehaviour>().ToArray())
                    Send(behaviour, "OnTriggerEnter", b);
                foreach (var behaviour in b.gameObject.components.OfType<MonoBehaviour>().ToArray())
                    Send(behaviour, "OnTriggerEnter", a);
            }
        }

        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        internal static MethodInfo Method(Type type, string name)
        {
            if (!methods.TryGetValue((type, name), out var method))
                methods[(type, name)] = method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return method;
        }

        /// <summary>Calls the script's method of that name, if it has one; what it throws is logged and the frame goes on.</summary>
        static void Send(MonoBehaviour behaviour, string message, params object[] args)
        {
            var method = Method(behaviour.GetType(), message);
            if (method == null)
                return;
            try
            {
                if (method.Invoke(behaviour, args) is IEnumerator routine)
                    StartCoroutine(behaviour, routine);
            }
            catch (TargetInvocationException e)
            {
                LogException(e.InnerException, behaviour, message);
            }
        }

        static void LogException(Exception e, MonoBehaviour behaviour, string where) =>
            Log(e.GetType().Name + ": " + e.Message + " (" + behaviour.GetType().Name + "." + where + " on " + behaviour.name + ")");

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var c = new Coroutine { owner = owner, routine = routine };
            if (Step(c))
                coroutines.Add(c);
            return c;
        }

        /// <summary>Runs the coroutine to its next yield; false once it has ended.</summary>
        static bool Step(Coroutine c)
        {
            try
            {
                if (!c.routine.MoveNext())
                    return false;
            }
            catch (Exception e)
            {
                LogException(e, c.owner, "coroutine");
                return false;
            }
            c.frame = frameCount;
            c.due = clock + (c.routine.Current is WaitForSeconds wait ? wait.seconds : 0);
            return true;
        }

        internal static void Log(string line) => log.AppendLine(line);

        /// <summary>What was logged since the last call.</summary>
        public static string TakeLog()
        {
            var text = log.ToString();
            log.Clear();
            return text;
        }

        /// <summary>
        /// What the screen shows: each active GUITexture with its texture and pixel rect, each GUIText
        /// with its text and font, what OnGUI drew, then the other active objects with their position,
        /// the clip that each animation layer last started and the material's texture offset.
        /// </summary>
        public static string Print()
        {
            var text = new StringBuilder();
            var live = scene.Where(o => o.InPlay).ToArray();
            foreach (var o in live)
            {
                if (o.GetComponent<GUITexture>() is GUITexture t && t.enabled)
                    text.AppendLine("GUITexture " + o.name + " " + (t.texture?.name ?? "-") + " " + t.ScreenRect);
                if (o.GetComponent<GUIText>() is GUIText g && g.enabled)
                    text.AppendLine("GUIText " + o.name + " \"" + g.text + "\" " + (g.font?.name ?? "-"));
            }
            foreach (var (rect, texture, color) in GUI.drawn)
                text.AppendLine("Drawn " + texture.name + " alpha " + color.a.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) + " " + rect);
            foreach (var o in live.Where(o => o.GetComponent<GUIElement>() == null))
            {
                var clip = o.GetComponent<Animation>()?.playing;
                var offset = o.GetComponent<Renderer>() is Renderer r ? " offset " + r.material.offsets.GetValueOrDefault("_MainTex") : "";
                text.AppendLine(o.name + " at " + o.transform.position + (clip == null ? "" : " playing " + clip) + offset);
            }
            return text.ToString();
        }
    }
}
