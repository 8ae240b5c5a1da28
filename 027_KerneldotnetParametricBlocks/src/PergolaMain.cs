/*
 * Defines a four-sided pergola block whose left, right, front and back faces each connect to
 * neighbouring blocks and carry its size. Sizes flow in from a changed face through
 * UpdateParametersImpl, or through UpdateCheckedParametersImpl, which clamps them first. They then
 * flow back out to every face: front and back faces carry Width, and left and right faces carry
 * Depth. SetParameterImpl pushes directly edited Width or Depth out the same way. CreateWireframe
 * turns the footprint into an eight-vertex box with a sloped top, and ConnectTo places the block
 * on a grid relative to the block it joined.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kernel.dotnet.GeometryAlgo;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.ParametricBlocks.Graph;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.SceneGraph.PreDefined;
using Kernel.dotnet.Utils.DataBuffer;
using Kernel.dotnet.Wireframe;

namespace Kernel.dotnet.ParametricBlocks
{
	public class PergolaMain : PergolaBlock
	{
		public PergolaMain()
		{
			// Left and right faces span the block's Depth, and front and back faces span its
			// Width; heights are copied from whatever values this block holds when the constructor
			// body runs.
			Face01 leftFace = new Face01(
			        new Vect2(-1.0, 0.0),
			        ConnectionSide.PergolaLeft,
			        this) {
			        RidgeHeight = RidgeHeight,
			        EveHeight = EveHeight,
			        Width = Depth
			    };
			AddConnectionFace(leftFace, LeftTrapezoidFaceOrigo);

			Face01 rightFace = new Face01(
				new Vect2(1.0, 0.0),
				ConnectionSide.PergolaRight,
				this) {
			        RidgeHeight = RidgeHeight,
			        EveHeight = EveHeight,
			        Width = Depth
			    };
			AddConnectionFace(rightFace, RightTrapezoidFaceOrigo);
			
			Face01 frontFace = new Face01(
				new Vect2(0.0, -1.0),
				ConnectionSide.PergolaFront,
				this) {
			        RidgeHeight = RidgeHeight,
			        EveHeight = EveHeight,
			        Width = Width
			    };
			AddConnectionFace(frontFace, FrontTrapezoidFaceOrigo);

			Face01 backFace = new Face01(
				new Vect2(0.0, 1.0),
				ConnectionSide.PergolaBack,
				this) {
			        RidgeHeight = RidgeHeight,
			        EveHeight = EveHeight,
			        Width = Width
			    };

			AddConnectionFace(backFace, BackTrapezoidFaceOrigo);

			// Runs only after all four faces exist, because it looks each one up by side to number
			// it and register its origin.
			InitConnectionFaceOffset();
		}

		/// <summary>
		/// Origins are in local coordinates before Transform: with Width 4 and Depth 3, left is
		/// (-2, -1.5, 0), right (2, -1.5, 0), back (0, 0, 0) and front (0, -3, 0), so back sits on
		/// the local origin and front a full Depth away.
		/// </summary>
		public override Vect3 LeftTrapezoidFaceOrigo()
		{
			return Transform(new Vect3(-Width / 2, -Depth / 2, 0));
		}

		public override Vect3 RightTrapezoidFaceOrigo()
		{
			return Transform(new Vect3(Width / 2, -Depth / 2, 0));
		}

		public Vect3 BackTrapezoidFaceOrigo()
		{
			return Transform(new Vect3(0, 0, 0));
		}

		public Vect3 FrontTrapezoidFaceOrigo()
		{
			return Transform(new Vect3(0, -Depth, 0));
		}

		/// <summary>
		/// Front and back faces measure the block along Width; every other face measures it along
		/// Depth.
		/// </summary>
		private bool IsFrontOrBackConnectionFace( ConnectionFace face )
		{
			return (face.ConnectionSide == ConnectionSide.PergolaFront
		      || face.ConnectionSide == ConnectionSide.PergolaBack);
		}

		protected override void UpdateParametersImpl( ConnectionFace pConnectionFace )
		{
			Face01 face01 = pConnectionFace as Face01;

			if ( face01 == null )
				return;

			// A face's own Width is mapped onto whichever block dimension runs along that face.
			if( IsFrontOrBackConnectionFace(face01 ) )
				Width = face01.Width;
			else
				Depth = face01.Width;

			EveHeight = face01.EveHeight;
			RidgeHeight = face01.RidgeHeight;
			// TotalHeight is kept as RidgeHeight plus GlobalOffsetHeightSerie, so it is refreshed
			// right after RidgeHeight is set.
			TotalHeight = RidgeHeight + GlobalOffsetHeightSerie;

			foreach ( var face in ConnectionFaces )
			{
				face.SynchronizeParameters( face01 );
				// After synchronizing from the source face, each face's Depth parameter is reset
				// to the block dimension along it, so front and back end with Width and left and
				// right with Depth, whichever face triggered the update.
				face.UpdateParameters( ObjectParameter.Depth, IsFrontOrBackConnectionFace(face)
				                       ? Width
				                       : Depth );
			}
		}

		protected override void SetParameterImpl( ObjectParameter param, object value )
		{
			// The base class handles the parameter first; only Width and Depth need extra
			// propagation to faces here. The value is unboxed as double, so any other boxed type
			// throws InvalidCastException.
			base.SetParameterImpl( param, value );

			switch ( param )
			{
				case ObjectParameter.Width:
					Width = (double) value;
					foreach ( ConnectionFace face in ConnectionFaces.Where( e => IsFrontOrBackConnectionFace( e ) ) )
						face.UpdateParameters( ObjectParameter.Depth, (double) value );
					break;
				case ObjectParameter.Depth:
					// Front and back faces are given the unchanged Width again, while left and
					// right faces take the new Depth.
					Depth = (double) value;
					foreach ( ConnectionFace face in ConnectionFaces )
					{
					    if( IsFrontOrBackConnectionFace(face) )
							face.UpdateParameters( ObjectParameter.Depth, Width );
					    else
						    face.UpdateParameters( ObjectParameter.Depth, (double) value );
					}
					break;
			}
		}

		/// <summary>
		/// Works like UpdateParametersImpl but clamps each incoming value to the block's limits,
		/// returning this block when any value had to be clamped and null when all of them fit.
		/// </summary>
		protected override BuildingBlock UpdateCheckedParametersImpl( ConnectionFace pConnectionFace )
		{
			BuildingBlock res = null;
			Face01 face01 = pConnectionFace as Face01;

			if ( face01 == null )
				return res;

			bool isFrontOrBack = IsFrontOrBackConnectionFace( pConnectionFace );

			// Both Width and Depth are checked against the Depth limits. Example: with a Depth
			// maximum of 6, a front face of width 8 sets Width to 6 and marks the result.
			if ( face01.Width > (Double) GetMaxValue( ObjectParameter.Depth ) )
			{
			    if( ! isFrontOrBack )
				    Depth = (Double) GetMaxValue( ObjectParameter.Depth );
			    else
					Width = (Double) GetMaxValue( ObjectParameter.Depth );

				res = this;
			}
			else if ( face01.Width < (Double) GetMinValue( ObjectParameter.Depth ) )
			{
				if ( !isFrontOrBack )
					Depth = (Double) GetMinValue( ObjectParameter.Depth );
				else
					Width = (Double) GetMinValue( ObjectParameter.Depth );
				res = this;
			}
			else
			{
				if ( !isFrontOrBack )
					Depth = face01.Width;
				else
					Width = face01.Width;
			}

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

			// With nothing clamped the faces can copy the source face; otherwise each face
			// receives the clamped values one by one, so none keeps an out-of-range value from the
			// source.
			if ( res == null )
			{
				foreach ( var face in ConnectionFaces )
				{
					face.SynchronizeParameters( face01 );
					face.UpdateParameters( ObjectParameter.Depth, IsFrontOrBackConnectionFace(face)
					                       ? Width
					                       : Depth );
				}
			}
			else
			{
				foreach ( var face in ConnectionFaces )
				{
					face.UpdateParameters( ObjectParameter.Depth, IsFrontOrBackConnectionFace( face ) 
					                     ? Width 
					                     : Depth );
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

			// Vertices 0–3 are the ground corners; 4–7 are raised copies of the same corners, 4
			// and 7 at RidgeHeight and 5 and 6 at EveHeight, so the top slopes from the 0–3 side
			// down to the 1–2 side. Indices 4–7 land on these copies only when mActVertices holds
			// exactly four points.
			var vertexList = new List<WireframeVertex>();

			foreach ( var v in mActVertices )
				vertexList.Add( wireframe.AddVertex( new Vect3( v.x, v.y, 0.0 ), null ) );

			vertexList.Add( wireframe.AddVertex( new Vect3( mActVertices[0].x, mActVertices[0].y, RidgeHeight ), null ) );
			vertexList.Add( wireframe.AddVertex( new Vect3( mActVertices[1].x, mActVertices[1].y, EveHeight ), null ) );
			vertexList.Add( wireframe.AddVertex( new Vect3( mActVertices[2].x, mActVertices[2].y, EveHeight ), null ) );
			vertexList.Add( wireframe.AddVertex( new Vect3( mActVertices[3].x, mActVertices[3].y, RidgeHeight ), null ) );

			Connection leftConnection = GetConnection( SideFace(ConnectionSide.PergolaLeft) );
			Connection rightConnection = GetConnection( SideFace(ConnectionSide.PergolaRight) );
			Connection frontConnection = GetConnection( SideFace(ConnectionSide.PergolaFront) );
			Connection backConnection = GetConnection( SideFace(ConnectionSide.PergolaBack) );

			// Base edges
			AddEdge( vertexList[0], vertexList[1], ConnectionFaceEdgeType.GroundEdge, leftConnection, wireframe );
			// Every edge is tagged with the connection of the side it lies on, which is null where
			// that side has no neighbour.
			AddEdge( vertexList[1], vertexList[2], ConnectionFaceEdgeType.GroundEdge, frontConnection, wireframe );
			AddEdge( vertexList[2], vertexList[3], ConnectionFaceEdgeType.GroundEdge, rightConnection, wireframe );
			AddEdge( vertexList[3], vertexList[0], ConnectionFaceEdgeType.GroundEdge, backConnection, wireframe );

			// Roof edges
			AddEdge( vertexList[4], vertexList[5], ConnectionFaceEdgeType.RoofEdge, leftConnection, wireframe );
			AddEdge( vertexList[5], vertexList[6], ConnectionFaceEdgeType.RoofEdge, frontConnection, wireframe );
			AddEdge( vertexList[6], vertexList[7], ConnectionFaceEdgeType.RoofEdge, rightConnection, wireframe );
			AddEdge( vertexList[7], vertexList[4], ConnectionFaceEdgeType.RoofEdge, backConnection, wireframe );

			//Wall edges
			AddEdge( vertexList[0], vertexList[4], ConnectionFaceEdgeType.WallEdge, leftConnection ?? backConnection, wireframe );
			// These vertical edges prefer the left or right connection and fall back to the front
			// or back one when that side is unconnected.
			AddEdge( vertexList[1], vertexList[5], ConnectionFaceEdgeType.WallEdge, leftConnection ?? frontConnection, wireframe );
			AddEdge( vertexList[2], vertexList[6], ConnectionFaceEdgeType.WallEdge, rightConnection ?? frontConnection, wireframe );
			AddEdge( vertexList[3], vertexList[7], ConnectionFaceEdgeType.WallEdge, rightConnection ?? backConnection, wireframe );

			// Faces
			if ( SideFace(ConnectionSide.PergolaLeft).ConnectedBuildingBlock == null ) CreateFace( wireframe, vertexList, new[] { 0, 1, 5, 4 } ).BlockFaceID = ID * 100;
			// Side walls are emitted only where no block is attached, while top and ground always
			// are. BlockFaceID is ID*100 plus a slot from 0 to 5, so block 7 yields 700 to 705.
			if ( SideFace(ConnectionSide.PergolaRight).ConnectedBuildingBlock == null ) CreateFace( wireframe, vertexList, new[] { 2, 3, 7, 6 } ).BlockFaceID = ID * 100 + 1;
			if ( SideFace(ConnectionSide.PergolaFront).ConnectedBuildingBlock == null ) CreateFace( wireframe, vertexList, new[] { 1, 2, 6, 5 } ).BlockFaceID = ID * 100 + 2;
			/* Part Wall */ CreateFace( wireframe, vertexList, new[] { 5, 6, 7, 4 } ).BlockFaceID = ID * 100 + 3;
			/* Ground    */ CreateFace( wireframe, vertexList, new[] { 3, 2, 1, 0 } ).BlockFaceID = ID * 100 + 4;
			if ( SideFace(ConnectionSide.PergolaBack).ConnectedBuildingBlock == null   ) CreateFace( wireframe, vertexList, new[] { 3, 0, 4, 7 } ).BlockFaceID = ID * 100 + 5;

			wireframe.EndOperation( EndOperationTasks.ResetCamera );
		}

		public override void ConnectTo( BuildingBlock pBuildingBlock, Connection connection = null )
		{
			base.ConnectTo( pBuildingBlock, connection );
			// The cast throws InvalidCastException when the joined block is not a PergolaBlock.
			InitIndices((PergolaBlock) pBuildingBlock);
		}

		/// <summary>
		/// Sets grid indices from the block just joined. A connection on the left or right face
		/// shifts VerticalIndex by +1 or -1, one on the front or back face shifts HorizontalIndex
		/// by -1 or +1, and otherwise the index is copied. Example: joined on the left to a block
		/// at VerticalIndex 2 gives 3. Left is tested before right and front before back.
		/// </summary>
		private void InitIndices( PergolaBlock block )
		{
			Connection leftConnection = GetConnection( SideFace(ConnectionSide.PergolaLeft) );
			Connection rightConnection = GetConnection( SideFace(ConnectionSide.PergolaRight) );
			Connection frontConnection = GetConnection( SideFace(ConnectionSide.PergolaFront) );
			Connection backConnection = GetConnection( SideFace(ConnectionSide.PergolaBack) );

			//////////////
			// Vertical //
			//////////////

			if ( leftConnection != null && ( leftConnection.AnotherBlock( block ) == this ) )
				VerticalIndex = block.VerticalIndex + 1;
			else if ( rightConnection != null && ( rightConnection.AnotherBlock( block ) == this ) )
				VerticalIndex = block.VerticalIndex - 1;
			else
				VerticalIndex = block.VerticalIndex;

			////////////////
			// Horizontal //
			////////////////

			if ( frontConnection != null && ( frontConnection.AnotherBlock( block ) == this ) )
				HorizontalIndex = block.HorizontalIndex - 1;
			else if ( backConnection != null && ( backConnection.AnotherBlock( block ) == this ) )
				HorizontalIndex = block.HorizontalIndex + 1;
			else
				HorizontalIndex = block.HorizontalIndex;
		}

		public override void InitConnectionFaceOffset()
		{
			// Each face's NumericId is the integer value of its side.
			SideFace(ConnectionSide.PergolaFront).NumericId = (int)ConnectionSide.PergolaFront;
			SideFace(ConnectionSide.PergolaBack).NumericId = (int)ConnectionSide.PergolaBack;
			SideFace(ConnectionSide.PergolaLeft).NumericId = (int)ConnectionSide.PergolaLeft;
			SideFace(ConnectionSide.PergolaRight).NumericId = (int)ConnectionSide.PergolaRight;

			// Clearing first lets this run again without stale entries. Each face is mapped to the
			// method that computes its origin, so offsets follow later Width or Depth changes when
			// evaluated.
			mOffsetCalculators.Clear();
			mOffsetCalculators.Add(SideFace(ConnectionSide.PergolaLeft), LeftTrapezoidFaceOrigo);
			mOffsetCalculators.Add(SideFace(ConnectionSide.PergolaRight), RightTrapezoidFaceOrigo);
			mOffsetCalculators.Add(SideFace(ConnectionSide.PergolaFront), FrontTrapezoidFaceOrigo);
			mOffsetCalculators.Add(SideFace(ConnectionSide.PergolaBack), BackTrapezoidFaceOrigo);
		}

		public override byte GetTypeID()
		{
			// Type identifier for this block kind; PergolaSimple uses 29.
			return 28;
		}
	}
}
