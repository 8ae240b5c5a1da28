/*
 * Builds a flat infill patch over a closed loop of wireframe vertices and places it in 3D. The
 * loop is either given directly or traced from the outer boundary of a set of faces. computeNormal
 * takes the plane normal from the loop and flips it toward a preferred direction, and
 * computeTransform then builds a local frame at the first vertex. getVertices lifts each vertex
 * along the normal by offset and adds its own in-plane offset in that frame. Write and Read store
 * vertices, faces and group as indices into ContextLinker lists, and the normal and frame are
 * recomputed rather than stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kernel.dotnet.Error;
using Kernel.dotnet.Framework;
using Kernel.dotnet.MathUtils.Float;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MemoryBuffer;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Utils;
using Kernel.dotnet.Wireframe.Resources;
using Kernel.dotnet.Wireframe.Serialization;
using GlmSharp;
using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Kernel.dotnet.Wireframe
{
    public class WireframeAddonInfill : WireframeElement, IWireframeAddonInfill
    {
        /// <summary>
        /// Each entry pairs a wireframe vertex with a 2D offset expressed in the local XY of
        /// transform.
        /// </summary>
        protected AddonInfillVertex[] vertices;
        protected WireframeFace[] faces;
        protected float offset;
        /// <summary>
        /// The normal itself is never serialized, so this flag is the only record of whether the
        /// computed normal was flipped toward the preferred direction.
        /// </summary>
        protected bool normalIsInverted;
        protected vec3 normal;
        protected mat4 transform;
        protected GraphElement sceneElement;
        bool isModelObjectValid = false;
        private bool isGeometryValid = true;
        WireframeFaceResource resource;
        public virtual EndInfillType EndInfillType { get; set; } = new EndInfillType();

        public WireframeAddonInfill() : base()
        {
            vertices = new AddonInfillVertex[0];
            offset = 0;
            normalIsInverted = false;
            Resource = new WireframeFaceResource();
        }

        /// <summary>
        /// Builds the infill from an explicit vertex loop; faces stays null on this path, so
        /// CoveredIFaces and Compute2DPolygon need faces set before use (Write saves it as no faces).
        /// </summary>
        public WireframeAddonInfill(IEnumerable<WireframeVertex> aVertices, vec3 preferedNormal, float aOffset, WireframeModel pModel, string pCustomId = null) : base(pModel, pCustomId)
        {
            this.vertices = new AddonInfillVertex[aVertices.Count()];
            this.offset = aOffset;
            this.Resource = new WireframeFaceResource();
            int index = 0;
            foreach (var item in aVertices)
            {
                this.vertices[index] = new AddonInfillVertex(item);
                index++;
            }

            // The normal must exist before computeTransform, which uses it as the frame's Z axis.
            computeNormal();

            if (vec3.Dot(preferedNormal, this.normal) < 0)
            {
                this.normal = -this.normal;
                normalIsInverted = true;
            }

            computeTransform();

        }
        public WireframeAddonInfill(IEnumerable<WireframeFace> faces, vec3 preferedNormal, float aOffset, WireframeModel pModel, string pCustomId = null) : base(pModel, pCustomId)
        {
            // The faces are kept so that Compute2DPolygon and GetCoveredFaces can use them later.
            this.faces = faces.ToArray<Wireframe.WireframeFace>();
            var aVertices = ExtractVertices(faces);
            this.vertices = new AddonInfillVertex[aVertices.Count()];
            this.offset = aOffset;
            this.Resource = new WireframeFaceResource();
            int index = 0;
            foreach (var item in aVertices)
            {
                this.vertices[index] = new AddonInfillVertex(item);
                index++;
            }

            // normal and transform are still at their default zero values here, so the projected
            // points are the raw vertex coordinates. The loop is reversed when it runs
            // counterclockwise and the preferred normal agrees with the first face's normal, or
            // when it runs clockwise and they disagree.
            if (!Utility.IsClockwise(Compute2DPolygon()) ^ vec3.Dot(preferedNormal, faces.First().Normal.ToVec3()) < 0)
            {
                Array.Reverse(vertices);
            }
            computeNormal();

            if (vec3.Dot(preferedNormal, this.normal) < 0)
            {
                this.normal = -this.normal;
                normalIsInverted = true;
            }

            computeTransform();
        }

        public bool Write(BRANEREN_MemoryWriter buffer, ContextLinker linker)
        {
            // An earlier error makes the method return false and write nothing.
            if (buffer.error())
                return false;

            // Read must consume fields in exactly this order: version, vertices with offsets,
            // faces, offset, flag, group, resource.
            buffer.writeByte(1,"Version");
            buffer.writeInt32(this.vertices.Length,"VertexCount");
            foreach (var item in this.vertices)
            {
                buffer.writeInt32(linker.vertexLink.IndexOf(item.vertex),"VertexItem");
                buffer.writeFloat(item.offset.x,"VertexOffsetX");
                buffer.writeFloat(item.offset.y,"VertexOffsetY");
            }

            // A null face array is saved as zero faces, so Read rebuilds it as an empty array
            // rather than null.
            buffer.writeInt32(this.faces?.Length ?? 0,"FacesCount");
            foreach (var item in this.faces ?? Array.Empty<WireframeFace>())
            {
                buffer.writeInt32(linker.faceLink.IndexOf(item),"FacesItem");
            }
            buffer.writeFloat(this.offset,"offset");
            buffer.writeBool(this.normalIsInverted,"normalIsInverted");
            buffer.writeInt32(linker.groupLink.IndexOf(Group),"mGroup");
            Resource.Write(buffer);

            return !buffer.error();
        }

        public bool Read(BRANEREN_MemoryReader buffer, ContextLinker linker)
        {
            if (buffer.error())
                return false;

            buffer.readByte("Version");
            // Model must be set first because the new id below is drawn from its operation group.
            Model = linker.model;
            // The element gets a fresh id on load rather than a stored one.
            this.CustomId = new WireframeElementId(null, Model.OperationGroup.IntID, Model.OperationGroup.IdProvider.NewId());
            int vertexCount = buffer.readInt32("VertexCount");
            this.vertices = new AddonInfillVertex[vertexCount];
            for (int i = 0; i < vertexCount; i++)
            {
                this.vertices[i] = new AddonInfillVertex(linker.vertexLink[buffer.readInt32("VertexItem")]);
                this.vertices[i].offset.x = buffer.readFloat("VertexOffsetX");
                this.vertices[i].offset.y = buffer.readFloat("VertexOffsetY");
            }

            int facesCount = buffer.readInt32("FacesCount");
            this.faces = new WireframeFace[facesCount];
            for (int i = 0; i < facesCount; i++)
            {
                this.faces[i] = linker.faceLink[buffer.readInt32("FacesItem")];
            }
            this.offset = buffer.readFloat("offset");
            this.normalIsInverted = buffer.readBool("normalIsInverted");
            int buffGroupRef = buffer.readInt32("mGroup");
            // A negative group index loads as no group.
            Group = buffGroupRef >= 0 ? linker.groupLink[buffGroupRef] : null;
            Resource.Read(buffer);
            // The stored inversion flag is applied to the freshly computed normal, and the frame
            // is then rebuilt from it.
            reComputeNormalAndTransform();

            return !buffer.error();
        }

        /// <summary>
        /// Returns the vertices of the single outer contour of the face set, in walk order, and
        /// throws if that boundary has more than one loop.
        /// </summary>
        private static List<WireframeVertex> ExtractVertices(IEnumerable<WireframeFace> faces)
        {
            var items = new List<WireframeVertex>();
            var facesHashSet = faces.ToHashSet();
            var contourEdges = new HashSet<WireframeEdge>();
            foreach (var face in faces)
            {
                foreach (var edge in face.Edges)
                {
                    // An edge is on the contour when it has one face or when either of its first
                    // two faces lies outside the set.
                    if (edge.Faces.Count() == 1 || !facesHashSet.Contains(edge.Faces.ElementAt(0))
                        || !facesHashSet.Contains(edge.Faces.ElementAt(1)))
                    {
                        contourEdges.Add(edge);
                    }
                }
            }

            // The walk starts from an arbitrary contour edge and its start vertex, then at each
            // vertex follows the other contour edge until it returns to the first vertex.
            var currentEdge = contourEdges.First();

            var currentVertex = currentEdge.StartVertex;
            do
            {
                items.Add(currentVertex);
                currentVertex = currentEdge.OppositeVertex(currentVertex);
                currentEdge = currentVertex.Edges.First(edge => edge != currentEdge && contourEdges.Contains(edge));
            } while (currentVertex != items[0]);

            // One loop visits as many vertices as it has edges. A square with a square hole has 8
            // contour edges, but the walk visits only 4 vertices, so it throws.
            if (items.Count != contourEdges.Count)
            {
                throw new Exception("NO HOLE ALLOWED!");
            }
            return items;
        }

        /// <summary>
        /// Needs at least two vertices. If no third point is found at a clear enough angle, the
        /// normal stays -Y.
        /// </summary>
        private void computeNormal()
        {
            normal = -vec3.UnitY;
            vec3 p0 = vertices[0].vertex.Coords.ToVec3();
            vec3 p1 = vertices[1].vertex.Coords.ToVec3();
            for (int i = 2; i < vertices.Length; i++)
            {
                var p2 = vertices[i].vertex.Coords.ToVec3();
                var u = (p0 - p1).Normalized;
                var w = (p2 - p1).Normalized;
                // Points are skipped when the angle at p1 is within about 18 degrees of straight
                // or folded back (|cos| of 0.95 or more). For p0=(1,0,0), p1=(0,0,0) and
                // p2=(0,1,0), the dot product is 0 and the normal is cross(w,u)=(0,0,-1).
                if (Math.Abs(vec3.Dot(u, w)) < 0.95f)
                {
                    normal = vec3.Cross(w, u).Normalized;
                    return;
                }
            }
        }

        private void reComputeNormalAndTransform()
        {
            computeNormal();
            if (normalIsInverted)
            {
                normal = -normal;
            }
            computeTransform();
        }

        /// <summary>
        /// Builds an orthonormal frame with the normal as local Z, origin at the first vertex. A
        /// normal parallel to Z takes its right vector from the Y axis instead.
        /// </summary>
        private void computeTransform()
        {
            vec3 up = normal;
            vec3 tmp = vec3.UnitZ;
            vec3 right = vec3.Cross(tmp, up);
            if (right == vec3.Zero)
            {
                right = vec3.Cross(vec3.UnitY, up);
            }
            right = right.Normalized;
            tmp = vec3.Cross(up, right).Normalized;
            transform = new mat4(right, tmp, up, vertices[0].vertex.Coords.ToVec3());
        }

        public GraphElement SceneElement
        {
            get => sceneElement;
            set => sceneElement = value;
        }

        public float Offset
        {
            get { return offset; }
            set
            {
                // Undo is recorded before the value changes, and only when it actually differs.
                if (offset != value)
                {
                    NotifyUndoRedo(null, "Offset");
                    offset = value;
                }
            }
        }

        public WireframeFaceResource Resource
        {
            get { return resource; }
            set { if (resource == value) return; resource = value; }
        }

        private void undoAddonInfillTypePostProcess()
        {
        }



        public virtual InfillTypeReferencePtr InfillType
        {
            get => Resource?.InfillType;
            set
            {
                if (Resource != null && Resource.InfillType != value)
                {
                    NotifyUndoRedo(undoAddonInfillTypePostProcess, "InfillType");
                    Resource.InfillType = value;
                    // The resource name follows the assigned type and becomes "---" when the type
                    // is cleared.
                    if (value != null)
                        Resource.Name = value.Name;
                    else Resource.Name = "---";
                }
            }
        }

        public virtual List<IWireframeVertex> AllIVertices => vertices.Select(vertes => (IWireframeVertex)vertes.vertex).ToList();
        public virtual List<IWireframeFace> AllIFaces => faces.Select(face => (IWireframeFace)face).ToList();
        /// <summary>
        /// Requires faces to be set.
        /// </summary>
        public virtual List<IWireframeFace> CoveredIFaces => GetCoveredFaces().Select(x => (IWireframeFace)x.CoveredFace).ToList();
        public virtual ObjectId EditId { get => Resource?.EditId; set { if (Resource != null) Resource.EditId = value; } }
        public virtual string InfillTypeName => Resource?.Name ?? "";

        public vec3 Normal => normal;
        public mat4 Transform => transform;
        public IEnumerable<WireframeVertex> Vertices => vertices.Select(aiVert => aiVert.vertex);

        public IEnumerable<vec3> getVertices()
        {
            var res = new vec3[vertices.Count()];
            int i = 0;
            foreach (var v in vertices)
            {
                // A w of 0 makes the offset a direction, so the frame rotates it but its origin
                // adds nothing. For vertex (0,0,0), normal (0,0,1), offset 2 and a zero in-plane
                // offset, the result is (0,0,2).
                res[i] = v.vertex.Coords.ToVec3() + normal * offset + new vec3(transform * new vec4(v.offset, 0, 0));
                ++i;
            }
            return res;
        }

        public List<Vect2> Compute2DPolygon()
        {
            var result = new List<Vect2>();

            // Requires faces to be set; every point is projected with the first face's
            // covering-face transform.
            foreach (var point in CalculateInfillInsertionPolygon())
            {
                result.Add(new Vect2(faces.First().CoveringFace.Transform3Dto2D.AffineTransform(point)));
            }
            return result;
        }

        public List<Vect3> CalculateInfillInsertionPolygon()
        {
            var items = new List<Vect3>();

            foreach (var item in this.getVertices())
            {
                items.Add(new Vect3(item.x, item.y, item.z));
            }

            return items;
        }

        public List<Vect3> GetInsertionPolygon()
        {
            return CalculateInfillInsertionPolygon();
        }

        public void InvertNormal()
        {
            normal = -normal;
        }

        public void InvalidateGraphElement()
        {
            Model.SceneUpdater?.Invalidate(this);
        }

        public bool IsModelObjectValid => isModelObjectValid;
        public void ValidateModelObject()
        {
            isModelObjectValid = true;
        }
        public void InvalidateModelObject()
        {
            isModelObjectValid = false;
        }

        public bool IsGeometryValid => isGeometryValid;
        /// <summary>
        /// Recomputes only after InvalidateGeometry, so repeated calls cost nothing.
        /// </summary>
        public void ValidateGeometry()
        {
            if (!isGeometryValid)
            {
                reComputeNormalAndTransform();
                isGeometryValid = true;
            }
        }
        public void InvalidateGeometry()
        {
            isGeometryValid = false;
        }

        public override AABB3 BoundingBox
        {
            get
            {
                if (vertices.Count() < 1) return new AABB3(Vect3.Zero);
                else
                {
                    return new AABB3(Vect3.Zero);
                }
            }
        }


        /// <summary>
        /// One covered-face entry is made per stored face, in array order. Requires faces to be
        /// set.
        /// </summary>
        public List<AddonInfillCoveredFace> GetCoveredFaces()
        {
            var res = new List<AddonInfillCoveredFace>();
            foreach (var wireFace in faces)
            {
                res.Add(new AddonInfillCoveredFace(this, wireFace, 1));
            }

            return res;
        }
    }
}
