using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    /// <summary>
    /// The end type that a node type generates for one node of a model (its cuts and offset). An
    /// empty one (no native object) stands where the generation failed.
    /// </summary>
    public class EndNodeType : EndNodeTypeBase
    {
        public unsafe EndNodeType(HM_EndNodeType* t) : base(t)
        {
        }

        public EndNodeType()
        {
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool is_nullptr()
        {
            bool result = pointer == null;
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>The value of a variable of the end type (a cut kind for the "K&lt;n&gt;_ENDE" ones); 0 without one.</summary>
        public unsafe int GetVariable(string name)
        {
            if (pointer == null)
                return 0;
            IntPtr text = Marshal.StringToHGlobalAnsi(name);
            try
            {
                int result = Module1.HM_EndNodeType_GetVariable(pointer, (sbyte*)text);
                GC.KeepAlive(this);
                return result;
            }
            finally
            {
                Marshal.FreeHGlobal(text);
            }
        }

        /// <summary>The node offset that the end type gives; 0 without one.</summary>
        public unsafe double GetOffsetVariable()
        {
            if (pointer == null)
                return 0.0;
            double result = Module1.HM_EndNodeType_GetOffsetVariable(pointer);
            GC.KeepAlive(this);
            return result;
        }

        public virtual unsafe void Release()
        {
            HM_EndNodeType* p = pointer;
            if (p != null)
                Module1.HM_EndNodeType_Delete(p);
            pointer = null;
        }
    }

    /// <summary>A picture of the kernel (an article's image), handed over as a bitmap.</summary>
    public class H_ImagePtr : ImagePtrBase
    {
        public unsafe H_ImagePtr(H_Image* t) : base(t)
        {
        }

        /// <summary>The picture, read from the image file the native image holds; null when it holds none.</summary>
        public unsafe Bitmap BitmapImage
        {
            get
            {
                if (pointer == null)
                    return null;
                ulong size = Module1.H_Image_GetSize(pointer);
                byte* data = Module1.H_Image_GetData(pointer);
                GC.KeepAlive(this);
                if (size == 0 || data == null)
                    return null;
                byte[] bytes = new byte[size];
                Marshal.Copy((IntPtr)data, bytes, 0, (int)size);
                return new Bitmap(new MemoryStream(bytes));
            }
        }
    }

    /// <summary>The texts of one language of a report form.</summary>
    public class HM_LanguageTextPtr : LanguageTextPointerBase
    {
        public unsafe HM_LanguageTextPtr(HM_LanguageText* t) : base(t)
        {
        }

        public unsafe WYSIWYGDataPtr GetWYSIWYGData()
        {
            WYSIWYGDataPtr result = new WYSIWYGDataPtr(Module1.HM_LanguageText_getWYSIWYGData(pointer));
            GC.KeepAlive(this);
            return result;
        }
    }

    /// <summary>A graphic element of a drawing (a line, a text, ...).</summary>
    public class HG_BasePtr : GraphicBase
    {
        public unsafe HG_BasePtr(HG_Base* t) : base(t)
        {
        }

        public HG_BasePtr()
        {
        }
    }

    /// <summary>A group of trims of the trims scene.</summary>
    public class JALDENOR_TrimsGroupPtr : TrimsGroupPtrBase
    {
        public unsafe JALDENOR_TrimsGroupPtr(JALDENOR_TrimsGroup* t) : base(t)
        {
        }
    }

    /// <summary>One part of a rod of an optimisation.</summary>
    public class HN_RodPart : RodPartPointerBase
    {
        public unsafe HN_RodPart(H_RodPart* t) : base(t)
        {
        }
    }

    /// <summary>The saved pictures of a construction (one for each picture type).</summary>
    public class IH_SavedPictureListPtr : SavedPictureListPointerBase
    {
        public unsafe IH_SavedPictureListPtr(IH_SavedPictureList* t) : base(t)
        {
        }
    }

    /// <summary>A category of a sum list (the parts summed under one heading).</summary>
    public class H_SumListCategoryPtr : NativeHandle
    {
        public unsafe H_SumListCategoryPtr(H_SumListCategory* t) : base(t)
        {
        }
    }

    /// <summary>The static construction (statics data) of a job item.</summary>
    public class H_StaticConstructionPtr : StaticConstructionPointerBase
    {
        public unsafe H_StaticConstructionPtr(H_StaticConstruction* t) : base(t)
        {
        }
    }

    namespace BackWorker
    {
        public delegate void ReportProgressHandler(int percentProgress);

        [return: MarshalAs(UnmanagedType.U1)]
        public delegate bool IsCanceledHandler();
    }

    namespace EPD
    {
        public delegate void OnJobItemSelectedHandler(HN_EPDJobInfo jobInfo, bool isEnabled);
    }
}

namespace Kernel.dotnet.Framework
{
    /// <summary>
    /// The 3D framework (model) that the framework builder works on: the program's 3D framework
    /// (Framework3D.VirtualDatabase.Framework) gives its dimensions and frees its wireframe objects.
    /// </summary>
    public interface IFramework
    {
        DimensionInfo GenerateDimensions();

        void FreeWireframeModelObjects();
    }
}

namespace Kernel.dotnet
{
    /// <summary>A cutting of an IFC export (by one, two or three planes, or several cuttings).</summary>
    public class HN_IFCCuttingPtr : IFCCuttingHandle
    {
        public unsafe HN_IFCCuttingPtr(H_IFCCutting* t) : base(t)
        {
        }
    }
}
