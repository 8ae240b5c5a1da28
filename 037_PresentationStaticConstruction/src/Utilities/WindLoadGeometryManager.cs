/*
 * Supplies building dimensions for a wind-load calculation, taken either from a ShapeModel or from
 * a width and a height text box. UpdateWindLoadSettings writes these dimensions into a
 * '$'-separated string of "key:value" settings. UpdateSettingsFromWindLoad loads dimensions into
 * the StaticWindLoadData held in _windLoadData. Each call picks its source by whether _model is
 * null, so the constructor used, or a later SetModel, decides the path. Values written to the
 * string are divided by 1000 and rounded to whole numbers of at least 1, and the string-reading
 * path multiplies them by 1000 again.
 */
using System.Linq;
using Kernel.StaticConstruction.FrameworkHelper;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper;

namespace Presentation.StaticConstruction.Utilities
{
    public class WindLoadGeometryManager
    {
        /// <summary>
        /// Keys recognised in the settings string, taken from WindLoadResultSections.
        /// </summary>
        private static readonly string WIDTH = WindLoadResultSections.WIDTH;
        private static readonly string HEIGHT = WindLoadResultSections.HEIGHT;
        private static readonly string DEPTH = WindLoadResultSections.DEPTH;
        private static readonly string ALTITUDE = WindLoadResultSections.ALTITUDE;
        private static readonly string HIGHEST_POINT = WindLoadResultSections.HIGHEST_POINT;

        private System.Windows.Forms.TextBox _tbWidth;
        private System.Windows.Forms.TextBox _tbHeight;

        private ShapeType _shape;
        private ShapeModel _model;
        private StaticWindLoadData _windLoadData;

        /// <summary>
        /// Rounded width and height from the last text-box update, stored multiplied back by 1000.
        /// </summary>
        private int _oldWidth;
        private int _oldHeight;

        /// <summary>
        /// Text-box source: _model stays null, so both update methods read the text boxes, and the
        /// chained parameterless constructor zeroes the old sizes first.
        /// </summary>
        public WindLoadGeometryManager(ShapeType shape, System.Windows.Forms.TextBox tbWidth, System.Windows.Forms.TextBox tbHeight) : this()
        {
            _tbWidth = tbWidth;
            _tbHeight = tbHeight;
            _model = null;

            _windLoadData = new StaticWindLoadData();
            _windLoadData.shape = shape;
            _shape = shape;
        }

        /// <summary>
        /// Model source: no text boxes are kept, so updates rely on _model staying non-null.
        /// </summary>
        public WindLoadGeometryManager(ShapeType shape, ShapeModel model) : this()
        {
            _tbWidth = null;
            _tbHeight = null;
            _model = model;

            _windLoadData = new StaticWindLoadData();
            _windLoadData.shape = shape;
            _shape = shape;
        }

        public void SetModel(ShapeModel model)
        {
            _model = model;
        }

        public WindLoadGeometryManager()
        {
            _oldWidth = 0;
            _oldHeight = 0;
        }

        public string UpdateWindLoadSettings(string windLoad)
        {
            if (_model == null) { return UpdateFromTextBoxes(windLoad); }
            return UpdateFromModel(windLoad);
        }

