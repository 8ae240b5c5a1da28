using System;
using System.Collections.Generic;
using System.Linq;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Utils.Collections;
using Kernel.dotnet.Wireframe.Exceptions;
using Kernel.dotnet.BuildingBlockModel;
using Kernel.dotnet.Wireframe.Services;


namespace Kernel.dotnet.Wireframe
{
    public partial class WireframeModel : WireframeComponent, IWireframeElementSource
    {
        #region Methods

        private bool CheckPointOnLineForIntersect(Vect3 point, Vect3 start, Vect3 end, double delta = 0.0001)
        {
            // Check if distance between segment and point on the segment is less than delta: lsq - "less than squared"
            return Utility.PointSegmentDistanceSquared(point, start, end) < delta * delta;
        }

        private bool IntersectCheck(Vect3 point1, Vect3 point2, Vect3 point3, Vect3 point4)
        {
            /* 
             * VectorProduct(a, b, c) computes the vector product of b-a and c-a vectors in the xz-plane.
             */
            double vectorProduct1 = VectorProduct(point3, point4, point1);
            double vectorProduct2 = VectorProduct(point3, point4, point2);
            double vectorProduct3 = VectorProduct(point1, point2, point3);
            double vectorProduct4 = VectorProduct(point1, point2, point4);

            // Each segment's end points must lie strictly on opposite sides of the other segment's
            // line; a zero product, meaning collinear or touching, fails this test and is handled
            // by the point-on-segment checks below.
            if (
                (vectorProduct1 > 0 && vectorProduct2 < 0 || vectorProduct1 < 0 && vectorProduct2 > 0)
                        && (vectorProduct3 > 0 && vectorProduct4 < 0 || vectorProduct3 < 0 && vectorProduct4 > 0)
                )
            {
                return true;
            }

            // Check if any points are on top of other segments
            if (CheckPointOnLineForIntersect(point1, point3, point4, 1))
            {
                return true;
            }
            if (CheckPointOnLineForIntersect(point2, point3, point4, 1))
            {
                return true;
            }
            if (CheckPointOnLineForIntersect(point3, point1, point2, 1))
            {
                return true;
            }
            if (CheckPointOnLineForIntersect(point4, point1, point2, 1))
            {
                return true;
            }
            return false;
        }

        public Vect3 PointOfLinesIntersection(Vect3 A, Vect3 B, Vect3 C, Vect3 D)
        {
            /* PointOfLinesIntersection(A, B, C, D) Calculate intersection point of the lines defining by the points.
             * A, B - two points that define the first line, C, D - two points that define the second line.
             * Intersection calculation based on the following logic
             * Equations:
             * * Line1:   a1x * x + a1z * z = d1
             * * Line2:   a2x * x + a2z * z = d2
             * Determinant:   l = a1x * a2z - a2x * a1z
             * x = (a2z * d1 - a1z * d2) / l
             * z = (a1x * d2 - a2x * d1) / l
             */

            double a1x = B.z - A.z;
            double a1z = A.x - B.x;
            double d1 = a1x * A.x + a1z * A.z;

            double a2x = D.z - C.z;
            double a2z = C.x - D.x;
            double d2 = a2x * C.x + a2z * C.z;

            // l is zero only for exactly parallel or degenerate lines; nearly parallel lines give
            // a very large but finite point.
            double l = a1x * a2z - a2x * a1z;

            // The sentinel (double.MaxValue, 0, double.MaxValue) is checked by callers; for
            // example, the lines through (0,0,0)-(2,0,2) and (0,0,2)-(2,0,0) give l = -8 and the
            // point (1,0,1).
            if (l == 0)
            {
                return new Vect3(double.MaxValue, 0, double.MaxValue);// No intersection point (parallel lines)
            }

            double determinantX = (a2z * d1 - a1z * d2) / l;
            double determinantZ = (a1x * d2 - a2x * d1) / l;

            return new Vect3(determinantX, 0, determinantZ);
        }

