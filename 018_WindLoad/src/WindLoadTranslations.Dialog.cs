internal partial class WindLoadTranslations
{
    /// <summary>
    /// Brings the texts registered in the dialog (SetTranslationForTxt) into the language now in
    /// use: each entry's id and group name its text in the program's catalogue, and the registered
    /// text stays where the entry has no id.
    /// </summary>
    internal static void TranslateWindload(WindLoad.DLG_WindModuleConfig dialog)
    {
        dialog.RefreshTranslations();
    }
}
