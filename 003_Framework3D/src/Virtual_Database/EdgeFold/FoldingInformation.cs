using GlmSharp;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Wireframe;
using System.Collections.Generic;

namespace Framework3D.Virtual_Database.EdgeFold
{
    /// <summary>
    /// Class FoldingInformation.
    /// Implements the <see cref="System.IComparable{Framework3D.Virtual_Database.EdgeFold.FoldingInformation}" />
    /// </summary>
    /// <seealso cref="System.IComparable{Framework3D.Virtual_Database.EdgeFold.FoldingInformation}" />
    public class FoldingInformation : System.IComparable<FoldingInformation>
    {

        //================================================================
        // private members
        //================================================================
        /// <summary>
        /// Gets or sets the feedback lines.
        /// </summary>
        /// <value>The feedback lines.</value>
        List<Line> FeedbackLines { get; set; }

        /// <summary>
        /// Class VertexRotation.
        /// </summary>
        class VertexRotation
        {
            /// <summary>
            /// The vertex
            /// </summary>
            public WireframeVertex Vertex;
            /// <summary>
            /// The rotation
            /// </summary>
            public Vect3 Rotation;
        };

        /// <summary>
        /// Gets or sets the plane.
        /// </summary>
        /// <value>The plane.</value>
        Plane3 plane { get; set; }
        /// <summary>
        /// Gets or sets the vertex rotations.
        /// </summary>
        /// <value>The vertex rotations.</value>
        List<VertexRotation> VertexRotations { get; set; }

        //================================================================
        // public members
        //================================================================
        /// <summary>
        /// Gets the angle initial.
        /// </summary>
        /// <value>The angle initial.</value>
        public double AngleInitial { get; private set; }
        /// <summary>
        /// Gets or sets the angle to apply.
        /// </summary>
        /// <value>The angle to apply.</value>
        public double AngleToApply { get; set; }
        /// <summary>
        /// The feedback line color
        /// </summary>
        private readonly vec4 feedbackLineColor = new vec4(1.0f, 0.5f, 0.0f, 1.0f);
        /// <summary>
        /// Gets or sets the selected edge.
        /// </summary>
        /// <value>The selected edge.</value>
        public WireframeEdge SelectedEdge { get; internal set; }


