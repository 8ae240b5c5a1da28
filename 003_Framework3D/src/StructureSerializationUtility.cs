/*
 * Writes and reads a Static3DModel and its four Static3DLimits to memory buffers as extension
 * methods, each record starting with its own version byte. The model's Write and Read call the
 * limits' Write and Read in the same order, so a model record holds four nested limit records.
 * Read must consume exactly what Write produced, in the same order, or every later field is
 * misread. Each method returns false when the buffer reports an error.
 */
using Framework3D.Static3D;
using Kernel.dotnet.MemoryBuffer;
using System;

namespace Framework3D
{
    public static class StructureSerializationUtility
    {
        public static bool Write(this Framework3D.Static3D.Static3DModel model, BRANEREN_MemoryWriter buffer)
        {
            // Model format version 3; Read uses it to decide whether the wind load norm flag and
            // ItalyHkSettings are present.
            buffer.writeByte(3, "Version");

            buffer.writeBool(model.FromJob, "FromJob");
            buffer.writeString(model.WindSnowResults, "WindSnowResults");
            buffer.writeString(model.WindSnowSettings, "WindSnowSettings");

            buffer.writeDouble(model.SafetyFactorWind, "SafetyFactorWind");
            buffer.writeDouble(model.SafetyFactorSnow, "SafetyFactorSnow");

            buffer.writeBool(model.GlazingBlockIsRelative, "GlazingBlockIsRelative");
            buffer.writeDouble(model.GlazingBlockDistance, "GlazingBlockDistance");

            buffer.writeDouble(model.HighestPoint, "HighestPoint");

            // The flag tells Read whether a norm byte follows; when the norm equals the default,
            // no byte is written and Read leaves WindLoadNorm as it already is.
            buffer.writeBool(model.WindLoadNorm != model.DefaultWindLoadNorm, "CustomWindLoadNorm");

            if (model.WindLoadNorm != model.DefaultWindLoadNorm)
            {
                buffer.writeByte((byte)model.WindLoadNorm, "WindLoadNorm");
            }

            // Same order as the four Read calls; each limit writes its own version byte before its
            // fields.
            model.LimitMullions.Write(buffer);
            model.LimitTransomsFacade.Write(buffer);
            model.LimitRafters.Write(buffer);
            model.LimitTransomsRoof.Write(buffer);

            // v3
            buffer.writeString(model.ItalyHkSettings, "ItalyHkSettings");

            // Errors are checked once after all writes, so a failed write does not stop the later
            // ones.
            return !buffer.error();
        }

        public static bool Read(this Framework3D.Static3D.Static3DModel model, BRANEREN_MemoryReader buffer)
        {
            byte version = buffer.readByte("Version");

            model.FromJob = buffer.readBool("FromJob");

            model.WindSnowResults = buffer.readString("WindSnowResults");
            model.WindSnowSettings = buffer.readString("WindSnowSettings");

            model.SafetyFactorWind = buffer.readDouble("SafetyFactorWind");
            model.SafetyFactorSnow = buffer.readDouble("SafetyFactorSnow");

            model.GlazingBlockIsRelative = buffer.readBool("GlazingBlockIsRelative");
            model.GlazingBlockDistance = buffer.readDouble("GlazingBlockDistance");

            model.HighestPoint = buffer.readDouble("HighestPoint");

            // only input if it was the first version
            if (version == 1)
            {
                // Version 1 always stored this byte; it is read only to advance past it and then
                // discarded, so WindLoadNorm keeps its current value. A version 0 record has no
                // norm data and reads nothing here.
                byte isLastSubversion = buffer.readByte("WindLoadNorm");
            }
            // for versions >= 2, check for special flag
            else if (version >= 2)
            {
                // From version 2 the norm byte exists only when the flag is true; otherwise
                // WindLoadNorm is left unchanged.
                if (buffer.readBool("CustomWindLoadNorm"))
                {
                    model.WindLoadNorm = (Static3DWindLoadNorm)buffer.readByte("WindLoadNorm");
                }
            }

            model.LimitMullions.Read(buffer);
            model.LimitTransomsFacade.Read(buffer);
            model.LimitRafters.Read(buffer);
            model.LimitTransomsRoof.Read(buffer);

            // v3
            if (version >= 3)
            {
                // Records older than version 3 leave ItalyHkSettings untouched.
                model.ItalyHkSettings = buffer.readString("ItalyHkSettings");
            }

            return !buffer.error();
        }

        public static bool Write(this Framework3D.Static3D.Static3DLimits limit, BRANEREN_MemoryWriter buffer)
        {
            // v2
            buffer.writeByte(2, "Version");
            // Limits format version 2; Read must follow this field order.
            buffer.writeInt32(limit.RelativeX, "RelativeX");
            buffer.writeInt32(limit.RelativeY, "RelativeY");
            buffer.writeInt32(limit.AbsoluteX, "AbsoluteX");
            buffer.writeInt32(limit.AbsoluteY, "AbsoluteY");

            buffer.writeBool(limit.AbsoluteXIsActive, "AbsoluteXIsActive");
            buffer.writeBool(limit.AbsoluteYIsActive, "AbsoluteYIsActive");
            buffer.writeBool(limit.SplitAxis, "SplitAxis");

            buffer.writeInt32(limit.FormulaX, "FormulaX");
            buffer.writeInt32(limit.FormulaY, "FormulaY");

            return !buffer.error();
        }

        public static bool Read(this Framework3D.Static3D.Static3DLimits limit, BRANEREN_MemoryReader buffer)
        {
            byte version = buffer.readByte("Version");
            limit.RelativeX = buffer.readInt32("RelativeX");
            limit.RelativeY = buffer.readInt32("RelativeY");
            limit.AbsoluteX = buffer.readInt32("AbsoluteX");
            limit.AbsoluteY = buffer.readInt32("AbsoluteY");

            if (version < 1)
            {

                // Version 0 stored only the four integers, so the flags are derived: RelativeX 5,
                // RelativeY 5, AbsoluteX 0 and AbsoluteY 30 give AbsoluteXIsActive false,
                // AbsoluteYIsActive true and SplitAxis true, since the absolute values differ.
                limit.AbsoluteXIsActive = limit.AbsoluteX > 0;
                limit.AbsoluteYIsActive = limit.AbsoluteY > 0;
                limit.SplitAxis = limit.RelativeX != limit.RelativeY || limit.AbsoluteX != limit.AbsoluteY;
                // Both formulas get -1 whenever the record predates version 2.
                limit.FormulaX = -1;
                limit.FormulaY = -1;
            }
            else
            {
                limit.AbsoluteXIsActive = buffer.readBool("AbsoluteXIsActive");
                limit.AbsoluteYIsActive = buffer.readBool("AbsoluteYIsActive");
                limit.SplitAxis = buffer.readBool("SplitAxis");

                if( version < 2)
                {
                    // if we don't have version 2 we also need to use defaults
                    limit.FormulaX = -1;
                    limit.FormulaY = -1;
                }
                else
                {
                    // Only version 2 and later records hold the formula values.
                    limit.FormulaX = buffer.readInt32("FormulaX");
                    limit.FormulaY = buffer.readInt32("FormulaY");
                }
            }

            return !buffer.error();
        }
    
    }
}
