namespace HDialogsDataModels
{
    /// <summary>
    /// The glass table model read from the kernel's glass table, and its release.
    /// </summary>
    public partial class HN_GlassTableModel
    {
        /// <summary>
        /// Keeps the kernel's glass table and reads its build-up; variables is the kernel's variable list
        /// for thickness expressions (0 when there is none).
        /// </summary>
        public unsafe void FromNative(HM_GlassTable* glassTable, long variables)
        {
            _nativeGlassTable = glassTable;
            HN_GlassTableModel_Compositions compositions = new HN_GlassTableModel_Compositions(NativeApi.GetFixedGlazingArticle(glassTable), false, true);
            if (variables != 0L)
                compositions.FromNative(NativeApi.GetPanelCompounds(glassTable), (H_PVariableList*)variables);
            else
                compositions.FromNative(NativeApi.GetPanelCompounds(glassTable));
            (_compositions as System.IDisposable)?.Dispose();
            _compositions = compositions;
            OnPropertyChanged("Compositions");
        }

        private void DisposeInternals()
        {
            (_compositions as System.IDisposable)?.Dispose();
            _compositions = null;
            (_commercialPart as System.IDisposable)?.Dispose();
        }
    }
}
