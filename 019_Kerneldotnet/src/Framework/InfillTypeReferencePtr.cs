/*
 * Wraps a native infill type reference and caches its offset, side, blade settings, frame lock,
 * side edge names and end type. It also holds child lists of node, edge, infill and composition
 * type references. UpdateModelObject rebuilds the infill's own model object through the kernel
 * once, until InvalidateModelObject clears the flag. It then hands the framework and the same
 * error list to UpdateModelObjectChildren. The edge-name and list properties are read-only.
 */
using Kernel.dotnet.Diffusion;
using Kernel.dotnet.Error;
using Kernel.dotnet.FileException;
using Kernel.dotnet.SceneGraph;
using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet.Framework
{
  public partial class InfillTypeReferencePtr : TypeReferencePtr
  {
    private double mOffset;
    private SideTypeEnum mSide;
    private int mIndexPicto;
    private BladeOrientationEnum mBladeOrientation;
    private double mBladeStep;
    private double mBladeRest;
    private NodeTypeReferenceList nodeTypeReferenceList;
    private EdgeTypeReferenceList edgeTypeReferenceList;
    private InfillTypeReferenceList infillTypeReferenceList;
    private CompositionTypeReferenceList compositionTypeReferenceList;
    private bool isModelObjectValid;
    private bool mFrameLocked;
    private string mEdgeBottomName;
    private string mEdgeRightName;
    private string mEdgeTopName;
    private string mEdgeLeftName;
    private EndInfillType mEndType;

    /// <summary>
    /// If UpdateData throws, the base is disposed so the error list is not left without an owner.
    /// </summary>
    /// <summary>
    /// A new empty type reference, which the clipboard factory creates before the pasted data fills it.
    /// </summary>
    public unsafe InfillTypeReferencePtr() : this(Module1.TypeReference_Create())
    {
    }

    public unsafe InfillTypeReferencePtr(H_FrameworkTypeReference* typeReference)
      : base(typeReference)
    {
      // If UpdateData throws, constructed stays false and the finally block disposes the base,
      // which releases the error list that the base constructor made.
      bool constructed = false;
      try
      {
        // The child lists start null, so NodeTypes, EdgeTypes and InfillTypes return null until
        // something assigns them. CompositionTypes and EndType are also null by default.
        this.nodeTypeReferenceList = null;
        this.edgeTypeReferenceList = null;
        this.infillTypeReferenceList = null;
        this.mFrameLocked = false;
        this.isModelObjectValid = false;
        this.UpdateData();
        constructed = true;
      }
      finally
      {
        if (!constructed)
          base.Dispose(true);
      }
    }

    /// <summary>
    /// This releases only the inherited error list; the cached end type and the child lists are not
    /// released here.
    /// </summary>
    public override void Release()
    {
      base.Release();
    }

    public void InvalidateModelObject()
    {
      this.isModelObjectValid = false;
    }

    public bool IsModelObjectValid
    {
      [return: MarshalAs(UnmanagedType.U1)] get
      {
        return this.isModelObjectValid;
      }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool UpdateModelObject(FrameworkPtr framework)
    {
      // Only the infill's own rebuild is guarded by the validity flag; the children are updated on
      // every call.
      if (!this.isModelObjectValid)
      {
        this.Errors.Clear();
        // Errors are cleared before the kernel call so the list reflects this rebuild. Success
        // requires the kernel to return exactly 1.
        bool succeeded = Module1.hfi(this.pointer, (H_GenFramework*) framework.ToPointer(), this.Errors.ToPointer()) == (byte) 1;
        this.UpdateData();
        // The flag is set before the failure check, so after a failed rebuild the next call skips
        // the kernel and goes straight to the children.
        this.isModelObjectValid = true;
        if (!succeeded)
          return false;
      }
      // This line is reached when the infill was already valid or was just rebuilt successfully.
      // The children share this.Errors, so their messages join the infill's own.
      return this.UpdateModelObjectChildren(framework, this.Errors);
    }

    public double Offset
    {
      get
      {
        return this.mOffset;
      }
      set
      {
        this.mOffset = value;
      }
    }

    public SideTypeEnum Side
    {
      get
      {
        return this.mSide;
      }
      set
      {
        this.mSide = value;
      }
    }

    public int IndexPicto
    {
      get
      {
        return this.mIndexPicto;
      }
      set
      {
        this.mIndexPicto = value;
      }
    }

    public BladeOrientationEnum BladeOrientation
    {
      get
      {
        return this.mBladeOrientation;
      }
      set
      {
        this.mBladeOrientation = value;
      }
    }

    public double BladeStep
    {
      get
      {
        return this.mBladeStep;
      }
      set
      {
        this.mBladeStep = value;
      }
    }

    public double BladeRest
    {
      get
      {
        return this.mBladeRest;
      }
      set
      {
        this.mBladeRest = value;
      }
    }

    public EndInfillType EndType
    {
      get
      {
        return this.mEndType;
      }
      set
      {
        this.mEndType = value;
      }
    }

    public NodeTypeReferenceList NodeTypes
    {
      get
      {
        return this.nodeTypeReferenceList;
      }
    }

    public EdgeTypeReferenceList EdgeTypes
    {
      get
      {
        return this.edgeTypeReferenceList;
      }
    }

    public InfillTypeReferenceList InfillTypes
    {
      get
      {
        return this.infillTypeReferenceList;
      }
    }

    public CompositionTypeReferenceList CompositionTypes
    {
      get
      {
        return this.compositionTypeReferenceList;
      }
    }

    public bool FrameLocked
    {
      [return: MarshalAs(UnmanagedType.U1)] get
      {
        return this.mFrameLocked;
      }
      [param: MarshalAs(UnmanagedType.U1)] set
      {
        this.mFrameLocked = value;
      }
    }

    public string EdgeTypeBottom
    {
      get
      {
        return this.mEdgeBottomName;
      }
    }

    public string EdgeTypeRight
    {
      get
      {
        return this.mEdgeRightName;
      }
    }

    public string EdgeTypeTop
    {
      get
      {
        return this.mEdgeTopName;
      }
    }

    public string EdgeTypeLeft
    {
      get
      {
        return this.mEdgeLeftName;
      }
    }

    public override string GetTypeName()
    {
      return "InfillTypeReferencePtr";
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool HasInfillFramework()
    {
      // One kernel call turns the type reference pointer into its infill view, and a second call
      // gives the answer from that view. Nothing is cached.
      bool hasInfillFramework = Module1.iad((H_TypeReferenceInfill*) Module1.gbp(this.pointer));
      GC.KeepAlive(this);
      return hasInfillFramework;
    }
  }
}
