/*
 * Presents a shape-model pointer as a beam model and reads its supports, loads and load cases from
 * native code into lists built on first access. Each list getter casts the stored H_ShapeModel
 * pointer to H_BeamModel and calls Module1.vkm. It then pulls items from a fetch function until
 * that returns null. Later reads return the cached list.
 */
using System;
using System.Collections.Generic;

namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 35, DefaultLabel = "Beam Model")]
    public class BeamModel : ShapeModel
    {
        public unsafe BeamModel(H_ShapeModel* t) : base(t) { }
        /// <summary>
        /// Lazy caches, each null until the matching property is first read.
        /// </summary>
        private List<double> _supports;

        private List<BeamLoad> _loads;

        private List<BeamLoadCase> _loadCases;

        [ContextProperty(TranslateID = 37, DefaultLabel = "Supports")]
        public unsafe List<double> Supports
        {
            get
            {
                // Once built, even an empty list stays cached, so the native side is not queried
                // again for this wrapper.
                if (this._supports == null)
                {
                    this._supports = new List<double>();
                    Module1.vkm((global::H_BeamModel*)this.pointer);
                    global::H_BeamModel* pointer = (global::H_BeamModel*)this.pointer;
                    double* supportPtr = Module1.vkl(pointer);
                    if (supportPtr != null)
                    {
                        do
                        {
                            // Supports are copied as doubles; the native memory behind supportPtr
                            // is not kept.
                            this._supports.Add(*supportPtr);
                            // The pointer field is re-read and re-cast on every pass before the
                            // next fetch.
                            pointer = (global::H_BeamModel*)this.pointer;
                            supportPtr = Module1.vkl(pointer);
                        }
                        while (supportPtr != null);
                    }
                }
                GC.KeepAlive(this);
                return this._supports;
            }
        }

        [ContextProperty(TranslateID = 38, DefaultLabel = "Loads")]
        public unsafe List<BeamLoad> Loads
        {
            get
            {
                if (this._loads == null)
                {
                    this._loads = new List<BeamLoad>();
                    // As in Supports, Module1.vkm is called before the first fetch.
                    Module1.vkm((global::H_BeamModel*)this.pointer);
                    global::H_BeamModel* pointer = (global::H_BeamModel*)this.pointer;
                    global::H_BeamLoad* hBeamLoadPtr = Module1.vkk(pointer);
                    if (hBeamLoadPtr != null)
                    {
                        do
                        {
                            // Each load gets a fresh BeamLoad wrapper around the native pointer,
                            // so its own F and X caches start empty.
                            this._loads.Add(new BeamLoad(hBeamLoadPtr));
                            pointer = (global::H_BeamModel*)this.pointer;
                            hBeamLoadPtr = Module1.vkk(pointer);
                        }
                        while (hBeamLoadPtr != null);
                    }
                }
                GC.KeepAlive(this);
                return this._loads;
            }
        }

        [ContextProperty(TranslateID = 39, DefaultLabel = "Load Cases")]
        public unsafe List<BeamLoadCase> LoadCases
        {
            get
            {
                if (this._loadCases == null)
                {
                    this._loadCases = new List<BeamLoadCase>();
                    Module1.vkm((global::H_BeamModel*)this.pointer);
                    global::H_BeamModel* pointer = (global::H_BeamModel*)this.pointer;
                    global::H_BeamLoadCase* hBeamLoadCasePtr = Module1.vkj(pointer);
                    if (hBeamLoadCasePtr != null)
                    {
                        do
                        {
                            // Load cases are wrapped the same way, in BeamLoadCase objects.
                            this._loadCases.Add(new BeamLoadCase(hBeamLoadCasePtr));
                            pointer = (global::H_BeamModel*)this.pointer;
                            hBeamLoadCasePtr = Module1.vkj(pointer);
                        }
                        while (hBeamLoadCasePtr != null);
                    }
                }
                GC.KeepAlive(this);
                return this._loadCases;
            }
        }

        /// <summary>
        /// Returns the same cast the list getters perform inline.
        /// </summary>
        private unsafe global::H_BeamModel* BeamModelPointer()
        {
            return (global::H_BeamModel*)this.pointer;
        }
    }
}
