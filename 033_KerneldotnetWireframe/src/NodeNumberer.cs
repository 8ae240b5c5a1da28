using Kernel.dotnet.MathUtils.LinearAlgebra;
using System;
using System.Collections.Generic;

namespace Kernel.dotnet.Wireframe
{
    /// <summary>
    /// Base for per-vertex numberers; the virtual members do nothing here and are meant to be
    /// overridden.
    /// </summary>
    public class NodeNumberer
    {
        protected WireframeVertex m_vertex;

        #region Constructor

        public NodeNumberer()
        {

        }

        public NodeNumberer(WireframeVertex vertex)
        {
            this.m_vertex = vertex;
        }
        #endregion

        #region Properties

        public WireframeVertex Vertex
        {
            get { return m_vertex; }
            set { m_vertex = value; }
        }
        /// <summary>
        /// Builds a new list on every read, so changes to its items are not kept between reads.
        /// </summary>
        public List<NormalizedEdge> NormalizedEdges
        {
            get
            {
                var normalizedEdges = new List<NormalizedEdge>();

                foreach (var edge in m_vertex.Edges)
                {
                    normalizedEdges.Add(new NormalizedEdge(edge, m_vertex));
                }

                return normalizedEdges;
            }
        }
        #endregion

        public virtual bool IsNumberingValid()
        {
            return false;
        }

        public virtual void UpdateNumbering()
        {

        }
        #region Methods

        /// <summary>
        /// Compute the 2D projection of the nodes in the wireframe model.
        /// L'idée est de se baser sur la normale de sommet du maillage pour calculer le plan 2D dans lequel projeter les 
        /// arêtes de ce sommet.
        /// Ainsi x et y seront colinéaires à la base d'un plan dans lequel x et y appartiennent.
        /// Ce qui permet de ranger les arêtes dans les plans respectifs.
        /// </summary>
        public bool Compute2DProjection(List<NormalizedEdge> edges)
        {
            bool valid = true;

            // v starts as the y axis unless it is nearly parallel to the normal, in which case x
            // is used so the cross product stays well defined.
            Vect3 u = Vect3.Zero;
            Vect3 v = new Vect3(0, 1, 0);
            Vect3 w = m_vertex.Normal;
            if (Math.Abs(Vect3.Dot(v, w)) > 0.9999)
                v = new Vect3(1, 0, 0);


            // u and v form an orthonormal basis of the plane perpendicular to the vertex normal.
            u = Vect3.Cross(v, w);

            u.Normalize();

            v = Vect3.Cross(w, u);

            v.Normalize();

            foreach (var normalizedEdge in edges)
            {
                if (normalizedEdge != null)
                {
                    normalizedEdge.m_projectedEdge.x = Vect3.Dot(u, normalizedEdge.m_normalizedEdge);
                    normalizedEdge.m_projectedEdge.y = Vect3.Dot(v, normalizedEdge.m_normalizedEdge);
                    normalizedEdge.m_projectedEdge.z = 0;

                    // An edge along the normal projects to almost nothing; it is skipped
                    // unnormalized and the result reports failure.
                    if (normalizedEdge.m_projectedEdge.Length < 0.0001)
                    {
                        valid = false;
                        continue;
                    }

                    normalizedEdge.m_projectedEdge.Normalize();
                }
            }

            return valid;
        }

        /// <summary>
        /// Calcule la projection des normales adjacentes au sommet du maillage sur le plan tangent 
        /// défini par cette normale.
        /// <para> L'idée est de projeter les normales de la facette géométrique dans le plan tangent à cette normal,
        /// Ainsi x et y appartiennent tous les deux au planes tangent.
        /// </para>
        /// </summary>
        /// <remarks>
        /// La différence entre les deux méthode est l'approximation qui est faite sur x,y on pourrait choisir n'importe quel vecteurs avec l'autre apporche
        /// Ce qui n'est pas le cas avec cette méthode.
        /// </remarks>
        public bool BetterCompute2DProjection(List<NormalizedEdge> edges)
        {
            // Using the z axis puts x in the horizontal plane, so the basis depends only on the
            // normal and not on an arbitrary choice.
            Vect3 w = new Vect3(0, 0, 1); // oblige z < 1 le plan (ij) n'est jamais parrallele au plan defini par la normale tu sommet
            Vect3 n = m_vertex.Normal;
            
            // A normal along z makes the cross product vanish, so the other basis is used instead.
            if(Math.Abs(Vect3.Dot(w, n)) > 0.9999)
            {
                return Compute2DProjection(edges);
            }
            

            var x = Vect3.Cross(w, n); //Crée le repère dans le plan tangent de la normal 
            x.Normalize();

            // n and x are perpendicular unit vectors, so y needs no normalizing if n is unit
            // length.
            var y = Vect3.Cross(n, x);

            foreach (var normalizedEdge in edges)
            {
                if (normalizedEdge != null)
                {
                    // Unlike the other projection, an edge along the normal is not detected here
                    // and is normalized from near zero.
                    normalizedEdge.m_projectedEdge.x = Vect3.Dot(x, normalizedEdge.m_normalizedEdge);
                    normalizedEdge.m_projectedEdge.y = Vect3.Dot(y, normalizedEdge.m_normalizedEdge);
                    normalizedEdge.m_projectedEdge.z = 0;
                    normalizedEdge.m_projectedEdge.Normalize();
                }
            }

            return true;
        }
        #endregion



    }
}
