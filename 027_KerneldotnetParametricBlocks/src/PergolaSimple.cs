/*
 * Defines a pergola block with only left and right connection faces, both spanning its Depth.
 * Incoming face sizes always set Depth and the heights, either directly in UpdateParametersImpl or
 * clamped to limits in UpdateCheckedParametersImpl. The new values are then spread to both faces.
 * CreateWireframe builds the same sloped eight-vertex box as the four-sided block, but always
 * emits its front and back walls.
 */
using Kernel.dotnet.GeometryAlgo;
using System;
using System.Collections.Generic;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.ParametricBlocks.Graph;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.SceneGraph.PreDefined;
using Kernel.dotnet.Utils.DataBuffer;
using Kernel.dotnet.Wireframe;

namespace Kernel.dotnet.ParametricBlocks
{
	public class PergolaSimple : PergolaBlock
	{
		public PergolaSimple()
		{
			// The faces take heights and Depth from the block's values at construction. The left
			// face must be added first and the right second, because InitConnectionFaceOffset
			// indexes them in that order.
			Face01 leftFace = new Face01(
			        new Vect2(-1.0, 0.0),
			        ConnectionSide.PergolaLeft,
			        this);
			leftFace.RidgeHeight = RidgeHeight;
			leftFace.EveHeight = EveHeight;
			leftFace.Width = Depth;
			AddConnectionFace(leftFace, LeftTrapezoidFaceOrigo );

			Face01 rightFace = new Face01(
				new Vect2(1.0, 0.0),
				ConnectionSide.PergolaRight,
				this);
			rightFace.RidgeHeight = RidgeHeight;
			rightFace.EveHeight = EveHeight;
			rightFace.Width = Depth;
			AddConnectionFace(rightFace, RightTrapezoidFaceOrigo);

			InitConnectionFaceOffset();
		}


		/// <summary>
		/// Origins sit half the Width either side of centre and half the Depth back; for example,
		/// Width 4 and Depth 3 give (-2, -1.5, 0) and (2, -1.5, 0) before Transform.
		/// </summary>
		public override Vect3 LeftTrapezoidFaceOrigo()
		{
			return Transform(new Vect3(-Width / 2, -Depth / 2, 0));
		}

		public override Vect3 RightTrapezoidFaceOrigo()
		{
			return Transform(new Vect3(Width / 2, -Depth / 2, 0));
		}

		protected override void UpdateParametersImpl( ConnectionFace pConnectionFace )
		{
			Face01 face01 = pConnectionFace as Face01;

			if ( face01 == null )
				return;

			// Both faces run along Depth, so a face width always maps to Depth and a plain
			// synchronize is enough.
			Depth = face01.Width;
			EveHeight = face01.EveHeight;
			RidgeHeight = face01.RidgeHeight;
			TotalHeight = RidgeHeight + GlobalOffsetHeightSerie;

			foreach ( var face in ConnectionFaces )
			{
				face.SynchronizeParameters(face01);
			}
		}

		/// <summary>
		/// Clamps Depth, EveHeight and RidgeHeight to their limits and returns this block if any
		/// was clamped, else null. Example: a face width below the Depth minimum sets Depth to that
		/// minimum.
		/// </summary>
		protected override BuildingBlock UpdateCheckedParametersImpl( ConnectionFace pConnectionFace )
		{
			BuildingBlock res = null;
			Face01 face01 = pConnectionFace as Face01;

			if ( face01 == null )
				return res;

			if ( face01.Width > (Double) GetMaxValue( ObjectParameter.Depth ) )
			{
				Depth = (Double) GetMaxValue( ObjectParameter.Depth );
				res = this;
			}
			else if ( face01.Width < (Double) GetMinValue( ObjectParameter.Depth ) )
			{
				Depth = (Double) GetMinValue( ObjectParameter.Depth );
				res = this;
			}
			else
				Depth = face01.Width;

			if ( face01.EveHeight > (Double) GetMaxValue( ObjectParameter.EveHeight ) )
			{
				EveHeight = (Double) GetMaxValue( ObjectParameter.EveHeight );
				res = this;
			}
			else if ( face01.EveHeight < (Double) GetMinValue( ObjectParameter.EveHeight ) )
			{
				EveHeight = (Double) GetMinValue( ObjectParameter.EveHeight );
				res = this;
			}
			else
				EveHeight = face01.EveHeight;


			if ( face01.RidgeHeight > (Double) GetMaxValue( ObjectParameter.RidgeHeight ) )
			{
				RidgeHeight = (Double) GetMaxValue( ObjectParameter.RidgeHeight );
				res = this;
			}
			else if ( face01.RidgeHeight < (Double) GetMinValue( ObjectParameter.RidgeHeight ) )
			{
				RidgeHeight = (Double) GetMinValue( ObjectParameter.RidgeHeight );
				res = this;
			}
			else
				RidgeHeight = face01.RidgeHeight;

			TotalHeight = RidgeHeight + GlobalOffsetHeightSerie;

			// Without clamping both faces copy the source face; with clamping they receive the
			// limited values explicitly.
			if ( res == null )
			{
				foreach ( var face in ConnectionFaces )
				{
					face.SynchronizeParameters( face01 );
				}
			}
			else
			{
				foreach ( var face in ConnectionFaces )
				{
					face.UpdateParameters( ObjectParameter.Depth, Depth );
					face.UpdateParameters( ObjectParameter.EveHeight, EveHeight );
					face.UpdateParameters( ObjectParameter.RidgeHeight, RidgeHeight );
				}
			}

			return res;
		}

