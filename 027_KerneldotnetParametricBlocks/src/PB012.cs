/*
 * Models a building block with a Width by Depth footprint and a single sloped roof whose corner
 * above the origin sits at RidgeHeight while the other three roof corners sit at EveHeight. Two
 * Face01 connection faces, one on the depth side (left) and one on the width side (right), carry
 * width and heights between neighbouring blocks. UpdateParametersImpl and
 * UpdateCheckedParametersImpl copy an incoming face into this block and mirror the result onto its
 * own faces, while SetParameterImpl pushes edits outward to the faces. BlockDimension objects
 * translate between displayed D values and stored W values for the dimension methods. Write stores
 * a version byte, Depth and Width after the base data, and Read restores them in that order before
 * rebuilding the face offsets.
 */
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Wireframe;
using System;
using System.Collections.Generic;
using Kernel.dotnet.MemoryBuffer;

namespace Kernel.dotnet.ParametricBlocks
{
	/// <summary>
	/// Mono pente altérée (ouest)
	/// </summary>
	public class PB012 : BuildingBlock, IBlock
	{
		double mWidth = 4000.0;
		public double Width
		{
			get
			{
				return mWidth;
			}
			set
			{
				// Called before the field changes, so it runs while the old value is still in
				// place.
				BlockNotifyUndoRedo("Width");
				mWidth = value;
			}
		}
		double mDepth = 3000.0;
		public double Depth
		{
			get
			{
				return mDepth;
			}
			set
			{
				BlockNotifyUndoRedo("Depth");
				mDepth = value;
			}
		}

		/// <summary>
		/// Left face spans the depth edge at x = 0, right face spans the width edge at y = 0; both
		/// mirror this block's heights.
		/// </summary>
		Face01 _leftTrapezoidFace;
		Face01 _rightTrapezoidFace;

		BlockDimension mWidthDimension;
		BlockDimension mDepthDimension;

		/// <summary>
		/// CreateDimensions and the height branches of the dimension methods dereference this, so
		/// it must be assigned before they run.
		/// </summary>
		SlopeShape _shapeReference;
		public SlopeShape ShapeReference
		{
			get
			{
				return _shapeReference;
			}
			set
			{
				BlockNotifyUndoRedo("ShapeReference");
				_shapeReference = value;
			}
		}

		public SlopeShape Shape
		{
			get
			{
				// Builds a new shape object on each read, tied to DEPTH and the depth dimension
				// rather than to ShapeReference.
				return new SingleSlopeShape(this, ObjectParameter.DEPTH, mDepthDimension);
			}
		}

		public PB012()
			: base()
		{
			//// b
			_leftTrapezoidFace = new Face01(new Vect2(-1, 0), ConnectionSide.Left, this);
			// Heights come from the base class at construction; the face widths take the defaults,
			// 3000 for the left face and 4000 for the right.
			_leftTrapezoidFace.RidgeHeight = RidgeHeight;
			_leftTrapezoidFace.EveHeight = EveHeight;
			_leftTrapezoidFace.Width = Depth;
			// Left is added before right; later code reads ConnectionFaces[0] as the left face and
			// ConnectionFaces[1] as the right face.
			AddConnectionFace(_leftTrapezoidFace, new OffsetCalculator(LeftTrapezoidFaceOrigo));

			//// d
			_rightTrapezoidFace = new Face01(new Vect2(0, 1), ConnectionSide.Right, this);
			_rightTrapezoidFace.RidgeHeight = RidgeHeight;
			_rightTrapezoidFace.EveHeight = EveHeight;
			_rightTrapezoidFace.Width = Width;
			AddConnectionFace(_rightTrapezoidFace, new OffsetCalculator(RightTrapezoidFaceOrigo));

			// Also assigns NumericId 0 and 1 and rebuilds the offset calculator map from scratch.
			InitConnectionFaceOffset();

			mWidthDimension = new BlockDimension(this,
				new PBlockDimentionCotationType(eBlockDimentionCotationType.LDale, 1 /*a*/, 10 /*a*/, eBlockDimentionCotationTypeParameter.Width_MR),
				new PBlockDimentionCotationType(eBlockDimentionCotationType.LToiture, 5 /*1*/, 4 /*1*/, eBlockDimentionCotationTypeParameter.Width_MR),
				new PBlockDimentionCotationType(eBlockDimentionCotationType.RDale, 2 /*b*/, 11 /*b*/, eBlockDimentionCotationTypeParameter.Width_ML),
				new PBlockDimentionCotationType(eBlockDimentionCotationType.RToiture, 6 /*3*/, 6 /*3*/, eBlockDimentionCotationTypeParameter.Width_L)
				);
			mDepthDimension = new BlockDimension(this,
				new PBlockDimentionCotationType(eBlockDimentionCotationType.LToiture, 7 /*4*/, 7 /*4*/, eBlockDimentionCotationTypeParameter.Width_ML),
				new PBlockDimentionCotationType(eBlockDimentionCotationType.LDale, 3 /*c*/, 12 /*c*/, eBlockDimentionCotationTypeParameter.Width_ML),
				new PBlockDimentionCotationType(eBlockDimentionCotationType.RToiture, 5 /*2*/, 5 /*2*/, eBlockDimentionCotationTypeParameter.Width_L),
				new PBlockDimentionCotationType(eBlockDimentionCotationType.RDale, 2 /*b*/, 11 /*b*/, eBlockDimentionCotationTypeParameter.Width_MR)
				);
		}


