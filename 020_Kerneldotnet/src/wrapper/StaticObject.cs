/*
 * Wraps a native statics object. ReleaseComponents releases its drawing and each of its beams but
 * keeps both references, so a second call releases them again.
 */
using System;
using System.Collections.Generic;

namespace Kernel.dotnet.wrapper
{
    /// <summary>
    /// Interface for C++ static object
    /// </summary>
    [ContextClass(TranslateID = 106, DefaultLabel = "Static Object")]
    public class StaticObject : NativeStaticObject
    {
        public unsafe StaticObject(H_StaticsObject* t) : base(t) { }
        public virtual void ReleaseComponents()
        {
            _drawing?.ReleaseComponents();
            // The foreach is this if's only statement, so a null _beams list is skipped.
            if(_beams != null)
            foreach (var beam in _beams)
            {
                beam.ReleaseComponents();
            }
            GC.KeepAlive(this);
        }
        #region Private fields
        private ImageDrawing _drawing;
        private List<StaticBeam> _beams;
        private List<StaticPanel> _panels;
        #endregion Private fields
    }
}