        public void MakeIntersectEdges(List<WireframeVertex> vertices, List<WireframeEdge> edges)
        {
            // Make new points and edges if edges in list have common intersecting points  
            for (int i = 0; i < edges.Count - 1; i++)
            {
                for (int j = i + 1; j < edges.Count; j++)
                {
                    WireframeEdge edge1 = edges[i];
                    WireframeEdge edge2 = edges[j];

                    // Edges that share a vertex already meet at that vertex and are not split.
                    if (edge1.StartVertex == edge2.StartVertex || edge1.StartVertex == edge2.EndVertex || edge1.EndVertex == edge2.StartVertex || edge1.EndVertex == edge2.EndVertex)
                    {
                        continue;
                    }

                    if (IntersectCheck(edge1.StartVertex.Coords, edge1.EndVertex.Coords, edge2.StartVertex.Coords, edge2.EndVertex.Coords))
                    {
                        Vect3 intersection = new Vect3(0,0,0);
                        intersection = PointOfLinesIntersection(edge1.StartVertex.Coords, edge1.EndVertex.Coords, edge2.StartVertex.Coords, edge2.EndVertex.Coords);// Calculate intersection point

                        // PointOfLinesIntersection returns double.MaxValue for parallel lines;
                        // such pairs are skipped even when IntersectCheck reported an overlap.
                        if (intersection.x == Double.MaxValue || intersection.z == Double.MaxValue)
                        {
                            continue;
                        }

                        // An intersection within tolerance 1 of an existing vertex reuses that
                        // vertex, so a crossing at an endpoint does not create a near-duplicate
                        // point.
                        WireframeVertex vertex = vertices.Find(x => Utility.NearEqual(x.Coords, intersection, 1));// If there already are another vertex with the same coords, take is from the list 

                        // If the crossing lies on an endpoint of edge2, only edge1 is split, and
                        // the reverse; when it is on neither, both are split. When it is on an
                        // endpoint of both, neither is split and a reused vertex in the same place
                        // gains nothing.
                        bool edge_2 = vertex == edge2.StartVertex || vertex == edge2.EndVertex;
                        bool edge_1 = vertex == edge1.StartVertex || vertex == edge1.EndVertex;
                        bool notEdges = !edge_2 && !edge_1;


                        if (vertex == null)
                        {
                            vertex = CreateVertex(intersection);
                            vertices.Add(vertex);
                        }

                        bool exit = false;
                        List<WireframeEdge> newEdgesList = new List<WireframeEdge>();
                        /* This part of the algorithm creates a new edge based on the divided segments(segment/line). 
                         * The new edge is added to the newEdgesList and made sure it is not a duplicate.            
                         * If the duplicate check passes, the newEdgesList will be added to the edges list.                
                         * The far edge is removed to ensure there are no duplicates of divided segment and new edges.          
                         */

                        if (notEdges | edge_2)
                        {
                            edges.RemoveAt(i);
                            WireframeEdge newEdge1 = CreateEdge(edge1.StartVertex, vertex);
                            newEdgesList.Add(newEdge1);
                            WireframeEdge newEdge2 = CreateEdge(vertex, edge1.EndVertex);
                            newEdgesList.Add(newEdge2);
                            // Removing index i shifts every later element down by one, so i and j
                            // are both decremented to keep pointing at the same edges.
                            i--;
                            j--;
                            exit = true;
                        }

                        if (notEdges | edge_1)
                        {
                            // j is removed after i was, and was already decremented, so it still
                            // addresses edge2.
                            edges.RemoveAt(j);
                            WireframeEdge newEdge3 = CreateEdge(edge2.StartVertex, vertex);
                            newEdgesList.Add(newEdge3);
                            WireframeEdge newEdge4 = CreateEdge(vertex, edge2.EndVertex);
                            newEdgesList.Add(newEdge4);
                            j--;
                        }

                        foreach (WireframeEdge edge in newEdgesList)
                        {
                            // The new halves are compared undirected, so a half that already
                            // exists in the opposite direction is not added twice.
                            if (!edges.Exists(edge.EqualsUndirected))
                            {
                                edges.Add(edge);
                            }// Add only edges not yet in the list
                        }
                        // After edge1 has been replaced, the inner loop must stop; the outer
                        // increment undoes the decrement of i, so the edge now at index i is
                        // examined next against all later edges.
                        if (exit) { break; }// Exit us this cycle so that the new ones are current
                    }

                }
            }
        }

