using System;
using Ccs;

namespace Velranex
{
    // The two choice lists of the transport window: the kinds of transport (their position is the
    // transport's type), and the transports that this one can be mapped to (an empty first choice,
    // then the codes of the other transports of the list being shown).
    public partial class Dlg_WU_EPDTransport
    {
        private void InitializeTransportTypeComoBox()
        {
            HN_Translation translation = new HN_Translation("WU_EPDTL");
            _typeComboBox.Items.Clear();
            _typeComboBox.Items.Add(translation.Get(20, "__Road"));
            _typeComboBox.Items.Add(translation.Get(21, "__Rail"));
            _typeComboBox.Items.Add(translation.Get(22, "__Water"));
            _typeComboBox.Items.Add(translation.Get(23, "__Air"));
            translation.Dispose();
        }

        private void InitializeTransportMappingComboBox()
        {
            _parentTransportComboBox.Items.Clear();
            _parentTransportComboBox.Items.Add("");
            HN_List list = m_pManager?.CurrentList;
            if (list == null)
                return;
            foreach (HN_EditedObject item in list)
            {
                if (item is HN_EPDTransport transport && transport != _epdTransport)
                    _parentTransportComboBox.Items.Add(transport.Code);
            }
        }
    }
}
