/*
 * Returns the text after the last underscore of sData, or all of it when there is none, since -1 +
 * 1 gives 0; for "ab_cd" it returns "cd".
 */
using System;

public partial class HN_InterfacePLM
{
    private HN_InterfacePLM()
    {
    }

    private static string ParseIsoCode(string sData)
    {
        uint uiPreviousIsoCode;

        uiPreviousIsoCode = (uint)(sData.LastIndexOf("_") + 1);

        return sData.Substring((int)uiPreviousIsoCode);
    }
    
}
