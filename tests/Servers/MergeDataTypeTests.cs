/*
 * Reads two small XML type descriptions into node trees and pairs them node by node. It merges the
 * chosen pairs with a flag that picks the left or right side, then writes the merged tree to a
 * file whose text is checked. Each test instance works in its own temporary folder, which the
 * constructor creates and Dispose removes together with its files.
 */
using System;
using System.IO;
using System.Linq;
using Kernel.dotnet.MergeDataType;
using Xunit;

namespace Tests.Servers
{
    /// <summary>
    /// Merging the contents of two data types (026_KerneldotnetMergeDataType): both XML files are
    /// read, compared side by side, merged node by node and the result written out.
    /// </summary>
    public class MergeDataTypeTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so the GUID in the folder name keeps file
        /// names such as left.xml from colliding between tests.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "merge-" + Guid.NewGuid().ToString("N"));

        public MergeDataTypeTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        private NodeXml Read(string name, string xml)
        {
            string file = Path.Combine(_dir, name);
            File.WriteAllText(file, xml);
            var reader = new ReadXmlToNodeXml();
            // The file must be opened before readXml parses it.
            reader.openXml(file);
            return reader.readXml();
        }

        private DualNodeXml Compare()
        {
            NodeXml left = Read("left.xml", "<Type><Name>Door</Name><Width unit=\"mm\">900</Width></Type>");
            NodeXml right = Read("right.xml", "<Type><Name>Door</Name><Width unit=\"mm\">1000</Width><Height>2100</Height></Type>");
            return DualNodeXml.buildDualNodeXml(left, right);
        }

        private string Write(NodeXml result)
        {
            string file = Path.Combine(_dir, "merged.xml");
            var writer = new NodeXmlToWriteXml();
            // createXml runs before writeXml, and the merged file is read back as text so the
            // checks can search it for fragments.
            writer.createXml(file);
            writer.writeXml(result);
            return File.ReadAllText(file);
        }

        [Fact]
        public void TwoDataTypesAreMergedTakingTheRightSideChanges()
        {
            DualNodeXml dual = Compare();
            // Name is the same on both sides, Width differs (900 against 1000), and Height exists
            // only on the right, so the expected tags follow that order.
            Assert.Equal(new[] { TagNodeXml.None, TagNodeXml.Modified, TagNodeXml.Remove }, dual.Children.Select(c => c.Tag).ToArray());

            dual.Children[1].MergeNodeXml(false);
            dual.Children[2].MergeNodeXml(false);
            string merged = Write(dual.createResult());

            Assert.Contains("<Name>Door</Name>", merged);
            Assert.Contains("<Width unit=\"mm\">1000</Width>", merged);
            Assert.Contains("<Height>2100</Height>", merged);
        }

        [Fact]
        public void KeepingTheLeftSideDropsWhatOnlyTheRightHas()
        {
            DualNodeXml dual = Compare();

            Assert.True(dual.Children[2].MergeNodeXml(true));
            string merged = Write(dual.createResult());

            // Keeping the left side removes the Height pair from Children, which leaves only the
            // two shared nodes.
            Assert.Equal(2, dual.Children.Count);
            Assert.Contains("<Width unit=\"mm\">900</Width>", merged);
            Assert.DoesNotContain("Height", merged);
        }
    }
}
