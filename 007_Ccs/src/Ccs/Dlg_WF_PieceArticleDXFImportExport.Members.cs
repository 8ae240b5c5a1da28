using System;
using System.IO;
using System.Windows.Forms;

// The half of the piece article's DXF view import/export window that its callers (the piece
// article panel's import and export buttons) and its own handlers use: the constructor, the
// folder choice, the check of the files and the import or export of each checked view through
// the article database.
namespace Ccs
{
    public partial class Dlg_WF_PieceArticleDXFImportExport
    {
        /// <summary>aImport: the views are read from the files into the article; else written out.</summary>
        public unsafe Dlg_WF_PieceArticleDXFImportExport(HP_PieceArticleRoot* aPieceArticle, bool aImport)
        {
            InitializeComponent();
            m_pPtPieceArticle = aPieceArticle;
            _dxfImport = aImport;
            m_OpenFileDialog = new OpenFileDialog();
            m_CheckBoxFile = new CheckBox[] { ccsCheckFront, ccsCheckBack, ccsCheckRight, ccsCheckLeft, ccsCheckTop, ccsCheckBottom };
            m_TextBoxFile = new TextBox[] { ccsTextBoxFrontFile, ccsTextBoxBackFile, ccsTextBoxRightFile, ccsTextBoxLeftFile, ccsTextBoxTopFile, ccsTextBoxBottomFile };
            m_ButtonSelectFile = new Button[] { ccsButtonFront, ccsButtonBack, ccsButtonRight, ccsButtonLeft, ccsButtonTop, ccsButtonBottom };
        }

        private void Dlg_WF_PieceArticleDXFImportExport_Load(object sender, EventArgs e)
        {
            InitializePictureBoxes();
            // Only the views the article holds can be exported; any view can be imported.
            if (!_dxfImport)
                InitializeExportableItems();
            if (ccsTextBoxFolder.Text == "")
                SetFolder(Directory.GetCurrentDirectory());
            for (int i = 0; i < 6; ++i)
                UpdateControls(i);
            SetFolderFont();
        }

        private void SelectFolder()
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                if (Directory.Exists(GetFolder()))
                    dlg.SelectedPath = GetFolder();
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    SetFolder(dlg.SelectedPath);
                    // On import the folder's files named after their views are checked at once.
                    if (_dxfImport)
                        AutoUpdateFiles(dlg.SelectedPath);
                }
            }
        }

        /// <summary>
        /// On import each checked view's file must exist; on export an existing file is only
        /// overwritten when the user agrees. Each refusal counts in m_iOutputState, which keeps the
        /// dialog open.
        /// </summary>
        private bool ValidateFiles()
        {
            m_iOutputState = 0;
            for (int i = 0; i < 6; ++i)
            {
                if (!m_CheckBoxFile[i].Checked)
                    continue;
                string path = Path.Combine(GetFolder(), GetFile(i).Trim());
                if (_dxfImport)
                {
                    if (!File.Exists(path))
                    {
                        MessageBox.Show(path + Environment.NewLine + GetMessageFileNotFound(), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        m_iOutputState++;
                    }
                }
                else if (File.Exists(path) && MessageBox.Show(GetMessageFileExists(path), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    m_iOutputState++;
                }
            }
            return m_iOutputState == 0;
        }

        private unsafe void ExecuteImport()
        {
            void* root = HArticleDB.HArticleDB_GetSubStructureConstRoot(m_pPtPieceArticle);
            for (int i = 0; i < 6; ++i)
            {
                if (m_CheckBoxFile[i].Checked && !HArticleDB.HArticleDB_ImportView(root, i, Path.Combine(GetFolder(), GetFile(i).Trim())))
                    m_iOutputState++;
            }
            DialogResult = m_iOutputState == 0 ? DialogResult.OK : DialogResult.None;
        }

        private unsafe void ExecuteExport()
        {
            void* root = HArticleDB.HArticleDB_GetSubStructureConstRoot(m_pPtPieceArticle);
            int files = 0;
            for (int i = 0; i < 6; ++i)
            {
                if (m_CheckBoxFile[i].Checked && HArticleDB.HArticleDB_ExportView(root, i, Path.Combine(GetFolder(), GetFile(i).Trim())))
                    files++;
            }
            MessageBox.Show(GetMessageExportSuccess(files), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>The files are named after the article's number ("Part" when it has none).</summary>
        private unsafe string GetDefaultFileName()
        {
            string code = m_pPtPieceArticle != null ? Module1.GetPieceArticleCode(m_pPtPieceArticle) : null;
            return string.IsNullOrEmpty(code) ? "Part" : code;
        }
    }
}
