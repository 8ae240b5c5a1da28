/*
 * Writes OBJ text to a uniquely named temp file, imports it with Assimp and passes the scene to
 * MeshProcessing.GetPolygonsFromScene. The tests then check how coplanar triangles are merged into
 * polygons, how coordinates are scaled and turned, and that a line element keeps triangles apart.
 */
using System.IO;
using System.Linq;
using Assimp;
using Presentation.Winforms.Framework.Tools;
using Xunit;

namespace Tests.Scene
{
    public class ModelImportTests
    {
        /// <summary>
        /// Unit cube with corners at 0 and 1: twelve triangles, two per face, with OBJ's 1-based
        /// vertex indices.
        /// </summary>
        private const string Cube =
            "v 0 0 0\nv 1 0 0\nv 1 1 0\nv 0 1 0\nv 0 0 1\nv 1 0 1\nv 1 1 1\nv 0 1 1\n" +
            "f 1 3 2\nf 1 4 3\nf 5 6 7\nf 5 7 8\nf 1 2 6\nf 1 6 5\nf 4 8 7\nf 4 7 3\nf 1 5 8\nf 1 8 4\nf 2 3 7\nf 2 7 6\n";

        private static string WriteObj(string text)
        {
            // The GUID keeps parallel or repeated runs from sharing a file in the temp folder.
            string path = Path.Combine(Path.GetTempPath(), "glm-import-" + System.Guid.NewGuid().ToString("N") + ".obj");
            File.WriteAllText(path, text);
            return path;
        }

        private static System.Collections.Generic.List<Polygon> Import(string obj)
        {
            string path = WriteObj(obj);
            try
            {
                using (var importer = new AssimpContext())
                    return MeshProcessing.GetPolygonsFromScene(importer.ImportFile(path));
            }
            finally
            {
                // The file is removed even when the import throws.
                File.Delete(path);
            }
        }

        [Fact]
        public void CubeTrianglesMergeIntoSixScaledQuads()
        {
            var polygons = Import(Cube);

            Assert.Equal(6, polygons.Count);
            Assert.All(polygons, p => Assert.Equal(4, p.Count));
            // Metres become millimetres and the file's Y axis becomes Z.
            Assert.Equal(1000f, polygons.SelectMany(p => p).Max(v => v.z));
            // The file's z of 1 lands at y = -1000, so the turned axis also changes sign.
            Assert.Equal(-1000f, polygons.SelectMany(p => p).Min(v => v.y));
        }

        [Fact]
        public void SeparationLineKeepsTwoTrianglesApart()
        {
            var polygons = Import(Cube + "l 1 3\n");

            Assert.Equal(7, polygons.Count);
            Assert.Equal(2, polygons.Count(p => p.Count == 3));
        }
    }
}