        public bool FillWith(List<List<GlmSharp.vec3>> objectList, int scale, WireframeGroup constructionGroup, bool sameEdgeDir)
        {
            // A null list is rejected before any group is attached or operation begun, so no model
            // state changes on this path.
            if (objectList == null)
            {
                return false;
            }

            /* The algorithm is based on the fact that first all vertices and edges are formed. 
             * Vertices and edges are formed based on objectList - 3d model vertices coordinates. 
             * Vertices and edges are added to the lists, where vertices and edges that coincide are not added.
             * The MakeIntersectEdges function is used to process the vertex and edges lists to create new points 
             * and divide the edge if there are intersecting points or line crossing the edges.
             * The final step is to add the resulting edges and vertices to the current model
             */

            List<WireframeVertex> vertices = new List<WireframeVertex>();
            List<WireframeEdge> edges = new List<WireframeEdge>();
            List<Vect3> pointList = new List<Vect3>();
            
            // The construction group is attached to the root before it becomes the operation
            // group, so vertices and edges added below belong to it.
            RootGroup.AddGroup(constructionGroup, true);
            PushOperationGroup(constructionGroup);
            BeginOperation(OperationGroup);

            Matrix4x4 scaleMatrix = Matrix4x4.CreateUniformScale(scale);

            foreach (List<GlmSharp.vec3> list in objectList)
            {
                foreach (GlmSharp.vec3 vec3 in list)
                {
                    // The y and z components are swapped on import, so the outline's y becomes the
                    // model's z; all intersection code works in the x/z plane and keeps y at zero.
                    pointList.Add(new Vect3(vec3.x,vec3.z,vec3.y));
                }

                List<Vect3> newList = Utility.HomogenTransform3d(pointList, scaleMatrix);

                foreach (Vect3 pointCoords in newList)
                {
                    if (vertices.Find(x => Utility.NearEqual(x.Coords, pointCoords, 1)) == null)// If there already are vertex with the same coordinate.
                    {
                        WireframeVertex vertex = CreateVertex(pointCoords);
                        vertices.Add(vertex);
                    }
                }

                using (var pointEnumerator = newList.GetEnumerator())// Begining from firs item next to the current
                {
                    // The first MoveNext is not checked; for an empty outline previousPoint is the
                    // default value and the loop body never runs.
                    pointEnumerator.MoveNext();
                    Vect3 previousPoint = pointEnumerator.Current;
                    while (pointEnumerator.MoveNext())
                    {
                        var currentPoint = pointEnumerator.Current;
                        WireframeVertex previousVertex = vertices.Find(x => Utility.NearEqual(x.Coords, previousPoint, 1));// Geth the vertex based on the coord from list
                        WireframeVertex currentVertex = vertices.Find(x => Utility.NearEqual(x.Coords, currentPoint, 1));// Geth the vertex based on the coord from list
                        // Consecutive points that collapse onto the same vertex produce no edge;
                        // previousPoint only advances when an edge is possible, so the next point
                        // is joined to the last distinct vertex.
                        if (previousVertex != currentVertex)
                        {
                            WireframeEdge newEdge = CreateEdge(previousVertex, currentVertex);
                            if (!edges.Exists(newEdge.EqualsUndirected))
                            {
                                edges.Add(newEdge);
                            }// Add only different edges in the edges list.
                            
                            // if there not exist similary edge.
                            // Note that if the edge from 'currentPoint' to 'previousPoint' already exists, 
                            // newEdge will have the opposite StartVertex/EndVertext order
                            previousPoint = currentPoint;
                        }
                    }
                }
                // pointList is reused for each outline and must be emptied here, otherwise the
                // next outline would contain the points of all earlier ones.
                pointList.Clear();
            }
            // Splitting happens on the local lists before anything is added to the model, so only
            // the final split edges and their vertices are registered.
            MakeIntersectEdges(vertices, edges);
            
            foreach (WireframeVertex vertex in vertices)
            {
                AddVertex(vertex);
            }

            foreach (WireframeEdge edge in edges)
            {
                AddEdge(edge);
            }

            // The first operation ends with no tasks so the raw edges are added without face
            // detection; the second operation below ends with all tasks, which detects the faces
            // needed by the single-face check that follows it.
            EndOperation(EndOperationTasks.None);
            PopOperationGroup();
            PushOperationGroup(constructionGroup);
            BeginOperation(OperationGroup);

            // With sameEdgeDir, horizontal edges are made to read left to right and vertical edges
            // bottom to top by toggling Mirrored instead of swapping vertices.
            if (sameEdgeDir)
            {
                foreach (var edge in Edges)
                {
                    if ((edge.IsHorizontal && edge.StartVertex.Coords.x > edge.EndVertex.Coords.x)
                        || (edge.IsVertical && edge.StartVertex.Coords.z > edge.EndVertex.Coords.z))
                    {
                        edge.Mirrored = !edge.Mirrored;
                    }
                }
            }
            EndOperation(EndOperationTasks.All);

            /* If the edges are not mirrored to the same direction, turn the edges with a single face
             * so that they all run in the same direction around their face.
             * The order of edges is determined by the StartVertex and EndVertex.
             * So the start and end vertices of such an edge are swapped when the gravity center
             * of its face lies on the wrong side of it.
             */

            if (!sameEdgeDir)
            {
                foreach (var edge in Edges)
                {
                    // The sign of the y component of the cross product tells on which side of the
                    // edge its face's gravity center lies; edges with the center on the positive
                    // side are flipped so that all single-face edges share one orientation around
                    // their face.
                    if (edge.FacesCount == 1// only edges with a single face
                        && Vect3.Cross(edge.Line.DirectionVector,edge.Faces.First().GravityCenter - edge.Center).y > 0d)
                    {
                        var temp = edge.StartVertex;
                        edge.StartVertex = edge.EndVertex;
                        edge.EndVertex = temp;
                        edge.Mirrored = false;
                    }
                }
            }

            PopOperationGroup();

            return true;
        }

        /// <summary>
        /// Whether this model is a building block model.
        /// </summary>
        /// <returns></returns>
        public virtual bool IsBuildingBlockModel() { return false; }

