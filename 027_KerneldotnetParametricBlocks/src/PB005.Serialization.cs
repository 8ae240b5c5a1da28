/*
 * Saves and restores this block's own plan values after the base class data: a version byte, then
 * the two cut depths, the cut position, the cut width, the depth and the width as doubles. Read
 * takes them back in exactly the order Write puts them.
 */
using System;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using MemoryBuffer = Kernel.dotnet.MemoryBuffer;
using Utils = Kernel.dotnet.Utils;
using Wireframe = Kernel.dotnet.Wireframe;

namespace Kernel.dotnet.ParametricBlocks
{
    public partial class PB005 : BuildingBlock
    {
        /// <summary>
        /// Returns false at once if the buffer already reports an error; otherwise the result
        /// reflects any error raised while reading.
        /// </summary>
        public override bool Read(MemoryBuffer.BRANEREN_MemoryReader buffer, Wireframe.ContextLinker linker)
        {
            if (buffer.error())
                return false;
            base.Read(buffer, linker);
            byte version = buffer.readByte("Version");
            CutDepth1 = buffer.readDouble("CutDepth1");
            CutDepth2 = buffer.readDouble("CutDepth2");
            CutPositon = buffer.readDouble("CutPositon");
            CutWidth = buffer.readDouble("CutWidth");
            Depth = buffer.readDouble("Depth");
            Width = buffer.readDouble("Width");
            // Rebuilds the face ids and offset calculators once the loaded values are in place.
            InitConnectionFaceOffset();
            return !buffer.error();
        }

        public override bool Write(MemoryBuffer.BRANEREN_MemoryWriter buffer, Wireframe.ContextLinker linker)
        {
            if (buffer.error())
                return false;
            base.Write(buffer, linker);
            buffer.writeByte(0, "Version");
            buffer.writeDouble(CutDepth1, "CutDepth1");
            buffer.writeDouble(CutDepth2, "CutDepth2");
            buffer.writeDouble(CutPositon, "CutPositon");
            buffer.writeDouble(CutWidth, "CutWidth");
            buffer.writeDouble(Depth, "Depth");
            buffer.writeDouble(Width, "Width");
            return !buffer.error();
        }

        //PB musthave
        public override byte GetTypeID()
        {
            // Type number 5 identifies this block kind.
            return 5;
        }
    }
}
