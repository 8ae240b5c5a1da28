/*
 * Pairs a barcode's text with its BarcodeType in two public fields.
 */
using System;

using Kernel.dotnet.graph;

namespace Kernel.dotnet.wrapper
{
    public class ImageBarcode
    {
        #region Attributes

        public string Text;
        public BarcodeType Type;

        #endregion
    }
}