		/// <summary>
		/// Origin is the midpoint of the depth edge: with Depth 3000 the local point is (0, -1500,
		/// 0) before Transform.
		/// </summary>
		public Vect3 LeftTrapezoidFaceOrigo()
		{
			return Transform(new Vect3(0, -Depth / 2.0, 0));
		}
		/// <summary>
		/// Midpoint of the width edge from (0,0) to (Width,0): with Width 4000 the local point is
		/// (2000, 0, 0).
		/// </summary>
		public Vect3 RightTrapezoidFaceOrigo()
		{
			return Transform(new Vect3(Width / 2.0, 0, 0));
		}

		/// <summary>
		/// parametres suivants la connectionface en entrée.
		/// </summary>
		/// <param name="pConnectionFace"></param>
		protected override void UpdateParametersImpl(ConnectionFace pConnectionFace)
		{
			// Any face that is not a Face01 is ignored and nothing changes; the values are copied
			// without range checks.
			Face01 face01 = pConnectionFace as Face01;
			if (face01 != null)
			{
				// a = a + (a - d)
				// d = d + (a - d)
				if (face01.ConnectionSide == ConnectionSide.Left)
					Depth = face01.Width;
				else
					Width = face01.Width;

				EveHeight = face01.EveHeight;
				RidgeHeight = face01.RidgeHeight;

				// b hauteur maxi
				TotalHeight = RidgeHeight + GlobalOffsetHeightSerie;


				// Only heights go to the opposite face; its width follows the other footprint
				// side, which the incoming face does not set.
				Face01 opposite = (face01.ConnectionSide == ConnectionSide.Left) ? _rightTrapezoidFace : _leftTrapezoidFace;
				opposite.EveHeight = face01.EveHeight;
				opposite.RidgeHeight = face01.RidgeHeight;
			}
		}

