/*
 * A building block with a rectangular footprint and one raised ridge point, whose width, depth,
 * eave height and ridge height are kept in step with its single connection face. Values arrive
 * from that face through UpdateParametersImpl, or through UpdateCheckedParametersImpl, which
 * clamps them to configured ranges. SetParameterImpl sends local changes out to every connection
 * face. GenerateVerticesImpl builds five plan points, and CreateWireframe raises them to the eave
 * and ridge heights to form edges and faces. Dimension display and editing go through the two
 * BlockDimension fields and ShapeReference, and Read and Write store Depth and Width after the
 * base data.
 */
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MemoryBuffer;
using Kernel.dotnet.Wireframe;
using System;
using System.Collections.Generic;

namespace Kernel.dotnet.ParametricBlocks
{
	public class PB014 : BuildingBlock, IBlock
	{
		/// <summary>
		/// Dimension objects for the block's width and depth, built once in the constructor and
		/// returned by BlockDimensions, GetDimensionValue and CreateDimensions.
		/// </summary>
		private BlockDimension mWidthDimension;

		private BlockDimension mDepthDimension;

		/// <summary>
		/// Backs ShapeReference. Nothing in this class assigns it, so it must be set from outside
		/// before CreateDimensions, ComputeShapeFromW or the dimension accessors run.
		/// </summary>
		private SlopeShape _shapeReference;

		private double mWidth = 4000.0;

		private double mDepth = 3000.0;

		public double Width
		{
			get
			{
				return mWidth;
			}
			set
			{
				// The undo/redo notification runs before the field is overwritten, so at the time
				// of the call mWidth still holds the old value.
				BlockNotifyUndoRedo("Width");
				mWidth = value;
			}
		}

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

		/// <summary>
		/// Each read creates a new DoubleSlopeShape bound to Depth and mDepthDimension. It is
		/// separate from the ShapeReference field.
		/// </summary>
		public SlopeShape Shape => new DoubleSlopeShape(this, ObjectParameter.Depth, mDepthDimension);

		public Dictionary<ObjectParameter, BlockDimension> BlockDimensions
		{
			get
			{
				// A new dictionary is built on each call, but both entries point to the same two
				// BlockDimension instances.
				return new Dictionary<ObjectParameter, BlockDimension>
				{
					{
						ObjectParameter.Width,
						mWidthDimension
					},
					{
						ObjectParameter.Depth,
						mDepthDimension
					}
				};
			}
		}

		public PB014()
		{
			// Field initializers have already run, so Width here is 4000 unless changed. The face
			// copies the block's current ridge and eave heights.
			Face02 face02 = new Face02(new Vect2(0.0, 1.0), ConnectionSide.Neutral, this)
			{
				RidgeHeight = RidgeHeight,
				EveHeight = EveHeight,
				Width = Width
			};
			AddConnectionFace(face02, Shape02FaceOrigo);
			// This must follow AddConnectionFace, because it indexes ConnectionFaces[0].
			InitConnectionFaceOffset();
			// Both dimensions are built here, after the face exists, with four cotation entries
			// each.
			mWidthDimension = new BlockDimension(this, new PBlockDimentionCotationType[] { new PBlockDimentionCotationType(eBlockDimentionCotationType.LDale, 1, 10, eBlockDimentionCotationTypeParameter.Width_MR), new PBlockDimentionCotationType(eBlockDimentionCotationType.LToiture, 5, 4, eBlockDimentionCotationTypeParameter.Width_MR), new PBlockDimentionCotationType(eBlockDimentionCotationType.RDale, 2, 11, eBlockDimentionCotationTypeParameter.Width_ML), new PBlockDimentionCotationType(eBlockDimentionCotationType.RToiture, 6, 6, eBlockDimentionCotationTypeParameter.Width_ML) });
			mDepthDimension = new BlockDimension(this, new PBlockDimentionCotationType[] { new PBlockDimentionCotationType(eBlockDimentionCotationType.LToiture, 4, 8, eBlockDimentionCotationTypeParameter.Width_MR), new PBlockDimentionCotationType(eBlockDimentionCotationType.LDale, 0, 9, eBlockDimentionCotationTypeParameter.Width_MR), new PBlockDimentionCotationType(eBlockDimentionCotationType.RToiture, 5, 5, eBlockDimentionCotationTypeParameter.Width_L), new PBlockDimentionCotationType(eBlockDimentionCotationType.RDale, 1, 10, eBlockDimentionCotationTypeParameter.Width_ML) });
		}

