// Stand-in for the game engine's UI components: Text, Image, RawImage and Slider.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = new Color(1, 1, 1);
    }

    public class Text : Graphic
    {
        public string text = string.Empty;
        public int fontSize = 14;
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }

    public class RawImage : Graphic
    {
        public Rect uvRect = new Rect(0, 0, 1, 1);
    }

    public class Slider : Behaviour
    {
        public class SliderEvent
        {
            readonly List<Action<float>> listeners = new List<Action<float>>();

            public void AddListener(Action<float> call)
            {
                listeners.Add(call);
            }

            public void Invoke(float value)
            {
                foreach (Action<float> call in listeners.ToArray()) call(value);
            }
        }

        float current;
        public readonly SliderEvent onValueChanged = new SliderEvent();

        /// <summary>Setting a different value tells the listeners.</summary>
        public float value
        {
            get { return current; }
            set
            {
                // The value is kept exactly as given here, unlike Unity's Slider, which first
                // clamps it to minValue..maxValue and rounds it when wholeNumbers is set.
                if (current == value) return;
                current = value;
                onValueChanged.Invoke(value);
            }
        }
    }
}
