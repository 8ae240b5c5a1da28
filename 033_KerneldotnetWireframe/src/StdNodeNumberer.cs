using System;
using System.Collections.Generic;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MathUtils;

namespace Kernel.dotnet.Wireframe
{
	/// <summary>
	/// Implementation des regles de moulinage standard
	/// </summary>
	public class StdNodeNumberer : NodeNumberer
	{
		#region Attributes
		/// <summary>
		/// Liste contenant les aretes normalisees sortantes.
		/// </summary>
		protected List<NormalizedEdge> m_numberedEdges;
		#endregion Attributes

		#region Initialisation
		/// <summary>
		/// Constructeur vide
		/// </summary>
		public StdNodeNumberer()
		{
			m_numberedEdges = new List<NormalizedEdge>(8);
			for (int i = 0; i < 8; i++)
				m_numberedEdges.Add(null);
		}

		/// <summary>
		/// Constructeur par copie.
		/// </summary>
		/// <param name="vertex">Vertex pour le moulinage.</param>
		public StdNodeNumberer(WireframeVertex vertex)
			: base(vertex)
		{
			m_numberedEdges = new List<NormalizedEdge>(8);
			for (int i = 0; i < 8; i++)
				m_numberedEdges.Add(null);
		}
		#endregion Initialisation

		#region Methods

		#region Public Methods
		/// <summary>
		/// Valide si la numerotation des extremite d'aretes est changeable pour l'evolution.
		/// </summary>
		/// <returns>Vrai si il peut y avoir evolution.</returns>
		public override bool IsNumberingValid()
		{
			List<NormalizedEdge> numberedEdges = new List<NormalizedEdge>();
			// The slots are read in this order so that, on a valid numbering, the projected angle
			// counterclockwise from the first present edge grows monotonically around the vertex.
			foreach (EdgeEndNumberInNode edgeEnd in new EdgeEndNumberInNode[]{
				EdgeEndNumberInNode.EdgeEnd1,
				EdgeEndNumberInNode.EdgeEnd8,
				EdgeEndNumberInNode.EdgeEnd4,
				EdgeEndNumberInNode.EdgeEnd6,
				EdgeEndNumberInNode.EdgeEnd2,
				EdgeEndNumberInNode.EdgeEnd7,
				EdgeEndNumberInNode.EdgeEnd3,
				EdgeEndNumberInNode.EdgeEnd5})
			{
				if (m_vertex.EndEdges[(int)edgeEnd] != null)
					numberedEdges.Add(new NormalizedEdge(m_vertex.EndEdges[(int)edgeEnd], m_vertex));
				else
					numberedEdges.Add(null);
			}

			Compute2DProjection(numberedEdges);
			double prevAngle = 0.0;
			// i stays 8 when every slot is empty, and then the second loop does not run and the
			// numbering counts as valid.
			int i = 8;
			for (int index = 0; index < 8; index++ )
			{
				if (numberedEdges[index] != null)
				{
					i = index;
					break;
				}
			}
			for (int index = i + 1; index < 8; index++)
			{
				if (numberedEdges[index] != null)
				{
					double angle = Vect3.EnclosingAngleCounterClockwise(numberedEdges[i].m_projectedEdge, numberedEdges[index].m_projectedEdge, new Vect3(0, 0, 1));
					if (angle < prevAngle)
						return false;
					else
						prevAngle = angle;
				}
			}
			return true;
		}


		/// <summary>
		/// Met a jour la numerotation des extremites d'aretes du sommet.
		/// </summary>
		public override void UpdateNumbering()
		{
			// The special cases are tried in this order; only the first matching one applies, and
			// UpdateStdNumbering is the fallback.
			if (m_vertex.IsVertex3D() == true && m_vertex.HasUpwardEdge() == false && m_vertex.EdgesCount == 3
				&& m_vertex.VerticalEdgesCount == 0 && m_vertex.HorizontalEdgesCount == 1 && m_vertex.Is3Symetric() == false)
				UpdateStupidBlockNumbering();
			else if (m_vertex.IsVertex3D() == true && m_vertex.HasUpwardEdge() == false && m_vertex.EdgesCount == 4
					 && m_vertex.VerticalEdgesCount == 0 && m_vertex.HorizontalEdgesCount == 1 && m_vertex.HasOrthogonalEdges() == true)
				UpdateStupidBlockNumbering();
			else if (m_vertex.IsVertex3D() == true && m_vertex.HasUpwardEdge() == false && m_vertex.EdgesCount >= 4
					 && m_vertex.VerticalEdgesCount == 0 && m_vertex.HorizontalEdgesCount >= 2)
				UpdateRayonnanteLTNumbering();
			else if (m_vertex.IsVertex3D() == true && m_vertex.EdgesCount == 3
				&& m_vertex.VerticalEdgesCount == 1 && m_vertex.HorizontalEdgesCount == 1
				&& m_vertex.HasUpwardEdge() == true && m_vertex.HasDownwardEdge() == true)
				UpdateBlockCornerNumbering();
			else
				UpdateStdNumbering();
		}

		
		public void UpdateStupidBlockNumbering()
		{
			List<NormalizedEdge> normalizedEdges = NormalizedEdges;
			// Copy taken before the picking steps remove edges, so the diagonal pass still sees
			// every edge.
			List<NormalizedEdge> normalizedEdges2 = new List<NormalizedEdge>(normalizedEdges);

			// Calcul des projections 2D des aretes pour determiner les differents angles
			Compute2DProjection(normalizedEdges);

			this.Reorder2DProjection(normalizedEdges);

			// Recupere l'arête en extremite 2 car celle-ci sera forcement notre arete de reference
			UpdateNumHorizontalStrict(normalizedEdges, EdgeEndNumberInNode.EdgeEnd2);

			// Recupere l'autre arete horizontale
			UpdateNumMostOppositeToEdgeEnd2(normalizedEdges);

			// Recupere l'arete en extremite 3
			UpdateNumMoreHorizontal(normalizedEdges, EdgeEndNumberInNode.EdgeEnd3);

			// Ordering must happen before diagonals, because UpdateDiagonals keys the diagonal
			// slots off the final positions of slots 1 to 4.
			OrderNum();

			// Restores the full edge list; the working list has been consumed by the slot
			// assignments.
			normalizedEdges = normalizedEdges2;
		  
			Reorder2DProjection(normalizedEdges);

			UpdateDiagonals(normalizedEdges);

			UpdateNumberedEdges();
		}

		
		public void UpdateRayonnanteLTNumbering()
		{
			List<NormalizedEdge> normalizedEdges = NormalizedEdges;
			List<NormalizedEdge> normalizedEdges2 = new List<NormalizedEdge>(normalizedEdges);

			// Calcul des projections 2D des aretes pour determiner les differents angles
			Compute2DProjection(normalizedEdges);

			this.Reorder2DProjection(normalizedEdges);

			// Recupere les aretes consecutives formant le plus grand angle en extremites 3 et 4
			this.Set_3_4_BiggerAngle(normalizedEdges);

			// Recupere l'arete horizontale en extremite 1
			UpdateNumHorizontalStrict(normalizedEdges, EdgeEndNumberInNode.EdgeEnd1);

			OrderNum();

			normalizedEdges = normalizedEdges2;

			Reorder2DProjection(normalizedEdges);

			UpdateDiagonals(normalizedEdges);

			UpdateNumberedEdges();
		}

