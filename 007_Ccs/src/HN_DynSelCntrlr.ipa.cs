using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MelneRen;

public partial class HN_DynSelCntrlr
{
    /// <summary>
    /// Forgets the collected variables and initial values and the validity, so that the next
    /// Collect starts afresh; the selections that the page registered stay.
    /// </summary>
    public unsafe void ResetData()
    {
        Declares.I_RECORD_Init((DynVarPointer*)m_DynVar);
        Declares.I_RECORD_Init((InitValuePointer*)m_pInitValues);
        m_bAllSelectionsValid = false;
        m_bTestMode = false;
    }

    /// <summary>
    /// Puts the controller in test mode on the filter XML of the dynamic data page: under the
    /// code of its DynamicSelection element every named choice gets a selection entry (the ones
    /// the page registered keep their controls), so the page can try its filters without a job.
    /// </summary>
    public void ConstructTestMode(string filters)
    {
        m_bTestMode = true;
        System.Xml.XmlDocument document = new System.Xml.XmlDocument();
        document.LoadXml(filters);
        string code = "";
        foreach (System.Xml.XmlElement element in document.GetElementsByTagName("DynamicSelection", "DynamicSelectionNs"))
            code = element.GetAttribute("db_id");
        Dictionary<string, Tuple<VelranexColoredComboBox, TextBox, int, IntPtr>> choices;
        if (!m_Selections.TryGetValue(code, out choices))
            m_Selections[code] = choices = new Dictionary<string, Tuple<VelranexColoredComboBox, TextBox, int, IntPtr>>();
        foreach (System.Xml.XmlElement element in document.GetElementsByTagName("*"))
        {
            string name = element.GetAttribute("name");
            if (!string.IsNullOrEmpty(name) && !choices.ContainsKey(name))
                choices[name] = Tuple.Create<VelranexColoredComboBox, TextBox, int, IntPtr>(null, null, 0, IntPtr.Zero);
        }
        m_bAllSelectionsValid = true;
    }
}
