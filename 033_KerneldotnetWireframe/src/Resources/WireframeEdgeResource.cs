/*
 * Holds an edge's resource data: a name, an edge type reference, a mirror flag, three input angles
 * and an edit id. Write and Read handle the same fields in the same order after a version byte;
 * EdgeType is not among them, so Read leaves it as it was. Clone copies every field but EditId, so
 * the copy gets the new ObjectId from the constructor. findDeltaRadius reads dimensioning values
 * from the edge type's end type, and GetSlopeOffset turns them into an offset for a given angle.
 */
using Kernel.dotnet.Error;
using Kernel.dotnet.Framework;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MemoryBuffer;
using System;
using System.Linq;

namespace Kernel.dotnet.Wireframe.Resources
{
    public class WireframeEdgeResource : WireframeResource
    {
        string m_Name;
	
        bool m_Mirrored;

        double m_InputAngle;

        double m_InputAngleR;

        double m_InputAngleL;

        EdgeTypeReferencePtr m_EdgeType;

        public string Name
	    {
		    get { return m_Name; }
		    set { m_Name = value; }
	    }
	
        public EdgeTypeReferencePtr EdgeType
        {
            get { return m_EdgeType; }
            set { m_EdgeType = value; }
        }
	
        public bool Mirrored
	    {
		    get { return m_Mirrored; }
		    set { m_Mirrored = value; }
	    }
	
        public double InputAngle
	    {
		    get { return m_InputAngle; }
		    set { m_InputAngle = value; }
	    }

	
        public double InputAngleR
	    {
		    get { return m_InputAngleR; }
		    set { m_InputAngleR = value; }
	    }

	
        public double InputAngleL
	    {
		    get { return m_InputAngleL; }
		    set { m_InputAngleL = value; }
	    }
	
        public ObjectId EditId { get; set; }

        /// <summary>
        /// Defaults: name "---", no edge type and a new ObjectId.
        /// </summary>
        public WireframeEdgeResource()
        {
            this.Name = "---";
            this.EdgeType = null;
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

            // Version byte 0; Read reads it and discards it.
            buffer.writeByte(0, "Version");
            buffer.writeString(this.Name, "m_Name");
            buffer.writeBool(this.Mirrored, "m_Mirrored");
            buffer.writeDouble(this.InputAngle, "m_InputAngle");
            buffer.writeDouble(this.InputAngleR, "m_InputAngleR");
            buffer.writeDouble(this.InputAngleL, "m_InputAngleL");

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

            // Fields must be read in the order Write put them.
            buffer.readByte("Version");
            this.Name = buffer.readString("m_Name");
            this.Mirrored = buffer.readBool("m_Mirrored");
            this.InputAngle = buffer.readDouble("m_InputAngle");
            this.InputAngleR = buffer.readDouble("m_InputAngleR");
            this.InputAngleL = buffer.readDouble("m_InputAngleL");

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
    return new WireframeEdgeResource
{
        InputAngle = this.m_InputAngle,
        InputAngleR = this.m_InputAngleR,
        InputAngleL = this.m_InputAngleL,
        Mirrored = this.m_Mirrored,
        Name = this.m_Name,
        EdgeType = this.m_EdgeType
};
}

        /// <summary>
        /// Without an edge type all three values keep the defaults of a new DoubleVect2.
        /// </summary>
        public DoubleVect2 findDeltaRadius()
        {          
            DoubleVect2 result = new DoubleVect2();
            if (EdgeType != null)
                EdgeType.EndType.Getd("COTATION_DELTA_X", out result.delta.x);
            if (EdgeType != null)
                EdgeType.EndType.Getd("COTATION_DELTA_Y", out result.delta.y);
            if (EdgeType != null)
                EdgeType.EndType.Getd("COTATION_RADIUS", out result.radius);
            return result;
        }

        /// <summary>
        /// The angle is in radians; with delta (1, 2), radius 0 and angle π/4 the offset is 1 / -1
        /// = -1 and the result is 2 + 0 - 1 = 1, while an angle of zero divides by zero and gives
        /// an infinite or NaN value.
        /// </summary>
        public double GetSlopeOffset(double angle)
        {
            DoubleVect2 a = findDeltaRadius();
            Vect2 delta = a.delta;
            // Point on the fillet circle at the given angle, scaled by the radius.
            Vect2 pfillet = new Vect2(Math.Cos(angle), Math.Sin(angle)) * a.radius;
            double offsetSlope = Math.Abs((delta + pfillet).x) / -Math.Tan(angle);
            return delta.y + pfillet.y + offsetSlope;
        }
    }
}
