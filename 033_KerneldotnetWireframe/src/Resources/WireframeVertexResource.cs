/*
 * Holds a vertex's resource data: a name, a node type reference and an edit id. Write and Read
 * store a version byte, the name and the edit id only; NodeType is not stored, so Read leaves it
 * as it was. Clone copies all three properties.
 */
using System;
using System.Linq;
using Kernel.dotnet.Error;
using Kernel.dotnet.MemoryBuffer;
using Kernel.dotnet.Framework;

namespace Kernel.dotnet.Wireframe.Resources
{
	public class WireframeVertexResource : WireframeResource
    {
        string m_Name;

        NodeTypeReferencePtr m_NodeType;
	
	    public string Name
	    {
		    get { return m_Name; }
		    set { m_Name = value; }
	    }
	
        public NodeTypeReferencePtr NodeType
        {
            get { return m_NodeType; }
            set { m_NodeType = value; }
        }

        public ObjectId EditId { get; set; }

		public WireframeVertexResource()
        {
            // Defaults: name "---", no node type and a new ObjectId.
            Name = "---";
            NodeType = null;
            EditId = new ObjectId();
        }
               
        /// <summary>
        /// Writes the resource to a memory buffer
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        public bool Write( BRANEREN_MemoryWriter buffer )
        {
            // A buffer already in error gets nothing written; otherwise the result is the buffer's
            // error state after the fields.
            if ( buffer.error() )
                return false;

            buffer.writeByte( 0, "Version" );
            buffer.writeString( this.Name, "m_Name" );

            StructureSerializationUtility.Write( EditId, buffer );

            return !buffer.error();
        }

        /// <summary>
        /// Read back the resource from a memory buffer
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        public bool Read( BRANEREN_MemoryReader buffer )
        {
            if ( buffer.error() )
                return false;

            // Version byte is read and discarded; name and edit id follow in Write's order.
            buffer.readByte( "Version" );
            this.Name = buffer.readString( "m_Name" );

            // Read into a fresh ObjectId, then assigned, so the previous EditId object is not
            // changed.
            ObjectId tempObjectId = new ObjectId();
            StructureSerializationUtility.Read( tempObjectId, buffer );
            EditId = tempObjectId;

            return !buffer.error();
        }
        
        public override bool Equals(WireframeResource other)
        {
            return false;
        }
        /// <summary>
        /// Unlike the edge resource's Clone, this one carries EditId over.
        /// </summary>
        public override WireframeResource Clone()
        {
            WireframeVertexResource res = new WireframeVertexResource();

            res.Name = this.Name;
            res.NodeType = this.NodeType;
            res.EditId = this.EditId;

            return res;
        }

    }
}
