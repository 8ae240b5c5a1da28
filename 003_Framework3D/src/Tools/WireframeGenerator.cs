using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Wireframe;

namespace Framework3D.Tools
{
    /// <summary>
    /// Builds rectangular grids of vertices, edges and faces in the given wireframe, with optional
    /// supports along the first and last vertex rows.
    /// </summary>
    public class WireframeGenerator
    {
        /// <summary>
        /// Get the wireframe container to create
        /// </summary>
        public WireframeModel Wireframe { get; }

        /// <summary>
        /// Create all edges to go in the same direction
        /// </summary>
        /// <remarks>
        /// If false, the direction of some will be opposite
        /// to give faces more natural coordinates system
        /// </remarks>
        public bool SameEdgeDir { get; set; }

        public WireframeGenerator(WireframeModel wireframe)
        {
            Wireframe = wireframe;
            // With false, the last row of vertical-array edges and the first column of
            // horizontal-array edges are created reversed, so each face's boundary runs one way
            // round.
            SameEdgeDir = false;
        }

        /// <summary>
        /// Add a curtain wall system to the wireframe
        /// </summary>
        /// <param name="sashCount">Number of grids in the system</param>
        /// <param name="width">Width of the grid</param>
        /// <param name="height">Height of the grid</param>
        /// <returns>Whether it succeeded or not</returns>
        public bool AddSash(int sashCount, double width, double height)
        {
            //Make sure there are no previous sashes in the wireframe
            Wireframe.Clear();

            //Create all grids
            for (int i = 0; i < sashCount; ++i)
            {
                // Each sash gets its own group and a 1x1 grid, so sashCount sashes give sashCount
                // single-face grids.
                WireframeSash sash = new WireframeSash(Wireframe);
                Wireframe.RootGroup.AddGroup(sash, true);
                // Grids sit side by side with a 500 gap: with width 1000, sash i starts at x =
                // 1500 * i.
                AddGrid(width, height, (width + 500) * i, 0, 1, 1, sash, false);
                sash.ResetLockTree();
            }

            // Always true; a sashCount of zero or less leaves the wireframe empty after the clear.
            return true;
        }

        /// <summary>
        /// Create a grid of square faces with the determined width and height
        /// </summary>
        /// <param name="frameWidth">Grid total width</param>
        /// <param name="frameHeight">Grid total height</param>
        /// <param name="lines">
        /// Number of vertical cuts (to create in each grid
        /// additional 1 vertical face) [Must be > 0]
        /// </param>
        /// <param name="columns">
        /// Number of horizontal cuts (to create in each grid
        /// additional 1 horizontal face) [Must be > 0]
        /// </param>
        /// <param name="generateSupports">Whether to add a support to each surrounding vertex or not</param>
        /// <returns>Whether it succeeded or not</returns>
        public bool AddGrid(double frameWidth, double frameHeight, int lines, int columns, bool generateSupports)
        {
            //Create construction group
            WireframeConstructionGroup constructionGroup = new WireframeConstructionGroup(Wireframe);
            // The grid is built inside a fresh construction group, so repeated calls add separate
            // groups instead of replacing earlier ones.
            Wireframe.RootGroup.AddGroup(constructionGroup, true);

            //Wrap method
            return AddGrid(frameWidth, frameHeight, 0, 0, lines, columns, constructionGroup, generateSupports);
        }

