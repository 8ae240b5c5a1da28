/*
 * Casts a ray from a mouse position through the camera, collects what the scene reports as hit,
 * and keeps each hit as an (object, distance, hit point) entry that the Retrieve methods then
 * query. Pick must run first: it clears and refills the one shared list, and every query walks
 * that list in the order the scene returned it. Dimension and DimensionLock hits are stored as the
 * scene objects themselves, while edge, infill and node hits are stored as their wireframe
 * counterparts.
 */
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Wireframe;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolraVio.Controler {
    /// <summary>
    /// Classe de gestion de picking
    /// </summary>
    public class MouserPicker {
        /// <summary>
        /// Liste des types supportés
        /// </summary>
        static List<Type> supportedTypes = new List<Type> {
            typeof(Dimension),
            typeof(DimensionLock)
        };
        /// <summary>
        /// Pairs a scene-graph type with its wireframe type; Pick compares a hit only against the
        /// first type of each pair and stores the hit's WireframeRef instead of the hit itself.
        /// </summary>
        static List<Tuple<Type, Type>> supportedWireframeTypes = new List<Tuple<Type, Type>> {
            new Tuple<Type, Type>(typeof(Kernel.dotnet.SceneGraph.Edge), typeof(Kernel.dotnet.Wireframe.WireframeEdge)),
            new Tuple<Type, Type>(typeof(Kernel.dotnet.SceneGraph.Infill), typeof(Kernel.dotnet.Wireframe.WireframeFace)),
            new Tuple<Type, Type>(typeof(Kernel.dotnet.SceneGraph.Node), typeof(WireframeVertex))
        };
        /// <summary>
        /// Éléments touchés par le dernier picking, avec leur distance et leur point d'impact.
        /// </summary>
        private List<Tuple<object, float, GlmSharp.vec3>> PickedElements { get; set; }

        public MouserPicker() {
            this.PickedElements = new List<Tuple<object, float, GlmSharp.vec3>>();
        }

        public void Pick(System.Drawing.Point MousePos, Camera camera, Scene scene) {
            this.PickedElements.Clear();
            var ray = camera.Cast(MousePos);
            var list = scene.DistPick(ray);
            foreach (var elem in list) {
                bool isParent = false;
                foreach (var type in supportedTypes) {
                    // Exact runtime type comparison, so subclasses of the listed types are not
                    // matched.
                    if (elem.Item1.GetType() == type) {
                        // The hit point is the origin plus the distance along the unit direction;
                        // e.g. origin (0,0,0), direction (0,0,2) and distance 5 give (0,0,5).
                        this.PickedElements.Add(new Tuple<object, float, GlmSharp.vec3>(elem.Item1, elem.Item2, elem.Item2 * ray.Direction.Normalized + ray.Origin));
                        isParent = true;
                        break;
                    }
                }
                // Leaves the outer loop, so once a Dimension or DimensionLock is hit, no later hit
                // in the list is recorded.
                if (isParent) break;

                foreach (var type in supportedWireframeTypes) {
                    if (elem.Item1.GetType() == type.Item1) {
                        this.PickedElements.Add(new Tuple<object, float, GlmSharp.vec3>(elem.Item1.WireframeRef,
                            elem.Item2, elem.Item2 * ray.Direction.Normalized + ray.Origin));
                        break;
                    }
                }
            }
        }

        public List<Tuple<object, float, GlmSharp.vec3>> RetrieveAll() {
            // Returns the live list, not a copy, so the next Pick clears what the caller holds.
            return this.PickedElements;
        }
        /// <summary>
        /// Returns the first stored object that is any of the three types, or null if none matches
        /// or nothing was picked.
        /// </summary>
        internal object RetrieveTypes<T1, T2, T3>() {
            foreach (var tuple in this.PickedElements) {
                if ((tuple.Item1 is T1) || (tuple.Item1 is T2) || (tuple.Item1 is T3)) {
                    return tuple.Item1;
                }
            }
            return null;
        }
        /// <summary>
        /// The hit point is written only on a match; otherwise pHitPoint keeps the caller's value
        /// and null is returned.
        /// </summary>
        public T RetrieveOne<T>(ref GlmSharp.vec3 pHitPoint) where T : class {

            foreach (var tuple in this.PickedElements) {
                if (tuple.Item1 as T != null) {
                    pHitPoint = tuple.Item3;
                    return tuple.Item1 as T;
                }
            }
            return null;
        }
        public T RetrieveOneFiltered<T>(ref GlmSharp.vec3 pHitPoint, List<T> filtered) where T : class {

            foreach (var tuple in this.PickedElements) {
                T element = tuple.Item1 as T;
                if (element != null) {
                    // A null filter accepts any T; otherwise the first T found in the filter wins,
                    // even if an earlier T was hit.
                    if (filtered == null || filtered.Contains(element)) {
                        pHitPoint = tuple.Item3;
                        return tuple.Item1 as T;
                    }
                }
            }
            return null;
        }
        public T RetrieveOneFiltered<T>(ref GlmSharp.vec3 pHitPoint, HashSet<T> filtered) where T : class {

            foreach (var tuple in this.PickedElements) {
                T element = tuple.Item1 as T;
                if (element != null) {
                    if (filtered == null || filtered.Contains(element)) {
                        pHitPoint = tuple.Item3;
                        return tuple.Item1 as T;
                    }
                }
            }
            return null;
        }
        public Object RetrieveFirst(ref GlmSharp.vec3 hitPoint) {
            if (this.PickedElements.Count > 0) {
                hitPoint = this.PickedElements.First().Item3;
                return this.PickedElements.First().Item1;
            }
            return null;
        }
        /// <summary>
        /// Keeps meshes and wireframe edges, faces and vertices whose scene element is not
        /// background; any other object, such as a dimension, is dropped.
        /// </summary>
        public List<object> RetrieveNotBackground() {
            List<object> list = new List<object>();
            foreach (Tuple<object, float, GlmSharp.vec3> elem in this.PickedElements) {
                object item = elem.Item1;
                if ((item is Mesh && !(item as Mesh).IsBackground) ||
                    (item is WireframeEdge && !(item as WireframeEdge).SceneEdge.IsBackground) ||
                    (item is WireframeFace && !(item as WireframeFace).SceneInfill.IsBackground) ||
                    (item is WireframeVertex && !(item as WireframeVertex).SceneNode.IsBackground)
                    ) {
                    list.Add(item);
                }
            }
            return list;
        }

        /// <summary>
        /// True as soon as any stored object is a T, subclasses included.
        /// </summary>
        public bool ContainsType<T>() where T : class {
            foreach (var tuple in this.PickedElements) {
                if (tuple.Item1 is T) {
                    return true;
                }
            }
            return false;
        }
    }
}