		public Vect3 Shape02FaceOrigo()
		{
			return Transform(Vect3.Zero);
		}

		/// <summary>
		/// Copies the face's values unchecked, recomputes TotalHeight as ridge plus the global
		/// offset, then syncs every face. The foreach casts each face to Face02, so a face of
		/// another type would throw InvalidCastException.
		/// </summary>
		protected override void UpdateParametersImpl(ConnectionFace pConnectionFace)
		{
			if (pConnectionFace is Face02 face02)
			{
				Width = face02.Width;
				EveHeight = face02.EveHeight;
				RidgeHeight = face02.RidgeHeight;
				TotalHeight = RidgeHeight + BuildingBlock.GlobalOffsetHeightSerie;
				foreach (Face02 connectionFace in ConnectionFaces)
				{
					connectionFace.SynchronizeParameters(face02);
				}
			}
		}

		/// <summary>
		/// Returns this when any value had to be clamped, and null when all values were accepted.
		/// The block's Width is checked against the Depth bounds, because the face's Width stands
		/// for the face's Depth parameter. Example: if the configured MaximumDepth were 20000 and
		/// face02.Width were 25000, Width becomes 20000 and the result is this.
		/// </summary>
		protected override BuildingBlock UpdateCheckedParametersImpl(ConnectionFace pConnectionFace)
		{
			BuildingBlock result = null;
			if (pConnectionFace is Face02 face02)
			{
				if (face02.Width > (double)GetMaxValue(ObjectParameter.Depth))
				{
					Width = (double)GetMaxValue(ObjectParameter.Depth);
					result = this;
				}
				else if (face02.Width < (double)GetMinValue(ObjectParameter.Depth))
				{
					Width = (double)GetMinValue(ObjectParameter.Depth);
					result = this;
				}
				else
				{
					Width = face02.Width;
				}
				// The eave maximum depends on RidgeHeight, so the incoming ridge, capped at its
				// maximum, is set first; the ridge minimum depends on the eave just set, so the
				// ridge is checked fully after the eave.
				RidgeHeight = Math.Min(face02.RidgeHeight, (double)GetMaxValue(ObjectParameter.RidgeHeight));
				if (face02.EveHeight > (double)GetMaxValue(ObjectParameter.EaveHeight))
				{
					EveHeight = (double)GetMaxValue(ObjectParameter.EaveHeight);
					result = this;
				}
				else if (face02.EveHeight < (double)GetMinValue(ObjectParameter.EaveHeight))
				{
					EveHeight = (double)GetMinValue(ObjectParameter.EaveHeight);
					result = this;
				}
				else
				{
					EveHeight = face02.EveHeight;
				}
				// The test uses face02.RidgeHeight, not the capped value set above. The minimum
				// now depends on the eave just stored. For example, with an eave of 2500 and a
				// RidgeEveMinimumDifference of 300, the ridge minimum is max(MinimumRidgeHeight,
				// 2800).
				if (face02.RidgeHeight > (double)GetMaxValue(ObjectParameter.RidgeHeight))
				{
					RidgeHeight = (double)GetMaxValue(ObjectParameter.RidgeHeight);
					result = this;
				}
				else if (face02.RidgeHeight < (double)GetMinValue(ObjectParameter.RidgeHeight))
				{
					RidgeHeight = (double)GetMinValue(ObjectParameter.RidgeHeight);
					result = this;
				}
				else
				{
					RidgeHeight = face02.RidgeHeight;
				}
				TotalHeight = RidgeHeight + BuildingBlock.GlobalOffsetHeightSerie;
				// When nothing was clamped, the faces sync from face02. Otherwise face02 still
				// holds the rejected values, so each face is instead sent the clamped Width, eave
				// and ridge one by one.
				if (result == null)
				{
					foreach (ConnectionFace connectionFace in ConnectionFaces)
					{
						connectionFace.SynchronizeParameters(face02);
					}
				}
				else
				{
					foreach (ConnectionFace connectionFace2 in ConnectionFaces)
					{
						connectionFace2.UpdateParameters(ObjectParameter.Depth, Width);
						connectionFace2.UpdateParameters(ObjectParameter.EaveHeight, EveHeight);
						connectionFace2.UpdateParameters(ObjectParameter.RidgeHeight, RidgeHeight);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// The result is a boxed double, or null for unsupported parameters. Callers that cast it
		/// to double need a supported parameter. RidgeHeight and TotalHeight share one lower bound,
		/// which rises with the current EveHeight.
		/// </summary>
		public override object GetMinValue(ObjectParameter paramType)
		{
			switch (paramType)
			{
			case ObjectParameter.Depth:
				return BuildingBlockConfiguration.Instance.MinimumDepth;
			case ObjectParameter.Width:
				return BuildingBlockConfiguration.Instance.MinimumWidth;
			case ObjectParameter.EaveHeight:
				return BuildingBlockConfiguration.Instance.MinimumEveHeight;
			case ObjectParameter.RidgeHeight:
			case ObjectParameter.TotalHeight:
				return Math.Max(BuildingBlockConfiguration.Instance.MinimumRidgeHeight, EveHeight + BuildingBlock.RidgeEveMinimumDifference);
			default:
				return null;
			}
		}

		/// <summary>
		/// The eave maximum is tied to the current RidgeHeight, mirroring the ridge minimum in
		/// GetMinValue, so the eave and ridge keep at least RidgeEveMinimumDifference between them.
		/// </summary>
		public override object GetMaxValue(ObjectParameter paramType)
		{
			switch (paramType)
			{
			case ObjectParameter.Depth:
				return BuildingBlockConfiguration.Instance.MaximumDepth;
			case ObjectParameter.Width:
				return BuildingBlockConfiguration.Instance.MaximumWidth;
			case ObjectParameter.EaveHeight:
				return Math.Min(BuildingBlockConfiguration.Instance.MaximumEveHeight, RidgeHeight - BuildingBlock.RidgeEveMinimumDifference);
			case ObjectParameter.RidgeHeight:
			case ObjectParameter.TotalHeight:
				return BuildingBlockConfiguration.Instance.MaximumRidgeHeight;
			default:
				return null;
			}
		}

		public override object GetParameter(ObjectParameter paramType)
		{
			// Reads the fields directly and skips the properties. Heights fall through to the base
			// class.
			switch (paramType)
			{
			case ObjectParameter.Width:
				return mWidth;
			case ObjectParameter.Depth:
				return mDepth;
			default:
				return base.GetParameter(paramType);
			}
		}

		public override Dictionary<ObjectParameter, object> GetParameters()
		{
			return new Dictionary<ObjectParameter, object>
			{
				{
					ObjectParameter.Depth,
					this.Depth
				},
				{
					ObjectParameter.Width,
					this.Width
				},
				{
					ObjectParameter.RidgeHeight,
					base.RidgeHeight
				},
				{
					ObjectParameter.EaveHeight,
					base.EveHeight
				},
				{
					ObjectParameter.TotalHeight,
					base.TotalHeight
				}
			};
		}

		/// <summary>
		/// Depth changes only this block. Width is sent to the faces as their Depth parameter. Only
		/// a RidgeHeight change recomputes TotalHeight.
		/// </summary>
		protected override void SetParameterImpl(ObjectParameter param, object value)
		{
			switch (param)
			{
			case ObjectParameter.Depth:
				Depth = (double)value;
				break;
			case ObjectParameter.RidgeHeight:
				RidgeHeight = (double)value;
				TotalHeight = RidgeHeight + BuildingBlock.GlobalOffsetHeightSerie;
				foreach (ConnectionFace connectionFace3 in ConnectionFaces)
				{
					connectionFace3.UpdateParameters(param, (double)value);
				}
				break;
			case ObjectParameter.EaveHeight:
				EveHeight = (double)value;
				foreach (ConnectionFace connectionFace2 in ConnectionFaces)
				{
					connectionFace2.UpdateParameters(param, (double)value);
				}
				break;
			case ObjectParameter.Width:
				Width = (double)value;
				foreach (ConnectionFace connectionFace in ConnectionFaces)
				{
					connectionFace.UpdateParameters(ObjectParameter.Depth, (double)value);
				}
				break;
			}
		}

		/// <summary>
		/// Local layout, before Transform: index 0 front-left, 1 back-left, 2 back-right, 3
		/// front-right, and 4 the middle of the front edge. The front edge lies on y = 0 and the
		/// footprint extends toward negative y. With Width 4000 and Depth 3000 the points are
		/// (-2000,0), (-2000,-3000), (2000,-3000), (2000,0) and (0,0).
		/// </summary>
		protected override void GenerateVerticesImpl()
		{
			mActVertices = new List<Vect2>();
			mActVertices.Add(Transform(new Vect2((0.0 - Width) / 2.0, 0.0)));
			mActVertices.Add(Transform(new Vect2((0.0 - Width) / 2.0, 0.0 - Depth)));
			mActVertices.Add(Transform(new Vect2(Width / 2.0, 0.0 - Depth)));
			mActVertices.Add(Transform(new Vect2(Width / 2.0, 0.0)));
			mActVertices.Add(Transform(new Vect2(0.0, 0.0)));
		}

		public override void CreateWireframe(WireframeModel wireframe, WireframeGroup group)
		{
			List<WireframeVertex> list = new List<WireframeVertex>();
			wireframe.BeginOperation(group);
			// Vertices must exist before they are read below.
			EnsureVerticesGenerated();
			foreach (Vect2 mActVertex in mActVertices)
			{
				WireframeVertex wireframeVertex = wireframe.AddVertex(new Vect3(mActVertex, 0.0));
				list.Add(wireframeVertex);
			}
			// Indices 5–9 are the raised copies of 0–4 at the same list positions plus five. Only
			// index 9, above the front-edge midpoint, is raised to RidgeHeight. The others sit at
			// EveHeight.
			for (int i = 0; i < mActVertices.Count; i++)
			{
				WireframeVertex wireframeVertex2 = ((i != 4) ? wireframe.AddVertex(new Vect3(mActVertices[i].x, mActVertices[i].y, EveHeight)) : wireframe.AddVertex(new Vect3(mActVertices[i].x, mActVertices[i].y, RidgeHeight)));
				list.Add(wireframeVertex2);
			}
			// Only edges on the connected front side receive this connection: the ground edge 3–0,
			// the two roof edges through 9, and the vertical edges at 0 and 3.
			Connection connection = GetConnection(ConnectionFaces[0]);
			AddEdge(list[0], list[1], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
			AddEdge(list[1], list[2], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
			AddEdge(list[2], list[3], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
			AddEdge(list[3], list[0], ConnectionFaceEdgeType.GroundEdge, connection, wireframe);
			AddEdge(list[5], list[6], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
			AddEdge(list[6], list[7], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
			AddEdge(list[7], list[8], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
			AddEdge(list[8], list[9], ConnectionFaceEdgeType.RoofEdge, connection, wireframe);
			AddEdge(list[9], list[5], ConnectionFaceEdgeType.RoofEdge, connection, wireframe);
			AddEdge(list[0], list[5], ConnectionFaceEdgeType.WallEdge, connection, wireframe);
			AddEdge(list[1], list[6], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
			AddEdge(list[2], list[7], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
			AddEdge(list[3], list[8], ConnectionFaceEdgeType.WallEdge, connection, wireframe);
			AddEdge(list[6], list[9], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
			AddEdge(list[7], list[9], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
			// Face IDs are ID*100 plus an offset from 0 to 7. For example, a block with ID 7 gets
			// face IDs 700 to 707.
			CreateFace(wireframe, list, new int[4]
			{
				0,
				1,
				6,
				5
			}).BlockFaceID = ID * 100;
			CreateFace(wireframe, list, new int[4]
			{
				1,
				2,
				7,
				6
			}).BlockFaceID = ID * 100 + 1;
			CreateFace(wireframe, list, new int[4]
			{
				2,
				3,
				8,
				7
			}).BlockFaceID = ID * 100 + 2;
			// The five-sided front face, ID*100+3, is built only when nothing is connected to the
			// face. Otherwise that ID is left unused.
			if (ConnectionFaces[0].ConnectedBuildingBlock == null)
			{
				CreateFace(wireframe, list, new int[5]
				{
					3,
					0,
					5,
					9,
					8
				}).BlockFaceID = ID * 100 + 3;
			}
			// The three roof triangles all meet at the ridge vertex 9.
			CreateFace(wireframe, list, new int[3]
			{
				5,
				6,
				9
			}).BlockFaceID = ID * 100 + 4;
			CreateFace(wireframe, list, new int[3]
			{
				6,
				7,
				9
			}).BlockFaceID = ID * 100 + 5;
			CreateFace(wireframe, list, new int[3]
			{
				7,
				8,
				9
			}).BlockFaceID = ID * 100 + 6;
			// The ground face lists the footprint corners in reverse order, 3-2-1-0.
			CreateFace(wireframe, list, new int[4]
			{
				3,
				2,
				1,
				0
			}).BlockFaceID = ID * 100 + 7;
			// Closes the operation opened by BeginOperation, and asks for the faces to be updated.
			wireframe.EndOperation(EndOperationTasks.UpdateFaces);
		}

		public override void CreateDimensions()
		{
			mDimensions.Clear();
			// Dimensions are shown only when the chain holds more than one block. Otherwise the
			// cleared list stays empty.
			if (Chain.BlockCount > 1)
			{
				// The width dimension runs along the back edge and is offset outward by -Spacing
				// in y.
				Vect2 pt = Transform(new Vect2((0.0 - Width) / 2.0, 0.0 - Depth));
				Vect2 pt2 = Transform(new Vect2(Width / 2.0, 0.0 - Depth));
				mDimensions.Add(mWidthDimension.CreateDimension(new Vect3(pt, 0.0), new Vect3(pt2, 0.0), TransformOrientation(new Vect3(0.0, 0.0 - ParametricObjectDimension.Spacing, 0.0)), ObjectParameter.Width, this));
				pt = Transform(new Vect2((0.0 - Width) / 2.0, 0.0));
				// The depth dimension runs along the left edge and is offset by -Spacing in x.
				pt2 = Transform(new Vect2((0.0 - Width) / 2.0, 0.0 - Depth));
				mDimensions.Add(mDepthDimension.CreateDimension(new Vect3(pt, 0.0), new Vect3(pt2, 0.0), TransformOrientation(new Vect3(0.0 - ParametricObjectDimension.Spacing, 0.0, 0.0)), ObjectParameter.Depth, this));
				pt = Transform(new Vect2(Width / 2.0, 0.0 - Depth));
				pt2 = pt;
				// The eave dimension is a vertical line at the back-right corner. The ridge
				// dimension below is vertical at the front-edge midpoint.
				mDimensions.Add(ShapeReference.EveHeight.CreateDimension(new Vect3(pt, 0.0), new Vect3(pt2, EveHeight), TransformOrientation(new Vect3(0.0, 0.0 - ParametricObjectDimension.Spacing, 0.0)), ObjectParameter.EaveHeight, this));
				pt = Transform(new Vect2(0.0, 0.0));
				pt2 = pt;
				mDimensions.Add(ShapeReference.SymmetricRidgeHeight.CreateDimension(new Vect3(pt, 0.0), new Vect3(pt2, RidgeHeight), TransformOrientation(new Vect3(0.0, ParametricObjectDimension.Spacing, 0.0)), ObjectParameter.RidgeHeight, this));
			}
		}

		public void ReinterpretDimensions()
		{
			mWidthDimension.D = Width;
			mDepthDimension.D = Depth;
		}

		public void InitDimensions()
		{
			mWidthDimension.W = Width;
			mDepthDimension.W = Depth;
		}

		public void ComputeShapeFromW()
		{
			// Width passes true to UpdateDeltas, while depth uses the parameterless call. The
			// symmetric shape is computed last, after both deltas.
			mWidthDimension.UpdateDeltas(true);
			mDepthDimension.UpdateDeltas();
			ShapeReference.ComputeSymetricShapeFromW();
		}

		public eBlockDimentionCotationType getCotationSubType()
		{
			return eBlockDimentionCotationType.RUndefined;
		}

		public bool GetTiranVariables(out double length, out double H1, out double H2)
		{
			// Always sets all three outputs to zero and reports false.
			length = (H1 = (H2 = 0.0));
			return false;
		}

		public override object GetDimensionValue(ObjectParameter paramType)
		{
			switch (paramType)
			{
			// Eave and ridge values come from ShapeReference, while width and depth come from the
			// block's own dimensions.
			case ObjectParameter.EaveHeight:
				return ShapeReference.EveHeight.D;
			case ObjectParameter.Depth:
				return mDepthDimension.D;
			case ObjectParameter.Width:
				return mWidthDimension.D;
			case ObjectParameter.RidgeHeight:
				return ShapeReference.SymmetricRidgeHeight.D;
			default:
				return base.GetDimensionValue(paramType);
			}
		}

		public override void SetDimensionValue(ObjectParameter pParameter, object value)
		{
			switch (pParameter)
			{
			case ObjectParameter.EaveHeight:
				// Here the ridge is taken from ShapeReference.RidgeHeight. The RidgeHeight case
				// below uses SymmetricRidgeHeight and ComputeSymmetricShapeFromD instead.
				ShapeReference.EveHeight.D = (double)value;
				ShapeReference.ComputeShapeFromD();
				base.SetDimensionValue(ObjectParameter.EaveHeight, ShapeReference.EveHeight.W);
				base.SetDimensionValue(ObjectParameter.RidgeHeight, ShapeReference.RidgeHeight.W);
				break;
			case ObjectParameter.Depth:
				// The deltas are refreshed before the new D is stored. The block is then updated,
				// and the shape is recomputed last, so its derived eave and ridge W values reflect
				// the new depth.
				mDepthDimension.UpdateDeltas();
				mDepthDimension.D = (double)value;
				base.SetDimensionValue(ObjectParameter.Depth, mDepthDimension.W);
				BlockUpdater.Update(this);
				BlockUpdater.UpdateShapeReference(this);
				ShapeReference.ComputeShapeFromD();
				base.SetDimensionValue(ObjectParameter.EaveHeight, ShapeReference.EveHeight.W);
				base.SetDimensionValue(ObjectParameter.RidgeHeight, ShapeReference.RidgeHeight.W);
				break;
			case ObjectParameter.Width:
				mWidthDimension.UpdateDeltas();
				mWidthDimension.D = (double)value;
				base.SetDimensionValue(pParameter, mWidthDimension.W);
				break;
			case ObjectParameter.RidgeHeight:
				ShapeReference.SymmetricRidgeHeight.D = (double)value;
				ShapeReference.ComputeSymmetricShapeFromD();
				base.SetDimensionValue(ObjectParameter.EaveHeight, ShapeReference.EveHeight.W);
				base.SetDimensionValue(ObjectParameter.RidgeHeight, ShapeReference.SymmetricRidgeHeight.W);
				break;
			default:
				base.SetDimensionValue(pParameter, value);
				break;
			}
		}

		public override void InitConnectionFaceOffset()
		{
			ConnectionFaces[0].NumericId = 0;
			// Clearing first keeps the constructor call and the call from Read from registering
			// the face twice.
			mOffsetCalculators.Clear();
			mOffsetCalculators.Add(ConnectionFaces[0], Shape02FaceOrigo);
		}

		public override bool Read(BRANEREN_MemoryReader buffer, ContextLinker linker)
		{
			if (buffer.error())
			{
				return false;
			}
			base.Read(buffer, linker);
			// A version byte of 0 is followed by a second version byte that is read in its place.
			// Neither value changes what follows.
			byte b = buffer.readByte("Version");
			if (b == 0)
			{
				b = buffer.readByte("Version");
			}
			// Depth then Width, the same order Write uses. Both go through the setters, so each
			// assignment triggers an undo/redo notification.
			Depth = buffer.readDouble("Depth");
			Width = buffer.readDouble("Width");
			// Rebuilds the face offset registration after loading.
			InitConnectionFaceOffset();
			// Success depends only on the buffer's error state at the end. The result of base.Read
			// is not checked.
			return !buffer.error();
		}

		public override bool Write(BRANEREN_MemoryWriter buffer, ContextLinker linker)
		{
			if (buffer.error())
			{
				return false;
			}
			base.Write(buffer, linker);
			// Writes version 1. Read accepts this value, since only 0 triggers its extra read.
			buffer.writeByte(1, "Version");
			buffer.writeDouble(Depth, "Depth");
			buffer.writeDouble(Width, "Width");
			return !buffer.error();
		}

		public override byte GetTypeID()
		{
			// Fixed type identifier for this block class.
			return 14;
		}
	}
}