        /// <summary>
        /// Creates a new wireframe group.
        /// </summary>
        /// <returns>The new group.</returns>
        public virtual WireframeGroup CreateWireframeGroup()
        {
            return new WireframeGroup();

        }
        /// <summary>
        /// The new group has the same concrete type as the given one; the test order matters
        /// because a subtype check placed after its base type would never be reached.
        /// </summary>
        public virtual WireframeGroup CreateWireframeGroup(WireframeGroup group)
        {
            if(group is WireframeInfillGroup)
            {
                return new WireframeInfillGroup(this);
            } else if(group is WireframeConstructionGroup)
            {
                return new WireframeConstructionGroup(this);
            } else if(group is WireframeSash)
            {
                return new WireframeSash(this);
            } else
            {
                return new WireframeGroup(this);
            }
        }

        /// <summary>
        /// Inits subobjects of WireframeModel
        /// </summary>
        public virtual void initFrom(int index, ContextLinker newLincker, ContextLinker oldLincker)
        {
            WireframeGroup ng = newLincker.groupLink[index];
            WireframeGroup og = oldLincker.groupLink[index];
            // Groups and faces are mapped between the two linkers by index: an object's position
            // in the old link list selects its counterpart in the new one, so both lists must
            // share the same order.
            ng.ParentGroup = newLincker.groupLink[oldLincker.groupLink.IndexOf(og.ParentGroup)];
            if (ng is WireframeInfillGroup g)
            {
                g.ParentFace = newLincker.faceLink[oldLincker.faceLink.IndexOf((og as WireframeInfillGroup).ParentFace)];
            } else if (ng is WireframeSash sg)
            {
                sg.HorizontalRoot.CopyFrom((og as WireframeSash).HorizontalRoot);
                sg.VerticalRoot.CopyFrom((og as WireframeSash).VerticalRoot);
                sg.Offsets = new InfillSashOffset((og as WireframeSash).Offsets);
                // A sash is also attached to its mapped parent group, while other group types only
                // get their ParentGroup set.
                newLincker.groupLink[oldLincker.groupLink.IndexOf(og.ParentGroup)].AddGroup(sg,true);
            }
        }


        #endregion

        
        #region Operations

        /// <summary>
        /// Hinders the execution of some operations while executing on a WireframeClient (CommandBase)
        /// </summary>
        public bool CommandExecutionInProgress { get => mCommandExecutionInProgress; set => mCommandExecutionInProgress = value; }

        /// <summary>
        /// The current state of the wireframe model.
        /// </summary>
        public WireframeModel.OperationStates OperationState
        {
            get { return mOperationState; }
            internal set { mOperationState = value; }
        }

        /// <summary>
        /// Actual operation group. All new operations will be placed in it by default.
        /// </summary>
        public WireframeGroup OperationGroup
        {
            get { return mOperationGroup; }
            internal set { mOperationGroup = value; }
        }

        /// <summary>
        /// The operation group used when no user-defined groups are present.
        /// </summary>
        public WireframeGroup DefaultOperationGroup
        {
            get
            {
                // Until set, the default is taken lazily from RootGroup.
                if (mDefaultOperationGroup == null)
                {
                    mDefaultOperationGroup = this.RootGroup;
                }

                return mDefaultOperationGroup;
            }

            set
            {
                // Only attached groups can become the default, because operations place new
                // elements into this group.
                if (!value.IsAttached)
                    throw new WireframeArgumentException("DefaultOperationGroup must refer to an attached group.");

                mDefaultOperationGroup = value;
            }
        }

        #endregion Operations

        #region Util

        public void ClearOperationHistory()
        {
            NewEdgesInCurrentOperation.Clear();
            RemovedEdgesInCurrentOperation.Clear();
            ReplacedEdgesInCurrentOperation.Clear();
            RemovedFacesInCurrentOperation.Clear();
        }

        // Executes end operation tasks. It should be called at the end of an operation or sequence of operations
        private void executeEndOperationTasks(EndOperationTasks tasks)
        {
            if (tasks.HasFlag(EndOperationTasks.RemoveIsolatedVertices))
            {
                foreach (var vx in mVerts.Where(vx => vx.EdgesCount == 0).ToList())
                {
                    RemoveVertex(vx);
                }
            }
            if (tasks.HasFlag(EndOperationTasks.MergeEdgesInCommonLine))
            {
                MergeEdgesInCommonLine();
            }
            if (tasks.HasFlag(EndOperationTasks.DetectEdgeIntersections))
            {
                DetectEdgeIntersections();
            }
            // DetectFacesAlsoOnUnchangedEdges replaces the plain DetectFaces pass, so face
            // detection does not run twice.
            if (tasks.HasFlag(EndOperationTasks.DetectFaces) && !tasks.HasFlag(EndOperationTasks.DetectFacesAlsoOnUnchangedEdges))
            {
                DetectFaces(true);
            }
            if (tasks.HasFlag(EndOperationTasks.DetectFacesAlsoOnUnchangedEdges))
            {
                DetectFaces(false);
            }
            if (tasks.HasFlag(EndOperationTasks.UpdateQueryExecutor))
            {
                foreach (var group in AllGroups)
                {
                    group.QueryExecutor.Update();
                }
            }
            if (tasks.HasFlag(EndOperationTasks.UpdateCoveringFaces))
            {
                UpdateCoveringFaces();
            }
        }

