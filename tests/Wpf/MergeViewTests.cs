/*
 * Writes two XML files to a per-test temporary folder and reads each into a node tree. The two
 * trees are paired into a dual tree and wrapped in the history tree, whose members are reached by
 * name through reflection. Tests switch the differences and comment views and rebuild the flat
 * list of shown nodes, then compare names. Others merge the Width node and return to the original
 * to see its modified tag come back. The last test checks that leaving the differences view while
 * the comment view stays on shows nothing when there is no Modifications node.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Kernel.dotnet.MergeDataType;
using Presentation.WPF.MergeDataType;
using Xunit;

namespace Tests.Wpf
{
    /// <summary>
    /// The views of the merge dialog (048) over two compared data types: the history tree that decides which
    /// nodes the dialog shows (all, differences only, the "Modifications" comment) and restores the original.
    /// The tree class is internal to the program, so it is driven through reflection.
    /// </summary>
    public class MergeViewTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "mergeview-" + Guid.NewGuid().ToString("N"));

        public MergeViewTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            // The recursive delete also removes the XML files that Read wrote.
            Directory.Delete(_dir, true);
        }

        private NodeXml Read(string name, string xml)
        {
            string file = Path.Combine(_dir, name);
            // The reader opens XML from a path, so each side is written to a file first; writing
            // the same name again overwrites it.
            File.WriteAllText(file, xml);
            var reader = new ReadXmlToNodeXml();
            reader.openXml(file);
            return reader.readXml();
        }

        /// <summary>Name is the same on both sides, Width differs, Height is on the right only.</summary>
        private History Compare()
        {
            NodeXml left = Read("left.xml", "<Type><Name>Door</Name><Width>900</Width><Modifications><Note>first</Note></Modifications></Type>");
            NodeXml right = Read("right.xml", "<Type><Name>Door</Name><Width>1000</Width><Height>2100</Height><Modifications><Note>first</Note></Modifications></Type>");
            return new History(DualNodeXml.buildDualNodeXml(left, right));
        }

        private class History
        {
            private readonly object _tree;

            public History(DualNodeXml dual)
            {
                // The true argument makes GetType throw when the type is missing, instead of
                // returning null.
                Type type = typeof(ViewNodeXml).Assembly.GetType("Presentation.WPF.MergeDataType.TreeHistoryDualNode", true);
                // The tree is created through its constructor that takes the dual tree.
                _tree = Activator.CreateInstance(type, dual);
            }

            public void Call(string method, params object[] args)
            {
                _tree.GetType().GetMethod(method).Invoke(_tree, args);
            }

            private T Get<T>(string property) => (T)_tree.GetType().GetProperty(property).GetValue(_tree);

            public DualNodeXml All => Get<DualNodeXml>("DualNodeAll");

            /// <summary>The nodes the dialog shows, by the name they have on either side.</summary>
            public string[] Shown => Get<List<DualNodeXml>>("FlatNodes").Select(n => n.TextLeft.Trim() != "" ? n.TextLeft : n.TextRight).ToArray();
        }

        [Fact]
        public void DifferencesOnlyShowsTheDifferingNodesUnderTheirParents()
        {
            History history = Compare();

            history.Call("updateDiffView", true);
            history.Call("buildNewView");

            // Name is dropped because it is equal on both sides, while Type stays as the parent of
            // the differing nodes; empty entries are removed before comparing.
            Assert.Equal(new[] { "Type", "Width", "Height" }, history.Shown.Where(s => s != "").ToArray());
        }

        [Fact]
        public void CommentViewShowsOnlyTheModificationsNode()
        {
            History history = Compare();

            history.Call("updateCommentView", true);
            history.Call("buildNewView");

            Assert.Contains("Modifications", history.Shown);
            Assert.Contains("Note", history.Shown);
            Assert.DoesNotContain("Width", history.Shown);
            Assert.DoesNotContain("Name", history.Shown);
        }

        [Fact]
        public void ReturningToTheOriginalUndoesAMerge()
        {
            History history = Compare();
            DualNodeXml width = history.All.Children.First(c => c.TextLeft == "Width");
            width.MergeNodeXml(false);
            // A None tag after the merge shows the two sides of Width now agree.
            Assert.Equal(TagNodeXml.None, width.Tag);

            history.Call("updateOriginal");

            // Width is looked up again from All rather than through the earlier reference.
            DualNodeXml restored = history.All.Children.First(c => c.TextLeft == "Width");
            Assert.Equal(TagNodeXml.Modified, restored.Tag);
            Assert.NotEqual(restored.ValueLeft, restored.ValueRight);
        }

        [Fact]
        public void ReturningToTheOriginalAgainUndoesAMergeMadeAfterTheFirstReturn()
        {
            History history = Compare();
            // The first return comes before any merge, so the second return must still restore the
            // compared state and not one saved at the first return.
            history.Call("updateOriginal");
            history.All.Children.First(c => c.TextLeft == "Width").MergeNodeXml(false);

            history.Call("updateOriginal");

            Assert.Equal(TagNodeXml.Modified, history.All.Children.First(c => c.TextLeft == "Width").Tag);
        }

        [Fact]
        public void LeavingDifferencesInTheCommentViewOfATypeWithoutModifications()
        {
            NodeXml left = Read("left.xml", "<Type><Name>Door</Name><Width>900</Width></Type>");
            NodeXml right = Read("right.xml", "<Type><Name>Door</Name><Width>1000</Width></Type>");
            History history = new History(DualNodeXml.buildDualNodeXml(left, right));
            history.Call("updateCommentView", true);
            history.Call("updateDiffView", true);

            // The comment view stays on after the differences view is switched off, and with no
            // Modifications node nothing remains to show.
            history.Call("updateDiffView", false);
            history.Call("buildNewView");

            Assert.Empty(history.Shown);
        }
    }
}