		public override void CreateWireframe( WireframeModel wireframe, WireframeGroup group )
		{
			wireframe.BeginOperation( group );
			EnsureVerticesGenerated();

			var vertexList = new List<WireframeVertex>();

			// Ground corners become vertices 0–3, and their raised copies become 4–7: 4 and 7 at
			// RidgeHeight, 5 and 6 at EveHeight.
			foreach ( var v in mActVertices )
				vertexList.Add( wireframe.AddVertex( new Vect3( v.x, v.y, 0.0 ), null ) );

			vertexList.Add( wireframe.AddVertex( new Vect3( mActVertices[0].x, mActVertices[0].y, RidgeHeight ), null ) );
			vertexList.Add( wireframe.AddVertex( new Vect3( mActVertices[1].x, mActVertices[1].y, EveHeight ), null ) );
			vertexList.Add( wireframe.AddVertex( new Vect3( mActVertices[2].x, mActVertices[2].y, EveHeight ), null ) );
			vertexList.Add( wireframe.AddVertex( new Vect3( mActVertices[3].x, mActVertices[3].y, RidgeHeight ), null ) );

			Connection leftConnection = GetConnection( SideFace(ConnectionSide.PergolaLeft) );
			Connection rightConnection = GetConnection( SideFace(ConnectionSide.PergolaRight) );

			/* Wall */
			AddEdge( vertexList[0], vertexList[1], ConnectionFaceEdgeType.GroundEdge, leftConnection, wireframe );
			// Front and back horizontal edges get no type or connection, since only the left and
			// right sides can connect.
			AddEdge( vertexList[1], vertexList[2], wireframe );
			AddEdge( vertexList[2], vertexList[3], ConnectionFaceEdgeType.GroundEdge, rightConnection, wireframe );
			AddEdge( vertexList[3], vertexList[0], wireframe );

			/* PartWall */
			AddEdge( vertexList[4], vertexList[5], ConnectionFaceEdgeType.RoofEdge, leftConnection, wireframe );
			AddEdge( vertexList[5], vertexList[6], wireframe );
			AddEdge( vertexList[6], vertexList[7], ConnectionFaceEdgeType.RoofEdge, rightConnection, wireframe );
			AddEdge( vertexList[7], vertexList[4], wireframe );

			// Vertical edges on the ridge side are tagged BackEdge, and the eave-side ones
			// WallEdge.
			var backLeftEdge = AddEdge( vertexList[0], vertexList[4], ConnectionFaceEdgeType.BackEdge, leftConnection, wireframe );
			AddEdge( vertexList[1], vertexList[5], ConnectionFaceEdgeType.WallEdge, leftConnection, wireframe );
			AddEdge( vertexList[2], vertexList[6], ConnectionFaceEdgeType.WallEdge, rightConnection, wireframe );
			var backRightEdge = AddEdge( vertexList[3], vertexList[7], ConnectionFaceEdgeType.BackEdge, rightConnection, wireframe );

			/* Wall */ if ( SideFace(ConnectionSide.PergolaLeft).ConnectedBuildingBlock == null ) CreateFace( wireframe, vertexList, new[] { 0, 1, 5, 4 } ).BlockFaceID = ID * 100;
			/* Wall */ if ( SideFace(ConnectionSide.PergolaRight).ConnectedBuildingBlock == null ) CreateFace( wireframe, vertexList, new[] { 2, 3, 7, 6 } ).BlockFaceID = ID * 100 + 1;
			/* Wall */ CreateFace( wireframe, vertexList, new[] { 1, 2, 6, 5 } ).BlockFaceID = ID * 100 + 2;
			/* Part Wall */ CreateFace( wireframe, vertexList, new[] { 5, 6, 7, 4 } ).BlockFaceID = ID * 100 + 3;
			/* Ground */ CreateFace( wireframe, vertexList, new[] { 3, 2, 1, 0 } ).BlockFaceID = ID * 100 + 4;
			/* Back Wall */ CreateFace( wireframe, vertexList, new[] { 3, 0, 4, 7 } ).BlockFaceID = ID * 100 + 5;

			wireframe.EndOperation( EndOperationTasks.ResetCamera );
		}

		public override void InitConnectionFaceOffset()
		{

			// Index 0 is the left face and index 1 the right, in the order the constructor added
			// them.
			ConnectionFaces[0].NumericId = (int)ConnectionSide.PergolaLeft;
			ConnectionFaces[1].NumericId = (int)ConnectionSide.PergolaRight;

			mOffsetCalculators.Clear();
			mOffsetCalculators.Add(SideFace(ConnectionSide.PergolaLeft), LeftTrapezoidFaceOrigo);
			mOffsetCalculators.Add(SideFace(ConnectionSide.PergolaRight), RightTrapezoidFaceOrigo);
		}

		public override byte GetTypeID()
		{
			// Type identifier for this block kind, distinct from PergolaMain's 28.
			return 29;
		}
	}
}
