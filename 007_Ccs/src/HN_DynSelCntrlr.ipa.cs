using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MelneRen;

public partial class HN_DynSelCntrlr
{
    /// <summary>Forgets the collected selections, so that the next Collect starts afresh.</summary>
    public void ResetData()
    {
        m_Selections.Clear();
        m_bAllSelectionsValid = false;
        m_bTestMode = false;
    }

    /// <summary>
    /// Builds the selections in test mode from the filter XML of the dynamic data page: every
    /// choice element with a name gets an entry, so the page can try its filters without a job.
    /// </summary>
    public void ConstructTestMode(string filters)
    {
        m_bTestMode = true;
        var choices = new Dictionary<string, Tuple<VelranexColoredComboBox, TextBox, int, IntPtr>>();
        System.Xml.XmlDocument document = new System.Xml.XmlDocument();
        document.LoadXml(filters);
        foreach (System.Xml.XmlElement element in document.GetElementsByTagName("*"))
        {
            string name = element.GetAttribute("name");
            if (!string.IsNullOrEmpty(name) && !choices.ContainsKey(name))
                choices[name] = Tuple.Create<VelranexColoredComboBox, TextBox, int, IntPtr>(null, null, 0, IntPtr.Zero);
        }
        m_Selections["TEST"] = choices;
        m_bAllSelectionsValid = true;
    }
}
