using System;

namespace OBNERIX
{
    /// <summary>
    /// Summary description for Calculation.
    /// </summary>
    public class Calculation
    {
        private static readonly System.Random seedSource = new Random();

        public float Percentage(float x, float y)
        {
            return x / y * 100;
        }
        public int RandomNumber(int x, int y)
        {
            int z;
            // Random is not thread-safe, so access to the shared generator is locked. Next(x, y)
            // excludes y, so RandomNumber(1, 7) gives 1 to 6.
            lock (seedSource) { z = seedSource.Next(); }	// Generate Seed from the one shared generator
            System.Random g = new Random(z);	// Use Seed for a second generator
            return g.Next(x, y);
        }
        public float Direction(float x1, float z1, float x2, float z2)
        {
            float x = x1 - x2;
            float z = z2 - z1;
            // This equals Atan2(x2 - x1, z2 - z1), measured from +z toward +x. Point 2 one unit
            // along +x gives 90. One unit along -x gives -90, which is wrapped to 270.
            float radians = (float)System.Math.Atan2(-x, z);
            if (radians < 0)
            {
                radians += 2 * 3.1415927f;
            }
            return radians * 180 / 3.1415927f;
        }
        public float Distance(float x1, float y1, float z1, float x2, float y2, float z2)
        {
            float x = x2 - x1;
            float y = y2 - y1;
            float z = z2 - z1;
            return (float)System.Math.Sqrt((x * x) + (y * y) + (z * z));
        }
        public float VectorX(float d, float x, float v)
        {
            x += v * (float)System.Math.Sin(d * 3.1415927f / 180);
            return x;
        }
        public float VectorY(float d, float y, float v)
        {
            // This uses the same sine term as VectorX.
            y += v * (float)System.Math.Sin(d * 3.1415927f / 180);
            return y;
        }
        public float VectorZ(float d, float z, float v)
        {
            z += v * (float)System.Math.Cos(d * 3.1415927f / 180);
            return z;
        }
    }
}