		/// <summary>
		/// Same flow as UpdateParametersImpl but clamps each value to GetMinValue/GetMaxValue and
		/// returns this if any value was clamped, null otherwise. Example: maximum depth 10000 and
		/// a left face of width 12000 give Depth 10000 and a non-null result.
		/// </summary>
		protected override BuildingBlock UpdateCheckedParametersImpl(ConnectionFace pConnectionFace)
		{
			BuildingBlock candidate = null; 

			Face01 face01 = pConnectionFace as Face01;
			if (face01 != null)
			{
				// a = a + (a - d)
				// d = d + (a - d)
				if (face01.ConnectionSide == ConnectionSide.Left)
				{
					if (face01.Width > (double)GetMaxValue(ObjectParameter.DEPTH))
					{
						Depth = (double)GetMaxValue(ObjectParameter.DEPTH);
						candidate = this;
					}
					else if (face01.Width < (double)GetMinValue(ObjectParameter.DEPTH))
					{
						Depth = (double)GetMinValue(ObjectParameter.DEPTH);
						candidate = this;
					}
					else
						Depth = face01.Width;
				}
				else
				{
					if (face01.Width > (double)GetMaxValue(ObjectParameter.WIDTH))
					{
						Width = (double)GetMaxValue(ObjectParameter.WIDTH);
						candidate = this;
					}
					else if (face01.Width < (double)GetMinValue(ObjectParameter.WIDTH))
					{
						Width = (double)GetMinValue(ObjectParameter.WIDTH);
						candidate = this;
					}
					else
						Width = face01.Width;
				}

				// The eve maximum depends on RidgeHeight, so the incoming ridge, capped at its
				// maximum, is set first; the ridge minimum depends on the new EveHeight, so the
				// ridge is checked fully after the eve.
				RidgeHeight = Math.Min(face01.RidgeHeight, (double)GetMaxValue(ObjectParameter.RIDGE_HEIGHT));
				// Eve maximum is the smaller of the configured maximum and RidgeHeight minus
				// RidgeEveMinimumDifference: with ridge 3000 and difference 500, an incoming eve
				// of 2800 is clamped to 2500.
				if (face01.EveHeight > (double)GetMaxValue(ObjectParameter.EVES_HEIGHT))
				{
					EveHeight = (double)GetMaxValue(ObjectParameter.EVES_HEIGHT);
					candidate = this;
				}
				else if (face01.EveHeight < (double)GetMinValue(ObjectParameter.EVES_HEIGHT))
				{
					EveHeight = (double)GetMinValue(ObjectParameter.EVES_HEIGHT);
					candidate = this;
				}
				else
					EveHeight = face01.EveHeight;

				
				// Compares the incoming ridge again, so the capped value set above is overwritten
				// here; a ridge over the maximum lands on the same cap but now also marks the
				// block as clamped. Example: eve 2500 and difference 500 make the minimum 3000, so
				// an incoming 2900 becomes 3000.
				if (face01.RidgeHeight > (double)GetMaxValue(ObjectParameter.RIDGE_HEIGHT))
				{
					RidgeHeight = (double)GetMaxValue(ObjectParameter.RIDGE_HEIGHT);
					candidate = this;
				}
				else if (face01.RidgeHeight < (double)GetMinValue(ObjectParameter.RIDGE_HEIGHT))
				{
					RidgeHeight = (double)GetMinValue(ObjectParameter.RIDGE_HEIGHT);
					candidate = this;
				}
				else
					RidgeHeight = face01.RidgeHeight;

				// Total height is recomputed from the clamped ridge.
				TotalHeight = RidgeHeight + GlobalOffsetHeightSerie;

				// on strecth les faces gauche et droite.
				_leftTrapezoidFace.Width = Depth;
				_leftTrapezoidFace.EveHeight = EveHeight;
				_leftTrapezoidFace.RidgeHeight = RidgeHeight;

				// Both own faces receive the clamped values, unlike UpdateParametersImpl, which
				// writes only the opposite face.
				_rightTrapezoidFace.Width = Width;
				_rightTrapezoidFace.EveHeight = EveHeight;
				_rightTrapezoidFace.RidgeHeight = RidgeHeight;
			}

			return candidate;
		}

		/// <summary>
		/// Values come boxed from the shared configuration; any parameter not listed yields null,
		/// so callers may cast to double only for the four handled ones.
		/// </summary>
		public override object GetMinValue(ObjectParameter paramType)
		{
			switch (paramType)
			{
				case ObjectParameter.DEPTH:
					return BuildingBlockConfiguration.Instance.MinimumDepth;
				case ObjectParameter.WIDTH:
					return BuildingBlockConfiguration.Instance.MinimumWidth;
				case ObjectParameter.EVES_HEIGHT:
					return BuildingBlockConfiguration.Instance.MinimumEveHeight;
				case ObjectParameter.RIDGE_HEIGHT:
				case ObjectParameter.TOTAL_HEIGHT:
					// Ridge and total height share one minimum: configured minimum 2500 and eve
					// 2400 plus difference 500 give 2900.
					return Math.Max(BuildingBlockConfiguration.Instance.MinimumRidgeHeight, EveHeight + RidgeEveMinimumDifference);
			}

			return null;
		}

