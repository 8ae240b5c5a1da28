using System;
using System.Collections.Generic;
using System.Linq;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Wireframe;
using GlmSharp;
using Kernel.dotnet.SceneGraph.Picking;

namespace Framework3D.Static3D {
    public static class Static3DUtilities {
        private static Material _labelBackground = new Material {
            DiffuseColor = new vec3(1, 1, 1),
            Alpha = 1.0f,
        };

        /// <summary>
        /// create a text label with a veritcal billboard and a relative scale so that the text is always in the same position
        /// and the same relative size to the screen
        /// </summary>
        /// <param name="text">text to display</param>
        /// <param name="position">position of the text</param>
        /// <param name="sizeFactor">factor to scale</param>
        /// <returns>a group graphic element to be added to the scene</returns>
        public static GraphElement CreateTextLabel(string text, vec3 position, float sizeFactor = 1) {
            // the text and its size is computed
            Label labelTextElement = new Label(text);
            labelTextElement.RecursiveColor(new vec3(0, 0, 0));
            labelTextElement.Transform = mat4.Translate(new vec3(0, -2f, 0)) * mat4.Scale(sizeFactor, sizeFactor, sizeFactor);
            // the points of the rectangle containing the label are defined
            var borderSize = 4f;
            var points = new List<vec3> {
                new vec3(-borderSize, 0, -borderSize),
                new vec3(labelTextElement.Width * sizeFactor + borderSize, 0, -borderSize),
                new vec3(labelTextElement.Width * sizeFactor + borderSize, 0, labelTextElement.Height * sizeFactor + borderSize),
                new vec3(-borderSize, 0, labelTextElement.Height * sizeFactor + borderSize)
            };
            // then the polygon is created
            var backgroundCenter = new vec3(0, -1f, 0);
            // The background is at y -1 and the text at y -2, so the two never share one plane.
            var labelBgElement = new SGPolygon(points, backgroundCenter);
            labelBgElement.SetMaterial(_labelBackground);

            // Shifting by half the scaled text width centres the background and its border on the
            // anchor point.
            var bgPosition = new vec3(-(labelTextElement.Width * sizeFactor / 2), 0, 0);
            labelBgElement.SetPosition(bgPosition);

            List<Line> borderLines = new List<Line>();
            // One border inset by 1 and one pushed out by 1 together draw a border about two units
            // wide.
            borderLines.AddRange(CreateBorderLines(points, bgPosition, 1));
            borderLines.AddRange(CreateBorderLines(points, bgPosition, -1));
            // the scaled group is created, which ensures that the text stays on the same relative size to the screen
            var labelScaledGroup = new RelativeScale(0.00035f, 100, 22000);
            labelScaledGroup.Children.Add(labelBgElement);
            labelScaledGroup.Children.Add(labelTextElement);
            foreach (var borderLine in borderLines) {
                labelScaledGroup.Children.Add(borderLine);
            }
            // then the billboard is created, so the text will always be on the same position, even on zooming and panning
            var labelBillboard = new VerticalBillboard(new vec3(0, 0, 0), 1000);
            labelBillboard.Children.Add(labelScaledGroup);
            // finally a group is created to be able to place the text anywhere
            var labelRoot = new GraphElement();
            labelRoot.Children.Add(labelBillboard);
            labelRoot.SetPosition(position);
            return labelRoot;
        }

