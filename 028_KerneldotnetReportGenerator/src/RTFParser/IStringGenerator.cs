/*
 * Receives the text that rows and cells generate.
 */
namespace Kernel.dotnet.ReportGenerator.RTFParser
{
    public interface IStringGenerator
    {
        void Append(string str);
    }
}
