/*
 * Describes a window frame split into a sash part of width SashWidth and a remaining part, where
 * Direction puts the sash at the left end (true) or the right end (false). Dimensions, current and
 * old outlines, and the wireframe all use the same six-point outline: three points along the
 * bottom at 0, the split and Width, then the three top points in reverse. CreateWireframe turns
 * that outline into two faces, one per part, and swaps their edge and infill classes with
 * Direction. Read and Write put their own version byte in front of the base class data.
 */
using System;
using System.Collections.Generic;

using Kernel.dotnet.Framework;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MemoryBuffer;
using Kernel.dotnet.Utils;
using Kernel.dotnet.Wireframe;

namespace Kernel.dotnet.ParametricBlocks {
  public class FullAccessWindowMain : FullAccessWindow {
    public FullAccessWindowMain() {
      mSashWidth = 990;

      // Runs after the sash width is assigned, so the calculation sees the 990 value.
      CalculateWidth();
    }

    public override ParametricObject CleanCopy() {
      // The factory builds the instance from the runtime type name, so a subclass gets a copy of
      // its own type. Only the parameters are carried over.
      FullAccessWindowMain copy = (FullAccessWindowMain)ParametricFactory.Instance.CreateClassInstance(GetType().Name);

      copy.SetParameters(GetParameters());

      return (copy);
    }

    public override void CreateDimensions() {
      // Clearing first keeps repeated calls from piling up duplicate dimensions.
      mDimensions.Clear();

      Vect2 frameLeft;
      Vect2 frameRight;

      frameLeft = this.Transform(new Vect2(0, 0));
      frameRight = this.Transform(new Vect2(Width, 0));

      double angle = this.Rotation;
      // The overall width dimension sits at twice DimensionOffset, so it lies beyond the sash
      // dimension, which uses a single offset.
      mDimensions.Add(new ParametricObjectDimension(new Vect3(frameLeft, 0), new Vect3(frameRight, 0), new Vect3(0, 0, -2 * DimensionOffset), ObjectParameter.Width, this));

      frameLeft = this.Transform(new Vect2(0, 0));
      frameRight = this.Transform(new Vect2(0, 0));
      Vect3 offset = new Vect3(-DimensionOffset, 0, 0);
      // Start and end share the transformed origin and differ only in the third coordinate,
      // Height, so this dimension is vertical and is pushed out along negative x.
      mDimensions.Add(new ParametricObjectDimension(new Vect3(frameLeft, 0), new Vect3(frameRight, Height), offset, ObjectParameter.Height, this));

      // With the sash on the right, Width 2000 and SashWidth 990, the sash dimension runs from
      // 1010 to 2000 instead of from 0 to 990.
      if (Direction == true) {
        frameLeft = this.Transform(new Vect2(0, 0));
        frameRight = this.Transform(new Vect2(SashWidth, 0));
        angle = this.Rotation;
        mDimensions.Add(new ParametricObjectDimension(new Vect3(frameLeft, 0), new Vect3(frameRight, 0), new Vect3(0, 0, -DimensionOffset), ObjectParameter.DelimitedSubwallLength, this));
      }
      else {
        frameLeft = this.Transform(new Vect2(Width - SashWidth, 0));
        frameRight = this.Transform(new Vect2(Width, 0));
        angle = this.Rotation;
        mDimensions.Add(new ParametricObjectDimension(new Vect3(frameLeft, 0), new Vect3(frameRight, 0), new Vect3(0, 0, -DimensionOffset), ObjectParameter.DelimitedSubwallLength, this));
      }
    }

    public override bool Read(BRANEREN_MemoryReader buffer, ContextLinker linker) {
      if (buffer.error()) {
        return (false);
      }

      byte version = buffer.readByte("Version");
      base.Read(buffer, linker);

      return (!buffer.error());
    }

    public override bool Write(BRANEREN_MemoryWriter buffer, ContextLinker linker) {
      if (buffer.error()) {
        return (false);
      }

      buffer.writeByte(0, "Version");
      base.Write(buffer, linker);

      return (!buffer.error());
    }

    public override object GetMinValue(ObjectParameter paramType) {
      switch (paramType) {
        case ObjectParameter.Height: {
            return (MinimumHeight);
          }
        case ObjectParameter.Width: {
            // The frame must fit the sash plus at least MinimumWidth for the other part, for
            // example 990 + MinimumWidth. Any parameter not listed here yields null.
            return (SashWidth + MinimumWidth);
          }
        case ObjectParameter.DelimitedSubwallLength: {
            return (MinimumWidth);
          }
      }

      return (null);
    }