        public static List<Line> CreateBorderLines(List<vec3> points, vec3 bgPosition, int shrinkByPixels) {
            var borderLines = new List<Line>();
            // Lines run 0→1→2→3→0; shrinkByPixels moves each corner inward in x and z, and a
            // negative value moves it outward.
            borderLines.Add(new Line(new vec3(points[0].x + bgPosition.x + shrinkByPixels, points[0].y + bgPosition.y, points[0].z + shrinkByPixels), 
                new vec3(points[1].x + bgPosition.x - shrinkByPixels, points[1].y + bgPosition.y, points[1].z + shrinkByPixels)));
            borderLines.Add(new Line(new vec3(points[1].x + bgPosition.x - shrinkByPixels, points[1].y + bgPosition.y, points[1].z + shrinkByPixels), 
                new vec3(points[2].x + bgPosition.x - shrinkByPixels, points[2].y + bgPosition.y, points[2].z - shrinkByPixels)));
            borderLines.Add(new Line(new vec3(points[2].x + bgPosition.x - shrinkByPixels, points[2].y + bgPosition.y, points[2].z - shrinkByPixels), 
                new vec3(points[3].x + bgPosition.x + shrinkByPixels, points[3].y + bgPosition.y, points[3].z - shrinkByPixels)));
            borderLines.Add(new Line(new vec3(points[3].x + bgPosition.x + shrinkByPixels, points[3].y + bgPosition.y, points[3].z - shrinkByPixels), 
                new vec3(points[0].x + bgPosition.x + shrinkByPixels, points[0].y + bgPosition.y, points[0].z + shrinkByPixels)));
            return borderLines;
        }

        public static List<vec2> CreateCircle(int segments, float radius) {
            var points = new List<vec2>();
            var possibleArcAngle = (float)Math.PI * 2;
            var circleAngle = 0f;
            var angleAddition = possibleArcAngle / segments;
            // segments + 1 points are made, so the last point repeats the first and closes the
            // circle.
            for (int i = 0; i <= segments; i++) {
                var x = (float)(radius * Math.Cos(circleAngle));
                var y = (float)(radius * Math.Sin(circleAngle));
                points.Add(new vec2(x, y));
                circleAngle += angleAddition;
            }
            return points;
        }

        public static bool IsPointOnEdge(WireframeEdge edge, Vect3 point) {
            // A point counts as on the edge when the two distances to the ends add up to the edge
            // length within 0.1, an absolute tolerance in model units.
            return Math.Abs((edge.StartVertex.Coords - edge.EndVertex.Coords).Length -
                   (edge.StartVertex.Coords - point).Length - (edge.EndVertex.Coords - point).Length) < 0.1d;
        }

        public static bool IsEdgeBetweenPoints(WireframeEdge edge, Vect3 pnt1, Vect3 pnt2) {
            var edgeStartVertex = edge.StartVertex;
            var edgeEndVertex = edge.EndVertex;

            var diff1 = (pnt1 - edgeStartVertex.Coords).Length;
            var diff2 = (pnt1 - edgeEndVertex.Coords).Length;
            // The edge is turned so that its start is the end closer to pnt1.
            if (diff1 > diff2) {
                edgeStartVertex = edgeEndVertex;
                edgeEndVertex = edge.StartVertex;
                diff1 = diff2;
            }
            // This is true when pnt1, the edge start, the edge end and pnt2 follow each other on
            // one line, so the edge lies inside the span from pnt1 to pnt2.
            return Math.Abs((pnt1 - pnt2).Length - diff1 -
                    (edgeStartVertex.Coords - edgeEndVertex.Coords).Length - (pnt2 - edgeEndVertex.Coords).Length) < 0.1d;
        }

        public static bool IsPointOnLine(Vect3 lineStart, Vect3 lineEnd, Vect3 pnt) {
            return Math.Abs((lineStart - lineEnd).Length -
                    (lineStart - pnt).Length - (pnt - lineEnd).Length) < 0.1d;
        }

        public static bool IsPointOnLine(Vect2 lineStart, Vect2 lineEnd, Vect2 pnt) {
            return Math.Abs((lineStart - lineEnd).Length -
                    (lineStart - pnt).Length - (pnt - lineEnd).Length) < 0.1d;
        }

        public static Vect3 GetPointOnLine(Vect3 start, Vect3 end, double distance) {
            var vect = end - start;
            var unitVect = Vect3.Normalize(vect);
            // The point lies distance units from start toward end; it is not clamped to the
            // segment.
            return start + unitVect * distance;
        }