		public void UpdateBlockCornerNumbering()
		{
			List<NormalizedEdge> normalizedEdges = NormalizedEdges;

			// Calcul des projections 2D des aretes pour determiner les differents angles
			Compute2DProjection(normalizedEdges);

			this.Reorder2DProjection(normalizedEdges);

			// Recupere l'arete la plus verticale en extremite 1
			UpdateNumMoreVertical(normalizedEdges, EdgeEndNumberInNode.EdgeEnd1);

			UpdateNumMoreVertical(normalizedEdges, EdgeEndNumberInNode.EdgeEnd2);

			UpdateNumMoreHorizontal(normalizedEdges, EdgeEndNumberInNode.EdgeEnd3);

			OrderNum();

			UpdateNumberedEdges();
		}

		/// <summary>
		/// Numerotation standard des extremites d'aretes du sommet.
		/// </summary>
		public void UpdateStdNumbering()
		{
			// Clearing first means an early return with more than 8 edges leaves every end slot
			// empty on the vertex.
			for (int i = 0; i < 8; i++)
				m_numberedEdges[i] = null;

			// si on ne peut pas trouver de solution pour numeroter on arrete
			if (this.NormalizedEdges.Count > 8)
				return;
			else if (this.NormalizedEdges.Count == 2)
				Update2EdgesStdNumbering();
			else
				UpdateDefaultStdNumbering();

			UpdateNumberedEdges();
		}


		/// <summary>
		/// Numerotation standard dans le cas general (autre que deux aretes).
		/// </summary>
		public void UpdateDefaultStdNumbering()
		{
			List<NormalizedEdge> normalizedEdges = NormalizedEdges;
			List<NormalizedEdge> normalizedEdges2 = new List<NormalizedEdge>(normalizedEdges);

			if (Is3Faces90AngleUpCorner(normalizedEdges))
			{
				Compute2DProjection(normalizedEdges);
				// -- calcul de l'indice 1
				UpdateNumFirstMoreVertical(normalizedEdges);
				// The order in which slots 4 and 2 are filled depends on whether edge 1 lies less
				// than half a turn counterclockwise from edge 0, since each call takes the first
				// horizontal edge still left.
				if (Utility.EnclosingAngleCounterClockwise(normalizedEdges[0].m_projectedEdge, normalizedEdges[1].m_projectedEdge, new Vect3(0, 0, 1)) < Math.PI)
				{
					// -- calcul de l'indice 4
					UpdateNumHorizontalStrict(normalizedEdges, EdgeEndNumberInNode.EdgeEnd4);
					// -- calcul de l'indice 2
					UpdateNumHorizontalStrict(normalizedEdges, EdgeEndNumberInNode.EdgeEnd2);
				}
				else
				{
					// -- calcul de l'indice 2
					UpdateNumHorizontalStrict(normalizedEdges, EdgeEndNumberInNode.EdgeEnd2);
					// -- calcul de l'indice 4
					UpdateNumHorizontalStrict(normalizedEdges, EdgeEndNumberInNode.EdgeEnd4);
				}
			}
			else if (Compute2DProjection(normalizedEdges) || (m_vertex.Normal.Length == 0))
			{
				// on cherche d'abord les couples d'aretes horizontales alignees
				UpdateNumHorizontalStrictRunningThrough(normalizedEdges);
				UpdateNumMostVerticalRunningThrough(normalizedEdges);
				UpdateNumMostHorizontalRunningThrough(normalizedEdges);
				UpdateNumFirstHorizontalStrict(normalizedEdges);
				UpdateNumSecondHorizontalStrict(normalizedEdges);
				UpdateNumFirstMoreVertical(normalizedEdges);
				UpdateNumMostOppositeToFirstVertical(normalizedEdges);
				UpdateNumFirstMoreHorizontal(normalizedEdges);
				UpdateNumSecondMoreHorizontal(normalizedEdges);
			}
			else
			{
				UpdateNumHorizontalStrictRunningThrough(normalizedEdges);
				// Without a usable projection, remaining edges are placed in diagonal slots 5 to 8
				// in list order, then any leftovers fill empty slots from slot 1.
				SetOthersAsDiagonal(normalizedEdges);
				FillRemainingEdges(normalizedEdges);
			}

			OrderNum();

			// Skips the diagonal pass when no edges remain, because UpdateDiagonals would index an
			// empty list.
			if (normalizedEdges.Count > 0)
			{
				normalizedEdges = normalizedEdges2;

				Reorder2DProjection(normalizedEdges);
				UpdateDiagonals(normalizedEdges);
			}
		}


