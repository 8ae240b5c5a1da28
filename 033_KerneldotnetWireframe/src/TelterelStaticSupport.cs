/*
 * Scene-graph node that draws a support symbol at a wireframe vertex, choosing shapes and colours
 * from the support type in its properties. The constructor and deselection rebuild the children
 * through SupportTypeChanged, which ends by recomputing the transform. The position is the vertex
 * plus Translate, pushed back along RotationVector either by a fixed distance or by the largest
 * profile radius of the adjacent edges, and the orientation maps local Z onto RotationVector.
 * Selection recolours the existing children red without rebuilding them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kernel.dotnet.Error;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Utils;

namespace Kernel.dotnet.Wireframe
{
    public class TelterelStaticSupport : GraphElement, ITelterelSelectable
    {
        /// <summary>
        /// Materials are shared by all instances: Pinned is green, Movable and Fixed are blue,
        /// Empty is white, and Highlighted is the red used for selection.
        /// </summary>
        private static Material _SupportPinned = new Material()
        {
            DiffuseColor = new GlmSharp.vec3(0f, 1f, 0f),
            Alpha = 1f
        };

        private static Material _SupportMove = new Material()
        {
            DiffuseColor = new GlmSharp.vec3(0f, 0f, 1f),
            Alpha = 1f
        };

        private static Material _SupportFixed = new Material()
        {
            DiffuseColor = new GlmSharp.vec3(0f, 0f, 1f),
            Alpha = 1f
        };

        private static Material _SupportEmpty = new Material()
        {
            DiffuseColor = new GlmSharp.vec3(1f, 1f, 1f),
            Alpha = 1f
        };

        private static Material _SupportHighlighted = new Material()
        {
            DiffuseColor = new GlmSharp.vec3(1f, 0f, 0f),
            Alpha = 1f
        };

        /// <summary>
        /// A positive value is a fixed backoff along RotationVector; zero or less (default -1)
        /// means the backoff is computed from edge profile radii.
        /// </summary>
        private double _distanceFromProfile;

        public TelterelStaticSupportProperties Properties { get; private set; }

        public TelterelStaticSupport(TelterelStaticSupportProperties properties, double staticDistanceFromProfile = -1)
        {
            mWireframeRef = properties.Vertex;
            Properties = properties;
            _distanceFromProfile = staticDistanceFromProfile;

            // Properties must already be assigned, because this reads the type and the vertex.
            SupportTypeChanged();
        }

        public void UpdatePosition()
        {
            var pos = Properties.Vertex.Coords + Properties.Translate;

            // With a fixed distance the shift is RotationVector times that distance; for example
            // (0,0,1) and 50 lower z by 50.
            if (_distanceFromProfile > 0)
                pos -= Properties.RotationVector * _distanceFromProfile;
            else
                pos = ApplyTranslationAccordingToProfileSize(pos);

            var position = new GlmSharp.vec3((float)pos.x, (float)pos.y, (float)pos.z);
            var normal = new GlmSharp.vec3((float)Properties.RotationVector.x, (float)Properties.RotationVector.y, (float)Properties.RotationVector.z);
            // Rotation is applied before translation, so child offsets such as z = -120 lie along
            // the negative normal from the support point.
            Transform = GlmSharp.mat4.Translate(position) * CreateMatrixFromNormal(normal);
        }

        /// <summary>
        /// Builds a basis whose third column is N. The first axis is N crossed with global Z, or
        /// with Y when N's x and y are both under 1/64, because a near-vertical N would make the Z
        /// cross product vanish. Example: N = (0,0,1) gives first = (1,0,0) and second = (0,1,0),
        /// which is the identity.
        /// </summary>
        private static GlmSharp.mat4 CreateMatrixFromNormal(GlmSharp.vec3 N)
        {
            var Y = new GlmSharp.vec3(0, 1, 0);
            var Z = new GlmSharp.vec3(0, 0, 1);

            GlmSharp.vec3 first;

            if (Math.Abs(N.x) < 1 / 64.0 && Math.Abs(N.y) < 1 / 64.0)
                first = GlmSharp.vec3.Cross(Y, N);
            else
                first = GlmSharp.vec3.Cross(Z, N);

            first = first.Normalized;

            var second = GlmSharp.vec3.Cross(N, first);
            second = second.Normalized;

            var value = new GlmSharp.vec4(first, 0);
            var value2 = new GlmSharp.vec4(second, 0);
            var value3 = new GlmSharp.vec4(N, 0);
            var value4 = new GlmSharp.vec4(0f, 0f, 0f, 1f);

            return new GlmSharp.mat4(value, value2, value3, value4);
        }

        /// <summary>
        /// Triangle-inequality test: the point counts as on the segment when its distances to both
        /// ends add up to the edge length within 0.1. Example: edge (0,0,0) to (10,0,0) and point
        /// (5,0.5,0) give 5.025 + 5.025, which exceeds 10 by about 0.05, so the point counts.
        /// </summary>
        private static bool IsPointOnEdge(WireframeEdge edge, Vect3 point)
        {
            var dist0 = (edge.OrientedStartVertex.Coords - edge.OrientedEndVertex.Coords).Length;
            var dist1 = (edge.OrientedStartVertex.Coords - point).Length;
            var dist2 = (edge.OrientedEndVertex.Coords - point).Length;

            return Math.Abs(dist0 - dist1 - dist2) < 0.1;
        }

        /// <summary>
        /// Among the vertex's edges that pass through pos, each face along them decides which
        /// radius applies: the inside radius when the covering face's normal points the same way as
        /// RotationVector, and the outside radius otherwise. Radii of 1e10 or more are skipped, and
        /// the largest remaining one, starting from 0, becomes the backoff.
        /// </summary>
        private Vect3 ApplyTranslationAccordingToProfileSize(Vect3 pos)
        {
            var edges = Properties.Vertex.Edges.Where(x => IsPointOnEdge(x, pos)).Cast<WireframeEdge>();

            // With no matching edge the position is returned unchanged.
            if (edges.Count() == 0)
                return pos;

            var distance = 0.0;

            foreach (var edge in edges)
            {
                foreach (var face in edge.Faces)
                {
                    var coverFace = face.CoveringFace;
                    var v1 = coverFace.BottomLeft - coverFace.TopLeft;
                    var v2 = coverFace.BottomLeft - coverFace.BottomRight;
                    // The normal is taken at the BottomLeft corner, and its sign follows the cross
                    // order v2 × v1.
                    var normal = v2.Cross(v1).Normalized;

                    // |n - r| < |n + r| holds exactly when n·r > 0, meaning the two vectors are
                    // less than 90 degrees apart.
                    if ((normal - Properties.RotationVector).Length < (normal + Properties.RotationVector).Length)
                    {
                        if (edge.ProfileRadiusInside < 1e10)
                            distance = Math.Max(distance, edge.ProfileRadiusInside);
                    }
                    else
                    {
                        if (edge.ProfileRadiusOutside < 1e10)
                            distance = Math.Max(distance, edge.ProfileRadiusOutside);
                    }
                }
            }

            pos -= Properties.RotationVector * distance;

            return pos;
        }

        /// <summary>
        /// Selecting only recolours the existing children; deselecting rebuilds them from the type,
        /// which restores the original materials and the position.
        /// </summary>
        public void SetSelected(bool selected)
        {
            if (selected)
            {
                foreach (var g in Children)
                {
                    g.SetMaterial(_SupportHighlighted);
                }
            }
            else
            {
                SupportTypeChanged();
            }
        }

        private void SupportTypeChanged()
        {
            Postrender();
            Children.Clear();

            // A type not listed here leaves no children, but the transform is still updated.
            switch (Properties.Type)
            {
                case TelterelStaticSupportType.Pinned:
                    var pyramid1 = new Pyramid(CreateCircle(18, 60), 120);
                    pyramid1.SetMaterial(_SupportPinned);
                    // The pyramid offsets equal their height arguments (120 for Pinned, 90 for
                    // Movable).
                    pyramid1.SetPosition(new GlmSharp.vec3(0, 0, -120));
                    Children.Add(pyramid1);
                    break;
                case TelterelStaticSupportType.Movable:
                    var pyramid2 = new Pyramid(CreateCircle(18, 60), 90);
                    pyramid2.SetMaterial(_SupportMove);
                    pyramid2.SetPosition(new GlmSharp.vec3(0, 0, -90));
                    Children.Add(pyramid2);

                    var cylinder1 = new Cylinder(60, 10, 16);
                    cylinder1.SetMaterial(_SupportEmpty);
                    cylinder1.SetPosition(new GlmSharp.vec3(0, 0, -100));
                    Children.Add(cylinder1);

                    var cylinder2 = new Cylinder(60, 20, 16);
                    cylinder2.SetMaterial(_SupportMove);
                    cylinder2.SetPosition(new GlmSharp.vec3(0, 0, -120));
                    Children.Add(cylinder2);
                    break;
                case TelterelStaticSupportType.Fixed:
                    var cyl = new Cylinder(180, 100, 4);
                    cyl.SetPosition(new GlmSharp.vec3(-50, 0, 0));
                    cyl.Transform *= GlmSharp.mat4.RotateY((float)(Math.PI / 2)) * GlmSharp.mat4.RotateZ((float)(Math.PI / 4));
                    cyl.SetMaterial(_SupportFixed);
                    Children.Add(cyl);
                    break;
            }

            UpdatePosition();
        }

        /// <summary>
        /// Returns segments + 1 points, so the last point repeats the first up to float rounding
        /// and closes the outline. For example, 18 segments give 19 points 20 degrees apart on a
        /// radius-60 circle.
        /// </summary>
        private static List<GlmSharp.vec2> CreateCircle(int segments, float radius)
        {
            var points = new List<GlmSharp.vec2>();
            float circumference = (float)Math.PI * 2;
            float angle = 0f;
            float delta = circumference / segments;

            for (int i = 0; i <= segments; i++)
            {
                float x = (float)(radius * Math.Cos(angle));
                float y = (float)(radius * Math.Sin(angle));

                points.Add(new GlmSharp.vec2(x, y));
                angle += delta;
            }

            return points;
        }
    }
}
