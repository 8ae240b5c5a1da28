/*
 * Where an element sits in the document: main body, footer or header.
 */
namespace Kernel.dotnet.ReportGenerator.RTFParser
{
    public enum eElementLocation
    {
        Main,
        Footer,
        Header
    }
}