		/// <summary>
		/// Numérote dans le cas de deux aretes issues du sommet.
		/// </summary>
		public void Update2EdgesStdNumbering()
		{
			List<NormalizedEdge> normalizedEdges = NormalizedEdges;

			if (!(BetterCompute2DProjection(normalizedEdges) || m_vertex.Normal.Length == 0))
				return;
			// --  on calcule la plus verticale
			UpdateNumMoreMostlyVertical(normalizedEdges, EdgeEndNumberInNode.EdgeEnd1);
			// Records whether the vertical pick succeeded (one edge left) to decide which slot the
			// remaining edge takes.
			bool count1 = normalizedEdges.Count == 1;
			UpdateNumMoreMostlyHorizontal(normalizedEdges, EdgeEndNumberInNode.EdgeEnd3);

			if (normalizedEdges.Count == 1)
			{
				// Uses the full list, not the working one, so both original edges are compared.
				bool isParalleleToPrevious = NormalizedEdges[0].m_edge.Segment.IsParallelTo(NormalizedEdges[1].m_edge.Segment);
				if (count1)
				{
					// -- on calcul la troisieme distincte des precedentes
					EdgeEndNumberInNode nextIndex = isParalleleToPrevious ? EdgeEndNumberInNode.EdgeEnd2 : EdgeEndNumberInNode.EdgeEnd3;
					UpdateNumMoreMostlyVertical(normalizedEdges, nextIndex);
				}
				else
				{
					// -- on calcul la troisieme distincte des precedentes
					EdgeEndNumberInNode nextIndex = isParalleleToPrevious ? EdgeEndNumberInNode.EdgeEnd4 : EdgeEndNumberInNode.EdgeEnd1;
					UpdateNumMoreMostlyHorizontal(normalizedEdges, nextIndex);
				}
			}
			// Cas classique ou les aretes ne sont pas alignees
			OrderNum();
		}

		/// <summary>
		/// Mise a jour des aretes numerotees dans le noeud.
		/// </summary>
		protected void UpdateNumberedEdges()
		{
			// Overwrites all eight vertex end slots, clearing those left unnumbered.
			for (int i = 0; i < m_numberedEdges.Count; i++)
			{
				if (m_numberedEdges[i] == null)
					m_vertex.EndEdges[i] = null;
				else
					m_vertex.EndEdges[i] = m_numberedEdges[i].m_edge;
			}
		}
		#endregion Public Methods

		#region Protected
		private static bool Is3Faces90AngleUpCorner(List<NormalizedEdge> edges)
		{
			foreach (NormalizedEdge edge in edges)
			{
				// Every edge must border at least two faces.
				if (edge.m_edge.FacesCount < 2)
					return false;
			}
			if (edges.Count == 3)
			{
				Vect3 refZ = -Vect3.UnitZ;
				// Matches a right-angled corner: the third edge is the cross product of the other
				// two in either order. If neither of the first two points straight down, the third
				// must; otherwise it is accepted as is.
				if (Vect3.Cross(edges[0].m_normalizedEdge, edges[1].m_normalizedEdge).ApproximateEquals(ref edges[2].m_normalizedEdge) ||
				    Vect3.Cross(edges[1].m_normalizedEdge, edges[0].m_normalizedEdge).ApproximateEquals(ref edges[2].m_normalizedEdge))
				{
					if (!edges[0].m_normalizedEdge.ApproximateEquals(ref refZ) &&
					    !edges[1].m_normalizedEdge.ApproximateEquals(ref refZ))
					{
						return edges[2].m_normalizedEdge.ApproximateEquals(ref refZ);
					}
					return true;
				}
			}
			return false;
		}

		private static int FindFirstHorizontalIndex(List<NormalizedEdge> edges)
		{
			for (int i = 0; i < edges.Count; i++)
			{
				if (edges[i].IsHorizontal())
					return i;
			}
			return -1;
		}
		/// <summary>
		/// Recupere le couple d'aretes horizontales opposees les plus en haut Num_4 et Num_3.
		/// </summary>
		/// <param name="edges">Liste des aretes à numeroter.</param>
		public void UpdateNumHorizontalStrictRunningThrough(List<NormalizedEdge> edges)
		{
			int firstHorizontalIndex = FindFirstHorizontalIndex(edges);
			if (firstHorizontalIndex >= 0)
			{
				NormalizedEdge refEdge = edges[firstHorizontalIndex];

				for (int i = firstHorizontalIndex + 1; i < edges.Count; i++)
				{
					if (refEdge.RunThrough(edges[i]))
					{
						// The first horizontal edge goes in slot 3 and the first later edge it
						// runs through goes in slot 4.
						m_numberedEdges[2] = refEdge;
						m_numberedEdges[3] = edges[i];
						edges.Remove(edges[i]);
						edges.Remove(refEdge);
						break;
					}
				}
			}
		}