        /// <summary>
        /// Initializes a new instance of the <see cref="FoldingInformation"/> class.
        /// </summary>
        /// <param name="edgeOnAxe">The edge on axe.</param>
        /// <param name="angle">The angle.</param>
        /// <param name="rotationFromLeft">if set to <c>true</c> [rotation from left].</param>
        public FoldingInformation(WireframeEdge edgeOnAxe, double angle, bool rotationFromLeft)
        {
            SelectedEdge = edgeOnAxe;
            AngleInitial = angle;
            UpdatePlane(rotationFromLeft);
            VertexRotations = new List<VertexRotation>();
            FeedbackLines = new List<Line>();
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="FoldingInformation"/> class.
        /// </summary>
        /// <param name="foldInfo">The fold information.</param>
        public FoldingInformation(FoldingInformation foldInfo)
        {
            SelectedEdge = foldInfo.SelectedEdge;
            AngleInitial = foldInfo.AngleInitial;
            AngleToApply = foldInfo.AngleToApply;
            // The plane is a new object, but the list copies share the same VertexRotation and
            // Line objects with the source.
            plane = new Plane3(foldInfo.plane);
            VertexRotations = new List<VertexRotation>(foldInfo.VertexRotations);
            FeedbackLines = new List<Line>(foldInfo.FeedbackLines);
        }

        /// <summary>
        /// Adds the vertex to rotate.
        /// </summary>
        /// <param name="vertex">The vertex.</param>
        /// <param name="rotation">The rotation.</param>
        private void AddVertexToRotate(WireframeVertex vertex, Vect3 rotation)
        {
            // Duplicates are found by near-equal coordinates, not by reference, so two vertex
            // objects at one position count once.
            int pos = VertexRotations.FindIndex(item => Utility.NearEqual(item.Vertex.Coords, vertex.Coords));
            if (pos == -1)
            {
                VertexRotations.Add(new VertexRotation() { Vertex = vertex, Rotation = rotation });
            }
        }

        /// <summary>
        /// Gets the vertex.
        /// </summary>
        /// <value>The vertex.</value>
        public List<WireframeVertex> Vertex
        {
            get
            {
                List<WireframeVertex> listVertex = new List<WireframeVertex>();
                VertexRotations.ForEach(item => listVertex.Add(item.Vertex));
                return listVertex;
            }
        }
        /// <summary>
        /// Gets the rotations.
        /// </summary>
        /// <value>The rotations.</value>
        public List<Vect3> Rotations
        {
            get
            {
                List<Vect3> listRotations = new List<Vect3>();
                VertexRotations.ForEach(item => listRotations.Add(item.Rotation));
                return listRotations;
            }
        }

        /// <summary>
        /// Compares by the number of vertices to rotate, larger counts first.
        /// </summary>
        /// <param name="other">The other folding information.</param>
        public int CompareTo(FoldingInformation other)
        {
            if (other == null) return 1;

            // Arguments are swapped so that sorting puts the fold moving the most vertices first;
            // a null other sorts before.
            return other.VertexRotations.Count.CompareTo(VertexRotations.Count);
        }

        /// <summary>
        /// Updates the plane.
        /// </summary>
        /// <param name="rotationFromLeft">if set to <c>true</c> [rotation from left].</param>
        public void UpdatePlane(bool rotationFromLeft)
        {
            // Flipping the face normal flips the plane normal and so which side of the edge counts
            // as moving.
            int direction = rotationFromLeft ? -1 : 1;
            var colinearEdges = Utility.GetColinearEdges(SelectedEdge);

            // Needs a colinear edge shared by at least two faces; if none exists Find returns null
            // and reading Normal throws.
            WireframeEdge wed = colinearEdges.Find(edg => edg.FacesCount >= 2);
            Vect3 element1Normal = wed.Normal;

            // Mullions and other edges take the cross product in opposite order, so the same side
            // choice gives opposite plane normals for the two kinds.
            Vect3 normal = SelectedEdge.IsMullion ? Vect3.Cross(SelectedEdge.OrientedDirection, element1Normal * direction) : Vect3.Cross(element1Normal * direction, SelectedEdge.OrientedDirection);
            plane = new Plane3(SelectedEdge.StartVertex.Coords, normal);

        }

        /// <summary>
        /// Updates the angle to apply.
        /// </summary>
        /// <param name="radioButtonLeftChecked">if set to <c>true</c> [radio button left checked].</param>
        /// <param name="angleEdited">The angle edited.</param>
        public void UpdateAngleToApply(bool radioButtonLeftChecked, double angleEdited)
        {

            // The applied angle is the change from the initial angle; with AngleInitial 90 and 60
            // edited it is 30, -30 if left is checked, and negated once more for a transom.
            AngleToApply = AngleInitial - angleEdited;
            if (radioButtonLeftChecked) AngleToApply *= -1.0;

            if (SelectedEdge.IsTransom) AngleToApply *= -1.0;

        }

        /// <summary>
        /// Make all the rotations from initial positions
        /// </summary>
        public void MakeRotation(List<FoldingInformation> ListInfoRotation, GraphElement feedbackGroup)
        {
            // A null feedbackGroup means only the displacements are computed and no preview lines
            // are built or kept.
            bool buildFeedbackLines = (feedbackGroup != null);

            VertexRotations.Clear();

            if (feedbackGroup != null)
                FeedbackLines.Clear();

            // A zero angle leaves the list empty, so no vertex, not even the axis ones, is
            // reported.
            if (AngleToApply != 0.0)
            {
                List<WireframeEdge> EdgesAlreadyDone = new List<WireframeEdge>();

                // We build here the colinear edge list
                List<WireframeEdge> colinearEdges = Utility.GetColinearEdges(SelectedEdge);

                // We get all the vertex contained in the edges' list
                List<WireframeVertex> listEndVertexIntoAxe = Utility.GetVertexContainedIntoEdgesList(colinearEdges);

                foreach (WireframeVertex vertex in listEndVertexIntoAxe)
                {
                    // for each member of the colinear group we must rotate all the vertex described by the group
                    foreach (WireframeEdge edge in vertex.Edges)
                    {
                        // We build the list of vertex to rotate that are connected to the vertex of the axe
                        BrowseStructureFromVertex(edge, edge.OppositeVertex(vertex), ListInfoRotation, ref EdgesAlreadyDone, listEndVertexIntoAxe, buildFeedbackLines);
                    }

                    // Axis vertices are recorded with a zero displacement so they are part of the
                    // fold without moving.
                    AddVertexToRotate(vertex, new Vect3(0));
                }
            }

            if (buildFeedbackLines)
            {
                // Old preview lines are taken off the group before the new set is added.
                feedbackGroup.Postrender();
                feedbackGroup.Children.Clear();
                FeedbackLines.ForEach(line => feedbackGroup.Children.Add(line));
            }
        }

        /// <summary>
        /// Browses the structure from vertex.
        /// </summary>
        /// <param name="edge">The edge.</param>
        /// <param name="oppositeAxeVertex">The opposite axe vertex.</param>
        /// <param name="ListInfoRotation">The list information rotation.</param>
        /// <param name="EdgesAlreadyDone">The edges already done.</param>
        /// <param name="listVertexIntoAxe">The list vertex into axe.</param>
        /// <param name="buildFeedbackLines">if set to <c>true</c> [build feedback lines].</param>
        private void BrowseStructureFromVertex(WireframeEdge edge, WireframeVertex oppositeAxeVertex, List<FoldingInformation> ListInfoRotation, ref List<WireframeEdge> EdgesAlreadyDone, List<WireframeVertex> listVertexIntoAxe, bool buildFeedbackLines)
        {
            // If the vertex is already in the list of vertex to rotate we stop

            Vect3 comingFromVertex = edge.OppositeVertex(oppositeAxeVertex).Coords;
            Vect3 coordNextVertex = oppositeAxeVertex.Coords;
            double distNextVertexToPlane = plane.SignedDistance(ref coordNextVertex);
            // Only vertices more than 1.0 unit on the positive side of the plane move; those
            // within 1.0 of it or behind it stay put, so the plane normal's sign picks the moving
            // side.
            if (distNextVertexToPlane > 1.0)
            {
                // A vertex already recorded is not browsed again, which stops the walk from
                // looping through shared vertices.
                int index = VertexRotations.FindIndex(item => Utility.NearEqual(item.Vertex.Coords, coordNextVertex));
                if (index == -1)
                {
                    // Calc of next point to rotate
                    Vect3 rotatedVertex = Vect3.Rotate(coordNextVertex, comingFromVertex, AngleToApply, SelectedEdge.OrientedDirection);

                    if (buildFeedbackLines)
                    {
                        vec3 rotatedVertexPoint = new vec3((float)rotatedVertex.x, (float)rotatedVertex.y, (float)rotatedVertex.z);
                        vec3 comingFromVertexPoint = new vec3((float)comingFromVertex.x, (float)comingFromVertex.y, (float)comingFromVertex.z);
                        Line line = new Line(rotatedVertexPoint, comingFromVertexPoint, feedbackLineColor);
                        FeedbackLines.Add(line);
                    }

                    // The stored rotation is a displacement, rotated minus current position; a
                    // vertex turned from (1,0,0) to (0,1,0) stores (-1,1,0).
                    AddVertexToRotate(oppositeAxeVertex, (rotatedVertex - coordNextVertex));
                    EdgesAlreadyDone.Add(edge);
                    FillVertexListToRotate(edge, oppositeAxeVertex, ListInfoRotation, ref EdgesAlreadyDone, listVertexIntoAxe, buildFeedbackLines);
                }
            }
            else if (distNextVertexToPlane.Equals(0.0) && EdgesAlreadyDone.FindIndex(item => item.Equals(edge)) == -1) EdgesAlreadyDone.Add(edge);

        }

        /// <summary>
        /// Fills the vertex list to rotate.
        /// </summary>
        /// <param name="comingFromEdge">The coming from edge.</param>
        /// <param name="goingToVertex">The going to vertex.</param>
        /// <param name="ListInfoRotation">The list information rotation.</param>
        /// <param name="EdgesAlreadyDone">The edges already done.</param>
        /// <param name="listVertexIntoAxe">The list vertex into axe.</param>
        /// <param name="buildFeedbackLines">if set to <c>true</c> [build feedback lines].</param>
        private void FillVertexListToRotate(WireframeEdge comingFromEdge, WireframeVertex goingToVertex, List<FoldingInformation> ListInfoRotation, ref List<WireframeEdge> EdgesAlreadyDone, List<WireframeVertex> listVertexIntoAxe, bool buildFeedbackLines)
        {

            Vect3 rotationVector = SelectedEdge.OrientedDirection;

            foreach (WireframeEdge edge in goingToVertex.Edges)
            {
                if (!edge.Equals(comingFromEdge) && EdgesAlreadyDone.FindIndex(item => item.Equals(edge)) == -1)
                {
                    WireframeVertex comingFromVertex = edge.OppositeVertex(goingToVertex);
                    // current vertices coordinates (we have to work with it without modification)
                    Vect3 coordGotoVertex = goingToVertex.Coords;
                    Vect3 coordComingFromVertex = comingFromVertex.Coords;

                    // if there are existing elevations we take in account them here.
                    if (buildFeedbackLines && ListInfoRotation != null)
                    {
                        // Index 0 is skipped, so earlier folds are applied from the newest back to
                        // index 1 before this fold is sketched.
                        int count = ListInfoRotation.Count;       // the first element is undefined
                        for (int i = count - 1; i > 0; i--)
                        {
                            FoldingInformation info = ListInfoRotation[i];
                            if (info.VertexRotations.FindIndex(item => Utility.NearEqual(item.Vertex.Coords, goingToVertex.Coords)) != -1)
                                coordGotoVertex = Vect3.Rotate(coordGotoVertex, info.SelectedEdge.StartVertex.Coords, info.AngleToApply, info.SelectedEdge.OrientedDirection);

                            if (info.VertexRotations.FindIndex(item => Utility.NearEqual(item.Vertex.Coords, comingFromVertex.Coords)) != -1)
                                coordComingFromVertex = Vect3.Rotate(coordComingFromVertex, info.SelectedEdge.StartVertex.Coords, info.AngleToApply, info.SelectedEdge.OrientedDirection);

                        }
                    }

                    // now we can sketch the new position
                    Vect3 rotatedVertex = Vect3.Rotate(coordGotoVertex, listVertexIntoAxe[0].Coords, AngleToApply, rotationVector);
                    Vect3 rotatedVertex2 = Vect3.Rotate(coordComingFromVertex, listVertexIntoAxe[0].Coords, AngleToApply, rotationVector);
                    vec3 rotatedVertexPoint = new vec3((float)rotatedVertex.x, (float)rotatedVertex.y, (float)rotatedVertex.z);
                    vec3 rotatedVertexPoint2 = new vec3((float)rotatedVertex2.x, (float)rotatedVertex2.y, (float)rotatedVertex2.z);
                    vec3 comingFromVertexPoint = new vec3((float)comingFromVertex.Coords.x, (float)comingFromVertex.Coords.y, (float)comingFromVertex.Coords.z);

                    EdgesAlreadyDone.Add(edge);

                    // If coming form vertex part of the axe we make nothing
                    if (listVertexIntoAxe.FindIndex(item => Utility.NearEqual(item.Coords, comingFromVertex.Coords)) != -1)
                    {
                        if (buildFeedbackLines)
                        {
                            Line line = new Line(rotatedVertexPoint, comingFromVertexPoint, feedbackLineColor);
                            FeedbackLines.Add(line);
                        }
                    }
                    else  // otherwise we browse and keep in memory
                    {
                        if (buildFeedbackLines)
                        {
                            Line line = new Line(rotatedVertexPoint, rotatedVertexPoint2, feedbackLineColor);
                            FeedbackLines.Add(line);
                        }
                        // AddVertexToRotate ignores coordinates already present, so the first
                        // displacement found for a position is kept.
                        AddVertexToRotate(comingFromVertex, Vect3.Rotate(comingFromVertex.Coords, listVertexIntoAxe[0].Coords, AngleToApply, rotationVector) - comingFromVertex.Coords);
                        FillVertexListToRotate(edge, comingFromVertex, ListInfoRotation, ref EdgesAlreadyDone, listVertexIntoAxe, buildFeedbackLines);
                    }
                }
            }
        }

        /// <summary>
        /// Updates the rotations.
        /// </summary>
        public void UpdateRotations()
        {
            // Recomputes each displacement about the selected edge's start for the current
            // AngleToApply without walking the structure again.
            foreach (VertexRotation vertexProperties in VertexRotations)
            {
                Vect3 rotatedVertex = Vect3.Rotate(vertexProperties.Vertex.Coords, SelectedEdge.StartVertex.Coords, AngleToApply, SelectedEdge.OrientedDirection);
                vertexProperties.Rotation = rotatedVertex - vertexProperties.Vertex.Coords;
            }
        }
    }
}
