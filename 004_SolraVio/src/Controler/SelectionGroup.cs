/*
 * Collects wireframe groups and presents their contents as flat lists of elements, edges, vertices
 * and faces. Groups come from a constructor or from Add, and each list property builds a new list
 * on every read.
 */
using Kernel.dotnet.Wireframe;
using System.Collections.Generic;
using System.Linq;

namespace SolraVio.Controler
{
    public class SelectionGroup
    {
        #region Public Properties
        /// <summary>
        /// Returns a new array copy on each read, so the stored list cannot be changed through it.
        /// </summary>
        public WireframeGroup[] Groups
        {
            get
            {
                return groups.ToArray();
            }
        }
        #endregion Public Properties

        #region Private fields

        /// <summary>
        /// Duplicates are not filtered; a group added twice contributes its elements and edges
        /// twice.
        /// </summary>
        private List<WireframeGroup> groups = new List<WireframeGroup>();

        #endregion Private fields

        #region Constructors

        public SelectionGroup(WireframeGroup group)
        {
            this.groups.Add(group);
        }

        public SelectionGroup()
        {

        }

        public SelectionGroup(IEnumerable<WireframeGroup> g)
        {
            foreach(WireframeGroup wg in g)
            {
                this.groups.Add(wg);
            }
        }

        #endregion Constructors

        #region Set/Get
        public void Add(WireframeGroup group)
        {
            this.groups.Add(group);
        }
        #endregion Set/Get

        #region Properties
        /// <summary>
        /// Concatenates each group's elements in insertion order.
        /// </summary>
        public List<WireframeElement> Elements
        {
            get
            {
                List<WireframeElement> elements = new List<WireframeElement>();
                // Begin for
                if (this.Groups != null)
                {
                    foreach (WireframeGroup wireframeGroup in this.Groups)
                    {
                        elements.AddRange(wireframeGroup.Elements);
                    }
                }
                // End for
                return elements;
            }
        }
        public List<WireframeEdge> Edges
        {
            get
            {
                List<WireframeEdge> edges = new List<WireframeEdge>();
                // Begin for
                if (this.Groups != null)
                {
                    foreach (WireframeGroup wireframeGroup in this.Groups)
                    {
                        edges.AddRange(wireframeGroup.Edges);
                    }
                }
                // End for
                return edges;
            }
        }
        /// <summary>
        /// Reads only the first group's Verts and keeps each vertex whose Group is one of the
        /// stored groups; with no groups the list is empty.
        /// </summary>
        public List<WireframeVertex> Vertices
        {
            get
            {
                List<WireframeVertex> vertices = new List<WireframeVertex>();
                // Begin foreach
                if (this.Groups != null && this.Groups.Any())
                {
                    foreach(WireframeVertex v in this.Groups.First().Verts)
                    {
                        if(this.Groups.Contains(v.Group))
                        {
                            vertices.Add(v);
                        }
                    }
                }
                // End foreach
                return vertices;
            }
        }
        /// <summary>
        /// Same filtering as Vertices: faces come from the first group's Faces and are kept when
        /// their Group is in the selection.
        /// </summary>
        public List<WireframeFace> Faces
        {
            get
            {
                List<WireframeFace> faces = new List<WireframeFace>();
                // Begin foreach
                if (this.Groups != null && this.Groups.Any())
                {
                    foreach (WireframeFace f in this.Groups.First().Faces)
                    {
                        if (this.Groups.Contains(f.Group))
                        {
                            faces.Add(f);
                        }
                    }
                }
                // End foreach
                return faces;
            }
        }

        #endregion Properties
    }
}
