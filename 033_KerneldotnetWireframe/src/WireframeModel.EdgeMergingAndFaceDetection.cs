using Kernel.dotnet.MathUtils;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.SceneGraph.SceneNodes;
using Kernel.dotnet.Utils;
using Kernel.dotnet.Utils.Collections;
using Kernel.dotnet.Wireframe.Exceptions;
using System;
using System.Linq;
using System.Collections.Generic;

namespace Kernel.dotnet.Wireframe
{
    /// <summary>
    /// Это класс Wireframe-модели. 
    /// Wireframe-модель состоит из вершин, ребер и граней.
    /// </summary>
    public partial class WireframeModel : WireframeComponent, IWireframeElementSource
    {

        // Apx
        public static ApproximateComparer Apx = new ApproximateComparer(0.01);
        public static double FaceDetectionEpsilon = 0.01;
        public static ApproximateComparer FaceDetectionApx = new ApproximateComparer(FaceDetectionEpsilon);
        public static int MaxEdgeDegree = 3;

        #region edge merging

        bool MergeEdgeHandler_03(WireframeEdge edgeA, WireframeEdge edgeB, bool isSwitchedB)
        {
            var aStart = isSwitchedB ? edgeB.EndVertex : edgeB.StartVertex;
            var bEnd = isSwitchedB ? edgeB.StartVertex : edgeB.EndVertex;

            //если вершины aEnd != bStart: заменить bStart на aEnd у всех ребер, для которых bStart является отправной (или конечной) точкой, удалить bStart
            if (bEnd != edgeA.EndVertex)
            {
                WireframeVertex bEnd__ = edgeA.EndVertex;

                // A copy of the edge list is walked because ReplaceEdge changes the vertex's
                // edges.
                foreach (var e in new List<WireframeEdge>(bEnd__.Edges))
                {
                    ReplaceEdge(e, bEnd, e.OppositeVertex(bEnd__));
                }

                RemoveVertex(bEnd__);
            }

            //если aStart имеет степень больше единицы: удалить edgeB; добавить ребро: (aStart; start(edgeA))
            if (edgeA.StartVertex.Degree > 1)
            {
                RemoveEdgesWithoutMergingColinear(edgeB);
                AddEdge(aStart, edgeA.StartVertex);
            }

            //иначе: удалить edgeB; удалить aStart
            else
            {
                RemoveVertex(edgeA.StartVertex);
            }

            //result = TRUE
            return true;
        }

        private bool MergeEdgeHandler_04(WireframeEdge edgeA, WireframeEdge edgeB, bool isSwitchedB)
        {
            var aStart = isSwitchedB ? edgeB.EndVertex : edgeB.StartVertex;
            var aEnd = isSwitchedB ? edgeB.StartVertex : edgeB.EndVertex;

            //  проверить: значение aStart.Edges.Count() больше единицы, а также значение aEnd.Edges.Count() больше единицы?
            //  если это так, то: удалить aB, затем ->
            //     удалить aS, создав новое ребро с помощью bS, затем ->
            //     удалить aE, создав новое ребро с помощью bE.

            //  если aStart имеет степень больше 1:
            if (edgeA.StartVertex.Degree > 1)
            {
                //если aEnd имеет степень больше 1:
                if (edgeA.EndVertex.Degree > 1)
                {
                    //удалить edgeB
                    RemoveEdge(edgeB);
                    //добавить ребро: (aStart; start(edgeA))
                    AddEdge(aStart, edgeA.StartVertex);
                    //добавить ребро: (end(edgeA); aEnd)
                    AddEdge(edgeA.EndVertex, aEnd);
                }
                //иначе:
                else
                {
                    //удалить end(edgeA)
                    RemoveVertex(edgeA.EndVertex);
                    //удалить edgeB
                    RemoveEdge(edgeB);
                    //добавить ребро: (aStart; start(edgeA))
                    AddEdge(aStart, edgeA.StartVertex);
                    //добавить ребро: (start(edgeA); aEnd)
                    AddEdge(edgeA.StartVertex, aEnd);
                }
            }
            //иначе:
            else
            {
                //если aEnd имеет степень больше 1:
                if (edgeA.EndVertex.Degree > 1)
                {
                    //удалить start(edgeA)
                    RemoveVertex(edgeA.StartVertex);
                    //удалить edgeB
                    RemoveEdge(edgeB);
                    //добавить ребро: (aStart; end(edgeA))
                    AddEdge(aStart, edgeA.EndVertex);
                    //добавить ребро: (end(edgeA); aEnd)
                    AddEdge(edgeA.EndVertex, aEnd);
                }
                //иначе:
                else
                {
                    //удалить start(edgeA)
                    RemoveVertex(edgeA.StartVertex);
                    //удалить end(edgeA)
                    RemoveVertex(edgeA.EndVertex);
                }
            }

            return true;
        }