		public override object GetMaxValue(ObjectParameter paramType)
		{
			switch (paramType)
			{
				case ObjectParameter.DEPTH:
					return BuildingBlockConfiguration.Instance.MaximumDepth;
				case ObjectParameter.WIDTH:
					return BuildingBlockConfiguration.Instance.MaximumWidth;
				case ObjectParameter.EVES_HEIGHT:
					// Keeps the eve at least RidgeEveMinimumDifference below the current ridge.
					return Math.Min(BuildingBlockConfiguration.Instance.MaximumEveHeight, RidgeHeight - RidgeEveMinimumDifference);
				case ObjectParameter.RIDGE_HEIGHT:
				case ObjectParameter.TOTAL_HEIGHT:
					return BuildingBlockConfiguration.Instance.MaximumRidgeHeight;
			}

			return null;
		}

		/// <summary>
		/// Width and depth are read from the backing fields; heights and anything else fall through
		/// to the base class.
		/// </summary>
		public override object GetParameter(ObjectParameter paramType)
		{
			switch (paramType)
			{
				case ObjectParameter.WIDTH:
					return mWidth;
				case ObjectParameter.DEPTH:
					return mDepth;
			}

			return base.GetParameter(paramType);
		}

		/// <summary>
		/// Builds a new dictionary on each call holding the five current values.
		/// </summary>
		public override System.Collections.Generic.Dictionary<ObjectParameter, object> GetParameters()
		{
			Dictionary<ObjectParameter, object> parameterList = new Dictionary<ObjectParameter, object>();
			parameterList.Add(ObjectParameter.DEPTH, Depth);
			parameterList.Add(ObjectParameter.WIDTH, Width);
			parameterList.Add(ObjectParameter.RIDGE_HEIGHT, RidgeHeight);
			parameterList.Add(ObjectParameter.EVES_HEIGHT, EveHeight);
			parameterList.Add(ObjectParameter.TOTAL_HEIGHT, TotalHeight);
			return parameterList;
		}

		/// <summary>
		/// Pour l'instant l'update des paramètres n'est pas gérés avec des options, mais à l'avenir ce sera peut-être le cas.
		/// </summary>
		/// <param name="param"></param>
		protected override void SetParameterImpl(ObjectParameter param, object value)
		{
			// Applies the value without clamping. DEPTH goes to the left face and every left-side
			// connection face, WIDTH to the right face and every right-side one, heights to all
			// connection faces; other parameters, TOTAL_HEIGHT included, change nothing.
			switch ( param )
			{
				case ObjectParameter.DEPTH:
					Depth = (double)value;
					_leftTrapezoidFace.UpdateParameters(param,((double)value));
					foreach (ConnectionFace cf in ConnectionFaces)
					{
						if (cf.ConnectionSide == ConnectionSide.Left)
							cf.UpdateParameters(param,((double)value));
					}
					break;

				case ObjectParameter.WIDTH:
					Width = (double)value;

					_rightTrapezoidFace.UpdateParameters(param,((double)value));
					foreach (ConnectionFace cf in ConnectionFaces)
					{
						if (cf.ConnectionSide == ConnectionSide.Right)
							cf.UpdateParameters(param,((double)value));
					}
					break;

				case ObjectParameter.RIDGE_HEIGHT:
					RidgeHeight = (double)value;
					// Ridge edits keep TotalHeight in step; eve edits leave it alone.
					TotalHeight = RidgeHeight + GlobalOffsetHeightSerie;
					foreach (ConnectionFace cf in ConnectionFaces)
						cf.UpdateParameters(param,((double)value));
					break;

				case ObjectParameter.EVES_HEIGHT:
					EveHeight = (double)value;
					foreach (ConnectionFace cf in ConnectionFaces)
						cf.UpdateParameters(param,((double)value));
					break;
			}
		}



		protected override void GenerateVerticesImpl()
		{
			// Footprint corners in order (0,0), (0,-Depth), (Width,-Depth), (Width,0), so the
			// block extends toward negative y; with Width 4000 and Depth 3000 the third corner is
			// (4000,-3000) before Transform.
			mActVertices = new List<Vect2>();

			mActVertices.Add(Transform(new Vect2(0, 0)));
			mActVertices.Add(Transform(new Vect2(0, -Depth)));

			mActVertices.Add(Transform(new Vect2(Width, -Depth)));
			mActVertices.Add(Transform(new Vect2(Width, 0)));
		}

