namespace Kernel.dotnet.Trims
{
    public partial class HN_TrimsPreview
    {
        /// <summary>
        /// A new native scene and the viewer's scene over it; the drawing is made on the first
        /// article shown.
        /// </summary>
        public unsafe HN_TrimsPreview()
        {
            _nativeScene = Module1.H_TrimsScene_newPreview();
            _scene = new HN_Scene();
        }

        /// <summary>
        /// Shows the length article of the id in the preview; null empties it.
        /// </summary>
        public unsafe void InsertElementInScene(string articleId)
        {
            Module1.H_TrimsPreview_Show(_nativeScene, articleId);
            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// The value that a variable ("$name") holds now, or an empty text when none holds it.
        /// </summary>
        public static unsafe string MakeVariableValue(string variable)
        {
            return new string(Module1.H_Trims_GetVariableValue(variable));
        }
    }
}
