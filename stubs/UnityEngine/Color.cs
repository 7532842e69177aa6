// Stand-in for the game engine's UnityEngine.Color: RGBA floats from 0 to 1.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Values only; HSVToRGB splits hue into six sectors, so H=0.5, S=V=1 lands in sector 3 and
    /// gives cyan (0, 1, 1).
    /// </summary>
    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1f)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color white { get { return new Color(1f, 1f, 1f); } }
        public static Color yellow { get { return new Color(1f, 0.92156863f, 0.015686275f); } }
        public static Color red { get { return new Color(1f, 0f, 0f); } }

        public static Color HSVToRGB(float H, float S, float V)
        {
            float h = H * 6f % 6f;
            float c = V * S;
            float x = c * (1f - Math.Abs(h % 2f - 1f));
            float m = V - c;
            int sector = (int)h;
            float r = sector == 0 || sector == 5 ? c : sector == 1 || sector == 4 ? x : 0f;
            float g = sector == 1 || sector == 2 ? c : sector == 0 || sector == 3 ? x : 0f;
            float b = sector == 3 || sector == 4 ? c : sector == 2 || sector == 5 ? x : 0f;
            return new Color(r + m, g + m, b + m);
        }

        public override string ToString()
        {
            return string.Format("RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
        }
    }
}