        private bool MergeEdgeHandler_05(WireframeEdge edgeA, WireframeEdge edgeB, bool isSwitchedB)
        {
            var aStart = isSwitchedB ? edgeB.EndVertex : edgeB.StartVertex;
            var aEnd = isSwitchedB ? edgeB.StartVertex : edgeB.EndVertex;

            // 2.Заменить aStart на bS у всех ребер, для которых bS является отправной (или конечной) точкой.Удалить aS.
            if (edgeA.StartVertex != aStart)
            {
                foreach (WireframeEdge e in new List<WireframeEdge>(aStart.Edges))
                {
                    ReplaceEdge(e, edgeA.StartVertex, e.OppositeVertex(aStart));
                }
                RemoveVertex(aStart);
            }

            //если aE имеет степень больше единицы: добавить ребро: (aEnd; end(edgeA)); удалить edgeA
            if (aEnd.Degree > 1)
            {
                AddEdge(aEnd, edgeA.EndVertex);
                RemoveEdge(edgeA);
            }
            //иначе: удалить aEnd
            else 
            {
                RemoveVertex(aEnd);
            }

            //result = TRUE
            return true;
        }

        private bool MergeEdgeHandler_06(WireframeEdge edgeA, WireframeEdge edgeB, bool isSwitchedB)
        {
            var aStart = isSwitchedB ? edgeB.EndVertex : edgeB.StartVertex;
            var aEnd = isSwitchedB ? edgeB.StartVertex : edgeB.EndVertex;

            //если bS = aS:
            if (edgeA.StartVertex == aStart)
            {
                //если bE = aE: удалить edgeB 
                if (edgeA.EndVertex == aEnd)
                {
                    RemoveEdge(edgeB);
                }
                //иначе:
                else
                {
                    //удалить edgeB
                    RemoveEdge(edgeB);
                    //заменить aE на bE у всех ребер, для которых bE является отправной(или конечной) точкой
                    foreach (var e in new List<WireframeEdge>(aEnd.Edges))
                    {
                        ReplaceEdge(e, edgeA.EndVertex, e.OppositeVertex(aEnd));
                    }
                    //удалить aE
                    RemoveVertex(aEnd);
                }
            }
            //иначе если bE = aE:
            else if (edgeA.EndVertex == aEnd)
            {
                //удалить edgeB
                RemoveEdge(edgeB);
                //заменить aS на bS у всех ребер, для которых bS является отправной(или конечной) точкой
                foreach (var e in new List<WireframeEdge>(aStart.Edges))
                {
                    ReplaceEdge(e, edgeA.StartVertex, e.OppositeVertex(aStart));
                }
                //удалить aS
                RemoveVertex(aStart);
            }
            //иначе: удалить edgeB; заменить aS на bS у всех ребер, для которых bS является отправной(или конечной) точкой
            else
            {
                RemoveEdge(edgeB);
                foreach (var e in new List<WireframeEdge>(aStart.Edges))
                {
                    ReplaceEdge(e, edgeA.StartVertex, e.OppositeVertex(aStart));
                }
                RemoveVertex(aStart);

                //заменить aE на bE у всех ребер, для которых bE является отправной(или конечной) точкой
                foreach (var e in new List<WireframeEdge>(aEnd.Edges))
                {
                    ReplaceEdge(e, edgeA.EndVertex, e.OppositeVertex(aEnd));
                }
                RemoveVertex(aEnd);
            }

            return true;
        }

        private bool MergeEdgeHandler_07(WireframeEdge edgeA, WireframeEdge edgeB, bool isSwitchedB)
        {
            var aStart = isSwitchedB ? edgeB.EndVertex : edgeB.StartVertex;
            var aEnd = isSwitchedB ? edgeB.StartVertex : edgeB.EndVertex;


            //3.Если bS != aS:
            //  Заменить bS на aS у всех ребер, для которых bS является отправной (или конечной) точкой.
            if (edgeA.StartVertex != aStart)
            {
                WireframeVertex bS = edgeA.StartVertex;
                {
                    foreach (var e in new List<WireframeEdge>(bS.Edges))
                    {
                        ReplaceEdge(e, aStart, e.OppositeVertex(bS));
                    }

                    RemoveVertex(bS);
                }

            }

            //если bE имеет степень больше единицы: удалить edgeB; добавить ребро: (bE; aE);
            if (edgeA.EndVertex.Degree > 1)
            {
                RemoveEdge(edgeB);
                AddEdge(edgeA.EndVertex, aEnd);
            }

            //иначе: удалить bE;
            else
            {
                RemoveVertex(edgeA.EndVertex);
            }

            //result = TRUE;
            return true;
        }

