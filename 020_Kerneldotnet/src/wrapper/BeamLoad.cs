/*
 * Exposes one native beam load as read-only properties. Scalar properties call Module1 each time
 * they are read. F and X are collected once into cached lists by calling Module1.vkg and then a
 * fetch function repeatedly until it returns null. The ContextClass and ContextProperty attributes
 * attach translation IDs and default labels to the class and to each property.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 24, DefaultLabel = "Beam Load")]
    public class BeamLoad : BeamLoadBase
    {
        public unsafe BeamLoad(H_BeamLoad* t) : base(t) { }
        /// <summary>
        /// Caches for F and X; each stays null until the matching property is first read.
        /// </summary>
        private List<double> _f;

        private List<double> _x;

        [ContextProperty(TranslateID = 25, DefaultLabel = "Segment ID")]
        public unsafe int SegmentID
        {
            get
            {
                int segmentId = Module1.vki(this.pointer);
                GC.KeepAlive(this);
                return segmentId;
            }
        }

        [ContextProperty(TranslateID = 27, DefaultLabel = "F")]
        public unsafe List<double> F
        {
            get
            {
                // Built once per wrapper: later reads return the same list, so native changes made
                // after the first read are not seen. If the first fetch returns null, the list
                // stays empty and is still cached.
                if (this._f == null)
                {
                    this._f = new List<double>();
                    // Called before each collection loop, in both F and X.
                    Module1.vkg(this.pointer);
                    double* numPtr = Module1.vkf(this.pointer);
                    if (numPtr != null)
                    {
                        // Each value is copied out of native memory. For example, fetches yielding
                        // 2.0, 4.5 and then null give F = [2.0, 4.5].
                        do
                        {
                            this._f.Add(*numPtr);
                            numPtr = Module1.vkf(this.pointer);
                        }
                        while (numPtr != null);
                    }
                }
                GC.KeepAlive(this);
                return this._f;
            }
        }

        [ContextProperty(TranslateID = 28, DefaultLabel = "X")]
        public unsafe List<double> X
        {
            get
            {
                if (this._x == null)
                {
                    this._x = new List<double>();
                    Module1.vkg(this.pointer);
                    // Same pattern as F, using Module1.vke as the fetch function.
                    double* numPtr = Module1.vke(this.pointer);
                    if (numPtr != null)
                    {
                        do
                        {
                            this._x.Add(*numPtr);
                            numPtr = Module1.vke(this.pointer);
                        }
                        while (numPtr != null);
                    }
                }
                GC.KeepAlive(this);
                return this._x;
            }
        }

        [ContextProperty(TranslateID = 29, DefaultLabel = "Is Vertical")]
        public unsafe bool IsVertical
        {
            // Marshals the bool return as a one-byte value.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool isVertical = Module1.vkd(this.pointer);
                GC.KeepAlive(this);
                return isVertical;
            }
        }

        [ContextProperty(TranslateID = 30, DefaultLabel = "Is Plain")]
        public unsafe bool IsPlain
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool isPlain = Module1.vkc(this.pointer);
                GC.KeepAlive(this);
                return isPlain;
            }
        }

        [ContextProperty(TranslateID = 31, DefaultLabel = "Pl1")]
        public unsafe double Pl1
        {
            get
            {
                // Not cached: every read calls the native accessor again, as do Pl2, X1 and X2.
                double pl1 = Module1.vkb(this.pointer);
                GC.KeepAlive(this);
                return pl1;
            }
        }

        [ContextProperty(TranslateID = 32, DefaultLabel = "Pl2")]
        public unsafe double Pl2
        {
            get
            {
                double pl2 = Module1.vka(this.pointer);
                GC.KeepAlive(this);
                return pl2;
            }
        }

        [ContextProperty(TranslateID = 33, DefaultLabel = "X1")]
        public unsafe double X1
        {
            get
            {
                double x1 = Module1.vjz(this.pointer);
                GC.KeepAlive(this);
                return x1;
            }
        }

        [ContextProperty(TranslateID = 34, DefaultLabel = "X2")]
        public unsafe double X2
        {
            get
            {
                double x2 = Module1.vjy(this.pointer);
                GC.KeepAlive(this);
                return x2;
            }
        }
    }
}
