/*
 * Gives the edge, node and infill type lists the same clipboard members on top of the kernel's
 * type reference lists, and sets up one shared clipboard that holds a list of each kind.
 * CopyTypeClipboard wraps a TypeReference_Copy of each type and appends it to the matching list of
 * that clipboard. PasteClipboard also copies, so each paste yields a new native type. Release
 * empties the managed entries, hands the native list back and then nulls its handle. The shared
 * clipboard is created by GetInstance on its first call, which CopyTypeClipboard goes through.
 */
using System;

namespace Kernel.dotnet.Framework
{
    // The type clipboard of the framework editor: a temporary list is created, filled with the
    // selected types, copied into the shared clipboard and released; a list also keeps one type
    // to paste back into itself as a copy (CopyClipboard, PasteClipboard).
    public partial class EdgeTypeReferenceList
    {
        /// <summary>
        /// Holds the type passed to CopyClipboard by reference, not a copy, so PasteClipboard
        /// copies the type as it is at paste time, not as it was when stored.
        /// </summary>
        private EdgeTypeReferencePtr clipboardItem;

        public static unsafe EdgeTypeReferenceList Create()
        {
            return new EdgeTypeReferenceList(Module1.TypeReferenceList_Create());
        }

        public unsafe void Release()
        {
            // The managed entries are dropped before the native list is released, and native is
            // set to null afterwards.
            base.Clear();
            Module1.TypeReferenceList_Release((NativeTypeReferenceListHandle*)native);
            native = null;
        }

        /// <summary>Puts a copy of each type of the list into the shared type clipboard.</summary>
        public unsafe void CopyTypeClipboard()
        {
            // Copies are added after whatever the shared edge list already holds; nothing is
            // cleared first, so copying twice leaves both sets there.
            EdgeTypeReferenceList clipboard = HN_FrameworkTypeClipboardPtr.GetInstance().GetEdgeTypeList();
            foreach (EdgeTypeReferencePtr type in this)
                clipboard.Add(new EdgeTypeReferencePtr(Module1.TypeReference_Copy(type.ToPointer())));
        }

        public void CopyClipboard(EdgeTypeReferencePtr type)
        {
            clipboardItem = type;
        }

        /// <summary>A new copy of the type last given to CopyClipboard, or null when none was.</summary>
        public unsafe EdgeTypeReferencePtr PasteClipboard()
        {
            // Each call makes a fresh native copy, so two pastes of one stored type give two
            // distinct types; with nothing stored the result is null.
            return clipboardItem == null ? null : new EdgeTypeReferencePtr(Module1.TypeReference_Copy(clipboardItem.ToPointer()));
        }
    }

    public partial class NodeTypeReferenceList
    {
        private NodeTypeReferencePtr clipboardItem;

        public static unsafe NodeTypeReferenceList Create()
        {
            return new NodeTypeReferenceList(Module1.TypeReferenceList_Create());
        }

        public unsafe void Release()
        {
            base.Clear();
            Module1.TypeReferenceList_Release((NativeTypeReferenceListHandle*)native);
            native = null;
        }

        public unsafe void CopyTypeClipboard()
        {
            // Appends to the shared node list without clearing it, the same as the edge list does.
            NodeTypeReferenceList clipboard = HN_FrameworkTypeClipboardPtr.GetInstance().GetNodeTypeList();
            foreach (NodeTypeReferencePtr type in this)
                clipboard.Add(new NodeTypeReferencePtr(Module1.TypeReference_Copy(type.ToPointer())));
        }

        public void CopyClipboard(NodeTypeReferencePtr type)
        {
            clipboardItem = type;
        }

        public unsafe NodeTypeReferencePtr PasteClipboard()
        {
            return clipboardItem == null ? null : new NodeTypeReferencePtr(Module1.TypeReference_Copy(clipboardItem.ToPointer()));
        }
    }

    public partial class InfillTypeReferenceList
    {
        private InfillTypeReferencePtr clipboardItem;

        public static unsafe InfillTypeReferenceList Create()
        {
            return new InfillTypeReferenceList(Module1.TypeReferenceList_Create());
        }

        public unsafe void Release()
        {
            base.Clear();
            Module1.TypeReferenceList_Release((NativeTypeReferenceListHandle*)native);
            native = null;
        }

        public unsafe void CopyTypeClipboard()
        {
            // Appends to the shared infill list; GetInstance asks for that list with subtype
            // Infill, while the edge and node lists use None.
            InfillTypeReferenceList clipboard = HN_FrameworkTypeClipboardPtr.GetInstance().GetInfillTypeList();
            foreach (InfillTypeReferencePtr type in this)
                clipboard.Add(new InfillTypeReferencePtr(Module1.TypeReference_Copy(type.ToPointer())));
        }

        public void CopyClipboard(InfillTypeReferencePtr type)
        {
            clipboardItem = type;
        }

        public unsafe InfillTypeReferencePtr PasteClipboard()
        {
            return clipboardItem == null ? null : new InfillTypeReferencePtr(Module1.TypeReference_Copy(clipboardItem.ToPointer()));
        }
    }

    public partial class HN_FrameworkTypeClipboardPtr
    {
        /// <summary>
        /// Stays null until the first call to GetInstance; after that every call returns this same
        /// object.
        /// </summary>
        private static HN_FrameworkTypeClipboardPtr instance;

        /// <summary>The one type clipboard of the program, created with its three lists on first use.</summary>
        public static unsafe HN_FrameworkTypeClipboardPtr GetInstance()
        {
            if (instance == null)
            {
                HN_FrameworkTypeClipboardPtr clipboard = new HN_FrameworkTypeClipboardPtr(Module1.FrameworkTypeClipboard_Create());
                clipboard.edgeList = new EdgeTypeReferenceList(Module1.GetTypeReferenceList(clipboard.pointer, CCS_pt_type.EdgeType, eSubType.None));
                clipboard.nodeList = new NodeTypeReferenceList(Module1.GetTypeReferenceList(clipboard.pointer, CCS_pt_type.NodeType, eSubType.None));
                clipboard.infillList = new InfillTypeReferenceList(Module1.GetTypeReferenceList(clipboard.pointer, CCS_pt_type.InfillType, eSubType.Infill));
                // Stored only after all three lists are attached, so every caller of GetInstance
                // gets a clipboard with its lists in place.
                instance = clipboard;
            }
            return instance;
        }
    }

    public partial class TypeReferencePtr
    {
        /// <summary>The type's name as the kernel holds it; setting it renames the native type.</summary>
        public unsafe string PtrName
        {
            get
            {
                return this.Name;
            }
            set
            {
                Module1.TypeReference_SetName(this.pointer, value);
                // After the native rename, UpdateData reads the type back, so the getter, which
                // returns the cached Name, shows the new name.
                this.UpdateData();
            }
        }
    }
}