		/// <summary>
		/// Recuperer les aretes les plus proche de la verticale en prennant garde qu'il
		/// verifient run Through (e.g. m_vertex.Is3Symetric() == false).
		/// </summary>
		/// <param name="edges">Liste des aretes à numeroter.</param>
		public void UpdateNumMostVerticalRunningThrough(List<NormalizedEdge> edges)
		{
			List<NormalizedEdge[]> candidates = new List<NormalizedEdge[]>();
			for (int i = 0; i < edges.Count - 1; i++)
			{
				for (int j = i + 1; j < edges.Count; j++)
				{
					if (edges[i].RunThrough(edges[j]))
						candidates.Add(new NormalizedEdge[] { edges[i], edges[j] });
				}
			}

			if (candidates.Count > 0)
			{
				double dotProduct = Math.Abs(Vect3.Dot(candidates[0][0].m_normalizedEdge, new Vect3(0, 0, 1)));
				int bestCandidateIndex = 0;
				double angle = Vect3.EnclosingAngle(candidates[0][0].m_normalizedEdge, new Vect3(0, 0, 1));

				for (int i = 1; i < candidates.Count; i++)
				{
					double tempDotProduct = Math.Abs(Vect3.Dot(candidates[i][0].m_normalizedEdge, new Vect3(0, 0, 1)));
					if (tempDotProduct > dotProduct)
					{
						angle = Vect3.EnclosingAngle(candidates[i][0].m_normalizedEdge, new Vect3(0, 0, 1));
						dotProduct = tempDotProduct;
						bestCandidateIndex = i;
					}
				}

				Vect3 normal = m_vertex.Normal;
				double angleLimit = Math.PI / 4;
				if (normal.LengthSquared > 0.1)
				{
					// Flipping z folds downward normals onto the upper half so the angle with Z
					// stays within 0..π/2.
					if (normal.z < 0)
						normal.z = -normal.z;
					double angleWithNormal = Vect3.EnclosingAngle(normal, new Vect3(0, 0, 1));
					angleLimit = (Math.PI - angleWithNormal) / 2;
				}
				
				// The limit narrows as the vertex normal tilts from Z: a horizontal normal gives
				// (π − π/2)/2 = π/4, and a normal along Z gives π/2, accepting any pair. Both the
				// upward and downward cones are accepted because the angle is compared against π −
				// limit too.
				if (angle < angleLimit || angle > Math.PI - angleLimit)
				{
					m_numberedEdges[0] = candidates[bestCandidateIndex][0];
					m_numberedEdges[1] = candidates[bestCandidateIndex][1];
					edges.Remove(candidates[bestCandidateIndex][0]);
					edges.Remove(candidates[bestCandidateIndex][1]);
				}
			}
				
		}

		/// <summary>
		/// Recuperer les deux aretes qui courent run Through les plus horizontales (e.g. m_vertex.Is3Symetric() == false).
		/// </summary>
		/// <param name="edges">Liste des aretes à numeroter.</param>
		public void UpdateNumMostHorizontalRunningThrough(List<NormalizedEdge> edges)
		{
			// Skipped when an aligned horizontal pair was already put in slots 3 and 4.
			if (m_numberedEdges[2] == null)
			{
				List<NormalizedEdge[]> candidates = new List<NormalizedEdge[]>();
				for (int i = 0; i < edges.Count; i++)
				{
					for (int j = i + 1; j < edges.Count; j++)
					{
						if (edges[i].RunThrough(edges[j]))
							candidates.Add(new NormalizedEdge[] { edges[i], edges[j] });
					}
				}

				if (candidates.Count > 0)
				{
					double dotProduct = Math.Abs(Vect3.Dot(candidates[0][0].m_normalizedEdge, new Vect3(0, 0, 1)));
					int bestCandidateIndex = 0;

					for (int i = 1; i < candidates.Count; i++)
					{
						double tempDotProduct = Math.Abs(Vect3.Dot(candidates[i][0].m_normalizedEdge, new Vect3(0, 0, 1)));
						if (tempDotProduct < dotProduct)
						{
							dotProduct = tempDotProduct;
							bestCandidateIndex = i;
						}
					}
					m_numberedEdges[2] = candidates[bestCandidateIndex][0];
					m_numberedEdges[3] = candidates[bestCandidateIndex][1];

					edges.Remove(candidates[bestCandidateIndex][0]);
					edges.Remove(candidates[bestCandidateIndex][1]);
				}
			}
		}


		/// <summary>
		/// Recupere la premiere arete horizontale en extremite 3.
		/// </summary>
		/// <param name="edges">Liste des aretes à numeroter.</param>
		public void UpdateNumFirstHorizontalStrict(List<NormalizedEdge> edges)
		{
			this.UpdateNumHorizontalStrict(edges, EdgeEndNumberInNode.EdgeEnd3);
		}

		/// <summary>
		/// Recupere la premiere arete horizontale en extremite 4 s'il n'y a pas
		/// d'aretes parallele et de meme sens pour la lecture de dessin en 2D.
		/// </summary>
		/// <param name="edges">Liste des aretes à numeroter.</param>
		public void UpdateNumSecondHorizontalStrict(List<NormalizedEdge> edges)
		{
			this.UpdateNumHorizontalStrict(edges, EdgeEndNumberInNode.EdgeEnd4);
		}

		/// <summary>
		/// Recupere la premiere arete horizontale en extremite donnee \a number
		/// s'il n'y a pas d'aretes parallele et de meme sens pour la lecture de dessin en 2D.
		/// </summary>
		/// <param name="edges">Liste des aretes à numeroter.</param>
		public void UpdateNumHorizontalStrict(List<NormalizedEdge> edges, EdgeEndNumberInNode number)
		{
			if (m_numberedEdges[(int)number] == null)
			{
				for (int i = 0; i < edges.Count; i++)
				{
					if (edges[i].IsHorizontal())
					{
						m_numberedEdges[(int)number] = edges[i];
						edges.Remove(edges[i]);
						break;
					}
				}
			}
		}

