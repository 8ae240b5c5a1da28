// Stand-in for AssimpNet's importer (AssimpContext): reads Wavefront OBJ (v, f, l, o, g), one
// node and mesh per object or group under the root. Other formats are refused.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Assimp
{
    [Flags]
    public enum PostProcessSteps
    {
        None = 0
    }

    public class AssimpException : Exception
    {
        public AssimpException(string message) : base(message) { }
    }

    public class AssimpContext : IDisposable
    {
        public Scene ImportFile(string file)
        {
            return ImportFile(file, PostProcessSteps.None);
        }

        /// <summary>
        /// The steps argument is ignored, so a flag such as triangulation changes nothing here,
        /// unlike AssimpNet, which applies the requested post-processing to the scene.
        /// </summary>
        public Scene ImportFile(string file, PostProcessSteps steps)
        {
            // Only files ending in .obj are accepted; AssimpNet's importer also reads many other
            // formats, such as FBX, Collada and 3DS.
            if (!string.Equals(Path.GetExtension(file), ".obj", StringComparison.OrdinalIgnoreCase))
                throw new AssimpException("No suitable reader found for the file format of file \"" + file + "\".");
            using (StreamReader reader = new StreamReader(file))
                return ReadObj(reader, Path.GetFileNameWithoutExtension(file));
        }

        private static Scene ReadObj(TextReader reader, string name)
        {
            List<Vector3D> positions = new List<Vector3D>();
            Scene scene = new Scene { RootNode = new Node(name) };
            Mesh mesh = null;
            Dictionary<int, int> local = null;
            string groupName = name;
            string line;
            int lineNo = 0;
            while ((line = reader.ReadLine()) != null)
            {
                lineNo++;
                int hash = line.IndexOf('#');
                if (hash >= 0)
                    line = line.Substring(0, hash);
                string[] t = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (t.Length == 0)
                    continue;
                // Texture coordinates, normals, smoothing groups and material lines are skipped,
                // while Assimp's OBJ reader carries them into the meshes and materials.
                switch (t[0])
                {
                    case "v":
                        if (t.Length < 4)
                            throw new AssimpException("OBJ line " + lineNo + ": a vertex needs three coordinates");
                        positions.Add(new Vector3D(Number(t[1], lineNo), Number(t[2], lineNo), Number(t[3], lineNo)));
                        break;
                    case "o":
                    case "g":
                        groupName = t.Length > 1 ? string.Join(" ", t, 1, t.Length - 1) : name;
                        mesh = null;
                        break;
                    case "f":
                    case "l":
                        if (mesh == null)
                        {
                            mesh = new Mesh(groupName);
                            local = new Dictionary<int, int>();
                            Node node = new Node(groupName);
                            node.MeshIndices.Add(scene.Meshes.Count);
                            scene.Meshes.Add(mesh);
                            scene.RootNode.Children.Add(node);
                        }
                        Face face = new Face();
                        for (int i = 1; i < t.Length; i++)
                        {
                            int global = Index(t[i], positions.Count, lineNo);
                            int index;
                            if (!local.TryGetValue(global, out index))
                            {
                                index = mesh.Vertices.Count;
                                mesh.Vertices.Add(positions[global]);
                                local.Add(global, index);
                            }
                            face.Indices.Add(index);
                        }
                        mesh.Faces.Add(face);
                        break;
                }
            }
            return scene;
        }

        private static float Number(string s, int lineNo)
        {
            float f;
            if (!float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out f))
                throw new AssimpException("OBJ line " + lineNo + ": '" + s + "' is no number");
            return f;
        }

        /// <summary>The position index of a face corner (v, v/vt, v//vn or v/vt/vn; negative counts from the end).</summary>
        private static int Index(string corner, int count, int lineNo)
        {
            string v = corner.Split('/')[0];
            int i;
            if (!int.TryParse(v, NumberStyles.Integer, CultureInfo.InvariantCulture, out i) || i == 0)
                throw new AssimpException("OBJ line " + lineNo + ": '" + corner + "' is no vertex index");
            int index = i > 0 ? i - 1 : count + i;
            if (index < 0 || index >= count)
                throw new AssimpException("OBJ line " + lineNo + ": vertex " + i + " does not exist");
            return index;
        }

        /// <summary>
        /// Empty here; AssimpNet's Dispose releases its native importer.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