    public override object GetMaxValue(ObjectParameter paramType) {
      switch (paramType) {
        case ObjectParameter.Width: {
            return (MaximumWidth);
          }
        case ObjectParameter.Height: {
            return (MaximumHeight);
          }
        case ObjectParameter.DelimitedSubwallLength: {
            return (MaximumWidth);
          }
      }

      return (null);
    }

    protected override void GenerateVerticesImpl() {
      // Points 0–2 run along y = 0 and points 3–5 run back along y = Height. Point 1 and point 4
      // mark the sash split.
      if (Direction == true) {
        mActVertices = new List<Vect2>{
          this.Transform(new Vect2(0, 0)), 
          this.Transform(new Vect2(SashWidth, 0)), 
          this.Transform(new Vect2(Width, 0)),
          this.Transform(new Vect2(Width, Height)),
          this.Transform(new Vect2(SashWidth, Height)),
          this.Transform(new Vect2(0, Height))
        };
      }
      else {
        mActVertices = new List<Vect2>{
          this.Transform(new Vect2(0, 0)), 
          this.Transform(new Vect2(Width - SashWidth, 0)),           
          this.Transform(new Vect2(Width, 0)),
          this.Transform(new Vect2(Width, Height)),
          this.Transform(new Vect2(Width - SashWidth, Height)),
          this.Transform(new Vect2(0, Height))
        };
      }
    }

    /// <summary>
    /// Builds the same layout as GenerateVerticesImpl but from the stored old width, height and
    /// sash width, using the current transform.
    /// </summary>
    protected override void GenerateOldVertices() {
      if (Direction == true) {
        mOldVertices = new List<Vect2>{
          this.Transform(new Vect2(0, 0)), 
          this.Transform(new Vect2(mOldSashWidth, 0)),
          this.Transform(new Vect2(mOldWidth, 0)),
          this.Transform(new Vect2(mOldWidth, mOldHeight)),
          this.Transform(new Vect2(mOldSashWidth, mOldHeight)),
          this.Transform(new Vect2(0, mOldHeight))
        };
      }
      else {
        mOldVertices = new List<Vect2>{
          this.Transform(new Vect2(0, 0)), 
          this.Transform(new Vect2(mOldWidth - mOldSashWidth, 0)), 
          this.Transform(new Vect2(mOldWidth, 0)),
          this.Transform(new Vect2(mOldWidth, mOldHeight)),
          this.Transform(new Vect2(mOldWidth - mOldSashWidth, mOldHeight)),
          this.Transform(new Vect2(0, mOldHeight))
        };
      }
    }