        private string UpdateFromModel(string windLoad)
        {
            double width, height1, height2, depth1, depth2;

            if (!GetModelData(out width, out height1, out height2, out depth1, out depth2))
            {
                return windLoad;
            }

            // Shapes with a single depth leave depth2 at 0, so the maximum is depth1.
            double depth = System.Math.Max(depth1, depth2);

            double height;
            double highestPoint;
            // One- and two-pane shapes use the larger height for both height and highest point.
            // The others use H2 as height and H1 + H2 as highest point, so a veranda with H1 2000
            // and H2 3000 writes height 3 and highest point 5.
            if (_shape == ShapeType.TwoPanes || _shape == ShapeType.OnePane)
            {
                height = System.Math.Max(height1, height2);
                highestPoint = height;
            }
            else
            {
                height = height2;
                highestPoint = height1 + height2;
            }

            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            string[] setts = windLoad.Split('$');

            int numZeros = 0;
            bool includedWidth = false;
            bool includedHeight = false;
            bool includedDepth = false;
            bool includedMaxWindHeight = false;

            foreach (string set in setts)
            {
                string[] split = set.Split(':');

                // Segments without exactly one ':' are copied unchanged.
                if (split.Count() != 2) { sb.Append(set); sb.Append('$'); continue; }
                sb.Append(split[0]); sb.Append(':');

                string res;

                if (split[0] == WIDTH)
                {
                    // The value is divided by 1000 and rounded; Math.Round rounds halves to even,
                    // so 2500 gives 2. It is then clamped to at least 1 and written with a
                    // trailing '.', so 12400 becomes "12.".
                    res = ((int)System.Math.Max(1, System.Math.Round(width * 0.001))).ToString();
                    sb.Append(res); sb.Append('.');

                    // numZeros adds how many characters shorter the new value is than the old one,
                    // counting the written '.', so sb.Length + numZeros stays the matching
                    // position in the original string; replacing "12.000" with "3." adds 4.
                    numZeros += split[1].Length - res.Length - 1;
                    includedWidth = true;
                }
                else if (split[0] == HEIGHT)
                {
                    res = ((int)System.Math.Max(1, System.Math.Round(height * 0.001))).ToString();
                    sb.Append(res); sb.Append('.');

                    numZeros += split[1].Length - res.Length - 1;
                    includedHeight = true;
                }
                else if (split[0] == DEPTH)
                {
                    res = ((int)System.Math.Max(1, System.Math.Round(depth * 0.001))).ToString();
                    sb.Append(res); sb.Append('.');

                    numZeros += split[1].Length - res.Length - 1;
                    includedDepth = true;
                }
                else if (split[0] == HIGHEST_POINT)
                {
                    res = ((int)System.Math.Max(1, System.Math.Round(highestPoint * 0.001))).ToString();
                    sb.Append(res); sb.Append('.');

                    numZeros += split[1].Length - res.Length - 1;
                    // A highest-point key sets the same flag as the height key.
                    includedHeight = true;
                }
                else
                {
                    sb.Append(split[1]);
                }

                // Once every flag is set, the rest of the original string from the matching offset
                // is appended unchanged and the loop ends; otherwise a '$' follows the segment.
                if (includedWidth && includedHeight && includedDepth && includedMaxWindHeight)
                {
                    sb.Append(windLoad.Substring(sb.Length + numZeros, windLoad.Length - sb.Length - numZeros));
                    break;
                }
                else { sb.Append('$'); }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Copies the dimensions of the model that matches _shape into the outs. All outs are
        /// zeroed first, so a mismatched model type or an unknown shape returns false with every
        /// value 0. Shapes with only one height or depth leave the second value at 0.
        /// </summary>
        private bool GetModelData(out double Width, out double Height1, out double Height2, out double Depth1, out double Depth2)
        {
            Width = 0;
            Height1 = 0;
            Height2 = 0;
            Depth1 = 0;
            Depth2 = 0;

            switch (_shape)
            {
                case ShapeType.Veranda:
                    {
                        if (!(_model is VerandaModel)) { return false; }
                        var model = _model as VerandaModel;
                        Width = model.Length;
                        Height1 = model.H1;
                        Height2 = model.H2;
                        Depth1 = model.B;
                    }
                    break;
                case ShapeType.OnePane:
                    {
                        if (!(_model is OnePaneModel)) { return false; }
                        var model = _model as OnePaneModel;
                        Width = model.Length;
                        Height1 = model.Height;
                        Depth1 = model.B;
                    }
                    break;
                case ShapeType.TwoPanes:
                    {
                        if (!(_model is TwoPanesModel)) { return false; }
                        var model = _model as TwoPanesModel;
                        Width = model.Length;
                        Height1 = model.H1;
                        Height2 = model.H2;
                        Depth1 = model.B1;
                        Depth2 = model.B2;
                    }
                    break;
                case ShapeType.Sloped:
                    {
                        if (!(_model is SloppedFacadeModel)) { return false; }
                        var model = _model as SloppedFacadeModel;
                        Width = model.Length;
                        Height1 = model.H1;
                        Height2 = model.H2;
                        Depth1 = model.B;
                    }
                    break;
                default:
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Empty input is returned as is.
        /// </summary>
        private string UpdateFromTextBoxes(string windLoad)
        {
            if (string.IsNullOrEmpty(windLoad)) { return windLoad; }

            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            string[] setts = windLoad.Split('$');

            int width = 0;
            int numZeros = 0;
            string[] split;
            bool includedWidth = false;
            byte includedHeight = 0;
            bool includedDepth = false;

            foreach (string set in setts)
            {
                split = set.Split(':');
                if (split.Count() != 2) { sb.Append(set); sb.Append('$'); continue; }
                sb.Append(split[0]); sb.Append(':');

                if (split[0] == WIDTH)
                {
                    // Control.Invoke runs the read on the text box's UI thread, and int.Parse
                    // throws if the text is not an integer. The local width is reused for every
                    // key.
                    _tbWidth.Invoke((System.Windows.Forms.MethodInvoker)(() => width = int.Parse(_tbWidth.Text)));
                    width = (int)System.Math.Max(1, System.Math.Round(width * 0.001));
                    _oldWidth = width * 1000;
                    sb.Append(width.ToString()); sb.Append('.');
                    numZeros += split[1].Length - width.ToString().Length - 1;
                    includedWidth = true;
                }
                else if (split[0] == HEIGHT || split[0] == HIGHEST_POINT)
                {
                    // HEIGHT and HIGHEST_POINT both take the height box value; includedHeight
                    // counts them, so the early tail copy needs both keys.
                    _tbHeight.Invoke((System.Windows.Forms.MethodInvoker)(() => width = int.Parse(_tbHeight.Text)));
                    width = (int)System.Math.Max(1, System.Math.Round(width * 0.001));
                    _oldHeight = width * 1000;
                    sb.Append(width.ToString()); sb.Append('.');
                    numZeros += split[1].Length - width.ToString().Length - 1;
                    includedHeight++;
                }
                else if (split[0] == DEPTH)
                {
                    // The depth value is read from the width box as well.
                    _tbWidth.Invoke((System.Windows.Forms.MethodInvoker)(() => width = int.Parse(_tbWidth.Text)));
                    width = (int)System.Math.Max(1, System.Math.Round(width * 0.001));
                    sb.Append(width.ToString()); sb.Append('.');
                    numZeros += split[1].Length - width.ToString().Length - 1;
                    includedDepth = true;
                }
                else { sb.Append(split[1]); }

                // Same tail copy as in UpdateFromModel, reached once width, depth and two height
                // keys have been rewritten.
                if (includedWidth && includedDepth && includedHeight >= 2)
                {
                    sb.Append(windLoad.Substring(sb.Length + numZeros, windLoad.Length - sb.Length - numZeros));
                    break;
                }
                else { sb.Append('$'); }
            }

            return sb.ToString();
        }

        public void UpdateSettingsFromWindLoad(string windLoad)
        {
            if (_model == null) { UpdateToTextBoxes(windLoad); }
            else { UpdateStaticWindLoadData(); }
        }

        private void UpdateStaticWindLoadData()
        {
            // The outs write straight into _windLoadData's fields. If the model does not match the
            // shape, all of them become 0, and the return value is not checked.
            GetModelData(out _windLoadData.length, out _windLoadData.height1, out _windLoadData.height2,
                         out _windLoadData.depth1, out _windLoadData.depth2);
        }

        /// <summary>
        /// Reads the building width and height from the string through HWindLoadResultManage and
        /// multiplies them by 1000; depth1 is given the same value as height1.
        /// </summary>
        private void UpdateToTextBoxes(string windLoad)
        {
            if (string.IsNullOrEmpty(windLoad)) { return; }

            HWindLoadResultManage query = new HWindLoadResultManage(windLoad);

            _windLoadData.length = query.GetWidthBuilding() * 1000;
            _windLoadData.height1 = query.GetHeightBuilding() * 1000;
            _windLoadData.depth1 = _windLoadData.height1;
        }

        /// <summary>
        /// Zones are stored in _windLoadData and reach callers through GetStaticWindLoadData.
        /// </summary>
        public void SetWindZone(int zone)
        {
            _windLoadData.zoneWind = zone;
        }

        public void SetSnowZone(int zone)
        {
            _windLoadData.zoneSnow = zone;
        }

        public StaticWindLoadData GetStaticWindLoadData()
        {
            return _windLoadData;
        }
    }
}