        private bool MergeEdgeHandler_08(WireframeEdge edgeA, WireframeEdge edgeB, bool isSwitchedB)
        {
            var aStart = isSwitchedB ? edgeB.EndVertex : edgeB.StartVertex;
            var aEnd = isSwitchedB ? edgeB.StartVertex : edgeB.EndVertex;

            // если aStart имеет степень больше 1:
            if (aStart.Degree > 1)
            {
                // если aEnd имеет степень больше 1:
                if (aEnd.Degree > 1)
                {
                    //удалить edgeA
                    RemoveEdgesWithoutMergingColinear(edgeA);
                    //добавить ребро: (start(edgeA); aStart)
                    AddEdge(edgeA.StartVertex, aStart);
                    //добавить ребро: (aEnd; end(edgeA))
                    AddEdge(aEnd, edgeA.EndVertex);
                }

                //иначе:
                else
                {
                    //удалить aEnd
                    RemoveVertex(aEnd);
                    //удалить edgeA
                    RemoveEdgesWithoutMergingColinear(edgeA);
                    //добавить ребро: (start(edgeA); aStart)
                    AddEdge(edgeA.StartVertex, aStart);
                    //добавить ребро: (aStart; end(edgeA))
                    AddEdge(aStart, edgeA.EndVertex);
                }
            }

            //иначе: 
            else
            {
                //если aEnd имеет степень больше 1:
                if (aEnd.Degree > 1)
                {
                    //удалить aStart
                    RemoveVertex(aStart);
                    //удалить edgeA
                    RemoveEdgesWithoutMergingColinear(edgeA);
                    //добавить ребро: (start(edgeA), aEnd)
                    AddEdge(edgeA.StartVertex, aEnd);
                    //добавить ребро: (aEnd, end(edgeA))
                    AddEdge(aEnd, edgeA.EndVertex);
                }
                //иначе:
                else
                {
                    //удалить aStart
                    RemoveVertex(aStart);
                    //удалить aEnd
                    RemoveVertex(aEnd);
                }
            }
            return true;
        }

        private bool MergeEdgeHandler_09(WireframeEdge edgeA, WireframeEdge edgeB, bool isSwitchedB)
        {
            var aStart = isSwitchedB ? edgeB.EndVertex : edgeB.StartVertex;
            var aEnd = isSwitchedB ? edgeB.StartVertex : edgeB.EndVertex;

            //если aE != bE: заменить aE на bE у всех ребер, для которых aE является отправной (или конечной) точкой, удалить aE
            if (edgeA.EndVertex != aEnd)
            {
                foreach (var e in new List<WireframeEdge>(aEnd.Edges))
                {
                    ReplaceEdge(e, edgeA.EndVertex, e.OppositeVertex(aEnd));
                }
                RemoveVertex(aEnd);
            }

            //если aS имеет степень больше единицы: удалить edgeA; добавить ребро: (start(edgeA); aStart)
            if (aStart.Degree > 1)
            {
                RemoveEdgesWithoutMergingColinear(edgeA);
                AddEdge(edgeA.StartVertex, aStart);
            }
            //иначе: удалить aStart
            else
            {
                RemoveVertex(aStart);
            }

            return true;
        }

        private bool MergeEdgeHandler_10(WireframeEdge edgeA, WireframeEdge edgeB, bool isSwitchedB)
        {
            var aStart = isSwitchedB ? edgeB.EndVertex : edgeB.StartVertex;
            var aEnd = isSwitchedB ? edgeB.StartVertex : edgeB.EndVertex;

            // если aS имеет степень больше единицы
            if (aStart.Degree > 1)
            {
                if (edgeA.EndVertex.Degree > 1)
                {
                    RemoveEdge(edgeA);
                    RemoveEdge(edgeB);
                    AddEdge(edgeA.StartVertex, aStart);
                    AddEdge(aStart, edgeA.EndVertex);
                    AddEdge(edgeA.EndVertex, aEnd);
                }
                else
                {
                    RemoveVertex(edgeA.EndVertex);
                    AddEdge(edgeA.StartVertex, aStart);
                }
            }
            else
            {
                if (edgeA.EndVertex.Degree > 1)
                {
                    RemoveVertex(aStart);
                    AddEdge(edgeA.EndVertex, aEnd);
                }
                else
                {
                    RemoveVertex(aStart);
                    RemoveVertex(edgeA.EndVertex);
                    AddEdge(edgeA.StartVertex, aEnd);
                }
            }

            return true;
        }

        bool MergeEdgeHandler_11(WireframeEdge edgeA, WireframeEdge edgeB, bool isSwitchedB)
        {
            var aStart = isSwitchedB ? edgeB.EndVertex : edgeB.StartVertex;
            var aEnd = isSwitchedB ? edgeB.StartVertex : edgeB.EndVertex;

            // 2.если bE = aS:
            if (edgeA.EndVertex == aStart)
            {
                //проверить степень bE равна двум, а также не является ли bE допоненительной вершиной?
                if (edgeA.EndVertex.Degree == 2 && edgeA.EndVertex.Model != null)
                {
                    //удалить bE, добавить ребро: (bS, aE)
                    RemoveVertex(edgeA.EndVertex);
                    AddEdge(edgeA.StartVertex, aEnd);

                    //result = TRUE
                    return true;
                }
            }
            else
            {
                //3.иначе если степень bE == 1 и степень aS == 1:
                if (edgeA.EndVertex.Degree == 1 && aStart.Degree == 1)
                {
                    //удалить bE, aS
                    //добавить ребро: (bS, aE)
                    RemoveVertex(edgeA.EndVertex);
                    RemoveVertex(aStart);
                    AddEdge(edgeA.StartVertex, aEnd);
                }
                else
                {
                    //заменить bE на aS у всех ребер, для которых bE является отправной(или конечной) точкой,
                    WireframeVertex bE = edgeA.EndVertex;
                    foreach (var e in new List<WireframeEdge>(bE.Edges))
                    {
                        ReplaceEdge(e, aStart, e.OppositeVertex(bE));
                    }
                    //удалить bE
                    RemoveVertex(bE);
                }
                return true;
            }
            // False means this handler did not merge the pair.
            return false;
        }

