namespace Kernel.dotnet.wrapper
{
    /// <summary>
    /// The one piece of 020's ImageDrawing (WrapperMaster.cs) that the report Executer uses while
    /// WrapperMaster.cs does not compile yet: the static decimal separator that the barcode and
    /// image drawing helpers share. Remove this file once WrapperMaster.cs is in the build.
    /// </summary>
    public partial class ImageDrawing
    {
        public static string DecimalSeparator = ".";
    }
}
