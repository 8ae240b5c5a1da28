/*
 * A user control for editing a hatch. The constructor fills the prefix combo from the fabricator
 * list, applies translated captions and disables the code inputs. BindToModel stores the model and
 * copies its description into the text box. It also shows the model's full and thumbnail scenes in
 * two viewers and binds the prefix and code to the model. Loading a .pat file and changing the
 * thumbnail scale both go through the controller, then refresh the viewers. SetController and
 * BindToModel must both run before those handlers fire, because the handlers use _controller and
 * _model directly.
 */
#region Using Directives

using HDialogs.Interfaces;
using HDialogsControllers;
using HDialogsDataModels;
using HDialogsView;
using Presentation.Winforms.Translation;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;

#endregion Using Directives

namespace DrariDor.Hatch
{
    public partial class Dlg_WU_HatchEditor : UserControl, IDlg_WU_HatchEditor, IClosableUserControl
    {
        #region Fields

        /// <summary>
        /// Assigned only by SetController; file loading and thumbnail reloads call it without a
        /// null check.
        /// </summary>
        private BRANEREN_HatchController _controller;

        private HN_HatchModel _model;

        /// <summary>
        /// Mirrors whether the prefix combo and code box are enabled, and is written only by
        /// EnableDisbaleDbId.
        /// </summary>
        private bool _editableDbId;

        private H_Translate _translate;
        #endregion Fields

        #region Constructors

        public Dlg_WU_HatchEditor()
        {
            InitializeComponent();
            List<HN_DbIdFabricator> lFabricators = HManageDialogHelper.HComboBoxLists.GetFabricatorList();
            // ToList gives the combo its own copy, so later changes to the helper's list do not
            // reach the combo.
            cbPrefix.DataSource = lFabricators.ToList();
            // Name serves as both display and value, so SelectedValue is the fabricator name, and
            // that name is what the binding writes into the model's Fabricator.
            cbPrefix.DisplayMember = "Name";
            cbPrefix.ValueMember = "Name";

            _translate = new H_Translate("HATCH_EDITOR");
            Translate(_translate);
            // The code and prefix stay locked until the host calls SetEditableDbId(true).
            EnableDisbaleDbId(false);
        }

        void Translate(H_Translate _translate)
        {
            Text = _translate.Get(0, "_Hatch editor");
            _generalGroupBox.Text = _translate.Get(1, "_General Settings");
            _codeLabel.Text = _translate.Get(2, "_Code");
            _descriptionLabel.Text = _translate.Get(3, "_Description");
            gThumbnail.Text = _translate.Get(4, "_Thumbnail");
            gPreview.Text = _translate.Get(5, "_Preview");
            lScale.Text = _translate.Get(6, "_Adjust scale to have great thumbnail");
            ttHatchTooltip.SetToolTip(bLoadHatch, _translate.Get(11, "Load Hatch"));
            ttHatchTooltip.SetToolTip(_showHistoryButton, _translate.Get(12, "History"));
            // Reuses translation key 3, so the tooltip shows the same text as the description
            // label.
            ttHatchTooltip.SetToolTip(_editDescriptionButton, _translate.Get(3, "Description"));
        }

        private void EnableDisbaleDbId(bool enable)
        {
            cbPrefix.Enabled = enable;
            tbCode.Enabled = enable;
            _editableDbId = enable;
        }

        #endregion Constructors
        #region Methods

        #region IDlg_WU_HatchEditor implementation
        public void SetEditableDbId(bool editable)
        {
            EnableDisbaleDbId(editable);
        }
        #endregion

        public void SetController(BRANEREN_HatchController controller)
		{
            _controller = controller;
        }