        /// <summary>
        /// Begin a wireframe operation using the last openedOperationGroup if exist, 
        /// or RootGroup if there are no other groups.
        /// </summary>
        public void BeginWireframeOperation()
        {
            if (OperationGroups.Count == 0)
                OperationGroups.Push(this.mRootGroup);
            else
                OperationGroups.Push(OperationGroups.Peek());
        }

        /// <summary>
        /// Begin a wireframe operation over a given operation group.
        /// </summary>
        /// <param name="pGroup">the operation group to act on</param>
        public void BeginWireframeOperation(WireframeGroup pGroup)
        {
            OperationGroups.Push(pGroup);
        }

        // Ends one nested wireframe operation
        // Must only be called by the outermost wireframe operation (ie the last opened operation)
        // When there are none left, execute the end operation tasks
        public void EndWireframeOperation()
        {
            EndWireframeOperation(EndOperationTasks.None);
        }

        public void EndWireframeOperation(EndOperationTasks tasks)
        {
            // Tasks from nested calls are OR-ed together and run only once, when the outermost
            // operation ends; the history is cleared afterwards.
            OperationGroups.Pop();
            endOperationTasks |= tasks;
            if (OperationGroups.Count == 0)
            {
                executeEndOperationTasks(endOperationTasks);
                endOperationTasks = EndOperationTasks.None;
                ClearOperationHistory();
            }
        }

        /// <summary>
        /// Begins a wireframe operation upon the given group.
        /// The wireframe model is now receiving operations.
        /// </summary>
        public void BeginOperation(WireframeGroup pGroup)
        {
            // Operations do not nest through this method; nesting goes through PreOperation and
            // PostOperation instead.
            if (mOperationState == OperationStates.ReceivingOperations)
                throw new Exception("Operation already began.");

            ClearOperationHistory();
            OperationState = OperationStates.ReceivingOperations;
            OperationGroup = pGroup;

            if (OperationBegan != null)
                OperationBegan();
        }

        public void BeginOperation()
        {
            BeginOperation(DefaultOperationGroup);
        }

        /// <summary>
        /// Inform the framework that the current operation has ended.
        /// </summary>
        public void EndOperation()
        {
            EndOperation(EndOperationTasks.All);
        }


        public void EndOperation(EndOperationTasks tasks)
        {
            if (mOperationState == OperationStates.StandBy)
                throw new Exception("Operation already ended.");

            // Always happens
            foreach (var vx in mVerts.Where(vx => vx.Degree == 0).ToList())
            {
                RemoveVertex(vx);
            }
            if ((tasks & EndOperationTasks.MergeEdgesInCommonLine) != 0)
            {
                MergeEdgesInCommonLine();
            }
            if ((tasks & EndOperationTasks.DetectEdgeIntersections) != 0)
            {
                DetectEdgeIntersections();
            }
            if ((tasks & EndOperationTasks.DetectFaces) != 0)
            {
                DetectFaces(true);
            }
            if ((tasks & EndOperationTasks.DetectFacesAlsoOnUnchangedEdges) != 0)
            {
                DetectFaces(false);
            }
            if ((tasks & EndOperationTasks.UpdateQueryExecutor) != 0 && mOperationGroup != null)
            {
                mOperationGroup.QueryExecutor.Update();
            }

            // The operation group is cleared before the OperationEnded event, so handlers see the
            // model in StandBy.
            OperationGroup = null;
            OperationState = OperationStates.StandBy;

            EndOperationImpl();
        }


        protected internal void EndOperationImpl()
        {
            if (OperationEnded != null)
                OperationEnded();
        }

        protected internal void PreOperation()
        {
            PreOperation(DefaultOperationGroup);
        }

        protected internal void PreOperation(WireframeGroup pGroup)
        {
            // Each PreOperation pushes whether an operation was already open; only a call that
            // opened it ends it in PostOperation, and only when the stack is empty again.
            wasAlreadyOpen.Push(mOperationState == OperationStates.ReceivingOperations);
            if (!wasAlreadyOpen.Peek())
                BeginOperation(pGroup);
        }

        protected internal void PostOperation()
        {
            var tmp = wasAlreadyOpen.Pop();
            // Every PreOperation must be paired with exactly one PostOperation, or the stack gets
            // out of balance.
            if (wasAlreadyOpen.Count == 0 && !tmp)
                EndOperation();
        }


        #region Events

        public event VertexDelegate VertexAdded;
        public event VertexDelegate VertexRemoved;
        public event VertexDelegate VertexChanged;
        public event EdgeDelegate EdgeAdded;
        public event EdgeDelegate EdgeRemoved;
        public event EdgeDelegate EdgeChanged;
        public event FaceDelegate FaceAdded;
        public event FaceDelegate FaceRemoved;
        public event FaceDelegate FaceChanged;
        public event WireframeDelegate OperationBegan;
        public event WireframeDelegate OperationEnded;
        public event GroupMoveDelegate ObjectMoved;
        #endregion