		public override void CreateWireframe(WireframeModel wireframe, WireframeGroup group)
		{
			List<WireframeVertex> vertices = new List<WireframeVertex>();
			wireframe.BeginOperation(group);

			// Vertices 0 to 3 are the footprint at height 0; the loop below adds 4 to 7 above
			// them, so vertex i+4 sits over vertex i.
			EnsureVerticesGenerated();

			// build vertices

			// mur extérieurs
			WireframeVertex v;
			foreach (Vect2 vertex in mActVertices)
			{
				v = wireframe.AddVertex(new Vect3(vertex.x, vertex.y, 0), null);


				vertices.Add(v);
			}
			// Only the corner over the origin (vertex 4) rises to RidgeHeight, which produces the
			// single slope.
			for (int i = 0; i < mActVertices.Count; i++)
			{
				if(i == 0)
					v = wireframe.AddVertex(new Vect3(mActVertices[i].x, mActVertices[i].y, RidgeHeight), null);
				else
					v = wireframe.AddVertex(new Vect3(mActVertices[i].x, mActVertices[i].y, EveHeight), null);
				vertices.Add(v);
			}

			// ajouter les faces connectés
			Connection leftFaceConnection = GetConnection(ConnectionFaces[0]);
			Connection rightFaceConnection = GetConnection(ConnectionFaces[1]);
			// The vertical back edge at the origin uses the left connection when present, else the
			// right one.
			Connection backFaceConnection = leftFaceConnection != null ? leftFaceConnection : rightFaceConnection;


			// Ground edges 0-1 and 3-0 lie on the left and right connection sides and are tagged
			// for them; the far edges stay untagged.
			AddEdge(vertices[0], vertices[1], ConnectionFaceEdgeType.GroundEdge, leftFaceConnection, wireframe);
			AddEdge(vertices[1], vertices[2], wireframe);
			AddEdge(vertices[2], vertices[3], wireframe);
			AddEdge(vertices[3], vertices[0], ConnectionFaceEdgeType.GroundEdge, rightFaceConnection, wireframe);

			AddEdge(vertices[4], vertices[5], ConnectionFaceEdgeType.RoofEdge, leftFaceConnection, wireframe);
			AddEdge(vertices[5], vertices[6], wireframe);
			AddEdge(vertices[6], vertices[7], wireframe);
			AddEdge(vertices[7], vertices[4], ConnectionFaceEdgeType.RoofEdge, rightFaceConnection, wireframe);

			// The diagonal is needed because vertex 4 is higher than 5, 6 and 7, so the roof is
			// split into two triangles instead of one quad.
			AddEdge(vertices[6], vertices[4], wireframe);

			// Vertical edges: 0-4 at the high corner, 1-5 and 3-7 on the connection sides, 2-6 at
			// the far corner.
			AddEdge(vertices[0], vertices[4], ConnectionFaceEdgeType.BackEdge, backFaceConnection, wireframe);
			AddEdge(vertices[1], vertices[5], ConnectionFaceEdgeType.WallEdge, leftFaceConnection, wireframe);
			AddEdge(vertices[2], vertices[6], wireframe);
			AddEdge(vertices[3], vertices[7], ConnectionFaceEdgeType.WallEdge, rightFaceConnection, wireframe);

			// add faces
			var face = CreateFace(wireframe, vertices, new int[] { 1, 2, 6, 5 });
			// Face IDs are ID * 100 plus a running index 0 to 4: block ID 7 gives 700 to 704. Only
			// the two far walls, two roof triangles and the floor (3,2,1,0, reversed winding) are
			// created; sides 0-1 and 3-0 carry the connection faces.
			face.BlockFaceID = ID * 100;
			face = CreateFace(wireframe, vertices, new int[] { 2, 3, 7, 6 });
			face.BlockFaceID = ID * 100 + 1;
			face = CreateFace(wireframe, vertices, new int[] { 5, 6, 4 });
			face.BlockFaceID = ID * 100 + 2;
			face = CreateFace(wireframe, vertices, new int[] { 6, 7, 4 });
			face.BlockFaceID = ID * 100 + 3;
			face = CreateFace(wireframe, vertices, new int[] { 3, 2, 1, 0 });
			face.BlockFaceID = ID * 100 + 4;


			// Closes the operation opened by BeginOperation at the top.
			wireframe.EndOperation(EndOperationTasks.UPDATE_ATTACHMENT);
		}

