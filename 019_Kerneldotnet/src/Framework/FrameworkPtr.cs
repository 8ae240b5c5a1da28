/*
 * Wraps a native 3D framework pointer held by Framework3DPtrBase and turns its members into
 * properties and kernel calls. The constructor builds the five type-reference lists once from the
 * native frame, and the list getters hand back those same objects. Every other property or method
 * calls the kernel with the pointer and then calls GC.KeepAlive(this), so the wrapper stays
 * reachable until the native call has returned. Camera derives a fresh CameraConstruction on each
 * read from two angles stored on the frame. GetReader and SetWriter move compressed buffer data
 * through one native blob; GetTempReader and SetTempWriter use a second blob.
 */
using Kernel.dotnet;
using Kernel.dotnet.MemoryBuffer;
using System;

namespace Kernel.dotnet.Framework
{
    public partial class FrameworkPtr : Framework3DPtrBase
    {
        /// <summary>
        /// The framework's type lists are read from the kernel's lists of the frame.
        /// </summary>
        public unsafe FrameworkPtr(H_3DFramework* t) : base(t)
        {
            // The lists are created once here from the native frame; NodeTypes, EdgeTypes,
            // InfillTypes, AddonInfillTypes and CompositionTypes return these instances without
            // rebuilding them.
            nodeTypeReferenceList = new NodeTypeReferenceList(Module1.Framework_NodeTypes(t));
            edgeTypeReferenceList = new EdgeTypeReferenceList(Module1.Framework_EdgeTypes(t));
            infillTypeReferenceList = new InfillTypeReferenceList(Module1.Framework_InfillTypes(t));
            // The add-on infill types use the same list class as the infill types but read a
            // separate native list.
            addonInfillTypeReferenceList = new InfillTypeReferenceList(Module1.Framework_AddonInfillTypes(t));
            compositionTypeReferenceList = new CompositionTypeReferenceList(Module1.Framework_CompositionTypes(t));
        }
        NodeTypeReferenceList nodeTypeReferenceList;
        EdgeTypeReferenceList edgeTypeReferenceList;
        InfillTypeReferenceList infillTypeReferenceList;
        InfillTypeReferenceList addonInfillTypeReferenceList;
        CompositionTypeReferenceList compositionTypeReferenceList;
        /// <summary>
        /// Overwritten on every read of Camera, so it holds only the instance returned last.
        /// </summary>
        CameraConstruction camera;
        /// <summary>
        /// Write-only, as are InfillTypeIndex and several other setters here: the kernel value has
        /// no matching getter in this wrapper.
        /// </summary>
        public unsafe bool IsOneByOneRectangle
        {
            set
            {
                Module1.gst(pointer, value);
                // Keeps this wrapper reachable until the native call above has returned; the same
                // call follows each kernel call in this file.
                GC.KeepAlive(this);
            }
        }
        public unsafe double Width
        {
            get
            {
                double RV_ = Module1.gsr(pointer);
                GC.KeepAlive(this);
                return RV_;
            }
            set
            {
                Module1.gss(pointer, value);
                GC.KeepAlive(this);
            }
        }
        public unsafe double Height
        {
            get
            {
                double RV_ = Module1.gsp(pointer);
                GC.KeepAlive(this);
                return RV_;
            }
            set
            {
                Module1.gsq(pointer, value);
                GC.KeepAlive(this);
            }
        }

        public unsafe int InfillTypeIndex
        {
            set
            {
                // The index is narrowed to a 16-bit short, so values outside -32768..32767 wrap,
                // e.g. 40000 reaches the kernel as -25536.
                Module1.gso(pointer, (short)value);
                GC.KeepAlive(this);
            }
        }

        public NodeTypeReferenceList NodeTypes
        {
            get
            {
                return nodeTypeReferenceList;
            }
        }

        public EdgeTypeReferenceList EdgeTypes
        {
            get
            {
                return edgeTypeReferenceList;
            }
        }

        public InfillTypeReferenceList InfillTypes
        {
            get
            {
                return infillTypeReferenceList;
            }
        }

        public InfillTypeReferenceList AddonInfillTypes
        {
            get
            {
                return addonInfillTypeReferenceList;
            }
        }

        public CompositionTypeReferenceList CompositionTypes
        {
            get
            {
                return compositionTypeReferenceList;
            }
        }