		/// <summary>
		/// Recupere l'arete la plus verticale en extremite 1.
		/// </summary>
		/// <param name="edges">Liste des aretes à numeroter.</param>
		public void UpdateNumFirstMoreVertical(List<NormalizedEdge> edges)
		{
			this.UpdateNumMoreVertical(edges, EdgeEndNumberInNode.EdgeEnd1);
		}

		/// <summary>
		/// Recupere l'autre arete horizontale.
		/// </summary>
		/// <param name="edges">Liste des aretes à numeroter.</param>
		public void UpdateNumMostOppositeToEdgeEnd2(List<NormalizedEdge> edges)
		{
			if (edges.Count > 0)
			{
				// Requires slot 2 to be filled already; this method assumes
				// UpdateNumHorizontalStrict placed an edge there.
				Vect3 refVect = m_numberedEdges[1].m_normalizedEdge;
				if (m_numberedEdges[0] == null)
				{
					double angle = -1;
					int bestCandidateIndex = -1;
					for (int i = 0; i < edges.Count; i++)
					{
						double tempAngle = Vect3.EnclosingAngle(edges[i].m_normalizedEdge, refVect);
						if (tempAngle > angle)
						{
							angle = tempAngle;
							bestCandidateIndex = i;
						}
					}

					if (bestCandidateIndex >= 0)
					{
						m_numberedEdges[0] = edges[bestCandidateIndex];
						edges.Remove(edges[bestCandidateIndex]);
					}
				}
			}
		}