		public override void CreateDimensions()
		{

			// Cleared first, so a block alone in its chain ends with no dimensions.
			mDimensions.Clear();
			
			if (Chain.BlockCount > 1)
			{
				//*** width
				Vect2 pos1 = Transform(new Vect2(0, -Depth));
				Vect2 pos2 = Transform(new Vect2(Width, -Depth));

				mDimensions.Add(mWidthDimension.CreateDimension(new Vect3(pos1, 0),
																new Vect3(pos2, 0),
																TransformOrientation(new Vect3(0, -ParametricObjectDimension.Spacing, 0)),
																ObjectParameter.WIDTH, this));
				//*** depth
				pos1 = Transform(new Vect2(0, 0));
				pos2 = Transform(new Vect2(0, -Depth));

				mDimensions.Add(mDepthDimension.CreateDimension(new Vect3(pos1, 0),
																new Vect3(pos2, 0),
																TransformOrientation(new Vect3(-ParametricObjectDimension.Spacing, 0, 0)),
																ObjectParameter.DEPTH, this));
				//*** eve height
				pos1 = Transform(new Vect2(Width, -Depth));
				pos2 = pos1;
				// Eve height is drawn vertically at the far corner (Width,-Depth), from 0 up to
				// EveHeight.
				mDimensions.Add(ShapeReference.EveHeight.CreateDimension(new Vect3(pos1, 0),
																new Vect3(pos2, EveHeight),
																TransformOrientation(new Vect3(0, -ParametricObjectDimension.Spacing, 0)),
																ObjectParameter.EVES_HEIGHT, this));

				//*** ridge height
				pos1 = Transform(new Vect2(0, 0));
				pos2 = pos1;
				// Ridge height is drawn vertically at the origin corner, where vertex 4 reaches
				// RidgeHeight.
				mDimensions.Add(ShapeReference.RidgeHeight.CreateDimension(new Vect3(pos1, 0),
																new Vect3(pos2, RidgeHeight),
																TransformOrientation(new Vect3(-ParametricObjectDimension.Spacing, 0, 0)),
																ObjectParameter.RIDGE_HEIGHT, this));
			}
		}

		/// <summary>
		/// Sets the displayed D values of both footprint dimensions from the current sizes.
		/// </summary>
		public void ReinterpretDimensions()
		{
			mWidthDimension.D = Width;
			mDepthDimension.D = Depth;
		}

		/// <summary>
		/// Seeds the stored W values of both footprint dimensions from the current sizes.
		/// </summary>
		public void InitDimensions()
		{
			mWidthDimension.W = Width;
			mDepthDimension.W = Depth;
		}
		/// <summary>
		/// Width passes true to UpdateDeltas and depth uses the default, before the shape reference
		/// recomputes from W.
		/// </summary>
		public void ComputeShapeFromW()
		{
			mWidthDimension.UpdateDeltas(true);
			mDepthDimension.UpdateDeltas();
			ShapeReference.ComputeShapeFromW();
		}

		public eBlockDimentionCotationType getCotationSubType()
		{
			return eBlockDimentionCotationType.RUndefined;
		}
		/// <summary>
		/// Always returns false with all three outputs zero.
		/// </summary>
		public bool GetTiranVariables(out double length, out double H1, out double H2)
		{
			length = 0.0;
			H1 = 0.0;
			H2 = 0.0;
			return false;

		}

		/// <summary>
		/// Builds a new dictionary on each read, so changes to it do not reach the block.
		/// </summary>
		public Dictionary<ObjectParameter, BlockDimension> BlockDimensions
		{
			get
			{
				var dic = new Dictionary<ObjectParameter, BlockDimension>();
				dic.Add(ObjectParameter.WIDTH, mWidthDimension);
				dic.Add(ObjectParameter.DEPTH, mDepthDimension);
				return dic;
			}
		}

