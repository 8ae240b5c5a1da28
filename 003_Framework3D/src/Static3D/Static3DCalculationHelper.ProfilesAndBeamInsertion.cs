using System;
using System.Collections.Generic;
using System.Linq;
using Kernel.dotnet.Framework;
using Kernel.dotnet.Wireframe;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MathUtils;

namespace Framework3D.Static3D
{
	public static partial class Static3DCalculationHelper
	{
		/// <summary>
		/// True as soon as two faces have different covering faces. An empty list or a single face
		/// gives false.
		/// </summary>
		private static bool HasMultipleCoveringFaces(IEnumerable<WireframeFace> faces)
		{
			var lastFace = (WireframeCoveringFace)null;
			foreach (WireframeFace f in faces)
			{
				var newFace = f.CoveringFace;
				if (lastFace == null)
				{
					lastFace = newFace;
				}
				else if (!newFace.Equals(lastFace))
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// True when at least two edges at n run parallel or antiparallel to dir and at least one
		/// of them does not run through n at its end that touches n.
		/// </summary>
		private static bool FindEdgeSplit(WireframeVertex n, Vect3 dir)
		{
			var similarEdges = n.Edges.Where(x => (x.Direction.Normalized - dir).Length < 0.00001
												|| (x.Direction.Normalized + dir).Length < 0.00001);
			if (similarEdges.Count() < 2)
				return false;

			foreach (var edge in similarEdges)
				if (edge.StartVertex == n)
				{
					if (edge.IsStartRunningThrough)
						continue;
					return true;
				}
				else if (!edge.IsEndRunningThrough)
					return true;

			return false;
		}

		/// <summary>
		/// Returns the IDs of the nodes lying on the line through n1 and n2, nearest to n1 first.
		/// </summary>
		private static IEnumerable<int> GetNodesBetween(WireframeVertex n1, WireframeVertex n2, Dictionary<Vect3, int> nodes, List<int> createdNodesFromInternalEdges) //by distance, it starts with the closest
		{
			bool? testSplit = null;
			var distances = new Dictionary<int, double>();
			foreach (var v in nodes)
				if (Static3DUtilities.IsPointOnLine(n1.Coords, n2.Coords, v.Key))
				{
					// Nodes created from internal edges count only when an edge at n1 or n2 is
					// split along this direction. The check runs once per call and only when such
					// a node turns up.
					if (createdNodesFromInternalEdges.Contains(v.Value))
					{
						//check if there is no edge split, as these nodes are allowed only if there is an edge split in place
						if (testSplit == null)
						{
							var dir = (n2.Coords - n1.Coords).Normalized;
							testSplit = FindEdgeSplit(n1, dir) || FindEdgeSplit(n2, dir);
						}

						if (testSplit == false) //though it is on the line, there is no edge split... so continue
							continue;
					}

					distances.Add(v.Value, (n1.Coords - v.Key).Length);
				}

			return distances.OrderBy(x => x.Value).Select(x => x.Key);
		}

		internal static void GetStartSideConnectedEdges(WireframeEdge edge, List<WireframeEdge> staticRelevantEdges, List<WireframeEdge> frameEdges, bool isFixed, ref List<WireframeEdge> edgeList)
		{
			if (!edge.IsStartRunningThrough) return;

			// The first collinear edge with the same oriented direction and the same fixed or
			// non-fixed state is put in front and followed further; break keeps the chain to a
			// single line of edges.
			foreach (var conn in (edge.OrientedStartVertex as WireframeVertex).Edges)
				if (conn != null && conn != edge && staticRelevantEdges.Contains(conn) && frameEdges.Contains(conn) == isFixed
					&& (conn.OrientedDirection.Normalized - edge.OrientedDirection.Normalized).Length <= 0.00001) //only edges with the same direction add to the list...
				{
					edgeList.Insert(0, conn);
					GetStartSideConnectedEdges(conn, staticRelevantEdges, frameEdges, isFixed, ref edgeList);
					break;
				}
		}

		internal static void GetEndSideConnectedEdges(WireframeEdge edge, List<WireframeEdge> staticRelevantEdges, List<WireframeEdge> frameEdges, bool isFixed, ref List<WireframeEdge> edgeList)
		{
			if (!edge.IsEndRunningThrough) return;

			// Works the same way as the start side, but edges are appended, so the list stays in
			// order from start to end.
			foreach (var conn in (edge.OrientedEndVertex as WireframeVertex).Edges)
				if (conn != null && conn != edge && staticRelevantEdges.Contains(conn) && frameEdges.Contains(conn) == isFixed
					&& (conn.OrientedDirection.Normalized - edge.OrientedDirection.Normalized).Length <= 0.00001) //only edges with the same direction add to the list...
				{
					edgeList.Add(conn);
					GetEndSideConnectedEdges(conn, staticRelevantEdges, frameEdges, isFixed, ref edgeList);
					break;
				}
		}

		/// <summary>
		/// An edge already used by another beam makes the beam invalid. Where the edge's end vertex
		/// is the start of a collinear running-through edge, or its start vertex the end of one,
		/// error 502 points at that node; otherwise it points at the edge itself.
		/// </summary>
		private static bool ValidateBeam(Static3DBeam beam, List<WireframeEdge> usedEdges, out Static3DError error)
		{
			error = null;
			foreach (var edge in beam.Edges)
				if (usedEdges.Contains(edge))
				{
					//the start node is used, but not at the start of the edge
					foreach (var e in (edge.OrientedEndVertex as WireframeVertex).Edges)
						if (e != edge && e.IsStartRunningThrough)
						{
							var d = e.OrientedDirection.Cross(edge.OrientedDirection);
							if (d.Length < 0.00001 && e.OrientedStartVertex == edge.OrientedEndVertex)
							{
								var node = edge.OrientedEndVertex as WireframeVertex;
								error = new Static3DError(node, GetElementId(node), 502);
								return false;
							}
						}

					//the end node is used, but not at the end of the edge
					foreach (var e in (edge.OrientedStartVertex as WireframeVertex).Edges)
						if (e != edge && e.IsEndRunningThrough)
						{
							var d = e.OrientedDirection.Cross(edge.OrientedDirection);
							if (d.Length < 0.00001 && e.OrientedEndVertex == edge.OrientedStartVertex)
							{
								var node = edge.OrientedStartVertex as WireframeVertex;
								error = new Static3DError(node, GetElementId(node), 502);
								return false;
							}
						}

					//beam edges are used also in another beam
					error = new Static3DError(edge, GetElementId(edge), 502);
					return false;
				}

			return true;
		}

		//when we have T - shaped profiles - it is important if that beam has endge covering it or not
		//if not we are interested in external lenth, otherwise we must calculate the internal length
		//of that edge only
		private static double GetTotalLengthOfEdges(List<WireframeEdge> edges, bool internalEdges)
		{
			if (edges.Count == 0) return 0;
			if (edges.Count == 1) return (edges[0].OrientedStartVertex.Coords - edges[0].OrientedEndVertex.Coords).Length; //works for internal or external

			if (!internalEdges)
			{
				var l = 0.0;
				foreach (var edge in edges)
					l += (edge.OrientedStartVertex.Coords - edge.OrientedEndVertex.Coords).Length;
				return l;
			}

			//ok, to be returned is internal distance
			var cretedCoveringFaces = new List<WireframeCoveringFace>();
			foreach (var e in edges)
				foreach (var cf in e.CoveringFaces)
				{
					var uc = cf.GetUpmostCoveringFace();
					if (!cretedCoveringFaces.Contains(uc))
						cretedCoveringFaces.Add(uc);
				}

			var innerCF = (WireframeCoveringFace)null;
			foreach (var cf in cretedCoveringFaces)
			{
				innerCF = cf;
				foreach (var e in edges)
				{
					var found = false;
					foreach (var efc in e.CoveringFaces)
						if (efc.GetUpmostCoveringFace() == innerCF)
						{
							found = true;
							break;
						}

					if (!found)
					{
						innerCF = null;
						break;
					}
				}

				if (innerCF != null) break;
			}

			var transform = false;
			if (innerCF != null)
			{
				//here it is also important if the edges are aligned either horizontally or verticaly; otherwise we return the external length
				var p1 = innerCF.Transform3Dto2D.AffineTransform(edges[0].OrientedStartVertex.Coords);
				var p2 = innerCF.Transform3Dto2D.AffineTransform(edges[0].OrientedEndVertex.Coords);
				var dir = (p2 - p1).Normalized;
				// The internal length is used only when the first edge runs along the x or y axis
				// of that face within 0.001 of the unit direction; otherwise the summed 3D length
				// is returned.
				transform = (Math.Abs(dir.x) < 0.001 || Math.Abs(dir.y) < 0.001);
			}

			if (innerCF == null || !transform)
			{
				//is external distance, so return it
				var l = 0.0;
				foreach (var edge in edges)
					l += (edge.OrientedStartVertex.Coords - edge.OrientedEndVertex.Coords).Length;

				return l;
			}

			//internal distance...
			var min = new Vect2(double.MaxValue);
			var max = new Vect2(double.MinValue);
			foreach (var edge in edges)
			{
				var p1 = innerCF.Transform3Dto2D.AffineTransform(edge.OrientedStartVertex.Coords);
				var p2 = innerCF.Transform3Dto2D.AffineTransform(edge.OrientedEndVertex.Coords);
				min.x = BaseMath.Min(min.x, p1.x, p2.x);
				min.y = BaseMath.Min(min.y, p1.y, p2.y);
				max.x = BaseMath.Max(max.x, p1.x, p2.x);
				max.y = BaseMath.Max(max.y, p1.y, p2.y);
			}

			// Takes the larger side of the 2D bounding box. For example, edges spanning x 0 to 0.1
			// and y 0 to 2.4 give 2.4.
			return Math.Max(Math.Abs(max.x - min.x), Math.Abs(max.y - min.y));
		}

		private static bool GetStaticData(Static3DBeam beam, WireframeEdge edge, EdgeTypeReferencePtr edgeType, double length, object profilesLock, List<Tuple<WireframeEdge, Static3DProfile>> preloadedProfiles, out Static3DProfile profile, out Static3DError error)
		{
			error = null;
			profile = new Static3DProfile();
			profile.Length = length;
			//first check the preloaded profiles...
			foreach (var kvp in preloadedProfiles)
				if (kvp.Item1.EdgeType == edgeType && Math.Abs(kvp.Item2.Length - length) < 0.1) //max 100 mm difference
				{
					profile.E = kvp.Item2.E;
					profile.Poisson = kvp.Item2.Poisson;
					profile.Weight = kvp.Item2.Weight;
					profile.Resistance = kvp.Item2.Resistance;
					profile.A = kvp.Item2.A;
					profile.W1 = kvp.Item2.W1;
					profile.W2 = kvp.Item2.W2;
					profile.I.x = kvp.Item2.I.x;
					profile.I.y = kvp.Item2.I.y;
					// I.z is always set to one tenth of the smaller of I.x and I.y, for example
					// I.x 80 and I.y 40 give 4.
					profile.I.z = Math.Min(profile.I.x, profile.I.y) / 10;
					return true;
				}

			//ok, not found so we must get the data using the side effecting method
			var message1 = "";
			var message2 = "";
			var result = false;
			// The lock makes calls to GetStaticsData one at a time across threads that share
			// profilesLock.
			if (edgeType != null)
				lock (profilesLock)
				{
					result = edgeType.GetStaticsData(length, ref profile.E, ref profile.Poisson, ref profile.Weight, ref profile.Resistance, ref profile.A, ref profile.W1, ref profile.W2, ref profile.I.x, ref profile.I.y, ref message1, ref message2);
				}


			var edgeObj = edge != null ? edge : (object)beam;
			if (!result)
			{
				if (!string.IsNullOrEmpty(message1)) message1 = Environment.NewLine + message1;
				error = new Static3DError(beam, GetElementId(edgeObj), 405, message1);
			}

			if (error != null && !string.IsNullOrEmpty(message1))
				error.AddMessageUnique(GetElementId(edgeObj), message1);

			if (error != null && !string.IsNullOrEmpty(message2))
				error.AddMessageUnique(GetElementId(edgeObj), message2);

			return result;
		}

		/// <summary>
		/// External beams use only the type of their first edge. Internal beams add one type for
		/// each collinear chain of edges, skipping edges already reached from an earlier chain.
		/// </summary>
		private static List<EdgeTypeReferencePtr> GetDistinctEdgeTypes(List<WireframeEdge> edges, List<WireframeEdge> frameEdges, bool internalEdges)
		{
			var edgeTypes = new List<EdgeTypeReferencePtr>();
			if (!internalEdges)
			{
				edgeTypes.Add(edges.First().EdgeType);
				return edgeTypes;
			}

			var usedEdges = new List<WireframeEdge>();
			var connEdges = new List<WireframeEdge>();
			var allConnedtedEdges = new List<WireframeEdge>();
			foreach (var e in edges)
			{
				if (!usedEdges.Contains(e))
				{
					usedEdges.Add(e);
					edgeTypes.Add(e.EdgeType);

					connEdges.Clear();
					allConnedtedEdges.Clear();

					var isFixedEdge = frameEdges.Contains(e);
					//we start from the top in case of vertical edges
					Static3DCalculationHelper.GetStartSideConnectedEdges(e, edges, frameEdges, isFixedEdge, ref connEdges);
					Static3DCalculationHelper.GetEndSideConnectedEdges(e, edges, frameEdges, isFixedEdge, ref allConnedtedEdges);
					// Edges reached on both sides are marked as used, so each chain adds its type
					// only once.
					usedEdges = usedEdges.Union(connEdges).Union(allConnedtedEdges).ToList();
				}
			}

			return edgeTypes;
		}

		private static bool GetProfiles(List<Static3DBeam> beams, object profilesLock, List<WireframeEdge> frameEdges, List<Tuple<WireframeEdge, Static3DProfile>> preloadedProfiles, ref List<Static3DProfile> profiles, out Static3DError error)
		{
			error = null;
			var id = 0;
			foreach (var beam in beams)
			{
				beam.Profile = null;
				var edgeTypesName = (string)null;
				var totalLength = GetTotalLengthOfEdges(beam.Edges, beam.IsInfillInternal);
				var edgeTypes = GetDistinctEdgeTypes(beam.Edges, frameEdges, beam.IsInfillInternal);

				var failedToGetProfile = false;
				foreach (var edgeType in edgeTypes)
					if (edgeType == null)
					{
						//null edge types - show the error
						error = new Static3DError(beam, GetElementId(beam), 404); //some beam edges have no frame style
					}
					else
					{
						var profile = (Static3DProfile)null;
						var edgeForMessages = beam.Edges.FirstOrDefault();
						if (GetStaticData(beam, edgeForMessages, edgeType, totalLength, profilesLock, preloadedProfiles, out profile, out error))
						{
							// When a beam has more than one edge type, such as stacked internal
							// profiles, the section values are summed over those types and I.z is
							// worked out again from the totals.
							if (beam.Profile != null)
							{
								beam.Profile.I.x += profile.I.x;
								beam.Profile.I.y += profile.I.y;
								beam.Profile.I.z = Math.Min(beam.Profile.I.x, beam.Profile.I.y) / 10;
								beam.Profile.W1 += profile.W1;
								beam.Profile.W2 += profile.W2;
								beam.Profile.A += profile.A;
							}
							else
							{
								if(TESTING)
									edgeTypesName = edgeType.ToString();
								else
									if (string.IsNullOrEmpty(edgeTypesName))
										edgeTypesName = edgeType.IDcode;
									else
										edgeTypesName += edgeType.IDcode;

								profile.IsInfillInternal = beam.IsInfillInternal;
								profile.IDcode = edgeTypesName;
								beam.Profile = profile;
							}
						}
					}

				if (!failedToGetProfile)
				{
					// A beam that ends up without a profile stops the whole run. The error stays
					// as set for it: 404, 405, or null when the beam has no edge types.
					if (beam.Profile == null)
						return false; //cannot create the orizontal and vertical beams - because we don't have the profile

					// Any error from a type that failed is cleared once at least one type gave a
					// profile.
					error = null;
					beam.Profile.CreatedFromBeam = beam;
					beam.Profile.Gamma = 0; //create an additional angle parameter and pass this hard coded value
											//in cases of T - shaped profiles in infill, the orientation is important so we use I.z field for that...
											//iZ is swiss gauss Z preferred orientation - counterclockwise positive, in degrees
											//for calculation purposes we use iZ field also but for internal calculation purposes...
					beam.Profile.I.z = Math.Min(beam.Profile.I.x, beam.Profile.I.y) / 10;
					// One section entry is added per bar segment (Nodes.Count - 1 of them), each a
					// copy with its own ID, so a beam with 3 nodes takes IDs n and n+1.
					for (var i = 0; i < beam.Nodes.Count - 1; i++) //also for last - previous in order to make newly created profiles - we can have the longest profile only once
						                                           //but who knows future
					{
						if (i != 0)
							beam.Profile = new Static3DProfile(beam.Profile); //the first profile is the profile we created above
						
						beam.Profile.ID = ++id;
						profiles.Add(beam.Profile);
					}
				}
			}

			return true;
		}

		private static bool InsertProfiles(FacadeSystem.FacadeSystemWrapper facadeSystem, List<Static3DProfile> profiles, out Static3DError error)
		{
			error = null;
			foreach (var profile in profiles)
			{
				facadeSystem.AddSection(profile.ID, profile.A, profile.I.x, profile.I.y, profile.I.z, profile.Gamma, profile.W1, profile.W2);
				// Validate runs after each call to the engine, so a failure names the profile that
				// caused it.
				if (!Validate(facadeSystem, profile, out error)) return false;

				facadeSystem.AddMaterial(profile.ID, profile.E, profile.Poisson, profile.Weight, profile.Resistance);
				if (!Validate(facadeSystem, profile, out error)) return false;
			}

			return true;
		}

		private static void SetNodeOrder(Dictionary<WireframeVertex, int> nodes, Dictionary<Vect3, int> createdNodes, Static3DBeam beam, ref int idBegin, ref int idEnd)
		{
			var idBegin0 = idBegin; var idEnd0 = idEnd;
			var topCF = beam.Edges.First().CoveringFaces.FirstOrDefault();
			// With no covering face there is no 2D frame to compare against, so the node order
			// stays as given.
			if (topCF == null) return; //wrong beams - no covering faces, skip them for the moment - don't generate svg for now in those cases too

			var n1 = nodes.FirstOrDefault(x => x.Value == idBegin0).Key;
			// A beam node ID is either a wireframe vertex or a node created on an edge, so both
			// maps are searched; First throws if the ID is in neither.
			var c1 = n1 != null ? n1.Coords : createdNodes.First(x => x.Value == idBegin0).Key;
			var c2 = nodes.FirstOrDefault(x => x.Value == idEnd0).Key;
			var n2 = c2 != null ? c2.Coords : createdNodes.First(x => x.Value == idEnd0).Key;

			var p1 = topCF.Transform3Dto2D.AffineTransform(c1);
			var p2 = topCF.Transform3Dto2D.AffineTransform(n2);
			var bl = topCF.Transform3Dto2D.AffineTransform(topCF.BottomLeft);

			if ((bl - p1).Length > (bl - p2).Length)
			{
				idBegin = idEnd0;
				idEnd = idBegin0;
			}
		}

		private static bool InsertBeams(FacadeSystem.FacadeSystemWrapper facadeSystem, List<Static3DBeam> beams, Dictionary<WireframeVertex, int> nodes, Dictionary<Vect3, int> createdNodes, out Static3DError error)
		{
			error = null;
			foreach (var beam in beams)
				for (var i = 0; i < beam.Nodes.Count - 1; i++)
				{
					var idBegin = beam.Nodes[i];
					var idEnd = beam.Nodes[i + 1];
					// The begin node is the one closer to the bottom-left corner of the top
					// covering face in its 2D frame; when the begin node is farther away, the two
					// IDs are swapped.
					SetNodeOrder(nodes, createdNodes, beam, ref idBegin, ref idEnd); //reverses direction of mullion creation if necessary
					switch (beam.Type)
					{
						case Static3DBeam.Static3DBeamType.TRANSOM:
							// Segment IDs count downward from beam.ID, so beam.ID must leave room
							// for Nodes.Count - 1 IDs below it without clashing with another beam.
							facadeSystem.AddTransom(beam.ID - i, idBegin, idEnd, beam.Gamma);
							SVGMakeBeam(beam.ID - i, idBegin, idEnd, nodes, createdNodes, mullion: false);
							break;
						case Static3DBeam.Static3DBeamType.MULLION:
							facadeSystem.AddMullion(beam.ID - i, idBegin, idEnd, beam.Gamma);
							SVGMakeBeam(beam.ID - i, idBegin, idEnd, nodes, createdNodes, mullion: true);
							break;
					}

					if (!Validate(facadeSystem, beam, out error)) return false;

					// Bar and section IDs are offset by the same i, which matches only if segment
					// IDs count down from beam.ID while section IDs were numbered in that beam's
					// order in GetProfiles.
					facadeSystem.SetBarSection(beam.ID - i, beam.Profile.ID - i);
					if (!Validate(facadeSystem, beam, out error)) return false;

					facadeSystem.SetBarMaterial(beam.ID - i, beam.Profile.ID - i);
					if (!Validate(facadeSystem, beam, out error)) return false;

					// The absolute and the relative limits go through the same call, and the
					// relative one is set second.
					if (beam.LimitAbsoluteX != LimitType.None || beam.LimitAbsoluteY != LimitType.None)
					{
						facadeSystem.SetBarLimitChannelDisplacement(beam.ID - i, (int)beam.LimitAbsoluteY, (int)beam.LimitAbsoluteX);
						if (!Validate(facadeSystem, beam, out error)) return false;
					}

					if (beam.LimitRelativeX != LimitType.None || beam.LimitRelativeY != LimitType.None)
					{
						facadeSystem.SetBarLimitChannelDisplacement(beam.ID - i, (int)beam.LimitRelativeY, (int)beam.LimitRelativeX);
						if (!Validate(facadeSystem, beam, out error)) return false;
					}
				}

			return true;
		}

		private static void GetFaces(WireframeModel wireframe, ref Dictionary<WireframeCoveringFace, int> faces, ref List<Tuple<WireframeCoveringFace, List<string>>> usedZones)
		{
			int i = 0;
			List<string> zones;
			Tuple<WireframeCoveringFace, List<string>> zonesForComparison;
			foreach (var face in wireframe.CoveringFaces)
				if (face != null) //there can be null covering faces created by default in wireframe model
				{
					// A covering face gets a static ID, counted from 1, only when it has a
					// calculated edge and has not been added yet. Its wind zones are merged into
					// any list usedZones already holds for it, without duplicates.
					if (face.Edges.FirstOrDefault(x => IsCalcEdge(x)) != null && !faces.ContainsKey(face)) //this is a calcualted as a frame face - add wind zones and static id
					{
						//get all wind zones
						zonesForComparison = usedZones.FirstOrDefault(x => x.Item1 == face);
						if (zonesForComparison == null)
						{
							zones = new List<string>();
							usedZones.Add(new Tuple<WireframeCoveringFace, List<string>>(face, zones));
						}
						else
							zones = zonesForComparison.Item2;


						foreach (var f in face.Faces)
							if (!zones.Contains(f.WindZone))
								zones.Add(f.WindZone);

						faces.Add(face, ++i);
					}
				}
		}

		//inneraly call the same function if the current covering face is an InfillGrid, otherwise add the face to the list
		private static void GetInnerDepthFaces(WireframeFace face, ref List<WireframeFace> list)
		{
			// The recursion stops at faces whose infill grid is empty, so only the innermost faces
			// are added to the list.
			if (face.InfillGrid.IsEmpty)
			{
				list.Add(face);
				return;
			}

			foreach (var f in face.InnerDepthFaces)
				GetInnerDepthFaces(f, ref list);
		}
	}
}
