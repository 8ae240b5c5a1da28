/*
 * Exports a graph holding one ExecutionPieceArticle with a single triangle through
 * IFCConstructionExporter, then reads back the STEP file written to a fresh temp folder. Entity
 * instances are counted with a regex to check the building, the member and its one face, and the
 * article ID must appear as a quoted string.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using ConstructionExport.IFC;
using GlmSharp;
using Kernel.dotnet.SceneGraph;
using Xunit;

namespace Tests.Servers
{
    public class IfcExportTests
    {
        [Fact]
        public void PieceArticleMeshIsWrittenAsAnIfcMemberOfTheBuilding()
        {
            var root = new GraphElement();
            // ArticleID is the value expected as 'HANDLE-1' in the file.
            var article = new ExecutionPieceArticle(7, 0) { ArticleID = "HANDLE-1" };
            var normal = new vec3(0, 0, 1);
            article.Children.Add(new Mesh(
                new List<vertex> { new vertex(new vec3(0, 0, 0), normal), new vertex(new vec3(1, 0, 0), normal), new vertex(new vec3(0, 1, 0), normal) },
                new List<uint> { 0, 1, 2 }));
            root.Children.Add(article);
            var info = new ConstructionInfo { Label = "Window 1", Brand = "Test", Comment = "", digitalIDLink = "", Type = TempBuildingTypeEnum.Window };
            // A GUID in the folder name keeps runs from reading each other's output.
            string folder = Path.Combine(Path.GetTempPath(), "ifc" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);

            new IFCConstructionExporter().Export(info, null, root,
                new ApplicationInfo { ApplicationName = "Tests", ApplicationOrganization = "Tests", ApplicationVersion = "1" },
                new UserAndOrganizationInfo { UserName = "tester", OrganizationName = "Tests" }, folder);

            // The exporter joins folder and file with a backslash, as on Windows.
            string text = File.ReadAllText(folder + "\\" + "Window 1.ifc");
            // Counts instance lines such as "#12 = IFCMEMBER(", with Multiline making ^ match at
            // every line start; requiring "(" right after the name keeps IFCMEMBERTYPE out of the
            // IFCMEMBER count.
            Func<string, int> count = entity => Regex.Matches(text, @"^#\d+\s*=\s*" + entity + @"\(", RegexOptions.Multiline).Count;
            // ISO-10303-21 opens a STEP physical file.
            Assert.StartsWith("ISO-10303-21;", text);
            Assert.Equal(1, count("IFCBUILDING"));
            Assert.Equal(1, count("IFCMEMBER"));
            Assert.Equal(1, count("IFCFACE"));
            Assert.Contains("'HANDLE-1'", text);
        }
    }
}
