using System;

namespace Kernel.dotnet.wrapper
{
    /// <summary>
    /// A node of the construction, where edges meet
    /// </summary>
    [ContextClass(TranslateID = 134, DefaultLabel = "Node")]
    public class Node : NativeNode
    {
        public unsafe Node(H_Node* t) : base(t) { }
    }
}