        bool MergeEdgeHandler_12(WireframeEdge edgeA, WireframeEdge edgeB, bool isSwitchedB)
        {
            return false;
        }

        #endregion

        #region merge vertices

        // мерж двух вершин
        protected void TryMergeVertices(WireframeVertex pSource, WireframeVertex pTarget)
        {
            // Merging a vertex with itself would delete it, so this case does nothing.
            if (pSource == pTarget)
            {
                return;
            }

            if (pSource.Coords.ApproximateEquals(pTarget.Coords))
            {
                MergeVertices(pSource, pTarget);
            }
        }

        // перемещает все ребра из pSource в pTarget, удаляет pSource
        protected void MergeVertices(WireframeVertex pSource, WireframeVertex pTarget)
        {
            // Copy the edges first; ReplaceEdge changes pSource.Edges while the loop runs.
            foreach (var e in new List<WireframeEdge>(pSource.Edges))
            {
                ReplaceEdge(e, pTarget, e.OppositeVertex(pSource));
            }
            RemoveVertex(pSource);
        }

        #endregion

        #region face detection

        /// <summary>
        /// Detect faces in modified part of model
        /// </summary>
        public void DetectFaces(bool pOnlyOnModifiedEdges)
        {
            PreOperation();
            SetEdgeDegrees();

            if (pOnlyOnModifiedEdges)
            {
                DetectFacesImpl(false, GatherEdgesForFaceDetection());
            }
            else
            {
                DetectFacesImpl(false, new List<WireframeEdge>(mOperationGroup.Edges));
            }

            // Устанавливаем расположение и внешность граней
            SetFaceLocations();
            RemoveInnerFaces();
            SetFaceOrientations();

            // Проверяем, не нуждаются ли грани в инвертации
            SetFacesTowardsNegY();

            PostOperation();
        }


        /// <summary>
        /// Инициализация степеней ребер, их result фейсов
        /// </summary>
        protected void SetEdgeDegrees()
        {
            foreach (WireframeEdge e in mEdges)
            {
                if (e.Group == this.mOperationGroup)
                {
                    // Free degree is how many more faces the edge may take, up to MaxEdgeDegree;
                    // edges outside the operation group get 0 and are not searched.
                    e.Degree = MaxEdgeDegree - e.FacesCount;
                }
                else
                {
                    e.Degree = 0;
                }
            }
            SetEdgeDegreesForPaths();
        }

        /// <summary>
        /// Обработка дополнительных вершин, сопадающих с другой вершиной
        /// Обнуление их степеней
        /// </summary>
        protected void SetEdgeDegreesForPaths()
        {
            foreach (WireframeVertex v in mVerts)
            {
                // A degree-1 vertex ends a dangling chain; the chain is followed through degree-2
                // vertices and all its edges get 0, since no closed face can run through them.
                if (v.Degree == 1)
                {
                    v.FirstEdge.Degree = 0;
                    WireframeVertex opposite = v.FirstEdge.OppositeVertex(v);
                    if (opposite.Degree == 2)
                    {
                        WireframeEdge prev = v.FirstEdge;
                        WireframeEdge curr = opposite.AnotherEdge(prev);
                        while (true)
                        {
                            curr.Degree = 0;
                            opposite = curr.OppositeVertex(opposite);
                            // The walk stops at a branch or another dangling end; a closed ring of
                            // degree-2 vertices is not reached from here.
                            if (opposite.Degree != 2) break;
                            prev = curr;
                            curr = opposite.AnotherEdge(prev);
                        }
                    }
                }
            }
        }

        private IEnumerable<WireframeEdge> GatherEdgesForFaceDetection()
        {
            var edgesSet = new HashSet<WireframeEdge>();

            // Добавляем все добавленные заново ребра
            edgesSet.UnionWith(NewEdgesInCurrentOperation);

            // Добавляем замененные ребра
            edgesSet.UnionWith(ReplacedEdgesInCurrentOperation);

            // Добавляем соседние ребра с удаленными
            foreach (var edge in RemovedEdgesInCurrentOperation)
            {
                // Edges next to removed ones may now bound different faces, so they are searched
                // again.
                edgesSet.UnionWith(edge.StartVertex.Edges);
                edgesSet.UnionWith(edge.EndVertex.Edges);
            }

            // Добавляем ребра из удаленных граней
            foreach (var face in RemovedFacesInCurrentOperation)
            {
                edgesSet.UnionWith(face.Edges);
            }

            var edgesList = new HashSet<WireframeEdge>();

            // Сохраняем порядок добавления ребер в NewEdgesInCurrentOperation
            foreach (var se in edgesSet)
            {
                // Edges gathered from removed faces or neighbours may already be gone from the
                // model and are skipped.
                if (mEdges.Contains(se) && !edgesList.Contains(se))
                {
                    edgesList.Add(se);
                }
            }

            return edgesList;
        }

