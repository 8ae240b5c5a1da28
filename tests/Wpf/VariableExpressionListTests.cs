using System.Linq;
using Kernel.dotnet;
using Xunit;

namespace Tests.Wpf
{
    /// <summary>
    /// The expression list that the variable expression editor (050) binds its tree to: its IList members change
    /// the native list and the managed copy together, and Find looks into nested lists depth-first.
    /// </summary>
    public class VariableExpressionListTests
    {
        private static H_VariableExpressionPtr Expression(string name, eVariableExpressionType type = eVariableExpressionType.Double)
        {
            var e = H_VariableExpressionPtr.Create(type, eVariableExpressionListType.eDefaultJobItemVariableList);
            e.Name = name;
            return e;
        }

        private static H_VariableExpressionListPtr NewList(string name = "root")
        {
            return ((H_VariableVeListDefinitionPtr)Expression(name, eVariableExpressionType.VELIST_DEF)).List;
        }

        private static string[] Names(H_VariableExpressionListPtr list)
        {
            return list.Cast<H_VariableExpressionPtr>().Select(e => e.Name).ToArray();
        }

        [Fact]
        public void EditsKeepNativeListAndManagedCopyAligned()
        {
            var list = NewList();
            var a = Expression("a");
            var b = Expression("b");
            Assert.Equal(0, list.Add(a));
            Assert.Equal(1, list.Add(b));
            list.Insert(0, Expression("c"));
            list[1] = Expression("d");
            list.Remove(b);
            Assert.False(list.Contains(a));
            Assert.Equal(new[] { "c", "d" }, Names(list));

            // Rebuilding the managed copy from the native list gives the same items in the same order.
            list.Synchronize(false);
            Assert.Equal(2, list.Count);
            Assert.Equal(new[] { "c", "d" }, Names(list));

            list.Clear();
            list.Synchronize(false);
            Assert.Equal(0, list.Count);
            Assert.Empty(Names(list));
        }

        [Fact]
        public void FindSearchesNestedListsBeforeLaterItems()
        {
            var root = NewList();
            var group = (H_VariableVeListDefinitionPtr)Expression("group", eVariableExpressionType.VELIST_DEF);
            var inner = Expression("width");
            group.List.Add(inner);
            root.Add(Expression("height"));
            root.Add(group);
            root.Add(Expression("width"));

            Assert.Same(inner, root.Find("width"));
            Assert.Same(group, root.Find("group"));
            Assert.Null(root.Find("depth"));
        }
    }
}
