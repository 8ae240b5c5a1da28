/*
 * A base user control that subclasses override to exchange properties through an unmanaged
 * pointer, apply a translator and report an altitude range (defaults 0 to 100000). It looks up
 * translation IDs and groups by department code through the shared translator field, returning -1
 * or an empty string when nothing matches. SetNormComboBox asks the subclass through GetNormHandle
 * for items and a selection handler, then fills the given combo box and rewires it. Two events
 * report property and department changes.
 */
using MelneRen;
using H_CSharp_Translation;
using System;
using System.Windows.Forms;

namespace WindLoad {
    internal class HN_IView : UserControl {
        protected HN_Translator m_translator;

        public delegate void DepartmentChanged();

        protected CcsComboBox cbNorm = null;

        /// <summary>
        /// Subclasses fill both; leaving them null makes SetNormComboBox just clear the box and
        /// attach no handler.
        /// </summary>
        protected virtual void GetNormHandle(ref object[] items, ref EventHandler handle) {
        }

        public virtual unsafe void SetProperties(H_IProperties* properties) {}

        public virtual unsafe H_IProperties* GetProperties() { return null; }

        public virtual void MakeTranslation(HN_Translator translator) {}

        public event CountryControlEventHandler PropertyChanged;

        protected void raise_PropertyChanged(object value0, CountryControlEventArgs value1) {
            // Copying the delegate to a local first means a handler removed between the null check
            // and the call cannot cause a null invocation.
            CountryControlEventHandler handler = PropertyChanged;
            if(handler != null) {
                handler(value0, value1);
            }
        }

        /// <summary>
        /// m_translator must be set before this is called; a null department and an unknown code
        /// both give -1.
        /// </summary>
        public int GetTransID(HN_Department oDepartment) {
            if(oDepartment == null) return -1;
            TranslationData oTData = m_translator.GetTranslationData(oDepartment.getCode());
            if(oTData == null) {
                GC.KeepAlive(this);
                return -1;
            }
            return oTData.TransID;
        }

        public int GetTransID(string sCode) {
            TranslationData oTData = m_translator.GetTranslationData(sCode);
            if(oTData == null) {
                GC.KeepAlive(this);
                return -1;
            }
            return oTData.TransID;
        }

        /// <summary>
        /// Same lookup as GetTransID but returns the group, with "" standing for no match.
        /// </summary>
        public string GetTransArea(HN_Department oDepartment) {
            if(oDepartment == null) return "";
            TranslationData oTData = m_translator.GetTranslationData(oDepartment.getCode());
            if(oTData == null) {
                GC.KeepAlive(this);
                return "";
            }
            return oTData.TransGroup;
        }
        
        public string GetTransArea(string sCode) {
            TranslationData oTData = m_translator.GetTranslationData(sCode);
            if(oTData == null) {
                GC.KeepAlive(this);
                return "";
            }
            return oTData.TransGroup;
        }

        public virtual double GetMinAltitude() { return 0.0; }

        public virtual double GetMaxAltitude() { return 100000.0; }

        public event DepartmentChanged DepartmentChangedEvent;

        protected void raise_DepartmentChangedEvent() {
            DepartmentChanged handler = DepartmentChangedEvent;
            if(handler != null) {
                handler();
            }
        }

        public void SetNormComboBox(CcsComboBox cb) {
            cbNorm = cb;
            object[] items = null;
            EventHandler handleCbChanged = null;
            GetNormHandle(ref items, ref handleCbChanged);

            cb.Items.Clear();

            if(items != null) {
                cb.Items.AddRange(items);
            }

            // Tag holds the handler attached by the previous call, so removing it here keeps
            // repeated calls from stacking handlers on one box.
            if(cb.Tag != null) {
                cb.SelectedIndexChanged -= (EventHandler)(cb.Tag);
            }

            cb.Tag = handleCbChanged;

            if(handleCbChanged != null) { 
                cb.SelectedIndexChanged += handleCbChanged;
            }
            // Set after the handler is attached, so the new handler sees this change from the
            // cleared selection to the first item.
            if(items!=null) cb.SelectedItem = items[0];
            GC.KeepAlive(this);
        }
    }
}