        /// <summary>
        /// Detect faces in graph
        /// </summary>
        /// <param name="pEdges"></param>
        protected void DetectFacesImpl(bool pDetectOnlyOneFace, IEnumerable<WireframeEdge> pEdges)
        {
            if (pEdges == null)
            {
                return;
            }

            List<WireframeVertex> path = null;
            List<WireframeEdge> pathEdges = new List<WireframeEdge>();

            foreach (WireframeEdge edge in pEdges)
            {
                // The search runs from the edge's end vertex back to its start, skipping the edge
                // itself, so a found path plus this edge closes a loop.
                mSearchEdge = edge;
                mSource = edge.StartVertex;
                mTarget = edge.EndVertex;
                // Face detection works in the group of the edge being searched; SetEdgeDegrees
                // gives edges outside the operation group degree 0, so they are not walked.
                mOperationGroup = mSearchEdge.Group;
                var addedEdges = new HashSet<WireframeEdge>();
                do
                {
                    // Each pass takes the smallest-area loop still available; the degree
                    // decrements below use up edges so the next pass finds a different loop or
                    // none.
                    path = PathWithMinimalArea();
                    // Fewer than three vertices or a collinear loop encloses no area, so search
                    // from this edge stops.
                    if (path.Count < 3 || LieInSameLine(path))
                    {
                        break;
                    }

                    // Добавляем грани
                    pathEdges.Clear();
                    bool someoneIsNotSetAlready = false;
                    for (var i = 0; i < path.Count; ++i)
                    {
                        var curr = path[i];
                        var next = path[i == path.Count - 1 ? 0 : i + 1];

                        var edgeTemp = FindEdgeUndirected(curr, next);

                        // если некоторая грань в принципе не была задана еще - сгодится как признак "новой грани"
                        if (!addedEdges.Contains(edgeTemp))
                        {
                            addedEdges.Add(edgeTemp);
                            someoneIsNotSetAlready = true;
                        }

                        if (edgeTemp == null)
                        {
                            throw new WireframeConsistencyException("FaceDetection: Cannot find edge for vertex pair.");
                        }
                        pathEdges.Add(edgeTemp);
                        // Every face on an edge uses up one of its MaxEdgeDegree slots; when the
                        // degree reaches 0, DFS no longer walks that edge.
                        edgeTemp.Degree--;
                    }

                    // тупь возникает, если путь уже обработан, но грани для него не сгенерились почему-то
                    if (!someoneIsNotSetAlready)
                    {
                        break;
                    }

                    // With pDetectOnlyOneFace true the do-while stops after one face; otherwise it
                    // repeats until no new loop is found.
                    AddFaceOnExistingEdges(path, true);

                } while (!pDetectOnlyOneFace);

            }
        }

        /// <summary>
        /// Perform EDFS on graph to find path with minimal area
        /// v - target, u - source
        /// </summary>
        /// <returns>Path with minimal area or empty path on failure</returns>
        private List<WireframeVertex> PathWithMinimalArea()
        {
            // A plane kept from an earlier pass may have new faces on the search edge by now, so
            // its face list is refreshed before searching.
            if (mSearchPlane != null)
            {
                UpdateExistingSearchPlaneFaces();
            }

            List<WireframeVertex> path;
            while (true)
            {
                path = new List<WireframeVertex>();
                DFS(mTarget, path, new HashSet<WireframeVertex>());
                // If no path is found in the current plane, that plane is remembered as visited
                // and the search is tried again with no plane, so a different plane can be chosen.
                if (path.Count != 0)
                {
                    break;
                }

                // new try
                if (mSearchPlane == null)
                {
                    // Once even a search with no plane finds nothing, the visited planes are
                    // cleared so the next search edge starts fresh.
                    mSearchPlanesVisited.Clear();
                    break;
                }
                else
                {
                    mSearchPlanesVisited.Add(mSearchPlane);
                    mSearchPlane = null;
                }
            }
            return path;
        }

