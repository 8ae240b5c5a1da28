/*
 * Holds a face's resource data: a name, an infill type reference, an alignment, an element id and
 * an edit id. Write and Read store a version byte, the name, the alignment as one byte and the
 * edit id; InfillType and WireframeElementId are not stored, so Read leaves them as they were.
 * Clone carries over all five properties, EditId included.
 */
using Kernel.dotnet.Error;
using Kernel.dotnet.Framework;
using Kernel.dotnet.MemoryBuffer;
using System;
using System.Linq;

namespace Kernel.dotnet.Wireframe.Resources
{
    public class WireframeFaceResource : WireframeResource
    {
        string m_Name;

        /// <summary>
        /// Public as well as reachable through Alignement, so it can be set without the property.
        /// </summary>
        public PositionEnum m_Alignement;

        InfillTypeReferencePtr m_InfillType;

	    public string Name
	    {
		    get { return m_Name; }
		    set { m_Name = value; }
	    }
	
        public InfillTypeReferencePtr InfillType
        {
            get { return m_InfillType; }
            set { m_InfillType = value; }
        }

        public PositionEnum Alignement
	    {
		    get { return m_Alignement; }
		    set { m_Alignement = value; }
	    }

        public WireframeElementId WireframeElementId
        {
            get;
            set;
        }

        public ObjectId EditId { get; set; }

		public WireframeFaceResource()
        {
            // Defaults: name "---", no infill type and a new ObjectId.
            Name = "---";
            InfillType = null;
            EditId = new ObjectId();
        }

        /// <summary>
        /// Writes the resource to a memory buffer
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        public bool Write(BRANEREN_MemoryWriter buffer)
        {
            // A buffer already in error gets nothing written; otherwise the result is the buffer's
            // error state after all fields.
            if (buffer.error())
                return false;

            buffer.writeByte(0, "Version");
            buffer.writeString(this.Name, "m_Name");
            // The cast keeps only the low byte, so a PositionEnum value above 255 would not come
            // back the same.
            buffer.writeByte((byte)this.m_Alignement, "m_Alignement");

            StructureSerializationUtility.Write(EditId, buffer);

            return !buffer.error();
        }

        /// <summary>
        /// Read back the resource from a memory buffer
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        public bool Read(BRANEREN_MemoryReader buffer)
        {
            if (buffer.error())
                return false;

            // Version byte is read and discarded; the fields follow in Write's order.
            buffer.readByte("Version");
            this.Name = buffer.readString("m_Name");
            this.m_Alignement = (PositionEnum)buffer.readByte("m_Alignement");

            // Read into a fresh ObjectId, then assigned, so the previous EditId object is not
            // changed.
            ObjectId tempObjectId = new ObjectId();
            StructureSerializationUtility.Read(tempObjectId, buffer);
            EditId = tempObjectId;

            return !buffer.error();
        }

        public override bool Equals(WireframeResource other)
        {
            return false;
        }
        public override WireframeResource Clone()
        {
            WireframeFaceResource res = new WireframeFaceResource();

            res.Name = this.Name;
            res.InfillType = this.InfillType;
            res.Alignement = this.Alignement;
            res.EditId = this.EditId;
            res.WireframeElementId = this.WireframeElementId;
            return res;
        }
    }

}