        #endregion // Util
        #region Vertex-related Methods

        public WireframeVertex FindVertex(Vect3 pVector)
        {
            return FindVertex(pVector, mOperationGroup);
        }

        public WireframeVertex FindVertex(Vect3 pVector, WireframeGroup pTargetGroup)
        {
            return pTargetGroup.QueryExecutor.FindVertex(pVector);
        }

        public WireframeVertex AddVertex(Vect3 pVector, string pCustomId = null)
        {
            bool first;
            return AddVertex(pVector, out first, pCustomId);
        }

        public WireframeVertex AddVertex(Vect3 pVector, out bool pNewInstanceCreated, string pCustomId = null)
        {
            PreOperation();
            WireframeVertex lFoundVertex;
            bool lNewInstanceCreated = false;

            // An existing vertex at that position within the current operation group is returned
            // instead of creating a duplicate.
            lFoundVertex = FindVertex(pVector);

            if (lFoundVertex == null)
            {
                lNewInstanceCreated = true;
            }

            if (lNewInstanceCreated)
            {
                lFoundVertex = CreateVertex(pVector, pCustomId);
                AddVertex(lFoundVertex);
            }

            pNewInstanceCreated = lNewInstanceCreated;
            PostOperation();
            return lFoundVertex;
        }

        /// <summary>
        /// Adds an existing vertex to be drawn by this model
        /// </summary>
        /// <param name="vertex">the vertex instance</param>
        public void AddVertex(WireframeVertex vertex)
        {
            AddVertex(vertex, OperationGroup);
        }

        /// <summary>
        /// Adds an existing vertex to be drawn by this model. The vertex belongs now to the specified group.
        /// </summary>
        /// <param name="vertex">the vertex instance</param>
        /// <param name="group">The group in which the vertex belongs</param>
        public void AddVertex(WireframeVertex vertex, WireframeGroup group)
        {
            // The custom id must be unique across the model, because ElementLookup is keyed by it.
            if (ElementLookup.ContainsKey(vertex.CustomId.Id))
                throw new WireframeArgumentException("pVertex.CustomId.Id already exist in the ElementLookup.");

            ElementLookup.Add(vertex.CustomId.Id, vertex);
            vertex.Group = group;
            mVerts.Add(vertex);

            if (VertexAdded != null)
                VertexAdded(vertex);
        }

        /// <summary>
        /// Removes the vertex from the model including contained, not-diagonal EdgeModelObjects. Vertex, edge and addons will be also removed.
        /// </summary>
        /// <param name="vertex">vertex to remove</param>
        public void RemoveVertex(WireframeVertex vertex)
        {
            RemoveVertices(new[] { vertex });
        }

        public void RemoveVertices(IEnumerable<WireframeVertex> vertices)
        {
            if (vertices.Count() == 0)
            {
                return;
            }

            // All vertices are removed within the group of the first one; the collection is
            // enumerated several times, so it should not be a one-shot sequence.
            this.PushOperationGroup(vertices.First().Group);

            foreach (var vertex in vertices)
            {
                RemoveVertexImpl(vertex);
            }

            this.PopOperationGroup();
        }

        /// <summary>
        /// Removes the vertex from the model. It preserves coexisting edges or divides them with sash if the vertex is on contour.
        /// </summary>
        private void RemoveVertexImpl(WireframeVertex vertex)
        {
            // Vertices that are no longer registered, for example ones already removed with an
            // earlier neighbor, are silently skipped.
            if (!ElementLookup.ContainsKey(vertex.CustomId.Id))
            {
                return;
            }

            // the simplest case: single vertex with the edgeless.
            if (vertex.Edges.Count() == 0)
            {
                // not possible to repair or recreate the infill edges after its lost frame elements.
                foreach (var addon in vertex.AddonInfills.ToArray())
                {
                    RemoveAddonInfillCore(addon);
                }
                RemoveVertexCore(vertex);
                return;
            }

            // Sash contour vertices keep their collinear contour edges so the sash outline stays
            // closed; only the other edges are removed.
            if ((vertex.Group is WireframeSash) && vertex.IsContourVertex && !vertex.IsJointNode)
            {
                /* if this is a sash contour vertex that is not Joint (has no edges on contour),
                 * remove this vertex and related edges, merges their remaining parts if they are opposite,
                 * infill all polygons the contour vertices that link two blades. */
                this.RemoveVertexAndMergeColinearEdgesIntoInfillGridImpl(vertex);
                return;
            }

            // remove contour vertex with two linearly located blades
            if (vertex.Edges.Count() == 2
                && vertex.Edges.ElementAt(0).IsCollinearDependingOnAngle(vertex.Edges.ElementAt(1)))
            {
                MergeColinearEdgesImpl(vertex.Edges.ElementAt(0), vertex.Edges.ElementAt(1), vertex);
                return;
            }

            // Remove all polygons nearby the vertex and merge collinear edges.
            // Probably a complicated case, e.g. removing a joint of a cross-pattern.
            RemoveEdgeAndMergeColinearImpl(vertex.Edges.ToList());
        }