        public void BindToModel(HN_HatchModel model)
        {
            _model = model;
            _descriptionTextBox.Text = model.Description.GetTextInCurrentLanguage(model.DBFabricatorIsK);
            bigPreview.SetScene(model.GetScene());
            bigPreview.ZoomAll();
            thumbnailPreview.SetScene(model.GetThumbnailScene());
            thumbnailPreview.ZoomAll();

            // OnPropertyChanged pushes every selection or keystroke into the model at once, so
            // CanClose sees the current code without any explicit copy.
            cbPrefix.DataBindings.Add("SelectedValue", _model, "Fabricator", true,
                DataSourceUpdateMode.OnPropertyChanged);
            tbCode.DataBindings.Add("text", _model, "Code", true,
                DataSourceUpdateMode.OnPropertyChanged);
        }

        void IDlg_WU_HatchEditor.BindToModel(BRANEREN_HatchModel model)
        {
            // The cast throws InvalidCastException if the model passed in is not an HN_HatchModel.
            BindToModel((HN_HatchModel)model);
        }

        private void bLoadHatch_Click(object sender, EventArgs e)
        {
            openFileDialog.Filter = @"txt files (*.pat)|*.pat|All files (*.*)|*.*";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The comparison is case-sensitive, so a file named HATCH.PAT is rejected even
                // though the filter shows it.
                if (Path.GetExtension(openFileDialog.FileName) != ".pat")
                {
                    MessageBox.Show(_translate.Get(9, "Hatch file should have .pat extension"), _translate.Get(10, "Wrong hatch extension"));
                    return;
                }

                // On success, only the description text and zoom are refreshed here; the viewers
                // keep the scene objects they were given in BindToModel.
                if (_controller.LoadHatchFromFile(openFileDialog.FileName))
                {
                    _descriptionTextBox.Text = _model.Description.GetTextInCurrentLanguage(_model.DBFabricatorIsK);
                    bigPreview.ZoomAll();
                    thumbnailPreview.ZoomAll();
                }
                else
                {
                    MessageBox.Show(_translate.Get(13, "_This hatch has too many lines, please choose other."),
                        _translate.Get(15, "_Hatch Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void _editDescriptionButton_Click(object sender, EventArgs e)
        {
            // The typed text is saved first so the language editor opens with it; if the editor is
            // cancelled, the box keeps what the user typed.
            _model.Description.SetTextInCurrentLanguage(_descriptionTextBox.Text, _model.DBFabricatorIsK);
            if (_model.Description.EditLanguageItemList())
            {
                _descriptionTextBox.Text = _model.Description.GetTextInCurrentLanguage(_model.DBFabricatorIsK);
            }
        }

        private void Dlg_WU_HatchEditor_Validating(object sender, CancelEventArgs e)
        {
        }

        private void Dlg_WU_HatchEditor_Validated(object sender, EventArgs e)
        {
        }
        #endregion Methods

        #region IClosableUserControl

        public bool CanClose()
        {
            // A null or empty code blocks closing, and the description text is not written back in
            // that case.
            if (string.IsNullOrEmpty(_model.Code))
            {
                return false;
            }

            _model.Description.SetTextInCurrentLanguage(_descriptionTextBox.Text, _model.DBFabricatorIsK);
            return true;
        }
        #endregion IClosableUserControl

        private void dScale_ValueChanged(object sender, EventArgs e)
        {
            ReloadThumbnailLines();
        }

        private void bigPreview_Resize(object sender, EventArgs e)
        {
            bigPreview.ZoomAll();
        }

        private void ReloadThumbnailLines()
        {
            // The designer limits the value to 0.1 through 5 in steps of 0.02, starting at 1.
            double scale = (double)dScale.Value;
            // The thumbnail is rebuilt at 32 by 32. The viewer is refreshed and zoomed even when
            // the reload fails, after the error has been shown.
            if (!_controller.ReloadThumbnailLines(32, 32, scale))
            {
                MessageBox.Show(_translate.Get(14, "_Scale is too small."),
                    _translate.Get(15, "_Hatch Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            thumbnailPreview.RefreshScene();
            thumbnailPreview.ZoomAll();
        }
    }
}
