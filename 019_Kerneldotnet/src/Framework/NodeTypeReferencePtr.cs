/*
 * Wraps a native node type reference and caches whether its model object is current.
 * UpdateModelObject calls the native update only while the flag is clear, then refreshes the
 * managed data and sets the flag. InvalidateModelObject clears the flag so the next call runs
 * again.
 */
using System;

namespace Kernel.dotnet.Framework
{
    public partial class NodeTypeReferencePtr : TypeReferencePtr
    {
        private NodeNumberingMode mNodeNumMode;
        
        private Boolean isModelObjectValid;

        /// <summary>
        /// A new empty node type reference, which the clipboard factory creates before the pasted
        /// data fills it, and the node tab's add before the type window edits it.
        /// </summary>
        public unsafe NodeTypeReferencePtr() : this(Module1.TypeReference_Create(CCS_pt_type.NodeType))
        {
        }

        public unsafe NodeTypeReferencePtr(H_FrameworkTypeReference* ph) : base (ph)
        {
            isModelObjectValid = false;
            UpdateData();
        }

        public void InvalidateModelObject()
        {
            isModelObjectValid = false;
        }

        public Boolean IsModelObjectValid
        {
            get
            {
                return isModelObjectValid;
            }
        }

        public unsafe Boolean UpdateModelObject(FrameworkPtr framework)
        {
            Boolean errors = true;
            if (!isModelObjectValid)
            {
                Errors.Clear();
                // Errors is cleared first so it holds only this run's messages. A native result of
                // 1 gives true, and anything else gives false.
                errors = (ModelInterface.hfi(this.pointer, framework.ToPointer(), Errors.ToPointer()) == 1) ? true : false;
                this.UpdateData();
                isModelObjectValid = true;
            }
            // When the flag was already set, no native call runs and true is returned, so a second
            // call after a 0 result returns true.
            return errors;
        }

        public NodeNumberingMode NodeNumMode
        {
            get
            {
                return mNodeNumMode;
            }
            set
            {
                mNodeNumMode = value;
            }
        }

        public EndNodeType EndType
        {
            set
            {
            }
        }
        
        public override string GetTypeName()
        {
            return "NodeTypeReferencePtr";
        }
    }
}