        /// <summary>
        /// Recursive part of DFS
        /// </summary>
        /// <param name="v"></param>
        /// <param name="path"></param>
        /// <param name="visited"></param>
        private void DFS(WireframeVertex v, List<WireframeVertex> path, HashSet<WireframeVertex> visited)
        {
            visited.Add(v);
            path.Add(v);

            // Gathering available edges
            List<WireframeVertex> neighbours = (from edge in v.Edges where edge.Degree > 0 && edge != mSearchEdge select edge.OppositeVertex(v)).ToList();

            // Trying to define search plane
            if (!IsSearchPlaneDefined)
            {
                foreach (WireframeVertex w in neighbours)
                {
                    // The first neighbour not on the line through the search edge fixes the plane;
                    // a plane that already holds two faces on the edge, or matches a visited
                    // plane, is dropped and that neighbour is marked visited.
                    if (!visited.Contains(w) && DefineSearchPlane(w))
                    {
                        UpdateExistingSearchPlaneFaces();
                        if (CheckSearchPlane())
                        {
                            break;
                        }
                        mSearchPlane = null;
                        visited.Add(w);
                    }
                }
            }

            // If no search plane has been defined, searching in normal priority
            if (!IsSearchPlaneDefined)
            {
                foreach (WireframeVertex w in neighbours)
                {
                    if (!visited.Contains(w))
                    {
                        DFS(w, path, visited);
                        if (path[path.Count - 1] == mSource)
                        {
                            return;
                        }
                    }
                }
            }

            // If search plane has been defined, searching in specific priority 
            else
            {
                LineSegment2 currentEdgeProj;
                // At the root only the search edge itself gives the incoming direction, from
                // source to target.
                if (path.Count >= 2)
                {
                    currentEdgeProj = new LineSegment2(mSearchPlaneTransform.Inverse.HomogeneTransform(path[path.Count - 2].Coords).XY, mSearchPlaneTransform.Inverse.HomogeneTransform(path[path.Count - 1].Coords).XY);
                }
                else
                {
                    currentEdgeProj = new LineSegment2(mSearchPlaneTransform.Inverse.HomogeneTransform(mSource.Coords).XY, mSearchPlaneTransform.Inverse.HomogeneTransform(mTarget.Coords).XY);
                }

                double[] priority = new double[neighbours.Count];
                for (int i = 0; i < neighbours.Count; i++)
                {
                    // Neighbours that are visited or off the search plane keep IgnoreNeighbour
                    // priority and are tried last or never.
                    priority[i] = IgnoreNeighbour;
                    WireframeVertex w = neighbours[i];
                    if (!visited.Contains(w) && mSearchPlane.ContainsPoint(w.Coords, ref FaceDetectionApx))
                    {
                        LineSegment2 edgeProj = new LineSegment2(mSearchPlaneTransform.Inverse.HomogeneTransform(v.Coords).XY, mSearchPlaneTransform.Inverse.HomogeneTransform(w.Coords).XY);
                        bool isLeft = Vect2.IsLeft(edgeProj.End - edgeProj.Start, currentEdgeProj.End - currentEdgeProj.Start);

                        double angle = BaseMath.AcosSafe(edgeProj.DirectionVector / edgeProj.Length * currentEdgeProj.DirectionVector / currentEdgeProj.Length);
                        // Priority is the signed turning angle in the plane: left turns are
                        // positive, right turns negative, so the sharpest left turn is tried first
                        // and the walk traces the tightest loop. For example a 90° left turn
                        // scores about 1.57 and a 90° right turn about -1.57.
                        priority[i] = isLeft ? angle : -angle;
                    }
                }

                while (true)
                {
                    int currentIndex = -1;
                    double currentPriority = -Math.PI;
                    for (int i = 0; i < neighbours.Count; i++)
                    {
                        // The >= lets a neighbour with priority equal to -π still be chosen; after
                        // a neighbour is tried its priority is set to IgnoreNeighbour.
                        if (priority[i] >= currentPriority)
                        {
                            currentIndex = i;
                            currentPriority = priority[i];
                        }
                    }

                    if (currentIndex == -1)
                    {
                        break;
                    }
                    WireframeVertex currentNeighbour = neighbours[currentIndex];

                    if (currentNeighbour == mSource)
                    {
                        path.Add(currentNeighbour);
                        bool isRight = true;

                        // Checking if path on left
                        if (!IsOnLeft(path))
                        {
                            isRight = false;
                        }

                        // Checking that path does not on the same side of existing face (prevent doubling effect)
                        foreach (WireframeFace face in mExistingSearchPlaneFaces)
                        {
                            // A loop on the same side of the search edge as an existing face in
                            // this plane would repeat that face.
                            if (IsOnSameSide(path, face))
                            {
                                isRight = false;
                                break;
                            }
                        }

                        if (isRight)
                        {
                            // Last chance here
                            if (mExistingSearchPlaneFaces.Count == 1)
                            {
                                mSearchPlanesVisited.Add(mSearchPlane);
                                mSearchPlane = null;
                            }
                            return;
                        }
                        else
                        {
                            path.RemoveAt(path.Count - 1);
                            priority[currentIndex] = IgnoreNeighbour;
                        }

                    }
                    else
                    {
                        DFS(currentNeighbour, path, visited);
                        // exit if target found
                        if (path[path.Count - 1] == mSource)
                        {
                            return;
                        }
                        priority[currentIndex] = IgnoreNeighbour;
                    }

                }
            }
            // Backtracking: v led nowhere, so it is removed again; visited stays set so v is not
            // retried in this search.
            path.RemoveAt(path.Count - 1);  // v is not a part of path
        }

        private bool DefineSearchPlane(WireframeVertex pVertex)
        {
            var line = new Line3(mSource.Coords, mTarget.Coords - mSource.Coords);
            // A vertex within FaceDetectionEpsilon of the edge line would give a degenerate plane.
            if (line.Distance(pVertex.Coords) < FaceDetectionEpsilon)
            {
                return false;
            }

            mSearchPlane = new Plane3(mSource.Coords, mTarget.Coords, pVertex.Coords);

            // Trasform of search plane
            var newX = Vect3.Normalize(mTarget.Coords - mSource.Coords);
            // Local frame: X along the search edge, Z the plane normal, Y completes it, so the
            // inverse transform gives 2D coordinates in the plane.
            var newY = Vect3.Cross(mSearchPlane.Normal, newX);
            var newZ = mSearchPlane.Normal;
            mSearchPlaneTransform = Matrix4x4.CreateTransform(newX, newY, newZ);

            return true;
        }

        private bool IsSearchPlaneDefined
        {
            get { return mSearchPlane != null; }
        }

