/*
 * Wraps a MainForm in a maximised dialog with OK and Cancel buttons, handing it the framework,
 * error object and optional job properties when loading. On close it tells MainForm whether to
 * keep or drop its changes, and it forwards resize start and end to it.
 */
using System;
using System.Windows.Forms;
using Presentation.Winforms.Translation;
using Kernel.dotnet;
using Kernel.dotnet.Framework;
using Framework3D;

namespace SolraVio {
    public partial class SolraVioDlg : Form {
        MainForm m_MainForm;

        FrameworkPtr m_framework;
        H_ErrorPtr m_error;

        Framework3D.Static3D.Static3DPropertiesFromJob m_propertiesFromJob;

        /// <summary>
        /// propertiesFromJob may be null and is passed on to InitData unchanged. The title comes
        /// from the FRMW3D translation set, text 306.
        /// </summary>
        public SolraVioDlg(FrameworkPtr framework, H_ErrorPtr error, Framework3D.Static3D.Static3DPropertiesFromJob propertiesFromJob = null) {
            InitializeComponent();
            m_MainForm = new MainForm();
            m_framework = framework;
            m_error = error;
            m_propertiesFromJob = propertiesFromJob;
            m_MainForm.Dock = System.Windows.Forms.DockStyle.Fill;
            panelMainForm.Controls.Add(m_MainForm);
            H_Translate aTranslate = new H_Translate("FRMW3D");
            this.Text = aTranslate.Get(306, "__Infill 3DFramework");
        }

        private void SolraVioDlg_Load(object sender, EventArgs e) {
            // Done on Load rather than in the constructor, so MainForm is initialised only when
            // the dialog is about to be shown.
            m_MainForm.InitData(m_error, m_framework, IntPtr.Zero, m_propertiesFromJob);
        }


        /// <summary>
        /// Only an OK result calls Close; Cancel, the close box or any other result calls
        /// CloseWithoutSaving.
        /// </summary>
        private void SolraVioDlg_FormClosing(object sender, FormClosingEventArgs e) {
            if (DialogResult == DialogResult.OK) {
                m_MainForm.Close();
            } else {
                m_MainForm.CloseWithoutSaving();
            }
        }

        private void SolraVioDlg_ResizeBegin(object sender, EventArgs e) {
            m_MainForm.StartResizing();
        }

        private void SolraVioDlg_ResizeEnd(object sender, EventArgs e) {
            m_MainForm.EndResizing();
        }
    }
}