        /// <summary>
        /// Removes the vertex from the element lookup and from the model.
        /// </summary>
        private void RemoveVertexCore(WireframeVertex vertex)
        {
            if (!ElementLookup.ContainsKey(vertex.CustomId.Id))
                throw new WireframeArgumentException("pVertex.CustomId.Id is not present in the ElementLookup.");

            vertex.Group = null;
            mVerts.Remove(vertex);
            ElementLookup.Remove(vertex.CustomId.Id);

            if (VertexRemoved != null)
                VertexRemoved(vertex);
        }

        /// <summary>
        /// This method does not remove the entire vertex in order to keep proper contour after this vertex.
        /// Pairs of collinear edges at the vertex are kept, all other edges of the vertex are removed.
        /// </summary>
        private void RemoveVertexAndMergeColinearEdgesIntoInfillGridImpl(WireframeVertex vertex)
        {
            int i = 0;
            var edgesToRemove = new List<WireframeEdge>(vertex.Edges);
            var contourEdges = new List<WireframeEdge>();

            // Find pairs of collinear edges
            foreach (var edge in vertex.Edges)
            {
                i++;
                // Only edges after the current one are searched, so each pair is found once; an
                // edge in several pairs is still listed only once.
                var otherEdge = vertex.Edges.Skip(i).ToList().Find(ed => ed.IsCollinearDependingOnAngle(edge));
                if (otherEdge != null)
                {
                    if (!contourEdges.Contains(otherEdge))
                        contourEdges.Add(otherEdge);
                    if (!contourEdges.Contains(edge))
                        contourEdges.Add(edge);
                }
            }
            contourEdges.ForEach( contourEdge => {edgesToRemove.Remove(contourEdge);} );

            this.RemoveEdgeAndMergeColinearImpl(edgesToRemove);
        }

        /// <summary>
        /// Remove this vertex from the model if it is a vertex formed by two parallel edges
        /// and merge those edges into single one; otherwise nothing is changed.
        /// </summary>
        /// <param name="vertex"></param>
        public void RemoveAndMergeIfColinear(WireframeVertex vertex)
        {
            if (vertex.EdgeCount == 2
                && vertex.Edges.ElementAt(0).IsParallelWith(vertex.Edges.ElementAt(1)))
            {
                this.PushOperationGroup(vertex.Edges.First().Group);
                MergeColinearEdgesImpl(vertex.Edges.ElementAt(0), vertex.Edges.ElementAt(1), vertex);
                this.PopOperationGroup();
                return;
            }
        }

        /// <summary>
        /// Remove the vertex and merge the segments into the single edge.
        /// </summary>
        /// <param name="edgeA">First edge with common vertex</param>
        /// <param name="edgeB">Second edge with common vertex</param>
        /// <param name="commonVertex">Vertex to remove</param>
        private void MergeColinearEdgesImpl(WireframeEdge edgeA, WireframeEdge edgeB, WireframeVertex commonVertex)
        {
            WireframeVertex nonCommonVertexA = edgeA.OppositeVertex(commonVertex);
            WireframeVertex nonCommonVertexB;
            // The vertices are ordered so that the merged edge keeps edgeA's direction when edgeA
            // starts at its far end; otherwise the far end of edgeB becomes the start.
            if (nonCommonVertexA == edgeA.StartVertex)
            {
                nonCommonVertexB = edgeB.OppositeVertex(commonVertex);
            }
            else
            {
                nonCommonVertexB = nonCommonVertexA;
                nonCommonVertexA = edgeB.OppositeVertex(commonVertex);
            }

            // If both edges lead to the same far vertex they form a closed pair, and both are
            // removed without creating a zero-length edge.
            if (nonCommonVertexA == nonCommonVertexB)
            {
                RemoveEdgeCore(edgeA);
                RemoveEdgeCore(edgeB);
                return;
            }

            WireframeEdge newEdge = CreateEdge(nonCommonVertexA, nonCommonVertexB);
            newEdge.EdgeClass = edgeA.EdgeClass;
            newEdge.EdgeType = edgeA.EdgeType;
            newEdge.Mirrored = edgeA.Mirrored;

            // Vertices with manually set end edges would otherwise keep references to edges that
            // are about to be removed.
            if (!nonCommonVertexA.EndEdges.AutomaticMode)
            {
                foreach (var endEdge in nonCommonVertexA.EndEdges.EndEdges)
                {
                    if (endEdge.Edge == edgeA || endEdge.Edge == edgeB)
                    {
                        endEdge.Edge = newEdge;
                        break;
                    }
                }
            }

            if (!nonCommonVertexB.EndEdges.AutomaticMode)
            {
                foreach (var endEdge in nonCommonVertexB.EndEdges.EndEdges)
                {
                    if (endEdge.Edge == edgeA || endEdge.Edge == edgeB)
                    {
                        endEdge.Edge = newEdge;
                        break;
                    }
                }
            }

            newEdge.StartVertex.InvalidateGeometry();
            newEdge.EndVertex.InvalidateGeometry();

            AddEdge(newEdge);

            // we should also replace the edges in faces lists (not just remove the edges)
            foreach (var face in edgeA.Faces.Reverse())
            {
                IEnumerable<WireframeVertex> commonVertices = face.Verts.Where(v => v != commonVertex);
                List<WireframeEdge> commonEdges = face.Edges.Where(e => e != edgeA && e != edgeB).ToList();
                commonEdges.Add(newEdge);

                // Only faces with more than two remaining edges are replaced
                if (commonEdges.Count > 2)
                {
                    ReplaceFace(face, commonVertices, commonEdges).InvalidateEdgesTypeAround();
                }
            }

            // Remove edgeA
            RemoveEdgeCore(edgeA);

            // Remove edgeB
            RemoveEdgeCore(edgeB);
        }