        private bool CheckSearchPlane()
        {
            if (mExistingSearchPlaneFaces.Count >= 2)
            {
                return false;
            }

            foreach (Plane3 plane in mSearchPlanesVisited)
            {
                // LargeTolerance treats nearly parallel normals as the same plane, so one plane is
                // not searched twice for one edge.
                if (mSearchPlane.Normal.ApproximateEquals(plane.Normal, ref ApproximateComparer.LargeTolerance))
                {
                    return false;
                }
            }

            return true;
        }

        private void UpdateExistingSearchPlaneFaces()
        {
            mExistingSearchPlaneFaces.Clear();
            foreach (var face in mSearchEdge.Faces)
            {
                // Faces may face either way, so both the normal and its negation count as lying in
                // the search plane.
                if (mSearchPlane.Normal.ApproximateEquals(face.Normal)
                    ||
                    mSearchPlane.Normal.ApproximateEquals(-face.Normal))
                {
                    mExistingSearchPlaneFaces.Add(face);
                }
            }
        }

        private bool IsOnLeft(List<WireframeVertex> pPath)
        {
            var normal = WireframeFace.CalculateNormalNewell(pPath);
            return normal.ApproximateEquals(mSearchPlane.Normal);
        }

        private bool IsOnSameSide(List<WireframeVertex> pPath, WireframeFace pFace)
        {
            Vect3 pathNormal = WireframeFace.CalculateNormalNewell(pPath);

            // Computing middle "mSearchEdge" point with offset
            Vect3 axis = Vect3.Cross(pathNormal, Vect3.Normalize(mSearchEdge.Direction));
            // The test point sits at the middle of the search edge, pushed 1e-5 toward the inside
            // of the new loop, so it lies in the new face and not on the edge.
            Vect3 testPoint = mSource.Coords + mSearchEdge.Direction * 0.5 + axis * 1e-5;

            return IsOnSameSideInPlane(testPoint, mSource, mTarget, pFace);
        }

        private bool IsOnSameSideInPlane(Vect3 pTestPoint, WireframeVertex pEdgeStart, WireframeVertex pEdgeEnd, WireframeFace pFace)
        {
            // Checking that test point is lying in face plane
            if (!pFace.Plane.ContainsPoint(pTestPoint, ref FaceDetectionApx))
            {
                return false;
            }

            // Maybe reversing edge and its vertices
            int i1 = pFace.IndexOf(pEdgeStart);
            int i2 = pFace.IndexOf(pEdgeEnd);
            Vect3 edgeDir = Vect3.Normalize(pEdgeEnd.Coords - pEdgeStart.Coords);
            Vect3 edgeStart = pEdgeStart.Coords;
            // The edge is flipped when the face lists its end before its start, treating the wrap
            // from the last index to index 0 as consecutive, so edgeDir follows the face's own
            // order.
            if ((i1 > i2 && (i1 != pFace.VertexCount - 1 || i2 != 0)) || (i2 == pFace.VertexCount - 1 && i1 == 0))
            {
                edgeDir = -edgeDir;
                edgeStart = pEdgeEnd.Coords;
                // XOR swap of the two indices.
                i1 ^= i2; i2 ^= i1; i1 ^= i2;
            }

            // Creating transform 
            Vect3 newX = Vect3.Normalize(Vect3.Cross(edgeDir, pFace.Normal));
            Vect3 newY = edgeDir;
            Vect3 newZ = pFace.Normal;
            Matrix4x4 transform = Matrix4x4.CreateTransform(newX, newY, newZ, edgeStart);
            transform = Matrix4x4.Invert(transform);

            // In the edge frame, negative x is the side of the edge on which the existing face
            // lies, so the test point falls inside that face.
            return Vect3.Transform(pTestPoint, transform).x < -1e-7;
        }

        protected bool LieInSameLine(List<WireframeVertex> verts)
        {
            // Fewer than three points are treated as collinear, so such a path is never taken as a
            // face.
            if (verts.Count < 3)
            {
                return true;
            }

            var line = new Line3(new LineSegment3(verts[0].Coords, verts[1].Coords));
            for (var i = 2; i < verts.Count; ++i)
            {
                if (!line.ContainsPoint(verts[i].Coords))
                {
                    return false;
                }
            }
            return true;
        }

        #endregion

        #region face orientation

        /// <summary>
        /// Set face orientations 
        /// </summary>
        public void SetFaceOrientations()
        {

            mIsSet = new Dictionary<WireframeFace, bool>();
            foreach (WireframeFace f in mFaces)
            {
                mIsSet.Add(f, false);
            }

            WireframeFace face = GetCorrectFace();
            while (face != null)
            {
                mIsSet[face] = true;
                SetFacesBfs(face);
                face = GetCorrectFace();
            }
        }

        /// <summary>
        /// Перевернуть модель так, чтобы нормали были направлены в -Y сторону (можно при желании сделать в +Y)
        /// </summary>
        public void SetFacesTowardsNegY()
        {
            if (mFaces.Count == 0)
            {
                return;
            }

            Vect3 normal = mFaces.First().Normal;

            // A first face whose normal already points to negative Y leaves the model as it is.
            if (normal.y < 0)
            {
                return;
            }

            foreach (WireframeFace face in mFaces)
            {
                // Faces are flipped only when all normals agree within LargeTolerance, meaning a
                // flat model; a model with mixed normals is left alone.
                if (!normal.ApproximateEquals(face.Normal, ref ApproximateComparer.LargeTolerance))
                {
                    return;
                }
            }

            foreach (WireframeFace face in mFaces)
            {
                face.InvertNormal();
            }
        }

