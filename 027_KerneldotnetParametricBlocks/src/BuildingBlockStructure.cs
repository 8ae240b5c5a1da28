/*
 * Owns the building-block collection of a wireframe structure and stores or loads it together with
 * the wireframe and the parametric objects. Both directions share one BuildingBlockContextLinker.
 * Write fills its index lists from the live model, then emits the linker counts, the wireframe,
 * the block chains and the objects. Read replays the same order, letting the linker create
 * placeholders that the wireframe and block readers then fill. The version byte decides where a
 * trailing block-ID counter or the object list appears.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kernel.dotnet.MemoryBuffer;
using Kernel.dotnet.Wireframe;

namespace Kernel.dotnet.ParametricBlocks
{
    public class BuildingBlockStructure : Kernel.dotnet.Wireframe.Structure
    {

        private BuildingBlocks _buildingBlocks;

        public BuildingBlocks Blocks
        {
            get { return _buildingBlocks; }
        }

        public BuildingBlockStructure(WireframeModel wireframe) : base(wireframe)
        {
            _buildingBlocks = new BuildingBlocks(wireframe);
        }

        public override void SetSelection(ParametricObject obj, bool select)
        {
            Blocks.SetSelection(obj, select);
        }

        /// <summary>
        /// Gives every block still carrying ID -1 a fresh number from the shared counter. The
        /// counter is post-incremented, so a counter at 7 hands out 7, then 8.
        /// </summary>
        public void FixIncorrectBlockIDs()
        {
            foreach (var chain in Blocks.Chains)
            {
                foreach (var b in chain.Blocks)
                {
                    if (b.ID == -1)
                        b.ID = Blocks.GetNextBlockID();
                }
            }
        }

        public override bool Write(BRANEREN_MemoryWriter buffer)
        {
            if (buffer.error())
                return false;
            byte version = 4;
            buffer.writeByte(version, "Version");

            BuildingBlockContextLinker ctxt = new BuildingBlockContextLinker();
            ctxt.groupLink = Wireframe.AllGroups.ToList();
            // Removing and reinserting puts the root group at index 0 wherever it sat in
            // AllGroups, so index 0 always refers to the root.
            ctxt.groupLink.Remove(Wireframe.RootGroup);
            ctxt.groupLink.Insert(0, Wireframe.RootGroup);
            ctxt.covfaceLink = Wireframe.CoveringFaces.ToList();
            ctxt.vertexLink = Wireframe.Verts.ToList();
            ctxt.edgeLink = Wireframe.Edges.ToList();
            ctxt.faceLink = Wireframe.Faces.ToList();
            ctxt.buildingBlockChains = Blocks.Chains.ToList();

            // Blocks and connections are flattened chain by chain, so their list positions follow
            // chain order.
            foreach (var chain in Blocks.Chains)
            {
                ctxt.buildingBlocks.AddRange(chain.Blocks.ToList());
                ctxt.connections.AddRange(chain.Connections.ToList());
            }

            List<int> edgeGroupLink = new List<int>();
            foreach (var edge in Wireframe.Edges)
            {
                int gr = ctxt.groupLink.IndexOf(edge.Group);
                edgeGroupLink.Add(gr);
            }

            ctxt.Write(buffer);


            List<int> groupBuildingBlockLink = new List<int>();
            foreach (var gr in ctxt.groupLink)
            {
                if ((gr as BuildingBlockWireframeGroup) != null)
                {
                    groupBuildingBlockLink.Add(ctxt.buildingBlockChains.IndexOf((gr as BuildingBlockWireframeGroup).BuildingBlockChain));
                }
                
            }
           
            Wireframe.Write(buffer, ctxt);
            Blocks.Write(buffer, ctxt);

            buffer.writeInt32(Objects.Count, "ObjectsCount");
            foreach (var o in Objects)
            {
                o.Write(buffer, ctxt);
            }

            return !buffer.error();
        }

        public override bool Read(BRANEREN_MemoryReader buffer)
        {
            BuildingBlockContextLinker ctxt = new BuildingBlockContextLinker();

            byte ver = buffer.readByte("Version");

            ctxt.model = Wireframe;
            ctxt.Read(buffer);
            Wireframe.Read(buffer, ctxt);
            Blocks.Read(buffer, ctxt);
            // Version 2 stores the block-ID counter after the chains. Version 3 stores the objects
            // first and then the counter. Version 4, which Write produces, stores only the
            // objects, because the counter is already inside the block data. Versions 0 and 1 read
            // neither. A counter read here overrides the one Blocks.Read may have set.
            if (ver == 2)
            {
                Blocks.SetBlockID(buffer.readInt32("BlockId"));
            }
            else if (ver >= 3)
            {
                int nrobjects = buffer.readInt32("ObjectsCount");
                for (int i = 0; i < nrobjects; i++)
                {
                    ParametricObject o = new ParametricObject();
                    o.Read(buffer, ctxt);
                    Objects.Add(o);
                }
                // Inside this branch only version 3 can match.
                if (ver == 2 || ver == 3)
                {
                    Blocks.SetBlockID(buffer.readInt32("BlockId"));
                }
            }
            return !buffer.error();
        }
    }
}