        public WireframeVertex CreateVertexAndSplitExistingEdge(Vect3 position)
        {
            return CreateVertexAndSplitExistingEdge(position, Edges);
        }

        public WireframeVertex CreateVertexAndSplitExistingEdge(Vect3 position, IEnumerable<WireframeEdge> edges)
        {
            // Only the first edge containing the position is split; null means no edge contains it
            // and nothing is added.
            WireframeEdge intersectedEdge = edges.FirstOrDefault(e => e.IsIn(position));
            if (intersectedEdge == null)
                return null;

            // The new vertex is projected onto the segment so that it lies exactly on the edge
            // being split.
            WireframeVertex vertex = CreateVertex(intersectedEdge.Segment.ProjectPointOnSegment(position));
            AddVertex(vertex);
            SplitEdgeByVertex(intersectedEdge, vertex);
            return vertex;
        }
        /// <summary>
        /// This fuction moves the given vertices by specified vectors. It does not check the moving results,
        /// which means it allows the vertices to move away and any other possible undesired behaviour.
        /// The caller should take the responsibility of validating the move.
        /// </summary>
        public void MoveVerticesWithoutCheck(List<WireframeVertex> pVertices, List<Vect3> pOffsets)
        {
            // Offsets are matched to vertices by index.
            if (pVertices.Count != pOffsets.Count)
                throw new Exception("There must be same amount of vertex and offset.");
            if (!pVertices.Any())
                return;

            // The current top of the operation group stack must exist; it is used as the group for
            // this operation.
            mOperationGroup = mOperationGroups.Peek();
            BeginOperation(mOperationGroup);

            for (int i = 0; i < pVertices.Count; i++)
            {
                var vertex = pVertices[i];

                // Every vertex is moved before the query executor is rebuilt, so lookups during
                // the loop may still see stale positions.
                vertex.Coords += pOffsets[i];

                vertex.InvalidateGraphElement();

                foreach (var edge in vertex.Edges)
                {
                    edge.InvalidateModelObject();
                    edge.InvalidateGraphElement();
                    edge.StartVertex.InvalidateGeometry();
                    edge.EndVertex.InvalidateGeometry();
                }
                foreach (var face in vertex.Faces)
                {
                    face.InvalidateGeometry(false);
                    face.InvalidateDerivedData();
                    face.InfillGrid.InvalidateModelObject(false);
                    face.InvalidateGraphElement();
                }
            }

            mOperationGroup.QueryExecutor.Invalidate();
            mOperationGroup.QueryExecutor.Update();

            EndOperation(EndOperationTasks.UpdateQueryExecutor);
        }

        public void MoveVerticesInvalidModelObjectAndGeometry(List<WireframeVertex> pVertices, List<Vect3> pOffsets)
        {
            if (pVertices.Count != pOffsets.Count)
                throw new Exception("There must be same amount of vertex and offset.");
            if (!pVertices.Any())
                return;

            mOperationGroup = mOperationGroups.Peek();
            BeginOperation(mOperationGroup);

            for (int i = 0; i < pVertices.Count; i++)
            {
                pVertices[i].Coords += pOffsets[i];

                pVertices[i].InvalidateGeometry();
                pVertices[i].InvalidateGraphElement();

                foreach (var edge in pVertices[i].Edges)
                {
                    edge.InvalidateModelObject();
                    edge.InvalidateGraphElement();
                }
                foreach (var face in pVertices[i].Faces)
                {
                    face.InvalidateGeometry(false);
                    face.InvalidateDerivedData();
                    face.InvalidateGraphElement();

                    // Covering faces are only flagged here and rebuilt once after the operation by
                    // UpdateCoveringFaces.
                    if (face.CoveringFace != null)
                    {
                        face.CoveringFace.NeedsUpdate = true;
                    }
                }
            }

            mOperationGroup.QueryExecutor.Invalidate();
            mOperationGroup.QueryExecutor.Update();

            EndOperation(EndOperationTasks.UpdateQueryExecutor);
            UpdateCoveringFaces();
        }

        #endregion // Vertex-related Methods
    }

}