        /// <summary>
        /// Create a grid of square faces with the determined width and height
        /// </summary>
        /// <param name="frameWidth">Grid total width</param>
        /// <param name="frameHeight">Grid total height</param>
        /// <param name="horizontalOffset">
        /// Horizontal offset of the grid (allows to be applied in a grid system of wireframes)
        /// </param>
        /// <param name="verticalOffset">
        /// Vertical offset of the grid (allows to be applied in a grid system of wireframes)
        /// </param>
        /// <param name="lines">
        /// Number of vertical cuts (to create in each grid
        /// additional 1 vertical face) [Must be > 0]
        /// </param>
        /// <param name="columns">
        /// Number of horizontal cuts (to create in each grid
        /// additional 1 horizontal face) [Must be > 0]
        /// </param>
        /// <param name="generateSupports">Whether to add a support to each surrounding vertex or not</param>
        /// <returns>Whether it succeeded or not</returns>
        public bool AddGrid(double frameWidth, double frameHeight, double horizontalOffset,
            double verticalOffset, int lines, int columns, WireframeGroup root, bool generateSupports)
        {
            //Create an array containing all the vertices
            WireframeVertex[,] vertices = new WireframeVertex[columns + 1, lines + 1];

            //Create an array containing all vertical edges
            WireframeEdge[,] verticalEdges = new WireframeEdge[columns, lines + 1];

            //Create an array containing all horizontal edges
            WireframeEdge[,] horizontalEdges = new WireframeEdge[columns + 1, lines];

            //Create an array containing all faces
            WireframeFace[,] faces = new WireframeFace[columns, lines];

            //Prepare the operation
            Wireframe.PushOperationGroup(root);
            // Everything up to EndOperation belongs to one operation on root; the matching Pop and
            // End are only reached because nothing returns early.
            Wireframe.BeginOperation(root);

            //Create all the vertices
            for (int y = 0; y <= lines; ++y)
            {
                // X runs along columns and the third coordinate along lines; Y is always zero, so
                // the grid lies in one plane. With width 1000 and columns 4, x = 2 gives 500 plus
                // the offset.
                for (int x = 0; x <= columns; ++x)
                {
                    // Zero columns or lines divides by zero and gives non-finite coordinates.
                    vertices[x, y] = Wireframe.CreateVertex(new Vect3(frameWidth / columns *
                        x + horizontalOffset, 0, frameHeight / lines *
                        y + verticalOffset));
                }
            }

            //Create all the vertical edges
            for (int y = 0; y <= lines; ++y)
            {
                // Edges stored as verticalEdges join vertices that differ in x, so they run along
                // the width.
                for (int x = 0; x < columns; ++x)
                {
                    // The top row is reversed unless SameEdgeDir is set.
                    if (SameEdgeDir || y < lines)
                        verticalEdges[x, y] = Wireframe.CreateEdge(vertices[x, y], vertices[x + 1, y]);
                    else
                        verticalEdges[x, y] = Wireframe.CreateEdge(vertices[x + 1, y], vertices[x, y]);
                }
            }

            //Create all the horizontal edges
            for (int y = 0; y < lines; ++y)
            {
                for (int x = 0; x <= columns; ++x)
                {
                    // The x = 0 column is reversed unless SameEdgeDir is set.
                    if (SameEdgeDir || x > 0)
                        horizontalEdges[x, y] = Wireframe.CreateEdge(vertices[x, y], vertices[x, y + 1]);
                    else
                        horizontalEdges[x, y] = Wireframe.CreateEdge(vertices[x, y + 1], vertices[x, y]);
                }
            }

            //Create all the faces
            for (int y = 0; y < lines; ++y)
            {
                for (int x = 0; x < columns; ++x)
                {
                    // Vertices go counter-clockwise in the x/z plane: bottom-left, bottom-right,
                    // top-right, top-left.
                    WireframeVertex[] faceVx = new WireframeVertex[]
                    {
                        vertices[x, y], vertices[x + 1, y], vertices[x + 1, y + 1], vertices[x, y + 1]
                    };
                    // Edges follow the same order as the vertices: bottom, right, top, left.
                    WireframeEdge[] faceLn = new WireframeEdge[]
                    {
                        verticalEdges[x, y], horizontalEdges[x + 1, y], verticalEdges[x, y + 1], horizontalEdges[x, y]
                    };
                    // All elements are created first and only added to the wireframe afterwards,
                    // so faces refer to edges and vertices that already exist.
                    faces[x, y] = Wireframe.CreateFace(faceVx, faceLn);
                }
            }

            //Add each vertex
            foreach (WireframeVertex v in vertices)
                Wireframe.AddVertex(v);

            //Add each vertical edge
            foreach (WireframeEdge ln in verticalEdges)
                Wireframe.AddEdge(ln);

            //Add each horizontal edge
            foreach (WireframeEdge ln in horizontalEdges)
                Wireframe.AddEdge(ln);

            //Add each face
            foreach (WireframeFace face in faces)
            {
                Wireframe.AddFace(face);
                // Called after each face is added, since edge types depend on the faces that are
                // already around them.
                face.InvalidateEdgesTypeAround();
            }


            //Calculate faces volumes
            Wireframe.UpdateCoveringFaces();

            //Create supports
            if (generateSupports)
            {
                //We will assume that both supports have the same direction
                //(and reuse this direction for all horizontal surrounding vertices)
                Vect3 normal = faces[0, 0].CoveringFace.Plane.Normal;

                //Add supports
                for (int x = 0; x <= columns; ++x)
                {
                    // Supports go on the bottom row (y = 0) and top row (y = lines), all using the
                    // normal of the first face's covering plane, which exists only after
                    // UpdateCoveringFaces.
                    Wireframe.AddSupport(vertices[x, 0], normal, TelterelStaticSupportType.x_with_normal, false);
                    Wireframe.AddSupport(vertices[x, lines], normal, TelterelStaticSupportType.x_with_normal, false);
                }
            }

            //Finish the operation
            Wireframe.EndOperation(EndOperationTasks.GEOM_CHANGES);
            // Pops the group pushed before BeginOperation; the order must mirror the push.
            Wireframe.PopOperationGroup();

            // Always true, even when no supports are requested.
            return true;
        }
    }
}
