/*
 * Runs a modal WinForms dialog where the user chooses which of an article's six views (front,
 * back, right, left, top, bottom) take part in a DXF import or export, and which file in one
 * shared folder each view uses. Every per-view helper uses the same index order, 0 to 5, so check
 * boxes, file boxes, browse buttons, picture boxes, ExistsView results and name suffixes all line
 * up by position. Ticking a view fills in a default file name, and any change to a name or to the
 * folder restyles the box: regular font if the file exists, italic if not. OK validates, runs
 * import or export depending on _dxfImport and then closes, while FormClosing can hold the dialog
 * open based on m_iOutputState and m_ExitWithCancel.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using Kernel.dotnet.Error;
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.MemoryBuffer;
using Kernel.dotnet.ParametricBlocks;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Database;
using Kernel.dotnet.Translation;
using Presentation.Model.Base;
using Presentation.Winforms.ReportGenerator;


namespace Ccs
{
    public partial class Dlg_WF_PieceArticleDXFImportExport : System.Windows.Forms.Form
    {
        //Variables
        unsafe private HP_PieceArticleRoot* m_pPtPieceArticle;
        /// <summary>
        /// Per-view control arrays indexed 0 to 5 in the same view order as SetFile and GetFile;
        /// UpdateControls and InitializeExportableItems reach the rows only through them.
        /// </summary>
        private CheckBox[] m_CheckBoxFile;
        private TextBox[] m_TextBoxFile;
        private Button[] m_ButtonSelectFile;
        private OpenFileDialog m_OpenFileDialog;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Read only in FormClosing: a value above zero keeps the dialog open unless it is being
        /// closed through Cancel.
        /// </summary>
        private int m_iOutputState;
        /// <summary>
        /// True only after Cancel is pressed; OK resets it to false, so FormClosing knows which
        /// button started the close.
        /// </summary>
        private bool m_ExitWithCancel;
        private System.Windows.Forms.Panel PLN_Options;
        private System.Windows.Forms.GroupBox groupPanel1;
        private System.Windows.Forms.Label LabelFolder;
        private System.Windows.Forms.TextBox ccsTextBoxFolder;
        private System.Windows.Forms.Button ccsButtonFolder;
        private System.Windows.Forms.CheckBox ccsCheckFront;
        private System.Windows.Forms.CheckBox ccsCheckBack;
        private System.Windows.Forms.CheckBox ccsCheckRight;
        private System.Windows.Forms.CheckBox ccsCheckLeft;
        private System.Windows.Forms.CheckBox ccsCheckTop;
        private System.Windows.Forms.CheckBox ccsCheckBottom;
        private System.Windows.Forms.TextBox ccsTextBoxFrontFile;
        private System.Windows.Forms.TextBox ccsTextBoxBackFile;
        private System.Windows.Forms.TextBox ccsTextBoxRightFile;
        private System.Windows.Forms.TextBox ccsTextBoxLeftFile;
        private System.Windows.Forms.TextBox ccsTextBoxTopFile;
        private System.Windows.Forms.TextBox ccsTextBoxBottomFile;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.Button ccsButtonFront;
        private System.Windows.Forms.Button ccsButtonBack;
        private System.Windows.Forms.Button ccsButtonRight;
        private System.Windows.Forms.Button ccsButtonLeft;
        private System.Windows.Forms.Button ccsButtonTop;
        private System.Windows.Forms.Button ccsButtonBottom;
        private System.Windows.Forms.Button ccsButtonOK;
        private System.Windows.Forms.Button ccsButtonCancel;
        private System.Windows.Forms.Button ccsButtonCheckEMall;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button ccsButtonCheckEMOut;

        /// <summary>
        /// Chooses which action OK runs: true calls ExecuteImport, false calls ExecuteExport.
        /// </summary>
        private bool _dxfImport;

        /// <summary>
        /// Base disposal sits in finally so the form is still torn down if releasing the component
        /// container throws.
        /// </summary>
        protected unsafe override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    this.DisposeComponents();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Releases the designer container, which owns toolTip1; a null container is skipped.
        /// </summary>
        private void DisposeComponents()
        {
            System.ComponentModel.IContainer container = this.components;
            if (container != null)
            {
                container.Dispose();
            }
        }

        /// <summary>
        /// The picture boxes are listed in view order (pictureBox1 is on the front row, pictureBox6
        /// on the bottom row), so index i here matches view i in ExistsView.
        /// </summary>
        private void InitializePictureBoxes()
        {
            System.Windows.Forms.PictureBox[] pictureBoxes = new System.Windows.Forms.PictureBox[]
            {
                                        this.pictureBox1,
                                        this.pictureBox2,
                                        this.pictureBox3,
                                        this.pictureBox4,
                                        this.pictureBox5,
                                        this.pictureBox6
            };

            // Get the view values
            bool[] bViews = ExistsView();

            // Set images visibility
            for (int i = 0; i < 6; ++i)
                pictureBoxes[i].Visible = (bViews[i] ? true : false);
        }

        /// <summary>
        /// Disables the check box of each view the article lacks; CheckAllFiles skips disabled
        /// boxes, so select-all and select-none never touch missing views.
        /// </summary>
        private void InitializeExportableItems()
        {
            // Get the view values
            bool[] bViews = ExistsView();

            // Set items available to be exported
            for (int i = 0; i < 6; ++i)
                this.m_CheckBoxFile[i].Enabled = bViews[i];
        }

        /// <summary>
        /// Prepares the browse dialog for view i, preselecting the current name if it exists in the
        /// folder and the default name otherwise.
        /// </summary>
        private void InitializeOpenFileDialog(int i)
        {
            this.m_OpenFileDialog.Filter = GetDXFFileFilter();
            this.m_OpenFileDialog.InitialDirectory = GetFolder();
            // Example: folder text "C:\dxf\" becomes "C:\dxf" in GetFolder, so with file
            // "P_Fnt.dxf" the check is on "C:\dxf\P_Fnt.dxf".
            if (File.Exists(GetFolder() + "\\" + GetFile(i)))
                this.m_OpenFileDialog.FileName = GetFile(i).Trim();
            else
                this.m_OpenFileDialog.FileName = GetDefaultFile(i);
            // Restores the process working directory after the dialog closes, so browsing does not
            // change relative paths used elsewhere.
            this.m_OpenFileDialog.RestoreDirectory = true;
        }

        /// <summary>
        /// Builds a six-element flag array in view order by asking the article database, once per
        /// view, whether that view exists; with a null root it returns all false.
        /// </summary>
        unsafe private bool[] ExistsView()
        {
            bool[] bViewActive = new bool[6];
            if (this.m_pPtPieceArticle != null)
            {
                bViewActive[0] = HArticleDB.HArticleDB_ExistsView(HArticleDB.HArticleDB_GetSubStructureConstRoot(this.m_pPtPieceArticle), (int)HArticleViewType.ARTICLEVIEW_FRONT);
                bViewActive[1] = HArticleDB.HArticleDB_ExistsView(HArticleDB.HArticleDB_GetSubStructureConstRoot(this.m_pPtPieceArticle), (int)HArticleViewType.ARTICLEVIEW_BACK);
                bViewActive[2] = HArticleDB.HArticleDB_ExistsView(HArticleDB.HArticleDB_GetSubStructureConstRoot(this.m_pPtPieceArticle), (int)HArticleViewType.ARTICLEVIEW_RIGHT);
                bViewActive[3] = HArticleDB.HArticleDB_ExistsView(HArticleDB.HArticleDB_GetSubStructureConstRoot(this.m_pPtPieceArticle), (int)HArticleViewType.ARTICLEVIEW_LEFT);
                bViewActive[4] = HArticleDB.HArticleDB_ExistsView(HArticleDB.HArticleDB_GetSubStructureConstRoot(this.m_pPtPieceArticle), (int)HArticleViewType.ARTICLEVIEW_TOP);
                bViewActive[5] = HArticleDB.HArticleDB_ExistsView(HArticleDB.HArticleDB_GetSubStructureConstRoot(this.m_pPtPieceArticle), (int)HArticleViewType.ARTICLEVIEW_BOTTOM);
            }
            return bViewActive;
        }

        /// <summary>
        /// Setting Checked raises CheckedChanged only when the value really changes, so an already
        /// ticked view keeps its file name, while a newly ticked one is reset to its default by
        /// UpdateControls.
        /// </summary>
        private void CheckAllFiles(bool b)
        {
            if (this.ccsCheckFront.Enabled) this.ccsCheckFront.Checked = b;
            if (this.ccsCheckBottom.Enabled) this.ccsCheckBottom.Checked = b;
            if (this.ccsCheckTop.Enabled) this.ccsCheckTop.Checked = b;
            if (this.ccsCheckRight.Enabled) this.ccsCheckRight.Checked = b;
            if (this.ccsCheckBack.Enabled) this.ccsCheckBack.Checked = b;
            if (this.ccsCheckLeft.Enabled) this.ccsCheckLeft.Checked = b;
        }

        /// <summary>
        /// Ticking a view overwrites its file box with the default name, discarding earlier text,
        /// and enables the shared folder box; unticking only disables the row and keeps its text.
        /// </summary>
        private void UpdateControls(int i)
        {
            if (this.m_CheckBoxFile[i].Checked)
            {
                this.ccsTextBoxFolder.Enabled = true;
                this.m_TextBoxFile[i].Enabled = true;
                this.m_TextBoxFile[i].Text = GetDefaultFile(i);
                this.m_ButtonSelectFile[i].Enabled = true;
            }
            else
            {
                this.m_TextBoxFile[i].Enabled = false;
                this.m_ButtonSelectFile[i].Enabled = false;
            }
        }

        /// <summary>
        /// Scans the folder for each view's suffix and, on a match, ticks that view and takes the
        /// first file found; the pattern match is case-insensitive on Windows, so "*_FNT*" also
        /// finds "P_Fnt.dxf".
        /// </summary>
        private void AutoUpdateFiles(string path)
        {
            string[] files;

            files = Directory.GetFiles(path, "*_FNT*");
            if (files.Length > 0)
            {
                // Checked is set before Text on purpose: ticking runs UpdateControls, which writes
                // the default name, and the next line replaces it with the file that was found.
                this.ccsCheckFront.Checked = true;
                this.ccsTextBoxFrontFile.Text = Path.GetFileName(files[0]);
            }

            files = Directory.GetFiles(path, "*_BTM*");
            if (files.Length > 0)
            {
                this.ccsCheckBottom.Checked = true;
                this.ccsTextBoxBottomFile.Text = Path.GetFileName(files[0]);
            }

            files = Directory.GetFiles(path, "*_LFT*");
            if (files.Length > 0)
            {
                this.ccsCheckLeft.Checked = true;
                this.ccsTextBoxLeftFile.Text = Path.GetFileName(files[0]);
            }

            files = Directory.GetFiles(path, "*_RGT*");
            if (files.Length > 0)
            {
                this.ccsCheckRight.Checked = true;
                this.ccsTextBoxRightFile.Text = Path.GetFileName(files[0]);
            }

            files = Directory.GetFiles(path, "*_TOP*");
            if (files.Length > 0)
            {
                this.ccsCheckTop.Checked = true;
                this.ccsTextBoxTopFile.Text = Path.GetFileName(files[0]);
            }
            files = Directory.GetFiles(path, "*_BCK*");
            if (files.Length > 0)
            {
                this.ccsCheckBack.Checked = true;
                this.ccsTextBoxBackFile.Text = Path.GetFileName(files[0]);
            }
        }

        /// <summary>
        /// Nothing changes if the user cancels the browse dialog.
        /// </summary>
        private void SelectFile(int i)
        {
            this.InitializeOpenFileDialog(i);
            if (this.m_OpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Get the selected folder
                string folder = Path.GetDirectoryName(this.m_OpenFileDialog.FileName);
                // Set the new folder
                this.SetFolder(folder);

                // Get the selected file
                string file = Path.GetFileName(this.m_OpenFileDialog.FileName);
                // Set the new file              
                this.SetFile(i, file);
            }
        }

        /// <summary>
        /// The folder text is shared by all six rows, so choosing a file elsewhere moves every view
        /// to that folder; the change raises TextChanged, which restyles the folder box.
        /// </summary>
        private void SetFolder(String sFolder)
        {
            this.ccsTextBoxFolder.Text = sFolder;
        }

        /// <summary>
        /// Writes a bare file name into view i's box, which restyles it through that box's
        /// TextChanged handler; an index outside 0 to 5 falls back to the front box.
        /// </summary>
        private void SetFile(int i, String sFile)
        {
            switch (i)
            {
                case 0: //FRONT
                    this.ccsTextBoxFrontFile.Text = sFile;
                    break;
                case 1: //BACK
                    this.ccsTextBoxBackFile.Text = sFile;
                    break;
                case 2: //RIGHT
                    this.ccsTextBoxRightFile.Text = sFile;
                    break;
                case 3: //LEFT
                    this.ccsTextBoxLeftFile.Text = sFile;
                    break;
                case 4: //TOP
                    this.ccsTextBoxTopFile.Text = sFile;
                    break;
                case 5: //BOTTOM
                    this.ccsTextBoxBottomFile.Text = sFile;
                    break;
                default:
                    this.ccsTextBoxFrontFile.Text = sFile;
                    break;
            }
        }

        /// <summary>
        /// Resets view i's box to its default name; out-of-range indexes write the front box, and
        /// GetDefaultFile then also gives the front suffix.
        /// </summary>
        private void SetDefaultFile(int i)
        {
            switch (i)
            {
                case 0: //FRONT
                    this.ccsTextBoxFrontFile.Text = GetDefaultFile(0);
                    break;
                case 1: //BACK
                    this.ccsTextBoxBackFile.Text = GetDefaultFile(1);
                    break;
                case 2: //RIGHT
                    this.ccsTextBoxRightFile.Text = GetDefaultFile(2);
                    break;
                case 3: //LEFT
                    this.ccsTextBoxLeftFile.Text = GetDefaultFile(3);
                    break;
                case 4: //TOP
                    this.ccsTextBoxTopFile.Text = GetDefaultFile(4);
                    break;
                case 5: //BOTTOM
                    this.ccsTextBoxBottomFile.Text = GetDefaultFile(5);
                    break;
                default:
                    this.ccsTextBoxFrontFile.Text = GetDefaultFile(i);
                    break;
            }
        }

        /// <summary>
        /// Regular font means the folder exists, italic means it does not; a new Font object is
        /// created on every call.
        /// </summary>
        private void SetFolderFont()
        {
            if (Directory.Exists(ccsTextBoxFolder.Text))
                this.ccsTextBoxFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            else
                this.ccsTextBoxFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
        }

        /// <summary>
        /// Returns true only when both the folder and folder + "\" + name exist, and sets the font
        /// to match; the handlers shown ignore the return value.
        /// </summary>
        private bool SetFileFont(TextBox TextBoxFile)
        {
            if (Directory.Exists(ccsTextBoxFolder.Text) && File.Exists(ccsTextBoxFolder.Text + "\\" + TextBoxFile.Text))
            {
                TextBoxFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                return true;
            }
            else
            {
                TextBoxFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
                return false;
            }
        }

        /// <summary>
        /// Removes only one trailing backslash: "C:\dxf\" gives "C:\dxf", but "C:\dxf\\" still ends
        /// with one.
        /// </summary>
        private string GetFolder()
        {
            string folder = this.ccsTextBoxFolder.Text;
            if (this.ccsTextBoxFolder.Text.EndsWith("\\"))
                folder = this.ccsTextBoxFolder.Text.Remove(this.ccsTextBoxFolder.Text.Length - 1);
            return folder;
        }

        /// <summary>
        /// Returns the raw text of view i's box without trimming; out-of-range indexes read the
        /// front box.
        /// </summary>
        private string GetFile(int i)
        {
            switch (i)
            {
                case 0: //FRONT
                    return this.ccsTextBoxFrontFile.Text;
                case 1: //BACK
                    return this.ccsTextBoxBackFile.Text;
                case 2: //RIGHT
                    return this.ccsTextBoxRightFile.Text;
                case 3: //LEFT
                    return this.ccsTextBoxLeftFile.Text;
                case 4: //TOP
                    return this.ccsTextBoxTopFile.Text;
                case 5: //BOTTOM
                    return this.ccsTextBoxBottomFile.Text;
                default:
                    return this.ccsTextBoxFrontFile.Text;
            }
        }

        /// <summary>
        /// Joins the base from GetDefaultFileName, the view suffix and ".dxf"; with a base of
        /// "Part" and i = 3, the result is "Part_Lft.dxf".
        /// </summary>
        private string GetDefaultFile(int i)
        {
            string extension = ".dxf";

            switch (i)
            {
                case 0: //FRONT
                    return GetDefaultFileName() + GetDefaultFileNameExtension(0) + extension;
                case 1: //BACK
                    return GetDefaultFileName() + GetDefaultFileNameExtension(1) + extension;
                case 2: //RIGHT
                    return GetDefaultFileName() + GetDefaultFileNameExtension(2) + extension;
                case 3: //LEFT
                    return GetDefaultFileName() + GetDefaultFileNameExtension(3) + extension;
                case 4: //TOP
                    return GetDefaultFileName() + GetDefaultFileNameExtension(4) + extension;
                case 5: //BOTTOM
                    return GetDefaultFileName() + GetDefaultFileNameExtension(5) + extension;
                default:
                    return GetDefaultFileName() + GetDefaultFileNameExtension(i) + extension;
            }
        }

        /// <summary>
        /// These suffixes match the AutoUpdateFiles patterns case-insensitively, so default names
        /// written here are found again by a folder scan; unknown indexes get "_Fnt".
        /// </summary>
        private string GetDefaultFileNameExtension(int i)
        {
            switch (i)
            {
                case 0: //FRONT
                    return "_Fnt";
                case 1: //BACK
                    return "_Bck";
                case 2: //RIGHT
                    return "_Rgt";
                case 3: //LEFT
                    return "_Lft";
                case 4: //TOP
                    return "_Top";
                case 5: //BOTTOM
                    return "_Btm";
                default:
                    return "_Fnt";
            }
        }

        /// <summary>
        /// The built-in English text is passed to Get as the fallback for message 104 of the
        /// "CIL_MSG" table, and the translation object is disposed after the lookup.
        /// </summary>
        private string GetMessageFileNotFound()
        {
            string message = "__File not found!";
            using (HN_Translation translation = new HN_Translation("CIL_MSG"))
                if (translation!=null) message = translation.Get(104, message);
            return message;
        }

        /// <summary>
        /// The file path is put on its own line in front of the overwrite question.
        /// </summary>
        private string GetMessageFileExists(string fPath)
        {
            string message = fPath + System.Environment.NewLine + "__The file already exists. Do you want to overwrite?";
            using (HN_Translation translation = new HN_Translation("AUTOS_ERR"))
                if (translation != null) message = fPath + System.Environment.NewLine + translation.Get(17, message);
            return message;
        }

        /// <summary>
        /// "@(1)" is replaced by the file count, so exporting 3 files gives "3 Files successfully
        /// exported" when the fallback text is used.
        /// </summary>
        private string GetMessageExportSuccess(int files)
        {
            string message = "__@(1) Files successfully exported";
            using (HN_Translation translation = new HN_Translation("ARTICLE"))
                if (translation != null)
                {
                    message = translation.Get(283, message);
                    message = message.Replace("@(1)", files.ToString());
                }
            return message;
        }

        /// <summary>
        /// The filter holds description|pattern pairs; only the two descriptions are translated,
        /// and the patterns stay fixed.
        /// </summary>
        private string GetDXFFileFilter()
        {
            string filter = "Dxf-files (*.dxf)|*.dxf|All files (*.*)|*.*";
            using (HN_Translation translation = new HN_Translation("CFGDATEI"))
                if (translation != null) filter = translation.Get(20, "Dxf-files") + " (*.dxf)|*.dxf|" + translation.Get(17, "All files") + " (*.*)|*.*";
            return filter;
        }

        /// <summary>
        /// Designer layout: the folder box, all file boxes and all browse buttons start disabled,
        /// and the icons start hidden. The ccsCheck*_Click handlers are wired to CheckedChanged, so
        /// changing Checked in code also runs them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ccs.Dlg_WF_PieceArticleDXFImportExport));
            this.ccsButtonOK = new System.Windows.Forms.Button();
            this.ccsButtonCancel = new System.Windows.Forms.Button();
            this.ccsButtonCheckEMall = new System.Windows.Forms.Button();
            this.ccsCheckFront = new System.Windows.Forms.CheckBox();
            this.ccsCheckBottom = new System.Windows.Forms.CheckBox();
            this.ccsCheckTop = new System.Windows.Forms.CheckBox();
            this.ccsCheckLeft = new System.Windows.Forms.CheckBox();
            this.ccsCheckRight = new System.Windows.Forms.CheckBox();
            this.ccsCheckBack = new System.Windows.Forms.CheckBox();
            this.ccsTextBoxFolder = new System.Windows.Forms.TextBox();
            this.ccsTextBoxFrontFile = new System.Windows.Forms.TextBox();
            this.ccsTextBoxBottomFile = new System.Windows.Forms.TextBox();
            this.ccsTextBoxTopFile = new System.Windows.Forms.TextBox();
            this.ccsTextBoxLeftFile = new System.Windows.Forms.TextBox();
            this.ccsTextBoxRightFile = new System.Windows.Forms.TextBox();
            this.ccsTextBoxBackFile = new System.Windows.Forms.TextBox();
            this.ccsButtonFolder = new System.Windows.Forms.Button();
            this.ccsButtonCheckEMOut = new System.Windows.Forms.Button();
            this.PLN_Options = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupPanel1 = new System.Windows.Forms.GroupBox();
            this.ccsButtonBottom = new System.Windows.Forms.Button();
            this.ccsButtonTop = new System.Windows.Forms.Button();
            this.ccsButtonLeft = new System.Windows.Forms.Button();
            this.ccsButtonRight = new System.Windows.Forms.Button();
            this.ccsButtonBack = new System.Windows.Forms.Button();
            this.ccsButtonFront = new System.Windows.Forms.Button();
            this.LabelFolder = new System.Windows.Forms.Label();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.PLN_Options.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // ccsButtonOK
            // 
            this.ccsButtonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.ccsButtonOK.BackColor = System.Drawing.Color.Transparent;
            this.ccsButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ccsButtonOK.Location = new System.Drawing.Point(402, 6);
            this.ccsButtonOK.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsButtonOK.Name = "ccsButtonOK";
            this.ccsButtonOK.Size = new System.Drawing.Size(75, 23);
            this.ccsButtonOK.TabIndex = 2;
            this.ccsButtonOK.Text = "OK";
            this.ccsButtonOK.UseVisualStyleBackColor = false;
            this.ccsButtonOK.Click += new System.EventHandler(this.ccsButtonOK_Click);
            // 
            // ccsButtonCancel
            // 
            this.ccsButtonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.ccsButtonCancel.BackColor = System.Drawing.Color.Transparent;
            this.ccsButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ccsButtonCancel.Location = new System.Drawing.Point(483, 6);
            this.ccsButtonCancel.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsButtonCancel.Name = "ccsButtonCancel";
            this.ccsButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.ccsButtonCancel.TabIndex = 3;
            this.ccsButtonCancel.Text = "Cancel";
            this.ccsButtonCancel.UseVisualStyleBackColor = false;
            this.ccsButtonCancel.Click += new System.EventHandler(this.ccsButtonCancel_Click);
            // 
            // ccsButtonCheckEMall
            // 
            this.ccsButtonCheckEMall.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.ccsButtonCheckEMall.BackColor = System.Drawing.Color.Transparent;
            this.ccsButtonCheckEMall.Image = ((System.Drawing.Image)(resources.GetObject("ccsButtonCheckEMall.Image")));
            this.ccsButtonCheckEMall.Location = new System.Drawing.Point(7, 43);
            this.ccsButtonCheckEMall.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsButtonCheckEMall.Name = "ccsButtonCheckEMall";
            this.ccsButtonCheckEMall.Size = new System.Drawing.Size(20, 20);
            this.ccsButtonCheckEMall.TabIndex = 4;
            this.ccsButtonCheckEMall.UseVisualStyleBackColor = false;
            this.ccsButtonCheckEMall.Click += new System.EventHandler(this.ccsButtonCheckEMall_Click);
            // 
            // ccsCheckFront
            // 
            this.ccsCheckFront.AutoSize = true;
            this.ccsCheckFront.BackColor = System.Drawing.Color.Transparent;
            this.ccsCheckFront.Location = new System.Drawing.Point(6, 74);
            this.ccsCheckFront.MaximumSize = new System.Drawing.Size(0, 20);
            this.ccsCheckFront.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsCheckFront.Name = "ccsCheckFront";
            this.ccsCheckFront.Size = new System.Drawing.Size(62, 20);
            this.ccsCheckFront.TabIndex = 6;
            this.ccsCheckFront.Text = "__Front";
            this.ccsCheckFront.UseVisualStyleBackColor = false;
            this.ccsCheckFront.CheckedChanged += new System.EventHandler(this.ccsCheckFront_Click);
            // 
            // ccsCheckBottom
            // 
            this.ccsCheckBottom.AutoSize = true;
            this.ccsCheckBottom.BackColor = System.Drawing.Color.Transparent;
            this.ccsCheckBottom.Location = new System.Drawing.Point(6, 239);
            this.ccsCheckBottom.MaximumSize = new System.Drawing.Size(0, 20);
            this.ccsCheckBottom.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsCheckBottom.Name = "ccsCheckBottom";
            this.ccsCheckBottom.Size = new System.Drawing.Size(71, 20);
            this.ccsCheckBottom.TabIndex = 7;
            this.ccsCheckBottom.Text = "__Bottom";
            this.ccsCheckBottom.UseVisualStyleBackColor = false;
            this.ccsCheckBottom.CheckedChanged += new System.EventHandler(this.ccsCheckBottom_Click);
            // 
            // ccsCheckTop
            // 
            this.ccsCheckTop.AutoSize = true;
            this.ccsCheckTop.BackColor = System.Drawing.Color.Transparent;
            this.ccsCheckTop.Location = new System.Drawing.Point(6, 206);
            this.ccsCheckTop.MaximumSize = new System.Drawing.Size(0, 20);
            this.ccsCheckTop.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsCheckTop.Name = "ccsCheckTop";
            this.ccsCheckTop.Size = new System.Drawing.Size(57, 20);
            this.ccsCheckTop.TabIndex = 8;
            this.ccsCheckTop.Text = "__Top";
            this.ccsCheckTop.UseVisualStyleBackColor = false;
            this.ccsCheckTop.CheckedChanged += new System.EventHandler(this.ccsCheckTop_Click);
            // 
            // ccsCheckLeft
            // 
            this.ccsCheckLeft.AutoSize = true;
            this.ccsCheckLeft.BackColor = System.Drawing.Color.Transparent;
            this.ccsCheckLeft.Location = new System.Drawing.Point(6, 173);
            this.ccsCheckLeft.MaximumSize = new System.Drawing.Size(0, 20);
            this.ccsCheckLeft.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsCheckLeft.Name = "ccsCheckLeft";
            this.ccsCheckLeft.Size = new System.Drawing.Size(56, 20);
            this.ccsCheckLeft.TabIndex = 9;
            this.ccsCheckLeft.Text = "__Left";
            this.ccsCheckLeft.UseVisualStyleBackColor = false;
            this.ccsCheckLeft.CheckedChanged += new System.EventHandler(this.ccsCheckLeft_Click);
            // 
            // ccsCheckRight
            // 
            this.ccsCheckRight.AutoSize = true;
            this.ccsCheckRight.BackColor = System.Drawing.Color.Transparent;
            this.ccsCheckRight.Location = new System.Drawing.Point(6, 140);
            this.ccsCheckRight.MaximumSize = new System.Drawing.Size(0, 20);
            this.ccsCheckRight.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsCheckRight.Name = "ccsCheckRight";
            this.ccsCheckRight.Size = new System.Drawing.Size(63, 20);
            this.ccsCheckRight.TabIndex = 10;
            this.ccsCheckRight.Text = "__Right";
            this.ccsCheckRight.UseVisualStyleBackColor = false;
            this.ccsCheckRight.CheckedChanged += new System.EventHandler(this.ccsCheckRight_Click);
            // 
            // ccsCheckBack
            // 
            this.ccsCheckBack.AutoSize = true;
            this.ccsCheckBack.BackColor = System.Drawing.Color.Transparent;
            this.ccsCheckBack.Location = new System.Drawing.Point(6, 107);
            this.ccsCheckBack.MaximumSize = new System.Drawing.Size(0, 20);
            this.ccsCheckBack.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsCheckBack.Name = "ccsCheckBack";
            this.ccsCheckBack.Size = new System.Drawing.Size(63, 20);
            this.ccsCheckBack.TabIndex = 11;
            this.ccsCheckBack.Text = "__Back";
            this.ccsCheckBack.UseVisualStyleBackColor = false;
            this.ccsCheckBack.CheckedChanged += new System.EventHandler(this.ccsCheckBack_Click);
            // 
            // ccsTextBoxFolder
            // 
            this.ccsTextBoxFolder.BackColor = System.Drawing.SystemColors.Window;
            this.ccsTextBoxFolder.Enabled = false;
            this.ccsTextBoxFolder.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsTextBoxFolder.Location = new System.Drawing.Point(130, 10);
            this.ccsTextBoxFolder.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsTextBoxFolder.Name = "ccsTextBoxFolder";
            this.ccsTextBoxFolder.Size = new System.Drawing.Size(345, 20);
            this.ccsTextBoxFolder.TabIndex = 12;
            this.ccsTextBoxFolder.WordWrap = false;
            this.ccsTextBoxFolder.TextChanged += new System.EventHandler(this.ccsTextBoxPath_TextChanged);
            // 
            // ccsTextBoxFrontFile
            // 
            this.ccsTextBoxFrontFile.BackColor = System.Drawing.SystemColors.Window;
            this.ccsTextBoxFrontFile.Enabled = false;
            this.ccsTextBoxFrontFile.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsTextBoxFrontFile.Location = new System.Drawing.Point(130, 73);
            this.ccsTextBoxFrontFile.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsTextBoxFrontFile.Name = "ccsTextBoxFrontFile";
            this.ccsTextBoxFrontFile.Size = new System.Drawing.Size(345, 20);
            this.ccsTextBoxFrontFile.TabIndex = 18;
            this.ccsTextBoxFrontFile.WordWrap = false;
            this.ccsTextBoxFrontFile.TextChanged += new System.EventHandler(this.ccsTextBoxFrontFile_TextChanged);
            // 
            // ccsTextBoxBottomFile
            // 
            this.ccsTextBoxBottomFile.BackColor = System.Drawing.SystemColors.Window;
            this.ccsTextBoxBottomFile.Enabled = false;
            this.ccsTextBoxBottomFile.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsTextBoxBottomFile.Location = new System.Drawing.Point(130, 238);
            this.ccsTextBoxBottomFile.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsTextBoxBottomFile.Name = "ccsTextBoxBottomFile";
            this.ccsTextBoxBottomFile.Size = new System.Drawing.Size(345, 20);
            this.ccsTextBoxBottomFile.TabIndex = 19;
            this.ccsTextBoxBottomFile.WordWrap = false;
            this.ccsTextBoxBottomFile.TextChanged += new System.EventHandler(this.ccsTextBoxBottomFile_TextChanged);
            // 
            // ccsTextBoxTopFile
            // 
            this.ccsTextBoxTopFile.BackColor = System.Drawing.SystemColors.Window;
            this.ccsTextBoxTopFile.Enabled = false;
            this.ccsTextBoxTopFile.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsTextBoxTopFile.Location = new System.Drawing.Point(130, 205);
            this.ccsTextBoxTopFile.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsTextBoxTopFile.Name = "ccsTextBoxTopFile";
            this.ccsTextBoxTopFile.Size = new System.Drawing.Size(345, 20);
            this.ccsTextBoxTopFile.TabIndex = 20;
            this.ccsTextBoxTopFile.WordWrap = false;
            this.ccsTextBoxTopFile.TextChanged += new System.EventHandler(this.ccsTextBoxTopFile_TextChanged);
            // 
            // ccsTextBoxLeftFile
            // 
            this.ccsTextBoxLeftFile.BackColor = System.Drawing.SystemColors.Window;
            this.ccsTextBoxLeftFile.Enabled = false;
            this.ccsTextBoxLeftFile.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsTextBoxLeftFile.Location = new System.Drawing.Point(130, 173);
            this.ccsTextBoxLeftFile.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsTextBoxLeftFile.Name = "ccsTextBoxLeftFile";
            this.ccsTextBoxLeftFile.Size = new System.Drawing.Size(345, 20);
            this.ccsTextBoxLeftFile.TabIndex = 21;
            this.ccsTextBoxLeftFile.WordWrap = false;
            this.ccsTextBoxLeftFile.TextChanged += new System.EventHandler(this.ccsTextBoxLeftFile_TextChanged);
            // 
            // ccsTextBoxRightFile
            // 
            this.ccsTextBoxRightFile.BackColor = System.Drawing.SystemColors.Window;
            this.ccsTextBoxRightFile.Enabled = false;
            this.ccsTextBoxRightFile.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsTextBoxRightFile.Location = new System.Drawing.Point(130, 139);
            this.ccsTextBoxRightFile.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsTextBoxRightFile.Name = "ccsTextBoxRightFile";
            this.ccsTextBoxRightFile.Size = new System.Drawing.Size(345, 20);
            this.ccsTextBoxRightFile.TabIndex = 22;
            this.ccsTextBoxRightFile.WordWrap = false;
            this.ccsTextBoxRightFile.TextChanged += new System.EventHandler(this.ccsTextBoxRightFile_TextChanged);
            // 
            // ccsTextBoxBackFile
            // 
            this.ccsTextBoxBackFile.BackColor = System.Drawing.SystemColors.Window;
            this.ccsTextBoxBackFile.Enabled = false;
            this.ccsTextBoxBackFile.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsTextBoxBackFile.Location = new System.Drawing.Point(130, 106);
            this.ccsTextBoxBackFile.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsTextBoxBackFile.Name = "ccsTextBoxBackFile";
            this.ccsTextBoxBackFile.Size = new System.Drawing.Size(345, 20);
            this.ccsTextBoxBackFile.TabIndex = 23;
            this.ccsTextBoxBackFile.WordWrap = false;
            this.ccsTextBoxBackFile.TextChanged += new System.EventHandler(this.ccsTextBoxBackFile_TextChanged);
            // 
            // ccsButtonFolder
            // 
            this.ccsButtonFolder.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.ccsButtonFolder.BackColor = System.Drawing.Color.Transparent;
            this.ccsButtonFolder.Image = ((System.Drawing.Image)(resources.GetObject("ccsButtonFolder.Image")));
            this.ccsButtonFolder.Location = new System.Drawing.Point(483, 10);
            this.ccsButtonFolder.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsButtonFolder.Name = "ccsButtonFolder";
            this.ccsButtonFolder.Size = new System.Drawing.Size(20, 20);
            this.ccsButtonFolder.TabIndex = 24;
            this.ccsButtonFolder.Text = "CcsButtonFolder";
            this.ccsButtonFolder.UseVisualStyleBackColor = false;
            this.ccsButtonFolder.Click += new System.EventHandler(this.ccsButtonFolder_Click);
            // 
            // ccsButtonCheckEMOut
            // 
            this.ccsButtonCheckEMOut.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.ccsButtonCheckEMOut.BackColor = System.Drawing.Color.Transparent;
            this.ccsButtonCheckEMOut.Image = ((System.Drawing.Image)(resources.GetObject("ccsButtonCheckEMOut.Image")));
            this.ccsButtonCheckEMOut.Location = new System.Drawing.Point(35, 43);
            this.ccsButtonCheckEMOut.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsButtonCheckEMOut.Name = "ccsButtonCheckEMOut";
            this.ccsButtonCheckEMOut.Size = new System.Drawing.Size(20, 20);
            this.ccsButtonCheckEMOut.TabIndex = 30;
            this.ccsButtonCheckEMOut.UseVisualStyleBackColor = false;
            this.ccsButtonCheckEMOut.Click += new System.EventHandler(this.ccsButtonCheckEMOut_Click);
            // 
            // PLN_Options
            // 
            this.PLN_Options.Controls.Add(this.panel1);
            this.PLN_Options.Controls.Add(this.groupPanel1);
            this.PLN_Options.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PLN_Options.Location = new System.Drawing.Point(0, 0);
            this.PLN_Options.MinimumSize = new System.Drawing.Size(0, 21);
            this.PLN_Options.Name = "PLN_Options";
            this.PLN_Options.Size = new System.Drawing.Size(570, 332);
            this.PLN_Options.TabIndex = 40;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.ccsButtonOK);
            this.panel1.Controls.Add(this.ccsButtonCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 297);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(570, 35);
            this.panel1.TabIndex = 56;
            // 
            // groupPanel1
            // 
            this.groupPanel1.Controls.Add(this.ccsButtonBottom);
            this.groupPanel1.Controls.Add(this.ccsButtonTop);
            this.groupPanel1.Controls.Add(this.ccsButtonLeft);
            this.groupPanel1.Controls.Add(this.ccsButtonRight);
            this.groupPanel1.Controls.Add(this.ccsButtonBack);
            this.groupPanel1.Controls.Add(this.ccsButtonFront);
            this.groupPanel1.Controls.Add(this.LabelFolder);
            this.groupPanel1.Controls.Add(this.pictureBox6);
            this.groupPanel1.Controls.Add(this.pictureBox5);
            this.groupPanel1.Controls.Add(this.pictureBox4);
            this.groupPanel1.Controls.Add(this.pictureBox3);
            this.groupPanel1.Controls.Add(this.pictureBox2);
            this.groupPanel1.Controls.Add(this.pictureBox1);
            this.groupPanel1.Controls.Add(this.ccsButtonCheckEMOut);
            this.groupPanel1.Controls.Add(this.ccsButtonCheckEMall);
            this.groupPanel1.Controls.Add(this.ccsCheckBack);
            this.groupPanel1.Controls.Add(this.ccsTextBoxFolder);
            this.groupPanel1.Controls.Add(this.ccsCheckRight);
            this.groupPanel1.Controls.Add(this.ccsCheckLeft);
            this.groupPanel1.Controls.Add(this.ccsCheckTop);
            this.groupPanel1.Controls.Add(this.ccsCheckBottom);
            this.groupPanel1.Controls.Add(this.ccsCheckFront);
            this.groupPanel1.Controls.Add(this.ccsTextBoxFrontFile);
            this.groupPanel1.Controls.Add(this.ccsTextBoxBottomFile);
            this.groupPanel1.Controls.Add(this.ccsTextBoxTopFile);
            this.groupPanel1.Controls.Add(this.ccsTextBoxLeftFile);
            this.groupPanel1.Controls.Add(this.ccsTextBoxRightFile);
            this.groupPanel1.Controls.Add(this.ccsTextBoxBackFile);
            this.groupPanel1.Controls.Add(this.ccsButtonFolder);
            this.groupPanel1.Location = new System.Drawing.Point(10, 11);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(548, 278);
            this.groupPanel1.TabIndex = 55;
            this.groupPanel1.TabStop = false;
            // 
            // ccsButtonBottom
            // 
            this.ccsButtonBottom.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.ccsButtonBottom.BackColor = System.Drawing.Color.Transparent;
            this.ccsButtonBottom.Enabled = false;
            this.ccsButtonBottom.Image = ((System.Drawing.Image)(resources.GetObject("ccsButtonBottom.Image")));
            this.ccsButtonBottom.Location = new System.Drawing.Point(509, 238);
            this.ccsButtonBottom.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsButtonBottom.Name = "ccsButtonBottom";
            this.ccsButtonBottom.Size = new System.Drawing.Size(20, 20);
            this.ccsButtonBottom.TabIndex = 43;
            this.ccsButtonBottom.Text = "CcsButtonBottom";
            this.ccsButtonBottom.UseVisualStyleBackColor = false;
            this.ccsButtonBottom.Click += new System.EventHandler(this.ccsButtonBottom_Click);
            // 
            // ccsButtonTop
            // 
            this.ccsButtonTop.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.ccsButtonTop.BackColor = System.Drawing.Color.Transparent;
            this.ccsButtonTop.Enabled = false;
            this.ccsButtonTop.Image = ((System.Drawing.Image)(resources.GetObject("ccsButtonTop.Image")));
            this.ccsButtonTop.Location = new System.Drawing.Point(509, 206);
            this.ccsButtonTop.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsButtonTop.Name = "ccsButtonTop";
            this.ccsButtonTop.Size = new System.Drawing.Size(20, 20);
            this.ccsButtonTop.TabIndex = 42;
            this.ccsButtonTop.Text = "CcsButtonTop";
            this.ccsButtonTop.UseVisualStyleBackColor = false;
            this.ccsButtonTop.Click += new System.EventHandler(this.ccsButtonTop_Click);
            // 
            // ccsButtonLeft
            // 
            this.ccsButtonLeft.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.ccsButtonLeft.BackColor = System.Drawing.Color.Transparent;
            this.ccsButtonLeft.Enabled = false;
            this.ccsButtonLeft.Image = ((System.Drawing.Image)(resources.GetObject("ccsButtonLeft.Image")));
            this.ccsButtonLeft.Location = new System.Drawing.Point(509, 173);
            this.ccsButtonLeft.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsButtonLeft.Name = "ccsButtonLeft";
            this.ccsButtonLeft.Size = new System.Drawing.Size(20, 20);
            this.ccsButtonLeft.TabIndex = 41;
            this.ccsButtonLeft.Text = "CcsButtonLeft";
            this.ccsButtonLeft.UseVisualStyleBackColor = false;
            this.ccsButtonLeft.Click += new System.EventHandler(this.ccsButtonLeft_Click);
            // 
            // ccsButtonRight
            // 
            this.ccsButtonRight.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.ccsButtonRight.BackColor = System.Drawing.Color.Transparent;
            this.ccsButtonRight.Enabled = false;
            this.ccsButtonRight.Image = ((System.Drawing.Image)(resources.GetObject("ccsButtonRight.Image")));
            this.ccsButtonRight.Location = new System.Drawing.Point(509, 140);
            this.ccsButtonRight.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsButtonRight.Name = "ccsButtonRight";
            this.ccsButtonRight.Size = new System.Drawing.Size(20, 20);
            this.ccsButtonRight.TabIndex = 40;
            this.ccsButtonRight.Text = "CcsButtonRight";
            this.ccsButtonRight.UseVisualStyleBackColor = false;
            this.ccsButtonRight.Click += new System.EventHandler(this.ccsButtonRight_Click);
            // 
            // ccsButtonBack
            // 
            this.ccsButtonBack.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.ccsButtonBack.BackColor = System.Drawing.Color.Transparent;
            this.ccsButtonBack.Enabled = false;
            this.ccsButtonBack.Image = ((System.Drawing.Image)(resources.GetObject("ccsButtonBack.Image")));
            this.ccsButtonBack.Location = new System.Drawing.Point(509, 106);
            this.ccsButtonBack.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsButtonBack.Name = "ccsButtonBack";
            this.ccsButtonBack.Size = new System.Drawing.Size(20, 20);
            this.ccsButtonBack.TabIndex = 39;
            this.ccsButtonBack.Text = "CcsButtonBack";
            this.ccsButtonBack.UseVisualStyleBackColor = false;
            this.ccsButtonBack.Click += new System.EventHandler(this.ccsButtonBack_Click);
            // 
            // ccsButtonFront
            // 
            this.ccsButtonFront.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.ccsButtonFront.BackColor = System.Drawing.Color.Transparent;
            this.ccsButtonFront.Enabled = false;
            this.ccsButtonFront.Image = ((System.Drawing.Image)(resources.GetObject("ccsButtonFront.Image")));
            this.ccsButtonFront.Location = new System.Drawing.Point(509, 73);
            this.ccsButtonFront.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsButtonFront.Name = "ccsButtonFront";
            this.ccsButtonFront.Size = new System.Drawing.Size(20, 20);
            this.ccsButtonFront.TabIndex = 38;
            this.ccsButtonFront.Text = "CcsButtonFront";
            this.ccsButtonFront.UseVisualStyleBackColor = false;
            this.ccsButtonFront.Click += new System.EventHandler(this.ccsButtonFront_Click);
            // 
            // LabelFolder
            // 
            this.LabelFolder.Location = new System.Drawing.Point(7, 13);
            this.LabelFolder.Name = "LabelFolder";
            this.LabelFolder.Size = new System.Drawing.Size(119, 15);
            this.LabelFolder.TabIndex = 37;
            this.LabelFolder.Text = "__Folder:";
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox6.Image")));
            this.pictureBox6.Location = new System.Drawing.Point(483, 238);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(20, 20);
            this.pictureBox6.TabIndex = 36;
            this.pictureBox6.TabStop = false;
            this.pictureBox6.Visible = false;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
            this.pictureBox5.Location = new System.Drawing.Point(483, 205);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(20, 20);
            this.pictureBox5.TabIndex = 35;
            this.pictureBox5.TabStop = false;
            this.pictureBox5.Visible = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(483, 173);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(20, 20);
            this.pictureBox4.TabIndex = 34;
            this.pictureBox4.TabStop = false;
            this.pictureBox4.Visible = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(483, 140);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(20, 20);
            this.pictureBox3.TabIndex = 33;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Visible = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(483, 107);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(20, 20);
            this.pictureBox2.TabIndex = 32;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(483, 74);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(20, 20);
            this.pictureBox1.TabIndex = 31;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // Dlg_WF_PieceArticleDXFImportExport
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(570, 332);
            this.Controls.Add(this.PLN_Options);
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dlg_WF_PieceArticleDXFImportExport";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Dlg_WF_PieceArticleDXFImportExport_FormClosing);
            this.Load += new System.EventHandler(this.Dlg_WF_PieceArticleDXFImportExport_Load);
            this.PLN_Options.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        //Events
        private void ccsButtonFolder_Click(object sender, EventArgs e)
        {
            // SelectFolder is the only action of the folder button.
            this.SelectFolder();
        }

        /// <summary>
        /// Restyles only the folder box; each file box keeps its current font until its own text or
        /// check box changes.
        /// </summary>
        private void ccsTextBoxPath_TextChanged(object sender, EventArgs e)
        {
            this.SetFolderFont();
        }

        /// <summary>
        /// Ticks every enabled view, giving newly ticked ones default names through their
        /// CheckedChanged handlers.
        /// </summary>
        private void ccsButtonCheckEMall_Click(object sender, EventArgs e)
        {
            this.CheckAllFiles(true);
        }

        /// <summary>
        /// Unticks every enabled view, which disables its row but leaves the file names in place.
        /// </summary>
        private void ccsButtonCheckEMOut_Click(object sender, EventArgs e)
        {
            this.CheckAllFiles(false);
        }

        /// <summary>
        /// UpdateControls runs first so the default name is in place; the explicit SetFileFont
        /// covers the cases where the text did not change and TextChanged did not fire.
        /// </summary>
        private void ccsCheckFront_Click(object sender, EventArgs e)
        {
            this.UpdateControls(0);
            this.SetFileFont(this.ccsTextBoxFrontFile);
        }

        private void ccsCheckBack_Click(object sender, EventArgs e)
        {
            this.UpdateControls(1);
            this.SetFileFont(this.ccsTextBoxBackFile);
        }

        private void ccsCheckRight_Click(object sender, EventArgs e)
        {
            this.UpdateControls(2);
            this.SetFileFont(this.ccsTextBoxRightFile);
        }

        private void ccsCheckLeft_Click(object sender, EventArgs e)
        {
            this.UpdateControls(3);
            this.SetFileFont(this.ccsTextBoxLeftFile);
        }

        private void ccsCheckTop_Click(object sender, EventArgs e)
        {
            this.UpdateControls(4);
            this.SetFileFont(this.ccsTextBoxTopFile);
        }

        private void ccsCheckBottom_Click(object sender, EventArgs e)
        {
            this.UpdateControls(5);
            this.SetFileFont(this.ccsTextBoxBottomFile);
        }

        /// <summary>
        /// Restyles the front box on each edit, so the user sees at once whether the typed name
        /// exists in the folder.
        /// </summary>
        private void ccsTextBoxFrontFile_TextChanged(object sender, EventArgs e)
        {
            this.SetFileFont(this.ccsTextBoxFrontFile);
        }

        private void ccsTextBoxBottomFile_TextChanged(object sender, EventArgs e)
        {
            this.SetFileFont(this.ccsTextBoxBottomFile);
        }

        private void ccsTextBoxTopFile_TextChanged(object sender, EventArgs e)
        {
            this.SetFileFont(this.ccsTextBoxTopFile);
        }

        private void ccsTextBoxLeftFile_TextChanged(object sender, EventArgs e)
        {
            this.SetFileFont(this.ccsTextBoxLeftFile);
        }

        private void ccsTextBoxRightFile_TextChanged(object sender, EventArgs e)
        {
            this.SetFileFont(this.ccsTextBoxRightFile);
        }

        private void ccsTextBoxBackFile_TextChanged(object sender, EventArgs e)
        {
            this.SetFileFont(this.ccsTextBoxBackFile);
        }

        /// <summary>
        /// Browse buttons pass their view index; the same numbering is used throughout the dialog.
        /// </summary>
        private void ccsButtonFront_Click(object sender, EventArgs e)
        {
            this.SelectFile(0);
        }

        private void ccsButtonBack_Click(object sender, EventArgs e)
        {
            this.SelectFile(1);
        }

        private void ccsButtonRight_Click(object sender, EventArgs e)
        {
            this.SelectFile(2);
        }

        private void ccsButtonLeft_Click(object sender, EventArgs e)
        {
            this.SelectFile(3);
        }

        private void ccsButtonTop_Click(object sender, EventArgs e)
        {
            this.SelectFile(4);
        }

        private void ccsButtonBottom_Click(object sender, EventArgs e)
        {
            this.SelectFile(5);
        }

        /// <summary>
        /// The cancel flag is cleared before Close so FormClosing applies the output-state rule.
        /// </summary>
        private void ccsButtonOK_Click(object sender, EventArgs e)
        {
            this.m_ExitWithCancel = false;
            // Close is reached whether or not validation passes; only FormClosing can keep the
            // dialog open.
            if (this.ValidateFiles())
            {
                if (_dxfImport)
                    ExecuteImport();
                else
                    ExecuteExport();
            }

            this.Close();
        }

        /// <summary>
        /// Setting the flag first makes FormClosing allow the close whatever m_iOutputState holds.
        /// </summary>
        private void ccsButtonCancel_Click(object sender, EventArgs e)
        {
            this.m_ExitWithCancel = true;
            this.Close();
        }

        /// <summary>
        /// Any close not started by Cancel is refused while m_iOutputState is above zero.
        /// </summary>
        private void Dlg_WF_PieceArticleDXFImportExport_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!this.m_ExitWithCancel && this.m_iOutputState > 0)
                e.Cancel = true;
        }
    }
}