        public static mat3 GetRotationMatrix(vec3 pt1, vec3 pt2) {
            vec3 diff = vec3.Sub(pt1, pt2);
            float len = diff.Length;
            float projectedLen = (float)Math.Sqrt((float)(diff.x * diff.x + diff.y * diff.y));

            float sinAlpha = 1;
            float cosAlpha = 0;
            // The direction from pt2 to pt1 is split into angles: alpha around z taken from the xy
            // part, and beta as the tilt away from that plane; gamma is fixed at 90°.
            float cosBeta = projectedLen / len;
            float sinBeta = -diff.z / len;
            float sinGamma = 1;
            float cosGamma = 0;

            // For a vertical direction alpha cannot be found from a projected length of zero, so
            // the defaults sin 1 and cos 0 are used.
            if (Math.Abs(projectedLen) > 0.00001) {
                sinAlpha = diff.x / projectedLen;
                cosAlpha = diff.y / projectedLen;
            }

            diff = diff.Normalized;
            vec3 unit_z = diff;
            vec3 unit_y = new vec3 {
                x = sinAlpha * sinBeta * cosGamma - cosAlpha * sinGamma,
                y = cosAlpha * sinBeta * cosGamma + sinAlpha * sinGamma,
                z = cosBeta * cosGamma
            };
            vec3 unit_x = new vec3 {
                x = sinAlpha * sinBeta * sinGamma + cosAlpha * cosGamma,
                y = cosAlpha * sinBeta * sinGamma - sinAlpha * cosGamma,
                z = cosBeta * sinGamma
            };
            // The mat3 is built from the direction followed by the two axes at right angles to it.
            return new mat3(unit_z, unit_y, unit_x);
        }

        public static Mesh CreateColorRectangle(List<vec3> corners, List<vec3> colors) {
            var triangles = new List<ColorTriangle>();
            // triangles have to be counter-clock wise
            var triangle = new ColorTriangle(corners[0], corners[1], corners[2], colors[0], colors[1], colors[2]);
            triangles.Add(triangle);

            triangle = new ColorTriangle(corners[2], corners[3], corners[0], colors[2], colors[3], colors[0]);
            triangles.Add(triangle);

            triangle = new ColorTriangle(corners[2], corners[1], corners[0], colors[2], colors[1], colors[0]);
            triangles.Add(triangle);

            triangle = new ColorTriangle(corners[0], corners[3], corners[2], colors[0], colors[3], colors[2]);
            triangles.Add(triangle);

            return new ColorMesh(triangles);
        }

        public static vec3 GetColorByForce(float force) {
            // The force is mapped to a hue: force 1 gives 0 (red) and force 0 gives 0.55 of the
            // colour circle, 3.3 after the later * 6, which lands in the blue part.
            var forceViz = (1 - force) * 0.55f;
            var S = 1f;
            var V = 0.5f;
            float r = V, g = V, b = V;
            // With S = 1 and V = 0.5 this gives C = 1 and m = 0, so the colours are fully
            // saturated.
            float C = V <= 0.5 ? V * (1 + S) : (V + S - V * S);
            if (C > 0) {
                float m = V + V - C;
                float sextant = (C - m) / C;
                forceViz *= 6;
                int sextant_i = (int)forceViz;
                float fract = forceViz - sextant_i;
                float vsf = C * sextant * fract;
                float mid1 = m + vsf;
                float mid2 = C - vsf;

                // A sextant index outside 0–5 matches no case and leaves the grey (0.5, 0.5, 0.5)
                // set above.
                switch (sextant_i) {
                    case 0:
                        r = C;
                        g = mid1;
                        b = m;
                        break;
                    case 1:
                        r = mid2;
                        g = C;
                        b = m;
                        break;
                    case 2:
                        r = m;
                        g = C;
                        b = mid1;
                        break;
                    case 3:
                        r = m;
                        g = mid2;
                        b = C;
                        break;
                    case 4:
                        r = mid1;
                        g = m;
                        b = C;
                        break;
                    case 5:
                        r = C;
                        g = m;
                        b = mid2;
                        break;
                }
            }
            return new vec3 { x = r, y = g, z = b };
        }