        /// <summary>
        /// BFS algo to set face orientations in one direction
        /// </summary>
        /// <param name="pRoot">Root face</param>
        private void SetFacesBfs(WireframeFace pRoot)
        {
            Queue<WireframeFace> queue = new Queue<WireframeFace>();
            queue.Enqueue(pRoot);

            while (queue.Count > 0)
            {
                WireframeFace face = queue.Dequeue();
                SetFace(face);

                foreach (WireframeEdge edge in face.Edges)
                {
                    List<WireframeFace> adjacents = new List<WireframeFace>(edge.Faces);
                    adjacents.Remove(face);
                    foreach (WireframeFace adjFace in adjacents)
                    {
                        // The queue check stops a face that borders several set faces from being
                        // queued twice.
                        if (!mIsSet[adjFace] && !queue.Contains(adjFace))
                        {
                            queue.Enqueue(adjFace);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Repair orientation for pFace based on its neighbours
        /// </summary>
        /// <param name="pFace"></param>
        private void SetFace(WireframeFace pFace)
        {
            // Faces already set, including the BFS root, are not flipped again.
            if (mIsSet[pFace])
            {
                return;
            }

            mIsSet[pFace] = true;
            List<WireframeEdge> edges = new List<WireframeEdge>(pFace.Edges);
            for (int i = 0; i < edges.Count; i++)
            {
                List<WireframeFace> adjacents = new List<WireframeFace>(edges[i].Faces);
                adjacents.Remove(pFace);

                foreach (WireframeFace face in adjacents)
                {
                    if (mIsSet[face])
                    {
                        int i2 = (i + 1) % pFace.VertexCount;

                        // pFace:
                        WireframeVertex v1 = pFace.GetVertex(i);
                        WireframeVertex v2 = pFace.GetVertex(i2);

                        // face:
                        int k1 = face.IndexOf(v1.Coords);
                        int k2 = (k1 + 1) % face.VertexCount;
                        // If the shared vertex is not found by coordinates the face is left as it
                        // is; k2 is computed first but used only after this check.
                        if (k1 < 0)
                        {
                            return;
                        }
                        WireframeVertex v3 = face.GetVertex(k1);
                        WireframeVertex v4 = face.GetVertex(k2);

                        // Two faces sharing an edge with consistent orientation walk it in
                        // opposite directions; if the neighbour goes v1 to v2 the same way, pFace
                        // is reversed.
                        if (ApproximateComparer.LegacyEpsilonApx.Equals(v2.Coords, v4.Coords))
                        {
                            ReverseFace(pFace);
                        }
                        // Only the first set neighbour decides the orientation.
                        return;
                    }
                }
            }
        }

        private WireframeFace GetCorrectFace()
        {
            WireframeFace bound = null;
            bool needToInvert = false;
            // Ищем грани, не имеющие вертикальных соседей, и, в последнюю очередь, грани, удовлетворяющие нашим условиям
            foreach (WireframeFace face in mFaces)
            {
                if (!mIsSet[face])
                {
                    WireframeFace temp = null;
                    foreach (WireframeFace face1 in face.Group.Faces)
                    {
                        if (!face1.IsVertical && !mIsSet[face1])
                        {
                            // Among non-vertical unset faces in the group the highest by centre Z
                            // is taken as the seed, and it is flipped to face +Z when its normal
                            // points down.
                            if (temp == null || face1.Center.z > temp.Center.z)
                            {
                                temp = face1;
                            }
                        }
                    }
                    if (temp != null)
                    {
                        bound = temp;
                        if (!(temp.Normal.z < 0.0))
                        {
                            break;
                        }

                        needToInvert = true;
                        break;
                    }
                    else if (bound == null)
                    {
                        // If a group has only vertical faces, the first unset face is used as the
                        // seed as it is.
                        bound = face;
                    }
                }
            }

            if (needToInvert)
            {
                ReverseFace(bound);
            }

            return bound;
        }

        #endregion

        /// <summary>
        /// Set face positions (inner or boundary) 
        /// </summary>
        public void SetFaceLocations()
        {
            foreach (WireframeFace f in mFaces)
            {
                f.Location = WireframeFace.Locations.Inner;
                foreach (WireframeEdge e in f.Edges)
                {
                    // An edge with fewer than three faces is on the outside, so any face holding
                    // one is Boundary; a face whose edges all have three or more faces is Inner.
                    if (e.FacesCount < 3)
                    {
                        f.Location = WireframeFace.Locations.Boundary;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Remove all inner faces
        /// </summary>
        public void RemoveInnerFaces()
        {
            // Iterates over a copy because RemoveFace changes mFaces.
            foreach (var face in new List<WireframeFace>(mFaces))
            {
                if (face.Location == WireframeFace.Locations.Inner)
                {
                    RemoveFace(face);
                }
            }
        }

    }
}