		/// <summary>
		/// Recupere l'autre arete verticale.
		/// </summary>
		/// <param name="edges">Liste des aretes à numeroter.</param>
		public void UpdateNumMostOppositeToFirstVertical(List<NormalizedEdge> edges)
		{
			if (edges.Count > 0)
			{
				Vect3 refVect = m_numberedEdges[0].m_normalizedEdge;
				if (m_numberedEdges[1] == null)
				{
					double angle = -1;
					int bestCandidateIndex = -1;
					for (int i = 0; i < edges.Count; i++)
					{
						double tempAngle = Vect3.EnclosingAngle(edges[i].m_normalizedEdge, refVect);
						if (tempAngle > angle)
						{
							angle = tempAngle;
							bestCandidateIndex = i;
						}
					}

					if (bestCandidateIndex >= 0)
					{
						Vect3 normal1 = m_numberedEdges[0].m_edge.Normal;
						Vect3 normal2 = edges[bestCandidateIndex].m_edge.Normal;
						// Edges sharing a normal, or a three-edge vertex whose candidate has one
						// face, need more than 135° to be opposite; otherwise any angle is
						// accepted once slot 3 or 4 is filled.
						if (Vect3.EqualNormals(ref normal1, ref normal2, ref ApproximateComparer.LargeTolerance) || (Vertex.EdgesCount == 3 && edges[bestCandidateIndex].m_edge.FacesCount == 1))
						{
							if ((angle > (3 * Math.PI / 4)) ||
								(m_numberedEdges[0].m_edge.FacesCount == 1 && Vertex.EdgesCount == 3))
							{
								m_numberedEdges[1] = edges[bestCandidateIndex];
								edges.Remove(edges[bestCandidateIndex]);
							}
						}
						else if (m_numberedEdges[2] != null || m_numberedEdges[3] != null || angle > (3 * Math.PI / 4))
						{
							m_numberedEdges[1] = edges[bestCandidateIndex];
							edges.Remove(edges[bestCandidateIndex]);
						}
					}
				}
				// With all four slots filled, if edge 1 and edge 2 turn the same way about edge 3
				// in projection, the vertical pair does not straddle the horizontal one, so edge 2
				// is handed back to the pool for the diagonal pass.
				if (m_numberedEdges[0] != null && m_numberedEdges[1] != null && m_numberedEdges[2] != null && m_numberedEdges[3] != null)
				{
					Vect3 n1 = m_numberedEdges[0].m_projectedEdge;
					Vect3 n2 = m_numberedEdges[1].m_projectedEdge;
					Vect3 n3 = m_numberedEdges[2].m_projectedEdge;
					Vect3 n4 = m_numberedEdges[3].m_projectedEdge;

					Vect3 vect1 = Vect3.Cross(n1, n3);
					vect1.Normalize();
					Vect3 vect2 = Vect3.Cross(n2, n3);
					vect2.Normalize();

					vect1 -= vect2;
					if (vect1.Length < 0.0001)
					{
						edges.Add(m_numberedEdges[1]);
						m_numberedEdges[1] = null;
					}
				}
				else if (m_numberedEdges[0] != null && m_numberedEdges[2] != null && m_numberedEdges[3] != null)
				{
					Vect3 n1 = m_numberedEdges[0].m_projectedEdge;
					Vect3 n3 = m_numberedEdges[2].m_projectedEdge;
					Vect3 n4 = m_numberedEdges[3].m_projectedEdge;

					Vect3 vect1 = Vect3.Cross(n1, n3);
					vect1.Normalize();
					Vect3 vect2 = Vect3.Cross(n1, n4);
					vect2.Normalize();

					// Edges 1, 3 and 4 project onto one line direction; when 3 and 4 both lie
					// within about a right angle of edge 1 and close together, the one nearer edge
					// 1 is released.
					if (Math.Abs(Vect3.Dot(vect1, vect2)) > 0.9999)
					{
						double ang12 = Vect3.EnclosingAngle(n1, n3);
						double ang13 = Vect3.EnclosingAngle(n1, n4);
						double ang34 = Vect3.EnclosingAngle(n3, n4);
						// This bound is a hair above π/2 so exactly perpendicular projections
						// still pass the test.
						if ((ang12 < 1.5715821178538234) &&
							(ang13 < 1.5715821178538234) &&
							(ang34 < Math.Max(ang12, ang13)))
						{
							if (ang12 < ang13)
							{
								edges.Add(m_numberedEdges[2]);
								m_numberedEdges[2] = null;
							}
							else
							{
								edges.Add(m_numberedEdges[3]);
								m_numberedEdges[3] = null;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Recupere l'arete verticale en extremite donnee \a number.
		/// </summary>
		/// <param name="edges">Liste des aretes à numeroter.</param>
		/// <param name="number">Le numero de l'extremite pour mettre l'arete verticale</param>
		public void UpdateNumMoreVertical(List<NormalizedEdge> edges, EdgeEndNumberInNode number)
		{
			if ((edges.Count > 0) && (m_numberedEdges[(int)number] == null))
			{
				double angle = Math.Abs(Vect3.Dot(edges[0].m_normalizedEdge, new Vect3(0, 0, 1)));
				int bestCandidateIndex = 0;
				for (int i = 1; i < edges.Count; i++)
				{
					double tempAngle = Math.Abs(Vect3.Dot(edges[i].m_normalizedEdge, new Vect3(0, 0, 1)));
					if (tempAngle > angle)
					{
						angle = tempAngle;
						bestCandidateIndex = i;
					}
				}
				NormalizedEdge edge = edges[bestCandidateIndex];
				m_numberedEdges[(int)number] = edge;
				edges.Remove(edge);
			}
		}

		/// <summary>
		/// Recupere l'arete la plus verticale en extremite donnee \a number.
		/// </summary>
		/// <param name="edges">Liste des aretes à numeroter.</param>
		/// <param name="number">Le numero de l'extremite pour mettre l'arete verticale</param>
		public void UpdateNumMoreMostlyVertical(List<NormalizedEdge> edges, EdgeEndNumberInNode number)
		{
			if ((edges.Count == 0) || (m_numberedEdges[(int)number] != null))
				return;
			// Only projections with |y| above cos 45° count, so an edge at exactly 45° is treated
			// as vertical here, thanks to the small tolerance.
			double angle = Math.Cos(Math.PI / 4) - 1e-06;
			int bestCandidateIndex = -1;
			for (int i = 0; i < edges.Count; i++)
			{
				double tempAngle = Math.Abs(edges[i].m_projectedEdge.y);
				if (tempAngle > angle)
				{
					angle = tempAngle;
					bestCandidateIndex = i;
				}
			}

			if (bestCandidateIndex < 0)
				return;
			NormalizedEdge edge = edges[bestCandidateIndex];
			m_numberedEdges[(int)number] = edge;
			edges.Remove(edge);
		}

		/// <summary>
		/// Recupere l'arete la plus horizontale en extremite donnee \a number.
		/// </summary>
		/// <param name="edges">Liste des aretes à numeroter.</param>
		/// <param name="number">Le numero de l'extremite pour mettre l'arete horizontale</param>
		public void UpdateNumMoreMostlyHorizontal(List<NormalizedEdge> edges, EdgeEndNumberInNode number)
		{
			if ((edges.Count == 0) || (m_numberedEdges[(int)number] != null))
				return;
			// The mirror threshold: |y| below cos 45° plus tolerance counts as horizontal, so an
			// exact 45° edge qualifies for either test.
			double angle = Math.Cos(Math.PI / 4) + 1e-06;
			int bestCandidateIndex = -1;
			for (int i = 0; i < edges.Count; i++)
			{
				double tempAngle = Math.Abs(edges[i].m_projectedEdge.y);
				if (tempAngle < angle)
				{
					angle = tempAngle;
					bestCandidateIndex = i;
				}
			}

			if (bestCandidateIndex < 0)
				return;
			NormalizedEdge edge = edges[bestCandidateIndex];
			m_numberedEdges[(int)number] = edge;
			edges.Remove(edge);
		}

		/// <summary>
		/// Recuperer l'arete la plus horizontale en extremite 3.
		/// </summary>
		/// <param name="edges">Liste des aretes à numeroter.</param>
		public void UpdateNumFirstMoreHorizontal(List<NormalizedEdge> edges)
		{
			this.UpdateNumMoreHorizontal(edges, EdgeEndNumberInNode.EdgeEnd3);
		}

		/// <summary>
		/// Recuperer l'arete la plus horizontale en extremite 4.
		/// </summary>
		/// <param name="edges">Liste des aretes à numeroter.</param>
		public void UpdateNumSecondMoreHorizontal(List<NormalizedEdge> edges)
		{
			this.UpdateNumMoreHorizontal(edges, EdgeEndNumberInNode.EdgeEnd4);
			if (m_numberedEdges[0] != null && m_numberedEdges[1] != null && m_numberedEdges[2] != null && m_numberedEdges[3] != null)
			{
				Vect3 n1 = m_numberedEdges[0].m_projectedEdge;
				Vect3 n2 = m_numberedEdges[1].m_projectedEdge;
				Vect3 n3 = m_numberedEdges[2].m_projectedEdge;
				Vect3 n4 = m_numberedEdges[3].m_projectedEdge;

				// Uses the direction from edge 2 to edge 1 as the vertical axis; if edges 3 and 4
				// fall on the same side of it they are not opposite, so edge 4 is released.
				n1 = n1 - n2;
				n1.Normalize();
				Vect3 vect1 = Vect3.Cross(n3, n1);
				vect1.Normalize();
				Vect3 vect2 = Vect3.Cross(n4, n1);
				vect2.Normalize();

				vect1 = vect1 - vect2;
				if (vect1.Length < 0.0001)
				{
					edges.Add(m_numberedEdges[3]);
					m_numberedEdges[3] = null;
				}
			}
			else if (m_numberedEdges[0] != null && m_numberedEdges[1] != null && m_numberedEdges[2] != null)
			{
				Vect3 n1 = m_numberedEdges[0].m_projectedEdge;
				Vect3 n2 = m_numberedEdges[1].m_projectedEdge;
				Vect3 n3 = m_numberedEdges[2].m_projectedEdge;

				Vect3 vect1 = Vect3.Cross(n3, n1);
				vect1.Normalize();
				Vect3 vect2 = Vect3.Cross(n3, n2);
				vect2.Normalize();

				// Mirror of the check in UpdateNumMostOppositeToFirstVertical with the roles
				// swapped: edge 3 is the reference and the closer of edges 1 and 2 is released.
				if (Math.Abs(Vect3.Dot(vect1, vect2)) > 0.9999)
				{
					double ang13 = Vect3.EnclosingAngle(n3, n1);
					double ang14 = Vect3.EnclosingAngle(n3, n2);
					double ang34 = Vect3.EnclosingAngle(n1, n2);
					if ((ang13 < 1.5715821178538234) &&
						(ang14 < 1.5715821178538234) &&
						(ang34 < Math.Max(ang13, ang14)))
					{
						if (ang13 < ang14)
						{
							edges.Add(m_numberedEdges[0]);
							m_numberedEdges[0] = null;
						}
						else
						{
							edges.Add(m_numberedEdges[1]);
							m_numberedEdges[1] = null;
						}
					}
				}
			}
		}

		/// <summary>
		/// Recupere l'arete la plus horizontale en extremite donnee \a number.
		/// </summary>
		/// <param name="edges">Liste des aretes à numeroter.</param>
		/// <param name="number">Le numero de l'extremite pour mettre l'arete horizontale</param>
		public void UpdateNumMoreHorizontal(List<NormalizedEdge> edges, EdgeEndNumberInNode number)
		{
			if ((edges.Count > 0) && (m_numberedEdges[(int)number] == null))
			{
				double angle = Math.Abs(Vect3.Dot(edges[0].m_normalizedEdge, new Vect3(0, 0, 1)));
				int bestCandidateIndex = 0;
				for (int i = 1; i < edges.Count; i++)
				{
					double tempAngle = Math.Abs(Vect3.Dot(edges[i].m_normalizedEdge, new Vect3(0, 0, 1)));
					if (tempAngle < angle)
					{
						angle = tempAngle;
						bestCandidateIndex = i;
					}
				}
				m_numberedEdges[(int)number] = edges[bestCandidateIndex];
				edges.Remove(edges[bestCandidateIndex]);
			}
		}

		/// <summary>
		/// Ordonner (selon le reperè trigo xy) l'arete 0 par rapport a l'arete 1 et l'arete 2 par rapport à l'arete 3.
		/// </summary>
		public void OrderNum()
		{
			if (m_numberedEdges[0] != null && m_numberedEdges[1] != null)
			{
				// Puts the lower edge (smaller z) in slot 1 and the higher one in slot 2.
				if (m_numberedEdges[0].m_normalizedEdge.z > m_numberedEdges[1].m_normalizedEdge.z)
				{
					NormalizedEdge d = m_numberedEdges[0];
					m_numberedEdges[0] = m_numberedEdges[1];
					m_numberedEdges[1] = d;
				}
			}

			if (m_numberedEdges[0] != null && m_numberedEdges[2] != null)
			{
				// Slot 3 must lie on the positive side of the plane spanned by edge 1 and the
				// vertex normal; otherwise slots 3 and 4 are swapped, which can move a null into
				// slot 3.
				Vect3 normal1 = Vect3.Cross(m_numberedEdges[0].m_normalizedEdge, m_vertex.Normal);
				if (Vect3.Dot(m_numberedEdges[2].m_normalizedEdge, normal1) < 0)
				{
					NormalizedEdge d = m_numberedEdges[3];
					m_numberedEdges[3] = m_numberedEdges[2];
					m_numberedEdges[2] = d;
				}
			}
		}


		#region Private methods
		/// <summary>
		/// Angle entre deux vecteurs du repère du vertex
		/// </summary>
		protected double angle(Vect3 origin, Vect3 v)
		{
			return Utility.EnclosingAngleCounterClockwise(origin, v, new Vect3(0, 0, 1));
		}

		/// <summary>
		/// Angle entre un vecteur v et le repère du vertex
		/// </summary>
		protected double angle(Vect3 v)
		{
			return angle(new Vect3(1.0, 0, 0), v);
		}


		/// <summary>
		/// Comparaison
		/// </summary>
		protected int compare(NormalizedEdge A, NormalizedEdge B)
		{
			double a = angle(A.m_projectedEdge);
			double b = angle(B.m_projectedEdge);
			if (a < b)
				return -1;
			else if (a > b)
				return 1;
			else
				return 0;
		}

		/// <summary>
		/// Reordonne la liste des aretes projetees par rapport au vertex.
		/// </summary>
		public void Reorder2DProjection(List<NormalizedEdge> edges)
		{
			// Sorts by counterclockwise angle from +X in the XY projection, which gives the cyclic
			// order UpdateDiagonals walks around.
			edges.Sort(this.compare);
		}
		#endregion

		/// <summary>
		/// Recupere les deux aretes diagonales opposees les plus en haut ou les plus en bas dans les cas ou
		/// les quatre aretes diagonales ont été numerotees.
		/// </summary>
		/// <param name="edges">Liste des aretes à numeroter.</param>
		public void UpdateDiagonals(List<NormalizedEdge> edges)
		{
			// Rotates the angle-sorted list until an unnumbered edge directly follows a numbered
			// one, then gives it the slot paired with its predecessor (0→7, 1→6, 2→4, 3→5, 4→0,
			// 5→1, 6→2, 7→3). The outer loop repeats until a full pass of Count + 2 steps finds no
			// such edge, which is the only exit; an empty list would throw on edges[0].
			while (true)
			{
				int count = 0;
				int currentNum = -1;
				int previousNum = -1;
				while (true)
				{
					// Count + 2 rotations cover every adjacent pair, including the wrap-around
					// from the last edge back to the first, before giving up.
					if (count > edges.Count + 1)
						return;
					count++;
					previousNum = currentNum;
					currentNum = m_numberedEdges.IndexOf(edges[0]);
					// arete non numerotee qui suit une arete numerotee
					if (previousNum > -1 && currentNum < 0)
						break;
					edges.Add(edges[0]);
					edges.RemoveAt(0);
				}

				if (previousNum == 0)
				{
					if (m_numberedEdges.IndexOf(edges[0]) < 0)
						m_numberedEdges[7] = edges[0];
				}
				else if (previousNum == 1)
				{
					if (m_numberedEdges.IndexOf(edges[0]) < 0)
						m_numberedEdges[6] = edges[0];
				}
				else if (previousNum == 2)
				{
					if (m_numberedEdges.IndexOf(edges[0]) < 0)
						m_numberedEdges[4] = edges[0];
				}
				else if (previousNum == 3)
				{
					if (m_numberedEdges.IndexOf(edges[0]) < 0)
						m_numberedEdges[5] = edges[0];
				}
				else if (previousNum == 4)
				{
					if (m_numberedEdges.IndexOf(edges[0]) < 0)
						m_numberedEdges[0] = edges[0];
				}
				else if (previousNum == 5)
				{
					if (m_numberedEdges.IndexOf(edges[0]) < 0)
						m_numberedEdges[1] = edges[0];
				}
				else if (previousNum == 6)
				{
					if (m_numberedEdges.IndexOf(edges[0]) < 0)
						m_numberedEdges[2] = edges[0];
				}
				else if (previousNum == 7)
				{
					if (m_numberedEdges.IndexOf(edges[0]) < 0)
						m_numberedEdges[3] = edges[0];
				}
			}
		}

		/// <summary>
		/// Recupere les aretes diagonales qui restent pour les remplir.
		/// </summary>
		/// <param name="edges">Liste des aretes à numeroter.</param>
		public void SetOthersAsDiagonal(List<NormalizedEdge> edges)
		{
			// Fills at most four diagonal slots; edges beyond that stay in the list.
			for (int i = 4; (edges.Count > 0) && i < 8; i++)
			{
				m_numberedEdges[i] = edges[0];
				edges.Remove(edges[0]);
			}
		}

		/// <summary>
		/// Si les numeros ne sont pas tous remplis (ou il reste des aretes) 
		/// on remplit les aretes restantes.
		/// </summary>
		/// <param name="edges">Liste des aretes à numeroter.</param>
		public void FillRemainingEdges(List<NormalizedEdge> edges)
		{
			for (int i = 0; (edges.Count > 0) && i < 8; i++)
			{
				if (m_numberedEdges[i] == null)
				{
					m_numberedEdges[i] = edges[0];
					edges.Remove(edges[0]);
				}
			}
		}


		/// <summary>
		/// Sets as edge ends 3 and 4 the two consecutive edges forming the biggest angle.
		/// </summary>
		/// <param name="normalizedEdges">The normalized edges.</param>
		public void Set_3_4_BiggerAngle(List<NormalizedEdge> normalizedEdges)
		{
			// Starts with the wrap-around pair (last, first) of the angle-sorted list so the gap
			// across the seam competes with the inner gaps; ties keep the earlier pair because
			// only a strictly larger angle replaces it. Needs at least one edge, and with a single
			// edge both slots 3 and 4 get that same edge.
			NormalizedEdge num_d = normalizedEdges[normalizedEdges.Count - 1];
			NormalizedEdge num_a = normalizedEdges[0];
			double angle = Vect3.EnclosingAngle(num_d.m_normalizedEdge, num_a.m_normalizedEdge);

			for (int i = 1; i < normalizedEdges.Count; i++)
			{
				double tec = Vect3.EnclosingAngle(normalizedEdges[i - 1].m_normalizedEdge, normalizedEdges[i].m_normalizedEdge);
				if (tec > angle)
				{
					angle = tec;
					num_d = normalizedEdges[i - 1];
					num_a = normalizedEdges[i];
				}
			}

			m_numberedEdges[2] = num_d;
			normalizedEdges.Remove(num_d);

			m_numberedEdges[3] = num_a;
			normalizedEdges.Remove(num_a);
		}


		/// <summary>
		/// Gets the most vertical edge weight.
		/// </summary>
		/// <param name="edges">The edges.</param>
		private double getMostVerticalEdgeWeight(List<NormalizedEdge> edges)
		{
			double bestVert = 0;
			foreach (NormalizedEdge edge in edges)
			{
				double localWeight = Math.Abs(Vect3.Dot(edge.m_normalizedEdge, new Vect3(0, 0, 1)));
				if (localWeight > bestVert)
					bestVert = localWeight;
			}
			return bestVert;
		}
		#endregion Protected
		#endregion Methods
	}
}