        /// <summary>
        /// Automatically apply italy hk settings to whole model, custom load for each edge
        /// </summary>
        /// <param name="model">wireframe model reference</param>
        /// <param name="forcePerM">force coefficient from top to bottom</param>
        /// <param name="newSettings">distance between drops as text</param>
        /// <param name="savedSettings">receives the accepted settings</param>
        /// <returns>true on success</returns>
        public static bool ApplyItalyHkSettingsToModel(WireframeModel model, double forcePerM, string newSettings, ref string savedSettings) {
            double dist;
            // Settings are rejected, and savedSettings is left unchanged, when the text is not a
            // number or the step is below 20 mm; in both cases no existing load is touched.
            if (!double.TryParse(newSettings, out dist) || dist < 20) { // min. distance is set to 20 mm
                return false;
            }
            savedSettings = newSettings;
            List<double> distances = new List<double> { dist };

            // first delete all existing wireframe loads
            foreach (var edge in model.Edges) {
                // Each edge is emptied by always deleting the first load, so this loop ends only
                // when Delete removes that load from edge.Loads.
                while (edge.Loads.Count > 0) {
                    edge.Loads[0].Delete();
                }
            }

            // rain falls from top to bottom, so we first get the lowest point
            WireframeVertex lowestPoint = model.Verts.OrderBy(x => x.Coords.z).FirstOrDefault();
            // A model without vertices still counts as success, after its loads were cleared and
            // the settings were saved.
            if (lowestPoint == null) {
                return true;
            }
            var currentLowestZ = lowestPoint.Coords.z;
            // every covering face is brought in the local system, so the rotation doesn't matter
            foreach (var face in model.CoveringFaces) {
                // skip those covering faces whose bottom is above the lowest point
                if (face.BottomLeft.z - currentLowestZ > 0.001) {
                    continue;
                }
                // first the edges which are inclined are selected, only those need point loads
                var skewedEdges = new List<WireframeEdge>();
                var normalOne = (face.BottomLeft - face.BottomRight).Normalized;
                foreach (var edge in face.Edges) {
                    var normalTwo = (edge.StartVertex.Coords - edge.EndVertex.Coords).Normalized;
                    // if the edge is bottom or top edge it can be skipped
                    if ((normalOne - normalTwo).Length <= 0.001) {
                        continue;
                    }
                    // this is the case if the edge is horizontal
                    if ((normalOne + normalTwo).Length <= 0.001) {
                        continue;
                    }
                    skewedEdges.Add(edge);
                }
                // we initialize the starting z coordinate of each face
                var height = face.Height;
                // The first drop plane lies 1200 above the lowest vertex; the loop below runs
                // while lastZ - 1200 - currentLowestZ is less than the face height. With height 3000 and a step of
                // 500, the planes sit at 1200, 1700 and so on up to 3700 above the lowest point.
                double lastZ = 1200 + currentLowestZ;
                var index = 0;
                do {
                    // a list of hits is created, each holding the point load and the hit point
                    var hitList = new List<Tuple<WireframePointLoad, vec3>>();
                    // This is the plane z = lastZ.
                    var plane = new vec4(0, 0, -1f, (float)lastZ);
                    foreach (var edge in skewedEdges) {
                        // only those edges are selected, where the local drop plane is between the two vertices
                        if (edge.StartVertex.Coords.z < edge.EndVertex.Coords.z) {
                            if (edge.StartVertex.Coords.z > lastZ || edge.EndVertex.Coords.z <= lastZ) {
                                continue;
                            }
                        }
                        else {
                            if (edge.EndVertex.Coords.z > lastZ || edge.StartVertex.Coords.z <= lastZ) {
                                continue;
                            }
                        }

                        normalOne = (edge.EndVertex.Coords - edge.StartVertex.Coords).Normalized;
                        var ray = new Ray(normalOne.ToVec3(), edge.StartVertex.Coords.ToVec3());
                        var result = new vec3();
                        if (!ray.IntersectPlane(plane, ref result)) {
                            // When the ray from the start vertex misses the plane, a ray from the
                            // end vertex pointing back is tried; an edge that neither ray hits is
                            // skipped.
                            ray = new Ray(-normalOne.ToVec3(), edge.EndVertex.Coords.ToVec3());
                            if (!ray.IntersectPlane(plane, ref result)) {
                                continue;
                            }
                        }

                        // then the point load is either taken or created
                        dist = vec3.Distance(result, edge.StartVertex.Coords.ToVec3());
                        // An existing point load within 0.1 of this distance is reused, so planes
                        // that hit the same spot add to one load instead of stacking duplicates.
                        var pointLoad = edge.Loads.FirstOrDefault(x => x is WireframePointLoad && Math.Abs(((WireframePointLoad)x).Distance - dist) < 0.1) as WireframePointLoad;
                        if (pointLoad == null) {
                            pointLoad = new WireframePointLoad(edge, dist, Vect3.Zero, Vect3.Zero);
                        }
                        hitList.Add(new Tuple<WireframePointLoad, vec3>(pointLoad, result));
                    }

                    // when all vertices are found for the top edge, we create point load groups every iteration, beginning with the bottom edge
                    var xAxis = face.BottomLeft - face.TopLeft;
                    var yAxis = face.BottomLeft - face.BottomRight;
                    var zAxis = -yAxis.Cross(xAxis).Normalized;
                    // Hits are sorted by their distance from the bottom-left corner, so that
                    // neighbours in the list are neighbours along the plane.
                    hitList = hitList.OrderBy(x => vec3.Distance(x.Item2, face.BottomLeft.ToVec3())).ToList();
                    for (int i = 0; i < hitList.Count - 1; i++) {
                        var tuple = hitList[i];
                        var nextTuple = hitList[i + 1];
                        dist = vec3.Distance(tuple.Item2, nextTuple.Item2);
                        // Each gap between two neighbouring hits is split in half between its two
                        // loads, and 0.0005 also turns mm into m. Example: a gap of 400 mm with
                        // forcePerM 2 gives 400 * 2 * 0.0005 = 0.4 for each end. An inner hit
                        // receives a share from both of its gaps.
                        var force = dist * forcePerM * 0.0005;
                        // The force points along the face normal worked out from the face's own
                        // edges, so how the face is turned in space does not matter.
                        tuple.Item1.ForceX += force * zAxis.x;
                        tuple.Item1.ForceY += force * zAxis.y;
                        tuple.Item1.ForceZ += force * zAxis.z;

                        nextTuple.Item1.ForceX += force * zAxis.x;
                        nextTuple.Item1.ForceY += force * zAxis.y;
                        nextTuple.Item1.ForceZ += force * zAxis.z;
                    }

                    // distances holds a single step here, so index always returns to 0 and every
                    // plane is one dist above the last one.
                    index++;
                    if (index >= distances.Count) {
                        index = 0;
                    }
                    lastZ += distances[index];
                } while (lastZ - 1200 - currentLowestZ < height);
            }
            return true;
        }

