/*
 * StringCalculator only sums appended lengths; its Capacity can be passed to StringGenerator to
 * pre-size the builder before the same text is appended.
 */
using System.Text;

namespace Kernel.dotnet.ReportGenerator.RTFParser
{
    public class StringGenerator : IStringGenerator
    {
        public StringBuilder Builder = new StringBuilder();

        public StringGenerator(int capacity)
        {
            Builder.EnsureCapacity(capacity);
        }

        public void Append(string str)
        {
            Builder.Append(str);
        }
    }

    public class StringCalculator : IStringGenerator
    {
        public int Capacity = 0;

        public void Append(string str)
        {
            Capacity += str.Length;
        }
    }
}
