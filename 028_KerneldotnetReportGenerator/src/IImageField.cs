/*
 * Contract for image fields: build an image from a value, replace a document image, and report the
 * insertion mode.
 */
using System.Drawing;
using TXTextControl;

namespace Kernel.dotnet.ReportGenerator
{
    public interface IImageField
    {
        System.Drawing.Image ExecuteImage(object value);

        TXTextControl.Image ReplaceImage(TXTextControl.Image imageToReplace, object value);

        ImageInsertionMode GetInsertionMode();
    }
}
