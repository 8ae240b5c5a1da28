/*
 * Exposes a static beam's analysis results (deflection, moment, shear, stress and reaction, each
 * as X and Y minima and maxima) as labelled properties. Every result property first passes the
 * beam pointer to the same inner native call and then reads one value from what it returns, so
 * nothing is cached and each read reflects the native state at that moment. ReleaseComponents
 * forwards release to the held drawing when one is set.
 */
using Kernel.dotnet;
using System.Collections.Generic;

namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 619, DefaultLabel = "Static Beam")]
    public unsafe class StaticBeam : StaticBeamHandle
    {
        public unsafe StaticBeam(H_StaticBeam* t) : base(t) { }
        private string _code = "";
        /// <summary>
        /// Released in ReleaseComponents only when it is not null.
        /// </summary>
        private ImageDrawing _drawing = null;
        private List<StaticSupport> _supports;
        private List<StaticLoad> _loads;
    
        /// <summary>
        /// Each of the twenty result properties repeats the inner native call, so reading all of
        /// them makes twenty separate calls before the twenty value reads.
        /// </summary>
        [ContextProperty(TranslateID = 623, DefaultLabel = "Deflection X (min)")]
        public double DeflectionXMin { get { return Module1.wqz(Module1.wra(pointer)); } }
    
        [ContextProperty(TranslateID = 624, DefaultLabel = "Deflection X (max)")]
        public double DeflectionXMax { get { return Module1.wqy(Module1.wra(pointer)); } }
    
        [ContextProperty(TranslateID = 625, DefaultLabel = "Deflection Y (min)")]
        public double DeflectionYMin { get { return Module1.wqx(Module1.wra(pointer)); } }
    
        [ContextProperty(TranslateID = 626, DefaultLabel = "Deflection Y (max)")]
        public double DeflectionYMax { get { return Module1.wqw(Module1.wra(pointer)); } }
    
        [ContextProperty(TranslateID = 631, DefaultLabel = "Moment X (min)")]
        public double MomentXMin { get { return Module1.wqv(Module1.wra(pointer)); } }
    
        [ContextProperty(TranslateID = 632, DefaultLabel = "Moment X (max)")]
        public double MomentXMax { get { return Module1.wqu(Module1.wra(pointer)); } }
    
        [ContextProperty(TranslateID = 633, DefaultLabel = "Moment Y (min)")]
        public double MomentYMin { get { return Module1.wqt(Module1.wra(pointer)); } }
    
        [ContextProperty(TranslateID = 634, DefaultLabel = "Moment Y (max)")]
        public double MomentYMax { get { return Module1.wqs(Module1.wra(pointer)); } }
    
        [ContextProperty(TranslateID = 635, DefaultLabel = "Shear X (min)")]
        public double ShearXMin { get { return Module1.wqr(Module1.wra(pointer)); } }
    
        [ContextProperty(TranslateID = 636, DefaultLabel = "Shear X (max)")]
        public double ShearXMax { get { return Module1.wqq(Module1.wra(pointer)); } }
    
        [ContextProperty(TranslateID = 637, DefaultLabel = "Shear Y (min)")]
        public double ShearYMin { get { return Module1.wqp(Module1.wra(pointer)); } }
    
        [ContextProperty(TranslateID = 638, DefaultLabel = "Shear Y (max)")]
        public double ShearYMax { get { return Module1.wqo(Module1.wra(pointer)); } }
    
        [ContextProperty(TranslateID = 639, DefaultLabel = "Stress X (min)")]
        public double StressXMin { get { return Module1.wqn(Module1.wra(pointer)); } }
    
        [ContextProperty(TranslateID = 640, DefaultLabel = "Stress X (max)")]
        public double StressXMax { get { return Module1.wqm(Module1.wra(pointer)); } }
    
        [ContextProperty(TranslateID = 641, DefaultLabel = "Stress Y (min)")]
        public double StressYMin { get { return Module1.wql(Module1.wra(pointer)); } }
    
        [ContextProperty(TranslateID = 642, DefaultLabel = "Stress Y (max)")]
        public double StressYMax { get { return Module1.wqk(Module1.wra(pointer)); } }
    
        /// <summary>
        /// These four reaction values share labels and translate IDs with the reaction columns of
        /// StaticSupportRow.
        /// </summary>
        [ContextProperty(TranslateID = 643, DefaultLabel = "Reaction X (min)")]
        public double ReactionXMin { get { return Module1.wqj(Module1.wra(pointer)); } }
    
        [ContextProperty(TranslateID = 644, DefaultLabel = "Reaction X (max)")]
        public double ReactionXMax { get { return Module1.wqi(Module1.wra(pointer)); } }
    
        [ContextProperty(TranslateID = 645, DefaultLabel = "Reaction Y (min)")]
        public double ReactionYMin { get { return Module1.wqh(Module1.wra(pointer)); } }
    
        [ContextProperty(TranslateID = 646, DefaultLabel = "Reaction Y (max)")]
        public double ReactionYMax { get { return Module1.wqg(Module1.wra(pointer)); } }
    
        /// <summary>
        /// Declared virtual here, not an override, since the handle base has none; a derived
        /// override that skips this call leaves the drawing unreleased.
        /// </summary>
        public virtual void ReleaseComponents()
        {
            if (_drawing != null) _drawing.ReleaseComponents();
        }
    }
}
