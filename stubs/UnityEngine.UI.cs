// Stand-in for the engine's UI components (namespace UnityEngine.UI): they hold what they would
// show, and nothing is drawn.
using System;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }

    public class ScrollRect : Behaviour
    {
        public RectTransform content;
    }

    // The value is kept within [minValue, maxValue] on every set and when either bound changes.
    public class Slider : Behaviour
    {
        float min;
        float max = 1;
        float current;

        public float minValue { get { return min; } set { min = value; this.value = current; } }
        public float maxValue { get { return max; } set { max = value; this.value = current; } }
        public float value { get { return current; } set { current = Math.Max(min, Math.Min(max, value)); } }
    }
}
