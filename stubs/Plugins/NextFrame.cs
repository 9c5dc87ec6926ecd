// Not an SDK: the engine's main loop as the SDK stand-ins (Facebook, Unity IAP) use it to call the
// game back later, as the real plug-ins do. An object "PluginCallbacks" (kept across scene loads,
// like the objects those plug-ins put into the scene) runs the queued callbacks in its Update, on the
// frame after they were posted.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PluginStandIns
{
    internal static class NextFrame
    {
        private static readonly Queue<Action> queue = new Queue<Action>();
        private static GameObject pump;

        /// <summary>Runs the action on the next frame of this device.</summary>
        internal static void Post(Action action)
        {
            queue.Enqueue(action);
            if (pump == null)
            {
                pump = new GameObject("PluginCallbacks") { hideFlags = HideFlags.HideInHierarchy };
                pump.AddComponent<CallbackPump>();
                UnityEngine.Object.DontDestroyOnLoad(pump);
            }
        }

        /// <summary>Runs the action on the first frame after that many seconds of game time.</summary>
        internal static void PostAfter(float seconds, Action action)
        {
            float due = Time.time + seconds;
            Action wait = null;
            wait = () =>
            {
                if (Time.time >= due) action();
                else Post(wait);
            };
            Post(wait);
        }

        /// <summary>Runs what was posted before this frame; what these post waits for the next one.</summary>
        internal static void Drain()
        {
            for (int n = queue.Count; n > 0; n--)
            {
                Action action = queue.Dequeue();
                try { action(); }
                catch (Exception e) { Debug.LogException(e); }
            }
        }
    }

    internal sealed class CallbackPump : MonoBehaviour
    {
        private void Update() { NextFrame.Drain(); }
    }
}
