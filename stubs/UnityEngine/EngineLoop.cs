// Stand-in for the engine's player loop (UnityEngine): the one small frame loop that the host,
// the example, calls. It runs the behaviours' messages as the engine would.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class EngineLoop
    {
        public static readonly List<GameObject> Objects = new List<GameObject>();
        internal static readonly List<KeyValuePair<float, Action>> Invokes = new List<KeyValuePair<float, Action>>();

        public static bool HasQuit { get; private set; }

        /// <summary>
        /// Empties the scene and sets the engine back to how a new program starts; what a new
        /// program keeps, PlayerPrefs, stays.
        /// </summary>
        public static void Reset()
        {
            Objects.Clear();
            Invokes.Clear();
            HasQuit = false;
            Time.time = 0f;
            Input.SetPointer(false, new Vector3());
            Input.EndFrame();
            Chartboost.interstitialOpen = false;
        }

        /// <summary>
        /// One frame: Awake then Start for behaviours new to it, Update for the enabled ones of
        /// active objects, then the invokes that are due. Input's press and release last this frame.
        /// </summary>
        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            foreach (MonoBehaviour behaviour in Behaviours(false))
            {
                if (!behaviour.awoken)
                {
                    behaviour.awoken = true;
                    behaviour.Call("Awake");
                }
            }
            foreach (MonoBehaviour behaviour in Behaviours(true))
            {
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    behaviour.Call("Start");
                }
            }
            foreach (MonoBehaviour behaviour in Behaviours(true))
            {
                if (behaviour.started)
                    behaviour.Call("Update");
            }
            foreach (KeyValuePair<float, Action> due in Invokes.FindAll(p => p.Key <= Time.time))
            {
                Invokes.Remove(due);
                due.Value();
            }
            Input.EndFrame();
        }

        /// <summary>
        /// Sends a message, such as OnApplicationPause, to every active object.
        /// </summary>
        public static void Send(string message, object value = null)
        {
            Objects.FindAll(p => p.active).ForEach(p => p.SendMessage(message, value));
        }

        public static void Quit()
        {
            if (!HasQuit)
                Send("OnApplicationQuit");
            HasQuit = true;
        }

        static List<MonoBehaviour> Behaviours(bool enabledOnly)
        {
            List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
            foreach (GameObject gameObject in Objects.FindAll(p => p.active))
            {
                foreach (Component component in gameObject.components)
                {
                    MonoBehaviour behaviour = component as MonoBehaviour;
                    if (behaviour != null && (behaviour.enabled || !enabledOnly))
                        behaviours.Add(behaviour);
                }
            }
            return behaviours;
        }
    }
}