		/// <summary>
		/// Returns displayed D values; heights come from the shape reference, footprint sizes from
		/// the two block dimensions.
		/// </summary>
		public override object GetDimensionValue(ObjectParameter paramType)
		{
			switch (paramType)
			{
				case ObjectParameter.EVES_HEIGHT:
					return ShapeReference.EveHeight.D;
				case ObjectParameter.DEPTH:
					return mDepthDimension.D;
				case ObjectParameter.WIDTH:
					return mWidthDimension.D;
				case ObjectParameter.RIDGE_HEIGHT:
					return ShapeReference.RidgeHeight.D;
			}

			return base.GetDimensionValue(paramType);
		}
		/// <summary>
		/// Takes a displayed D value, converts it through the dimension or shape to its W value,
		/// and hands that to the base class. Depth also reruns the block updater and recomputes the
		/// slope heights, since Shape is tied to DEPTH; width sets only its own value.
		/// </summary>
		public override void SetDimensionValue(ObjectParameter pParameter, object value)
		{
			switch (pParameter)
			{
				case ObjectParameter.EVES_HEIGHT:
					ShapeReference.EveHeight.D = (double)value;
					ShapeReference.ComputeShapeFromD();
					
					base.SetDimensionValue(ObjectParameter.EVES_HEIGHT, ShapeReference.EveHeight.W);
					base.SetDimensionValue(ObjectParameter.RIDGE_HEIGHT, ShapeReference.RidgeHeight.W);
					break;

				case ObjectParameter.DEPTH:
					// Deltas are refreshed before D is written, so the conversion to W uses the
					// pre-edit state.
					mDepthDimension.UpdateDeltas();
					mDepthDimension.D = (double)value;

					base.SetDimensionValue(ObjectParameter.DEPTH, mDepthDimension.W);
					BlockUpdater.Update(this);
					BlockUpdater.UpdateShapeReference(this);
					ShapeReference.ComputeShapeFromD();

					base.SetDimensionValue(ObjectParameter.EVES_HEIGHT, ShapeReference.EveHeight.W);
					base.SetDimensionValue(ObjectParameter.RIDGE_HEIGHT, ShapeReference.RidgeHeight.W);
					break;

				case ObjectParameter.WIDTH:
					mWidthDimension.UpdateDeltas();
					mWidthDimension.D = (double)value;
					base.SetDimensionValue(pParameter, mWidthDimension.W);
					break;

				case ObjectParameter.RIDGE_HEIGHT:
					ShapeReference.RidgeHeight.D = (double)value;
					ShapeReference.ComputeShapeFromD();
					base.SetDimensionValue(ObjectParameter.EVES_HEIGHT, ShapeReference.EveHeight.W);
					base.SetDimensionValue(ObjectParameter.RIDGE_HEIGHT, ShapeReference.RidgeHeight.W);
					break;

				default:
					base.SetDimensionValue(pParameter, value);
					break;
			}
		}

		public override void InitConnectionFaceOffset()
		{
			// These ids and the two calculators assume index 0 is the left face and index 1 the
			// right.
			ConnectionFaces[0].NumericId = 0;
			ConnectionFaces[1].NumericId = 1;
			mOffsetCalculators.Clear();
			mOffsetCalculators.Add(ConnectionFaces[0], new OffsetCalculator(LeftTrapezoidFaceOrigo));
			mOffsetCalculators.Add(ConnectionFaces[1], new OffsetCalculator(RightTrapezoidFaceOrigo));
		}


		public override bool Read(BRANEREN_MemoryReader buffer, ContextLinker linker)
		{
			// Stops before reading anything if the buffer already holds an error.
			if (buffer.error()) return false;

			base.Read(buffer, linker);
			
			// Read order must match Write: base data, version byte, Depth, then Width.
			byte version = buffer.readByte("Version");

			// A leading 0 is followed by another byte that replaces it as the version; Write below
			// never emits this 0.
			if (version == 0)
			{
				// dummy allocateNumber
				version = buffer.readByte("Version");
			}

			
			Depth = buffer.readDouble("Depth");
			Width = buffer.readDouble("Width");

			// Rebuilds face ids and offset calculators once the sizes are restored.
			InitConnectionFaceOffset();

			return !buffer.error();
		}

		public override bool Write(BRANEREN_MemoryWriter buffer, ContextLinker linker)
		{
			if (buffer.error()) return false;

			base.Write(buffer, linker);

			// Version byte 1 goes after the base data, followed by Depth and Width in the order
			// Read expects.
			buffer.writeByte(0x01, "Version");

			buffer.writeDouble(Depth, "Depth");
			buffer.writeDouble(Width, "Width");

			return !buffer.error();
		}

		public override byte GetTypeID()
		{
			return  12;
		}
	}
}
