namespace Kernel.dotnet
{
    public class HLanguages
    {
        /// <summary>
        /// Text numbers of the WPF settings and profile combination controls, given to
        /// Translation.Get with the default text. An I-name carries its number.
        /// </summary>
        public static class eLanguageId
        {
            public const int PrinterSetup = 2;
            public const int PrintInColor = 166;
            public const int I90_FullCombination = 90;
            public const int I91_ReducedCombination = 91;
            public const int I92_RegressionLine = 92;
            public const int I93_NotInDatabase = 93;
            public const int I97_Type = 97;
            public const int I98_Formula = 98;
            public const int I99_ProfilesList = 99;
            public const int I106_PleaseExecuteToUpdateUf = 106;
        }
    }
}