        public static double GetMullionLengthBetweenSupportsOrConstructionEnds(WireframeCoveringFace face) {
            // mullions are saved first
            var mullions = new List<List<Tuple<Vect2, Vect2, double>>>();
            foreach (var edge in face.Edges) {
                if (!edge.IsMullion) {
                    continue;
                }
                var pnt1 = new Vect2(face.Transform3Dto2D.AffineTransform(edge.StartVertex.Coords));
                var pnt2 = new Vect2(face.Transform3Dto2D.AffineTransform(edge.EndVertex.Coords));
                // Only edges that are vertical in the face's 2D system (same x within 0.001) are
                // treated as mullions.
                if (Math.Abs(pnt1.x - pnt2.x) > 0.001) {
                    continue;
                }
                List<Tuple<Vect2, Vect2, double>> list = null;
                foreach (var tuples in mullions) {
                    // Mullion pieces are grouped into columns by x, compared with the first piece
                    // of each column.
                    if (Math.Abs(tuples.First().Item2.x - pnt1.x) < 0.001) {
                        list = tuples;
                        break;
                    }
                }
                if (list == null) {
                    list = new List<Tuple<Vect2, Vect2, double>>();
                    mullions.Add(list);
                }
                // Item3 keeps the lower y of the piece and is used to sort each column from the
                // bottom up.
                list.Add(new Tuple<Vect2, Vect2, double>(pnt1, pnt2, Math.Min(pnt1.y, pnt2.y)));
            }

            // all the supports are saved
            var supports = new List<List<Vect2>>();
            foreach (var vertex in face.Vertices) {
                foreach (var supportProperty in vertex.SupportProperties) {
                    var pnt = new Vect2(face.Transform3Dto2D.AffineTransform(vertex.Coords + supportProperty.Translate));
                    List<Vect2> list = null;
                    foreach (var pnts in supports) {
                        if (Math.Abs(pnts.First().x - pnt.x) < 0.001) {
                            list = pnts;
                            break;
                        }
                    }
                    if (list == null) {
                        list = new List<Vect2>();
                        supports.Add(list);
                    }
                    list.Add(pnt);
                }
            }
            
            var hitLengths = new List<List<Vect2>>(); // points hit on the mullions along the Y axis are saved

            foreach (var mullion in mullions) {
                var dist = 0d; // we also save the distance of the points from the support - this must be reset for new mullions
                var hitPnts = new List<Vect2>();
                // ordering the mullions by the lowest Y coordinate, so hitting the first support is ensured
                foreach (var tuple in mullion.OrderBy(x => x.Item3)) {
                    // ensuring anti-clockwise rotation of tuples, by always swapping if the second one is higher
                    if (hitPnts.Count == 0) {
                        // The first hit point of a chain is the lower end of its first piece.
                        hitPnts.Add(tuple.Item1.y < tuple.Item2.y ? tuple.Item1 : tuple.Item2);
                    }
                    // we add the existing hit points to the list of hit points, if the support is not the first one encountered
                    else if (Math.Abs(tuple.Item3 - dist) > 0.001) {
                        hitLengths.Add(hitPnts);
                        hitPnts = new List<Vect2> { tuple.Item1.y < tuple.Item2.y ? tuple.Item1 : tuple.Item2 };
                    }
                    // dist becomes the top y of this piece, which the next piece must start at to
                    // continue the chain.
                    dist = tuple.Item3 + Math.Abs(tuple.Item1.y - tuple.Item2.y);
                    // Each piece adds its upper end as a hit point.
                    hitPnts.Add(tuple.Item1.y > tuple.Item2.y ? tuple.Item1 : tuple.Item2);
                }
                hitLengths.Add(hitPnts);
            }

            var yLength = 0d; // the maximum length of the mullions are calculated
            foreach (var hitPoints in hitLengths) {
                var xLength = 0d;
                // all the hit points of one secondary structure are evaluated
                for (int i = 1; i < hitPoints.Count; i++) {
                    var lastPnt = hitPoints[i-1];
                    // intersecting supports are found between two hit points on the secondary structure
                    var intersectingSupports = GetPntsOnSegment(hitPoints[i-1], hitPoints[i], supports);

                    // then we calculate the 2D distances
                    foreach (var pnt in intersectingSupports) {
                        // A support ends a span. The span is measured up to the support, compared
                        // with the longest span so far and then started again from the support.
                        xLength += (lastPnt - pnt).Length;
                        yLength = Math.Max(yLength, xLength);
                        xLength = 0;
                        lastPnt = pnt;
                    }
                    
                    // last distance is also calculated between the last support and the last hit point
                    xLength += (lastPnt - hitPoints[i]).Length;
                }
                // The open span at the end of a chain is measured as well. Example: a chain 0–3000
                // with a support at 1000 gives spans of 1000 and 2000, so the result is 2000.
                yLength = Math.Max(yLength, xLength);
            }
            return yLength;
        }

        private static IEnumerable<Vect2> GetPntsOnSegment(Vect2 segPnt1, Vect2 segPnt2, List<List<Vect2>> pnts) {
            // first all points on the segment are found
            var result = new List<Vect2>();
            // also the length of the segment is computed
            var dist = (segPnt1 - segPnt2).Length;
            foreach (var list in pnts) {
                foreach (var pnt in list) {
                    // The point is on the segment when the two distances to the ends add up to the
                    // segment length within 0.001.
                    if (Math.Abs(dist - (segPnt1 - pnt).Length - (segPnt2 - pnt).Length) < 0.001) {
                        result.Add(pnt);
                    }
                }
            }

            // and then sorted by their distance
            return result.OrderBy(x => (segPnt1 - x).Length);
        }
    }
}
