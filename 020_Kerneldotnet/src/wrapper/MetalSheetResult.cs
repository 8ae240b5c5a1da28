/*
 * Labels an H_MetalSheetResult whose pointer is owned and freed by MetalSheetResultBase; the
 * properties here make no native call and return managed fields.
 */
using System.Runtime.CompilerServices;

namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 1176, DefaultLabel = "Metal sheet result")]
    public class MetalSheetResult : MetalSheetResultBase
    {
        public unsafe MetalSheetResult(H_MetalSheetResult* pointer) : base(pointer)
        {
        }

        private MetalSheetCutting _metalSheetCutting;

        /// <summary>
        /// Number, GlassDefinitionId and NumberPaintedFaces return 0, null and 0 until their
        /// backing fields are assigned.
        /// </summary>
        [ContextProperty(TranslateID = 14, DefaultLabel = "Number")]
        public int Number
        {
            get
            {
                return _number;
            }
        }

        private int _number;
        private string _glassDefinitionId;

        [ContextProperty(TranslateID = 1180, DefaultLabel = "Glass table id")]
        public string GlassDefinitionId
        {
            get
            {
                return _glassDefinitionId;
            }
        }

        private SurfaceFinish _surfaceFinish;
        private int _numberPaintedFaces;
        /// <summary>
        /// Uses the same TranslateID, 1181, as LengthPart.NumberPaintedFaces, so both carry one
        /// label id.
        /// </summary>
        [ContextProperty(TranslateID = 1181, DefaultLabel = "Number painted faces")]
        public int NumberPaintedFaces
        {
            get
            {
                return _numberPaintedFaces;
            }
        }
    }

}
