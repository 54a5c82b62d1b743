// Stand-in for the ControlFreak2 touch controls (CF2Input): it reports the touches and held
// buttons that the host sets, as the on-screen controls would.
using System.Collections.Generic;
using UnityEngine;

namespace ControlFreak2
{
    public static class CF2Input
    {
        public static readonly List<Touch> touches = new List<Touch>();
        public static readonly HashSet<string> buttonsHeld = new HashSet<string>();

        public static int touchCount { get { return touches.Count; } }

        public static Touch GetTouch(int index)
        {
            return touches[index];
        }

        public static bool GetButton(string name)
        {
            return buttonsHeld.Contains(name);
        }
    }
}
