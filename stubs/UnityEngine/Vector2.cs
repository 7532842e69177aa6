// Stand-in for the game engine's UnityEngine.Vector2.
namespace UnityEngine
{
    /// <summary>
    /// Holds x and y by value.
    /// </summary>
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public override string ToString()
        {
            return string.Format("({0:F2}, {1:F2})", x, y);
        }
    }
}