    public override void CreateWireframe(WireframeModel wireframe, WireframeGroup root) {
      // VER_COUNT is the number of columns (faces along x) and HOR_COUNT the number of rows. The
      // grid arrays are indexed [column, row].
      int VER_COUNT = 2;
      int HOR_COUNT = 1;

      WireframeVertex[,] vertices = new WireframeVertex[VER_COUNT + 1, HOR_COUNT + 1];
      WireframeEdge[,] hor_edges = new WireframeEdge[VER_COUNT, HOR_COUNT + 1];
      WireframeEdge[,] ver_edges = new WireframeEdge[VER_COUNT + 1, HOR_COUNT];
      WireframeFace[,] faces = new WireframeFace[VER_COUNT, HOR_COUNT];

      wireframe.PushOperationGroup(root);
      wireframe.BeginOperation(root);

      EnsureVerticesGenerated();

      // The 2D point y becomes the 3D z with height 0. The bottom row takes outline points 0, 1,
      // 2, and the top row takes points 5, 4, 3 so each column lines up.
      vertices[0, 0] = wireframe.CreateVertex(new Vect3(mActVertices[0].x, 0, mActVertices[0].y), NodeClassEnum.Outer);
      vertices[1, 0] = wireframe.CreateVertex(new Vect3(mActVertices[1].x, 0, mActVertices[1].y), NodeClassEnum.Outer);
      vertices[2, 0] = wireframe.CreateVertex(new Vect3(mActVertices[2].x, 0, mActVertices[2].y), NodeClassEnum.Outer);
      vertices[0, 1] = wireframe.CreateVertex(new Vect3(mActVertices[5].x, 0, mActVertices[5].y), NodeClassEnum.Outer);
      vertices[1, 1] = wireframe.CreateVertex(new Vect3(mActVertices[4].x, 0, mActVertices[4].y), NodeClassEnum.Outer);
      vertices[2, 1] = wireframe.CreateVertex(new Vect3(mActVertices[3].x, 0, mActVertices[3].y), NodeClassEnum.Outer);

      hor_edges[0, 0] = wireframe.CreateEdge(vertices[0, 0], vertices[1, 0]);
      // Whichever column holds the sash gets the distinct bottom border and the main top edge. The
      // sash is column 0 when Direction is true and column 1 otherwise.
      hor_edges[0, 0].EdgeClass = Direction ? EdgeClassEnum.DistinctBuildingBlockBorder : EdgeClassEnum.BuildingBlockBorder;
      hor_edges[1, 0] = wireframe.CreateEdge(vertices[1, 0], vertices[2, 0]);
      hor_edges[1, 0].EdgeClass = Direction ? EdgeClassEnum.BuildingBlockBorder : EdgeClassEnum.DistinctBuildingBlockBorder;

      // Top edges run right to left, opposite to the bottom edges.
      hor_edges[0, 1] = wireframe.CreateEdge(vertices[1, 1], vertices[0, 1]);
      hor_edges[0, 1].EdgeClass = Direction ? EdgeClassEnum.MainAboveBuildingBlock : EdgeClassEnum.AboveBuildingBlock;
      hor_edges[1, 1] = wireframe.CreateEdge(vertices[2, 1], vertices[1, 1]);
      hor_edges[1, 1].EdgeClass = Direction ? EdgeClassEnum.AboveBuildingBlock : EdgeClassEnum.MainAboveBuildingBlock;

      ver_edges[0, 0] = wireframe.CreateEdge(vertices[0, 1], vertices[0, 0]);
      ver_edges[0, 0].EdgeClass = Direction ? EdgeClassEnum.RelevantLeftBuildingBlockBorder : EdgeClassEnum.RelevantRightBuildingBlockBorder;
      ver_edges[1, 0] = wireframe.CreateEdge(vertices[1, 0], vertices[1, 1]);
      // The middle vertical edge is the split between sash and remaining part for both directions.
      ver_edges[1, 0].EdgeClass = EdgeClassEnum.SashSplit;
      ver_edges[2, 0] = wireframe.CreateEdge(vertices[2, 0], vertices[2, 1]);
      ver_edges[2, 0].EdgeClass = Direction ? EdgeClassEnum.RelevantRightBuildingBlockBorder : EdgeClassEnum.RelevantLeftBuildingBlockBorder;

      WireframeVertex[] vertexList;
      WireframeEdge[] edgeList;

      for (int row = 0; row < HOR_COUNT; row++) {
        for (int col = 0; col < VER_COUNT; col++) {
          // Vertices go bottom-left, bottom-right, top-right, top-left. Edges follow the same loop
          // (bottom, right, top, left), so edge i joins vertex i to vertex i+1.
          vertexList = new WireframeVertex[] { vertices[col, row], vertices[col + 1, row], vertices[col + 1, row + 1], vertices[col, row + 1] };
          edgeList = new WireframeEdge[] { hor_edges[col, row], ver_edges[col + 1, row], hor_edges[col, row + 1], ver_edges[col, row] };

          faces[col, row] = wireframe.CreateFace(vertexList, edgeList);
        }
      }

      // The sash face gets the dark infill and the other face the light one.
      faces[0, 0].InfillClass = Direction ? InfillClassEnum.SmallDarkInfill : InfillClassEnum.SmallLightInfill;
      faces[1, 0].InfillClass = Direction ? InfillClassEnum.SmallLightInfill : InfillClassEnum.SmallDarkInfill;

      foreach (WireframeVertex v in vertices) {
        wireframe.AddVertex(v);
      }

      foreach (WireframeEdge e in hor_edges) {
        wireframe.AddEdge(e);
      }

      foreach (WireframeEdge e in ver_edges) {
        wireframe.AddEdge(e);
      }

      foreach (WireframeFace f in faces) {
        wireframe.AddFace(f);
        // Edge types around each face are invalidated only after the face is added, so they are
        // worked out again with the face in the model.
        f.InvalidateEdgesTypeAround();
      }

      // Covering faces must be updated before faces[0, 0].CoveringFace is read below.
      wireframe.UpdateCoveringFaces();

      WireframeCoveringFace coveringFace = faces[0, 0].CoveringFace;

      Vect3 a = coveringFace.BottomLeft - coveringFace.TopLeft;
      Vect3 b = coveringFace.BottomLeft - coveringFace.BottomRight;
      // The normal comes from the cross product of the face's left and bottom edge vectors, both
      // taken from the bottom-left corner.
      Vect3 normal = b.Cross(a).Normalized;

      // Adds supports at all six grid vertices, covering both rows in each of the three columns.
      for (int col = 0; col <= VER_COUNT; col++) {
        wireframe.AddSupport(vertices[col, 0], normal, TelterelStaticSupportType.None, false);
        wireframe.AddSupport(vertices[col, HOR_COUNT], normal, TelterelStaticSupportType.None, false);
      }
      
      // Closes the operation begun above, and PopOperationGroup pairs with the earlier
      // PushOperationGroup.
      wireframe.EndOperation(EndOperationTasks.Closed);
      wireframe.PopOperationGroup();
    }
  }
}
