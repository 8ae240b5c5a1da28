/*
 * Builds a dimension drawing for a point load on an edge, made of two measured segments: from the
 * edge's start vertex to the load and from the load to the end vertex. The segments are lifted 300
 * above the edge on y, with a vertical tick at each of the three points and arrowheads at both
 * ends of each segment. Geometry is expressed as offsets from the owner's position and rebuilt
 * from scratch by UpdateValues, which only draws once the owner has an edge. The two text
 * positions give the midpoints of those segments at the same height in edge coordinates.
 */
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using GlmSharp;

namespace Presentation.StaticConstruction.View3d
{
    public class PointsLoadView3dMeasurement : StaticGraphElement
    {
        /// <summary>
        /// The view whose Edge and Position supply all geometry.
        /// </summary>
        private PointsLoadView3d _owner;

        /// <summary>
        /// Replaced as a whole on each update and empty until the first one.
        /// </summary>
        private StaticGraphElement _measurement;

        public PointsLoadView3dMeasurement(PointsLoadView3d owner)
        {
            _owner = owner;

            _measurement = new StaticGraphElement();

            Add(_measurement);
        }

        /// <summary>
        /// Midpoint between the start vertex and the load, raised 300 in y to the dimension line's
        /// height; the start vertex itself is returned when the computed point is NaN.
        /// </summary>
        public Vect3 GetText1Position()
        {
            var nodeStart = _owner.Edge.StartVertex.Coords;
            var nodePoint = SConv.Vect(_owner.Position);
            var middlePoint = Presentation.StaticConstruction.View3d.Tool.ViewTool.GetPointOnLine(nodeStart, nodePoint, (nodeStart - nodePoint).Length / 2.0);
            var text1Pos = new Vect3(middlePoint.x, middlePoint.y + 300, middlePoint.z);

            if (Vect3.IsNaN(text1Pos))
                return nodeStart;
            return text1Pos;
        }

        /// <summary>
        /// Same as GetText1Position for the segment from the load to the end vertex, falling back
        /// to the end vertex.
        /// </summary>
        public Vect3 GetText2Position()
        {
            var nodePoint = SConv.Vect(_owner.Position);
            var nodeEnd = _owner.Edge.EndVertex.Coords;
            var middlePoint = Presentation.StaticConstruction.View3d.Tool.ViewTool.GetPointOnLine(nodePoint, nodeEnd, (nodePoint - nodeEnd).Length / 2.0);
            var text2Pos = new Vect3(middlePoint.x, middlePoint.y + 300, middlePoint.z);

            if (Vect3.IsNaN(text2Pos))
                return nodeEnd;
            return text2Pos;
        }

        /// <summary>
        /// Example: edge (0,0,0) to (1000,0,0) with the load at (250,0,0) gives previousOffset
        /// (-250,0,0), currentOffset zero and nextOffset (750,0,0).
        /// </summary>
        public void UpdateValues()
        {
            // Without an edge there is nothing to measure, and the previous drawing stays in
            // place.
            if (_owner.Edge == null) return;

            var direction = SConv.Vect(_owner.Edge.EndVertex.Coords - _owner.Edge.StartVertex.Coords);
            direction = direction.Normalized;
            var distToPrevNode = (SConv.Vect(_owner.Edge.StartVertex.Coords) - _owner.Position).Length;
            var distToNextNode = (SConv.Vect(_owner.Edge.EndVertex.Coords) - _owner.Position).Length;

            var previousOffset = -direction * distToPrevNode;
            var currentOffset = new vec3(0f, 0f, 0f);
            var nextOffset = direction * distToNextNode;

            // The old group must be detached before CreateMeasurement overwrites the field, since
            // afterwards it could no longer be found to remove.
            Remove(_measurement);
            CreateMeasurement(previousOffset, currentOffset, nextOffset, 300);
            Add(_measurement);
        }

        #region MEASUREMENT
        /// <summary>
        /// Ticks rise from each point to offset plus height, 10 past the dimension line, for
        /// example from (-250,0,0) to (-250,310,0), while both segments run at y = offset from an
        /// outer end to the middle.
        /// </summary>
        private void CreateMeasurement(vec3 p1, vec3 p2, vec3 p3, float offset)
        {
            var height = 10;

            _measurement = new StaticGraphElement();

            vec3 lineStart1 = new vec3(0, offset, 0);
            vec3 lineStart2 = new vec3(0, height, 0);
            vec3 lineEnd1 = p1 + lineStart1;
            vec3 lineEnd2 = p2 + lineStart1;
            vec3 lineEnd3 = p3 + lineStart1;

            var line = new Line(p1, lineEnd1 + lineStart2);
            _measurement.Add(line);
            line = new Line(p2, lineEnd2 + lineStart2);
            _measurement.Add(line);
            line = new Line(p3, lineEnd3 + lineStart2);
            _measurement.Add(line);

            AppendSegment(lineEnd1, lineEnd2, height);
            AppendSegment(lineEnd3, lineEnd2, height);

        }

        /// <summary>
        /// Each arrowhead is a Billboard at one end of the segment, facing along it, holding a
        /// triangle and its axis line inside a RelativeScale; the second head mirrors the first in
        /// x.
        /// </summary>
        private void AppendSegment(vec3 pStart, vec3 pEnd, float arrowHeadSize)
        {
            vec3 direction = (pStart - pEnd).Normalized;

            var arrowStart = new Billboard(-direction, pStart);
            arrowStart.AlwaysUpward = false;
            _measurement.Add(arrowStart);

            var arrowtStartP1A = new RelativeScale(0.00013f, 100, 22000);
            arrowStart.Children.Add(arrowtStartP1A);
            arrowtStartP1A.Children.Add(new Line(new vec3(0, 0, 0), new vec3(200, 0, 100)));
            arrowtStartP1A.Children.Add(new Line(new vec3(0, 0, 0), new vec3(200, 0, -100)));
            arrowtStartP1A.Children.Add(new Line(new vec3(200, 0, -100), new vec3(200, 0, +100)));
            arrowtStartP1A.Children.Add(new Line(new vec3(0, 0, 0), new vec3(200, 0, 0)));

            var arrowtStartP2A = new Billboard(direction, pEnd);
            arrowtStartP2A.AlwaysUpward = false;
            _measurement.Add(arrowtStartP2A);

            var arrowtStartP2AA = new RelativeScale(0.00013f, 100, 22000);
            arrowtStartP2A.Children.Add(arrowtStartP2AA);
            arrowtStartP2AA.Children.Add(new Line(new vec3(0, 0, 0), new vec3(-200, 0, 100)));
            arrowtStartP2AA.Children.Add(new Line(new vec3(0, 0, 0), new vec3(-200, 0, -100)));
            arrowtStartP2AA.Children.Add(new Line(new vec3(-200, 0, -100), new vec3(-200, 0, +100)));
            arrowtStartP2AA.Children.Add(new Line(new vec3(0, 0, 0), new vec3(-200, 0, 0)));

            var l = new Line(pStart, pEnd);
            _measurement.Add(l);
        }
        #endregion
    }
}
