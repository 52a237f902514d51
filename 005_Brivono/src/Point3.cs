/*
 * Plain serializable value types for the program's geometry and sizes: an integer and a double 3D
 * point, a single-precision 2D point and a double size. Each constructor only copies its arguments
 * into public mutable fields. A default instance therefore holds all zeros, and changing a field
 * of a copy leaves the original untouched.
 */
namespace Brivono {
    using System;

    /// <summary>
    /// 三维整数点。
    /// </summary>
    [Serializable]
    public struct Point3 {
        public Point3(int x, int y, int z) {
            this.X = x;
            this.Y = y;
            this.Z = z;
        }

        public int X;
        public int Y;
        public int Z;
    }

    /// <summary>
    /// 三维浮点点。
    /// </summary>
    [Serializable]
    public struct Point3D {
        public Point3D(double x, double y, double z) {
            this.X = x;
            this.Y = y;
            this.Z = z;
        }

        public double X;
        public double Y;
        public double Z;
    }

    /// <summary>
    /// 二维单精度点。
    /// </summary>
    [Serializable]
    public struct Point2F {
        public Point2F(float x, float y) {
            this.X = x;
            this.Y = y;
        }

        public float X;
        public float Y;
    }

    /// <summary>
    /// 双精度尺寸。
    /// </summary>
    [Serializable]
    public struct Size2D {
        public Size2D(double width, double height) {
            this.Width = width;
            this.Height = height;
        }

        public double Width;
        public double Height;
    }
}
