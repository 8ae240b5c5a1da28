using Kernel.dotnet;

namespace HDrawingGeneratorContainer
{
    /// <summary>
    /// The drawing generator presenter's native side: its active scene in the kernel's model, the
    /// texts of the editor, and the release of the kernel's copies it holds.
    /// </summary>
    public partial class HN_DrawingGeneratorPresenter
    {
        private unsafe H_DrawingGeneratorScene* GetActiveScene()
        {
            return NativeApi.DrawingGeneratorModel_GetActiveScene(_drawingGenModel);
        }

        private static string GetTranslation(string defaultText, int id)
        {
            return new global::Presentation.Winforms.Translation.H_Translate("DRAWING_GENERATOR").Get(id, defaultText);
        }

        private unsafe void OnAfterNativeDispose()
        {
            if (_copiedObject != null)
            {
                NativeApi.Group_Delete(_copiedObject);
                _copiedObject = null;
            }
            if (_copyOfCurrentScene != null)
            {
                NativeApi.DeleteArray(_copyOfCurrentScene);
                _copyOfCurrentScene = null;
            }
        }
    }
}
