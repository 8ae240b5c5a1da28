namespace HDialogsDataModels
{
    /// <summary>
    /// A currency of the price tables: its code, its name and how many digits prices show after
    /// the decimal point.
    /// </summary>
    public class HN_Currency
    {
        public HN_Currency(string code, string name, int digitsAfterDot)
        {
            Code = code;
            Name = name;
            DigitsAfterDot = digitsAfterDot;
        }

        public string Code { get; set; }

        public string Name { get; set; }

        public int DigitsAfterDot { get; set; }

        public override string ToString()
        {
            return Code;
        }
    }
}
