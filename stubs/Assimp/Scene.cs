// Stand-in for AssimpNet's scene model (Scene, Node, Mesh, Face, Vector3D, Matrix4x4): the members
// the model import calls, with real arithmetic.
using System;
using System.Collections.Generic;

namespace Assimp
{
    public struct Vector3D
    {
        public float X;
        public float Y;
        public float Z;

        public Vector3D(float x, float y, float z) { X = x; Y = y; Z = z; }
        public Vector3D(float value) : this(value, value, value) { }

        public override string ToString() => X + ", " + Y + ", " + Z;
    }

    /// <summary>A row-major 4x4 matrix (rows A to D, columns 1 to 4); points are columns, so the
    /// translation is A4, B4, C4.</summary>
    public struct Matrix4x4
    {
        public float A1, A2, A3, A4;
        public float B1, B2, B3, B4;
        public float C1, C2, C3, C4;
        public float D1, D2, D3, D4;

        public static Matrix4x4 Identity => new Matrix4x4 { A1 = 1f, B2 = 1f, C3 = 1f, D4 = 1f };

        public static Matrix4x4 FromScaling(Vector3D scaling) => new Matrix4x4 { A1 = scaling.X, B2 = scaling.Y, C3 = scaling.Z, D4 = 1f };

        private float[,] Rows => new[,] { { A1, A2, A3, A4 }, { B1, B2, B3, B4 }, { C1, C2, C3, C4 }, { D1, D2, D3, D4 } };

        private static Matrix4x4 FromRows(float[,] r) => new Matrix4x4
        {
            A1 = r[0, 0], A2 = r[0, 1], A3 = r[0, 2], A4 = r[0, 3],
            B1 = r[1, 0], B2 = r[1, 1], B3 = r[1, 2], B4 = r[1, 3],
            C1 = r[2, 0], C2 = r[2, 1], C3 = r[2, 2], C4 = r[2, 3],
            D1 = r[3, 0], D2 = r[3, 1], D3 = r[3, 2], D4 = r[3, 3]
        };

        public static Matrix4x4 operator *(Matrix4x4 a, Matrix4x4 b)
        {
            float[,] x = a.Rows, y = b.Rows, r = new float[4, 4];
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                    for (int k = 0; k < 4; k++)
                        r[i, j] += x[i, k] * y[k, j];
            return FromRows(r);
        }

        /// <summary>Transforms a point (w = 1).</summary>
        public static Vector3D operator *(Matrix4x4 m, Vector3D v) => new Vector3D(
            m.A1 * v.X + m.A2 * v.Y + m.A3 * v.Z + m.A4,
            m.B1 * v.X + m.B2 * v.Y + m.B3 * v.Z + m.B4,
            m.C1 * v.X + m.C2 * v.Y + m.C3 * v.Z + m.C4);
    }

    /// <summary>A face: indices into its mesh's vertices (two for a line, three or more for a polygon).</summary>
    public class Face
    {
        public List<int> Indices { get; } = new List<int>();

        public int IndexCount => Indices.Count;
    }

    public class Mesh
    {
        public Mesh(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public List<Vector3D> Vertices { get; } = new List<Vector3D>();

        public List<Face> Faces { get; } = new List<Face>();
    }

    public class Node
    {
        public Node(string name)
        {
            Name = name;
            Transform = Matrix4x4.Identity;
        }

        public string Name { get; }

        public Matrix4x4 Transform { get; set; }

        public List<int> MeshIndices { get; } = new List<int>();

        public List<Node> Children { get; } = new List<Node>();
    }

    public class Scene
    {
        public Node RootNode { get; set; }

        public List<Mesh> Meshes { get; } = new List<Mesh>();
    }
}
