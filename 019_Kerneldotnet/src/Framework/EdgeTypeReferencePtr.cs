/*
 * Caches an edge type's settings on top of a native type reference and rebuilds its model object
 * on demand. UpdateModelObject passes the framework and the error list to the kernel, replaces the
 * end type with the kernel's one, and reloads the cached base data. isModelObjectValid gates that
 * work and stays true until InvalidateModelObject clears it. The alignment, offset and angle
 * properties simply store what callers set.
 */
using Kernel.dotnet.Diffusion;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet.Framework
{
  public partial class EdgeTypeReferencePtr : TypeReferencePtr
  {
    private EdgeAngleTypeEnum mEdgeAngleType;
    private double mEdgeDefaultAngle;
    private PositionEnum alignementEdgeR;
    private PositionEnum alignementEdgeL;
    private double minOffsetInsertLineL;
    private double minOffsetInsertLineR;
    private PositionEnum alignementInfillR;
    private PositionEnum alignementInfillL;
    private bool isModelObjectValid;
    private EndEdgeType mEndType;

    /// <summary>
    /// Starts with an Undefined angle type and disposes the base if UpdateData throws.
    /// </summary>
    /// <summary>
    /// A new empty type reference, which the clipboard factory creates before the pasted data fills it.
    /// </summary>
    public unsafe EdgeTypeReferencePtr() : this(Module1.TypeReference_Create())
    {
    }

    public unsafe EdgeTypeReferencePtr(H_FrameworkTypeReference* typeReference)
      : base(typeReference)
    {
      // constructed stays false if any step below throws, so the finally block disposes the base
      // and releases its error list before the exception leaves.
      bool constructed = false;
      try
      {
        this.isModelObjectValid = false;
        this.mEdgeAngleType = EdgeAngleTypeEnum.Undefined;
        // The end type starts with a null native pointer until UpdateModelObject fetches the one
        // the kernel built.
        this.mEndType = new EndEdgeType();
        this.UpdateData();
        constructed = true;
      }
      finally
      {
        if (!constructed)
          base.Dispose(true);
      }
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
      bool succeeded = true;
      // The whole block is skipped while the model object is valid, so a repeat call returns true
      // without asking the kernel again.
      if (!this.isModelObjectValid)
      {
        // Errors are cleared first so that the list holds only what this rebuild reports.
        this.Errors.Clear();
        // The call succeeds only if the kernel returns exactly 1; any other byte counts as
        // failure.
        succeeded = Module1.hfi(this.pointer, (H_GenFramework*) framework.ToPointer(), this.Errors.ToPointer()) == (byte) 1;
        // The type's end type is the model object the kernel has just built for it.
        this.mEndType = new EndEdgeType(Module1.TypeReference_GetEndEdgeType(this.pointer));
        this.UpdateData();
        // This is set even when the kernel call failed, so a failed rebuild is not retried until
        // InvalidateModelObject is called.
        this.isModelObjectValid = true;
      }
      return succeeded;
    }

    public EdgeAngleTypeEnum EdgeAngleType
    {
      get
      {
        return this.mEdgeAngleType;
      }
      set
      {
        this.mEdgeAngleType = value;
      }
    }

    public double EdgeDefaultAngle
    {
      get
      {
        return this.mEdgeDefaultAngle;
      }
      set
      {
        this.mEdgeDefaultAngle = value;
      }
    }

    public PositionEnum AlignementEdgeR
    {
      get
      {
        return this.alignementEdgeR;
      }
      set
      {
        this.alignementEdgeR = value;
      }
    }

    public PositionEnum AlignementEdgeL
    {
      get
      {
        return this.alignementEdgeL;
      }
      set
      {
        this.alignementEdgeL = value;
      }
    }

    public double MinOffsetInsertLineR
    {
      get
      {
        return this.minOffsetInsertLineR;
      }
      set
      {
        this.minOffsetInsertLineR = value;
      }
    }

    public double MinOffsetInsertLineL
    {
      get
      {
        return this.minOffsetInsertLineL;
      }
      set
      {
        this.minOffsetInsertLineL = value;
      }
    }

    public PositionEnum AlignementInfillR
    {
      get
      {
        return this.alignementInfillR;
      }
      set
      {
        this.alignementInfillR = value;
      }
    }

    public PositionEnum AlignementInfillL
    {
      get
      {
        return this.alignementInfillL;
      }
      set
      {
        this.alignementInfillL = value;
      }
    }

    public EndEdgeType EndType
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

    public void findDeltaRadius(ref DoubleVect2 a)
    {
      DoubleVect2 doubleVect2 = new DoubleVect2();
      doubleVect2.radius = 0.0;
      Vect2 vect2 = new Vect2(0.0, 0.0);
      doubleVect2.delta = vect2;
      GC.KeepAlive(this);
      a = new DoubleVect2(doubleVect2);
    }

    public override string GetTypeName()
    {
      return "EdgeTypeReferencePtr";
    }
  }
}
