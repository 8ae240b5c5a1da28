/*
 * Shows where the selected wireframe vertices would land under a translation, drawn as orange
 * lines. UpdateSelectedVertices captures the vertices, their current coordinates and every edge
 * that touches them, and highlights the first vertex's scene node. ApplyTranslation moves the
 * captured coordinates and redraws all captured edges. It must therefore follow
 * UpdateSelectedVertices, as must the two query methods. Each Add, Remove and Clear calls
 * OnApplyed after changing the feedback.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Framework3D.VirtualDatabase;
using SolraVio.Tools;

using GlmSharp;

using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Wireframe;

namespace SolraVio.Forms
{
    public class NodeTranslationPreviewTool : FeedbackTool
    {
        private HashSet<WireframeEdge> PreviewEdges;
        /// <summary>
        /// Moved coordinates keyed by vertex; the vertices themselves are not changed.
        /// </summary>
        private Dictionary<WireframeVertex, Vect3> PreviewVertices;
        private Material FirstNodeMaterial = new Material(0.9f, new vec3(1, 0, 0), new vec3(0, 0, 0), 0);

        private Node ProminentNode;
        public NodeTranslationPreviewTool(FrameworkScene scene) : base(scene) => FeedbackColor = new vec4(1, 0.5f, 0, 1);

        public bool Clear()
        {
            var returnValue = ClearFeedback();
            OnApplyed();
            return returnValue;
        }

        public void Add(GraphElement element)
        {
            AddFeedback(element);
            OnApplyed();
        }

        public void Add(HashSet<GraphElement> graphElements)
        {
            foreach (var e in graphElements)
                AddFeedback(e);
            OnApplyed();
        }

        public void Remove(GraphElement element)
        {
            RemoveFeedback(element);
            OnApplyed();
        }

        /// <summary>
        /// Throws if no vertices have been captured.
        /// </summary>
        public Vect3 FirstNodeCurrentCoordinates() => PreviewVertices.First().Value;

        public int NumberOfNodes() => PreviewVertices.Count();

        public void UpdateSelectedVertices(HashSet<WireframeVertex> selectedVertices)
        {
            PreviewEdges = new HashSet<WireframeEdge>(selectedVertices.SelectMany(x => x.Edges));
            PreviewVertices = selectedVertices.ToDictionary(vert => vert, vert => vert.Coords);
            ProminentNode?.SetProminent(false);
            // First() requires a non-empty selection. The previous node loses its highlight before
            // the new one is highlighted and given FirstNodeMaterial.
            ProminentNode = selectedVertices.First().SceneNode;
            ProminentNode?.SetProminent(true);
            (ProminentNode as GraphElement)?.SetMaterial(FirstNodeMaterial);
        }

        public void ApplyTranslation(Vect3 translation)
        {
            Clear();
            HashSet<GraphElement> graphElementsToAdd = new HashSet<GraphElement>();
            // The translation adds up: two calls with (1,0,0) move each vertex 2 units. The loop
            // walks a copy of the keys, because assigning through the indexer while walking the
            // live key collection can invalidate the enumerator.
            foreach (var vertex in PreviewVertices.Keys.ToList())
                PreviewVertices[vertex] += translation;

            foreach (var edge in PreviewEdges)
            {
                // An endpoint outside the selection keeps its real coordinates, so a stretched
                // edge runs from the fixed vertex to the moved one.
                Vect3 SC = PreviewVertices.ContainsKey(edge.StartVertex)
                    ? PreviewVertices[edge.StartVertex]
                    : edge.StartVertex.Coords;
                Vect3 EC = PreviewVertices.ContainsKey(edge.EndVertex)
                    ? PreviewVertices[edge.EndVertex]
                    : edge.EndVertex.Coords;
                graphElementsToAdd.Add(new Line(Utility.ToVec3(SC), Utility.ToVec3(EC), FeedbackColor));
            }
            Add(graphElementsToAdd);
        }
    }
}