        public CameraConstruction Camera
        {
            get
            {
                // A new object is built on every read, so changing the returned instance does not
                // affect the kernel's camera.
                camera = new CameraConstruction();
                unsafe
                {
                    double* unitOrientationVectorSphericalPointer;
                    double* precessionAngle;
                    double centralParallelRadiusOnPlane;
                    // The 3D pointer is cast to the general framework type to reach the kernel's
                    // orientation data through the chained accessors; the angle is read through
                    // the returned pointer.
                    unitOrientationVectorSphericalPointer = Module1.grr(Module1.gsm(Module1.gsl((H_GenFramework*)pointer)));
                    // Shifts the stored angle by a quarter turn: a stored π/2 gives Delta 0, and
                    // then Z = -sin 0 = 0, a level direction.
                    camera.Delta = *unitOrientationVectorSphericalPointer - Math.PI / 2;
                    precessionAngle = Module1.grq(Module1.gsm(Module1.gsl((H_GenFramework*)pointer)));
                    camera.Phi = *precessionAngle;
                    // X, Y and Z form a unit vector: X² + Y² = cos²Delta (sin²Phi + cos²Phi) =
                    // cos²Delta, and adding Z² = sin²Delta gives 1. With Delta 0 and Phi 0, X = 0,
                    // Y = -1 and Z = 0.
                    centralParallelRadiusOnPlane = -Math.Cos(camera.Phi);
                    camera.Y = Math.Cos(camera.Delta) * centralParallelRadiusOnPlane;
                    camera.X = Math.Sin(camera.Phi) * Math.Cos(camera.Delta);
                    camera.Z = -Math.Sin(camera.Delta);

                }
                GC.KeepAlive(this);
                return camera;
            }
        }
        public unsafe HN_MemoryBufferReader GetReader()
        {
            // Decompresses the data held in the frame's main blob; the kernel call above returns
            // that blob, and SetWriter fills the same one.
            HN_MemoryBufferReader result = HN_MemoryBufferReader.DecompressFrom(new HN_Blob(Module1.grx(pointer)));
            if (result == null)
            {
                GC.KeepAlive(this);
                return null;
            }
            return result;
        }
        public unsafe void SetWriter(HN_MemoryBufferWriter writer)
        {
            H_Blob* frameworkData = Module1.grx(pointer);
            // Compresses the writer's data with ZSTD into the blob that GetReader decompresses.
            writer.CompressTo(new HN_Blob(frameworkData), MemoryBuffer.COMPRESS_TYPE.ZSTD);
            GC.KeepAlive(this);
        }
        public unsafe HN_MemoryBufferReader GetTempReader()
        {
            // Reads the second, temporary blob, which SetTempWriter fills.
            HN_MemoryBufferReader a = HN_MemoryBufferReader.DecompressFrom(new HN_Blob( Module1.gry(pointer) ));
            GC.KeepAlive(this);
            return a;
        }
        public unsafe void SetTempWriter(HN_MemoryBufferWriter writer)
        {
            H_Blob* a = Module1.gry(pointer);
            // The temporary blob is written with XXHASH__READONLY, not with the ZSTD used for the
            // main blob.
            writer.CompressTo(new HN_Blob(a), MemoryBuffer.COMPRESS_TYPE.XXHASH__READONLY);
            GC.KeepAlive(this);
        }
        public unsafe bool SameEdgeDir
        {
            get
            {
                bool RV_;

                RV_ = Module1.gsk(pointer);

                GC.KeepAlive(this);
                return RV_;
            }
        }
        /// <summary>
        /// Getter and setter use separate kernel calls; the horizontal position below follows the
        /// same pattern.
        /// </summary>
        public unsafe double CrossSectionDecimalVerticalPosition
        {
            get
            {
                double RV_;

                RV_ = Module1.gsj(pointer);

                GC.KeepAlive(this);
                return RV_;
            }
            set
            {
                Module1.gsh(pointer, value);
                GC.KeepAlive(this);
            }
        }
        public unsafe double CrossSectionDecimalHorizontalPosition
        {
            get
            {
                double RV_;

                RV_ = Module1.gsi(pointer);

                GC.KeepAlive(this);
                return RV_;
            }
            set
            {
                Module1.gsg(pointer, value);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// The only single-precision value of the frame; the kernel calls read and write it as a
        /// float.
        /// </summary>
        public unsafe float CrossSectionCovFacePlaneDist
        {
            get
            {
                float RV_;

                RV_ = Module1.gsb(pointer);

                GC.KeepAlive(this);
                return RV_;
            }
            set
            {
                Module1.gsa(pointer, value);
                GC.KeepAlive(this);
            }
        }
    }
}
