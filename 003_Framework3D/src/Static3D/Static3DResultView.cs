using System;
using System.Collections.Generic;
using System.Linq;
using GlmSharp;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Wireframe;

namespace Framework3D.Static3D
{
    /// <summary>
    /// The results of the Static3D calculation drawn over the framework: each calculated edge as
    /// the line through its deflected segments, coloured by its worst ratio (displacement or
    /// stress over its limit; red at the limit and beyond) and labelled with that ratio at its
    /// middle, and each support with the range of its reaction (kN).
    /// </summary>
    public class Static3DResultView
    {
        public GraphElement MainGroup { get; } = new GraphElement();

        /// <summary>The support reaction labels, a group of their own under MainGroup so the view can hide them.</summary>
        public GraphElement Reactions { get; } = new GraphElement();

        public void Generate(IEnumerable<WireframeVertex> vertices, IEnumerable<WireframeEdge> edges, float labelSize,
            Action<int> setProgress, IEnumerable<Static3DReactionsFace> reactions)
        {
            MainGroup.Children.Clear();
            Reactions.Children.Clear();
            MainGroup.Children.Add(Reactions);
            List<WireframeEdge> calculated = edges.Where(edge => edge.Static3DResults != null).ToList();
            for (int i = 0; i < calculated.Count; i++)
            {
                WireframeEdge edge = calculated[i];
                WireframeEdgeStatic3DResults results = edge.Static3DResults;
                double ratio = new[] { results.DisplacementRatioX, results.DisplacementRatioY, results.StressRatioX, results.StressRatioY }.Max();
                vec4 color = new vec4(Static3DUtilities.GetColorByForce((float)Math.Min(1.0, Math.Max(0.0, ratio))), 1f);

                List<vec3> points = results.Segments != null && results.Segments.Count > 1
                    ? results.Segments.Select(segment => (segment.Position + segment.Dislocation).ToVec3()).ToList()
                    : new List<vec3> { edge.StartVertex.Coords.ToVec3(), edge.EndVertex.Coords.ToVec3() };
                for (int p = 0; p + 1 < points.Count; p++)
                    MainGroup.Children.Add(new Line(points[p], points[p + 1], color));

                vec3 middle = (edge.StartVertex.Coords.ToVec3() + edge.EndVertex.Coords.ToVec3()) * 0.5f;
                MainGroup.Children.Add(Static3DUtilities.CreateTextLabel(ratio.ToString("0.00"), middle, labelSize));
                setProgress?.Invoke((i + 1) * 100 / calculated.Count);
            }

            foreach (Static3DReactionsFace face in reactions)
                foreach (Static3DReactionsRow row in face.Reactions)
                    foreach (Static3DReactionsSupport support in row.Supports)
                    {
                        string text = string.Format("{0:0.0} .. {1:0.0}", support.ReactionMin.Length / 1000.0, support.ReactionMax.Length / 1000.0);
                        Reactions.Children.Add(Static3DUtilities.CreateTextLabel(text, support.Position.ToVec3(), labelSize));
                    }
        }
    }
}
