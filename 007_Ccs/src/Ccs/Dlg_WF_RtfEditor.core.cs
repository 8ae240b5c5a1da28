namespace Ccs
{
    // The editor as the kernel opens it on the text of a form language text
    // (Module1.EditLanguageFormText): the form text's native text and its value, for the main
    // window's manager.
    public partial class Dlg_WF_RtfEditor
    {
        public unsafe Dlg_WF_RtfEditor(HP_FormLanguageText* languageText)
            : this(Module1.FormLanguageText_GetText(languageText), Module1.FormLanguageText_GetTextValue(languageText) ?? "", Dlg_WF_Main.Manager)
        {
        }
    }
}
