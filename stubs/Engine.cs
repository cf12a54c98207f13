// Stand-in for the Unity player loop: the host-facing part of the engine stand-in. The host
// registers what each build index builds, loads a scene, sets the pointer and keys and steps frames.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>The fixed frame step, in seconds.</summary>
        public const float step = 1f / 30f;
        /// <summary>Where each readable line goes: sounds, particles, clips, loads, ads, URLs, quit.</summary>
        public static Action<string> Print = Console.WriteLine;
        public static float time { get; private set; }
        public static bool quit { get; internal set; }
        public static Vector3 pointer;
        public static bool pressed;
        public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        /// <summary>The keys held in the frame before, so that a key goes down once a press.</summary>
        internal static readonly HashSet<KeyCode> keysBefore = new HashSet<KeyCode>();

        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static int? nextLevel;
        static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        static readonly HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        static GameObject held;
        static bool wasPressed;

        public static void Register(int index, Action build) { scenes[index] = build; }

        /// <summary>Drops every object, kept ones too, and loads the scene at once.</summary>
        public static void Boot(int index)
        {
            foreach (GameObject go in GameObject.live.ToList()) Object.Destroy(go);
            behaviours.Clear();
            touching.Clear();
            keys.Clear();
            keysBefore.Clear();
            pressed = wasPressed = quit = false;
            held = null;
            nextLevel = null;
            time = 0f;
            Load(index);
        }

        static void Load(int index)
        {
            foreach (GameObject go in GameObject.live.Where(g => g.transform.parent == null && !g.kept).ToList())
                Object.Destroy(go);
            Application.loadedLevel = index;
            Print("load scene " + index);
            scenes[index]();
        }

        /// <summary>One frame: mouse messages, Start and Update, coroutines, triggers, then a pending load.</summary>
        public static void Step()
        {
            time += step;
            Mouse();
            foreach (MonoBehaviour mb in behaviours.ToList())
            {
                if (mb.destroyed) continue;
                if (!mb.started) { mb.started = true; mb.Call("Start"); }
                if (!mb.destroyed) mb.Call("Update");
            }
            foreach (MonoBehaviour mb in behaviours.ToList())
            {
                var due = mb.routines.Where(r => r.until <= time).ToList();
                foreach (var r in due) { mb.routines.Remove(r); mb.Resume(r.routine); }
            }
            behaviours.RemoveAll(mb => mb.destroyed);
            keysBefore.Clear();
            keysBefore.UnionWith(keys);
            Triggers();
            if (nextLevel.HasValue)
            {
                int index = nextLevel.Value;
                nextLevel = null;
                Load(index);
            }
        }

        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / step) && !quit; i++) Step();
        }

        static void Mouse()
        {
            if (pressed && !wasPressed) { held = Pick(); held?.SendMessage("OnMouseDown"); }
            else if (pressed) held?.SendMessage("OnMouseDrag");
            else if (wasPressed) { held?.SendMessage("OnMouseUp"); held = null; }
            wasPressed = pressed;
        }

        /// <summary>The camera's view: orthographic size 3 at 16:9.</summary>
        public static bool InView(Vector3 point)
        {
            return Math.Abs(point.x) <= 5.33f && Math.Abs(point.y) <= 3f;
        }

        /// <summary>The topmost object (least z) whose BoxCollider holds the pointer, inside the camera's view.</summary>
        static GameObject Pick()
        {
            if (!InView(pointer)) return null;
            return GameObject.live.Where(g => g.GetComponent<BoxCollider>() != null && Holds(g.transform, g.GetComponent<BoxCollider>().size, pointer))
                .OrderBy(g => g.transform.position.z).FirstOrDefault();
        }

        /// <summary>A box's width and height: its size times localScale.</summary>
        static Vector2 Extent(Transform t, float width, float height)
        {
            return new Vector2(width * Math.Abs(t.localScale.x), height * Math.Abs(t.localScale.y));
        }

        static bool Holds(Transform t, Vector3 size, Vector3 point)
        {
            Vector3 p = t.position;
            Vector2 e = Extent(t, size.x, size.y);
            return Math.Abs(point.x - p.x) < e.x / 2 && Math.Abs(point.y - p.y) < e.y / 2;
        }

        /// <summary>Each pair of Collider2D boxes that begins to overlap tells both objects.</summary>
        static void Triggers()
        {
            List<Collider2D> boxes = GameObject.live.SelectMany(g => g.components.OfType<Collider2D>()).ToList();
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < boxes.Count; i++)
                for (int j = i + 1; j < boxes.Count; j++)
                    if (Overlap(boxes[i], boxes[j])) now.Add((boxes[i], boxes[j]));
            foreach (var (a, b) in now.Where(p => !touching.Contains(p)).ToList())
            {
                a.gameObject.SendMessage("OnTriggerEnter2D", b);
                b.gameObject.SendMessage("OnTriggerEnter2D", a);
            }
            touching.Clear();
            touching.UnionWith(now);
        }

        static bool Overlap(Collider2D a, Collider2D b)
        {
            Vector3 pa = a.transform.position, pb = b.transform.position;
            Vector2 ea = Extent(a.transform, a.size.x, a.size.y), eb = Extent(b.transform, b.size.x, b.size.y);
            return ea.x * ea.y > 0 && eb.x * eb.y > 0 && Math.Abs(pa.x - pb.x) < (ea.x + eb.x) / 2 && Math.Abs(pa.y - pb.y) < (ea.y + eb.y) / 2;
        }
    }
}
