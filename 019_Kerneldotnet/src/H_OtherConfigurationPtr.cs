using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    public partial class H_OtherConfigurationPtr : OtherConfigBase, IDisposable
    {
        public unsafe H_OtherConfigurationPtr(H_OtherConfiguration* t) : base(t) { }

        /// <summary>
        /// The four sub-wrappers are created on first access and cached. Disposing this object does
        /// not dispose them or clear them.
        /// </summary>
        private H_DimensioningConfigPtr _dimensionConfiguration;
        private H_PrinterSetupConfigurationPtr _printerConfiguration;
        private H_TitleBlockConfigurationPtr _titleBlockConfiguration;
        private H_StaticConfigurationPtr _staticConfiguration;

        // Destructor
        private void FinalizerCode()
        {
            Dispose();
        }

        private unsafe void DestructorCode()
        {
            // The cached sub-wrappers still hold their own native addresses after this pointer is
            // cleared.
            pointer = null;
        }

        /// <summary>
        /// H_DimensioningPtr.
        /// </summary>
        public unsafe H_DimensioningConfigPtr GetDimensionConfiguration()
        {
            // The wrapper is created once, from the native pointer at that moment. Later calls
            // return the same instance.
            if (_dimensionConfiguration == null)
            {
                _dimensionConfiguration = new H_DimensioningConfigPtr(H_UserPerferenceConfiguration.GetDimensionConfigPtr(pointer));
            }

            GC.KeepAlive(this);
            return _dimensionConfiguration;
        }

        /// <summary>
        /// H_PrinterSetupConfigurationPtr
        /// </summary>
        public unsafe H_PrinterSetupConfigurationPtr GetPrinterConfiguration()
        {
            // This is lazily created and cached like GetDimensionConfiguration.
            if (_printerConfiguration == null)
            {
                _printerConfiguration = new H_PrinterSetupConfigurationPtr(H_UserPerferenceConfiguration.GetPrinterConfigPtr(pointer));
            }

            GC.KeepAlive(this);
            return _printerConfiguration;
        }

        /// <summary>
        /// H_Title_Block_Configuration
        /// </summary>
        public unsafe H_TitleBlockConfigurationPtr GetTitleBlockConfiguration()
        {
            // This is lazily created and cached like GetDimensionConfiguration.
            if (_titleBlockConfiguration == null)
            {
                _titleBlockConfiguration = new H_TitleBlockConfigurationPtr(H_UserPerferenceConfiguration.GetTitleBlockConfigPtr(pointer));
            }

            GC.KeepAlive(this);
            return _titleBlockConfiguration;
        }

        /// <summary>
        /// H_Static_Configuration
        /// </summary>
        public unsafe H_StaticConfigurationPtr GetStaticConfiguration()
        {
            // This is lazily created and cached like GetDimensionConfiguration.
            if (_staticConfiguration == null)
            {
                _staticConfiguration = new H_StaticConfigurationPtr(H_UserPerferenceConfiguration.GetStaticConfigPtr(pointer));
            }

            GC.KeepAlive(this);
            return _staticConfiguration;
        }

        /// <summary>
        /// Dispose(bool disposing) executes in two distinct scenarios.
        /// If disposing equals true, the method has been called directly
        /// or indirectly by a user's code. Managed and unmanaged resources
        /// can be disposed.
        /// If disposing equals false, the method has been called by the
        /// runtime from inside the finalizer and you should not reference
        /// other objects. Only unmanaged resources can be disposed.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {

            // Both branches end in DestructorCode.
            if (disposing)
            {
                DestructorCode();
            }
            else
            {
                FinalizerCode();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }


    }
}
