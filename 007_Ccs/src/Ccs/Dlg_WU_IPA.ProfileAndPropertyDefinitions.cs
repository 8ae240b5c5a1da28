/*
 * Binds the definition tab page of the Dlg_WU_IPA control to the native piece article behind
 * m_p_HN_PieceArticle: mechanical properties, treatments, profile information, position fields and
 * the 3D profile drawing. Native H_ objects are wrapped in proxy objects shown in PropertyGrids,
 * and edits come back through PropertyChanged, Click, Leave and KeyDown handlers. Most handlers
 * end in UpdateDefinitionProfileInformation or UpdateDefinitionProfileDrawing3D. State shared
 * between handlers includes m_currentProfileInfomationId, m_mechanicalProperties,
 * m_HiddenTreatmentDrawingIDs and m_DirectionColors. InitializeDefinitionTabPageElements fills the
 * direction colors first, because later setup steps read them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.Contracts;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Kernel.dotnet;

namespace Ccs
{
    public partial class Dlg_WU_IPA : UserControl
    {
        #region Mechanical Property

        /// <summary>
        /// Shows the given sub mechanical property in propertyGridMechanicalProperties. Only the
        /// rotational movement type gets a proxy, an HN_IPAMechanicalPropertiesRotation built from
        /// VariableList(), the native pointer and the article's profile information list. Any other
        /// type, and any null or info-less pointer, leaves the grid and m_mechanicalProperties
        /// empty.
        /// </summary>
        private unsafe void SetCurrentMechanicalProperty(H_SubMechanicalProperty* pSubMechanicalProperty)
        {
            // The check compares native pointers, so calling again with the pointer already
            // current keeps the existing proxy and grid content untouched.
            if (pSubMechanicalProperty != m_pCurrSubMechanicalProperty)
            {
                // Test whether the given mechanical property is valid
                if ((pSubMechanicalProperty != null) // Must not be NULL.
                    && (pSubMechanicalProperty->mechanicalProperty() != null)) // Must have info data.
                {
                    // The current pointer is stored here for a valid property. A null or info-less
                    // property clears the grid and is stored as well, so passing the previous
                    // valid pointer again rebuilds the grid.
                    m_pCurrSubMechanicalProperty = pSubMechanicalProperty;

                    // The info object is read again here so the code can branch on its type.
                    H_MechanicalProperty* pMechanicalProperty = pSubMechanicalProperty->mechanicalProperty();
                    if (pMechanicalProperty != null)
                    {
                        // Only rotational movement has a proxy type; every other
                        // MechanicalPropertyType takes the branch below.
                        if (pMechanicalProperty->getType() == MechanicalPropertyType.e_mpt_Rotational_Movement)
                        {
                            // The proxy receives the article's profile information list next to
                            // the variable list.
                            H_ProfileInformationList* pProfileInfoList = m_p_HN_PieceArticle.PPieceArticle->profileInformationList();
                            m_mechanicalProperties = new HN_IPAMechanicalPropertiesRotation(VariableList(), pSubMechanicalProperty, pProfileInfoList);
                        }
                        else
                        {
                            // The new pointer has already been stored above, so repeating this
                            // call with the same non-rotational pointer is skipped by the equality
                            // check and the grid stays empty.
                            m_mechanicalProperties = null;
                            this.propertyGridMechanicalProperties.SelectedObject = null;
                            return;
                        }
                    }

                    // The handler is attached to the freshly created proxy, so later edits in the
                    // property grid reach OnMechanicalPropertyChanged.
                    m_mechanicalProperties.PropertyChanged += this.OnMechanicalPropertyChanged;

                    this.propertyGridMechanicalProperties.SelectedObject = m_mechanicalProperties;
                }
                else
                {
                    // Storing the null or info-less pointer here means a later call with a valid
                    // pointer always differs from the current one and rebuilds the grid.
                    m_pCurrSubMechanicalProperty = pSubMechanicalProperty;
                    m_mechanicalProperties = null;
                    this.propertyGridMechanicalProperties.SelectedObject = null;
                }
            }
        }

        #endregion // Mechanical Property

        #region /* Methods for Event Handling */
        /* ------------------------------------------------------- */
        /*              Methods for Event Handling                 */
        /* ------------------------------------------------------- */

        private void OnMechanicalPropertyChanged(Object sender, PropertyChangedEventArgs e)
        {
            // The cast relies on this handler being attached only to HN_IPAMechanicalProperties
            // proxies, as SetCurrentMechanicalProperty does.
            HN_IPAMechanicalProperties mechanicalProperties = (HN_IPAMechanicalProperties)sender;

            // Only a Description change is copied into column 1 of the current row, which is the
            // same cell that addDefinitionRotationalMovementProperty_Click selects for editing.
            // Every change, Description or not, still refreshes the sub property grids and this
            // grid.
            if (e.PropertyName == "Description")
            {
                // CurrentRow is null when the definitions grid has no current row, and then the
                // copy is skipped.
                if (dataGridViewDefinitionMechanicalProperties.CurrentRow != null)
                {
                    dataGridViewDefinitionMechanicalProperties.CurrentRow.Cells[1].Value = mechanicalProperties.Description;
                }
            }

            UpdateSubPropertyGridControls();

            propertyGridMechanicalProperties.Refresh();
        }

        /// <summary>
        /// Row deletion from the grid is routed to the same helper used by the delete button and
        /// the Delete key, so the three paths behave alike.
        /// </summary>
        private void dataGridViewDefinitionMechanicalProperties_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
           DataGridViewDefinitionMechanicalProperties_DeleteRows();
        }

        /// <summary>
        /// Creates a rotational movement sub property with the next id from GetIpaIdCounter(),
        /// appends it to the article's mechanical property list and mirrors it as the last grid
        /// row.
        /// </summary>
        private unsafe void addDefinitionRotationalMovementProperty_Click(object sender, EventArgs e)
        {
            var pMechanicalProperties = m_p_HN_PieceArticle.PPieceArticle->mechanicalProperties();
            // Without a native mechanical property list there is nowhere to append, so nothing is
            // created.
            if (pMechanicalProperties == null)
            {
                return;
            }
            H_SubMechanicalProperty* pNewSubMP = m_p_HN_PieceArticle.PPieceArticle->addNewMechanicalProperty(MechanicalPropertyType.e_mpt_Rotational_Movement, GetIpaIdCounter());
            if (pNewSubMP != null)
            {
                // The selection is cleared first so that only the new row's description cell ends
                // up selected.
                dataGridViewDefinitionMechanicalProperties.ClearSelection();
                // InsertLast appends, which keeps the native list order in step with the grid,
                // where the new row becomes the last one.
                pMechanicalProperties->InsertLast (pNewSubMP);
                // The new row must land at index RowCount - 1, because the selection step below
                // addresses that index.
                DataGridViewDefinitionMechanicalProperties_AddRow(pNewSubMP);

                // Select the new Element's CELL to be able to edit the content.
                dataGridViewDefinitionMechanicalProperties.Rows[dataGridViewDefinitionMechanicalProperties.RowCount - 1].Cells[1].Selected = true;
            }
        }

        private void deleteDefinitionMechanicalProperty_Click(object sender, EventArgs e)
        {
           DataGridViewDefinitionMechanicalProperties_DeleteRows();
        }

        /// <summary>
        /// Delete removes rows only when the current cell is not being edited, so the Delete key
        /// while typing edits the cell text instead of deleting the property.
        /// </summary>
        private void dataGridViewDefinitionMechanicalProperties_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Delete) && (dataGridViewDefinitionMechanicalProperties.CurrentCell != null) && (dataGridViewDefinitionMechanicalProperties.CurrentCell.IsInEditMode == false))
            {
                DataGridViewDefinitionMechanicalProperties_DeleteRows();
            }
        }

        //! Set the style of a given row to the "Disable" style.
        private void SetStyleDisable(DataGridViewRow pGridViewRow)
        {
            // The italic font is derived from the treatments grid's font. Enable and disable
            // differ only in font style, because both set black as the foreground color.
            pGridViewRow.DefaultCellStyle.Font = new Font(dataGridViewDefinitionTreatments.Font, FontStyle.Italic);
            Color fontColor = Color.Black;
            pGridViewRow.DefaultCellStyle.ForeColor = fontColor;
        }

        //! Set the style of a given row to the "Enable" style.
        private void SetStyleEnable(DataGridViewRow pGridViewRow)
        {
            // Restores the regular font on the same base font that SetStyleDisable uses, so
            // toggling between the two styles is symmetric.
            pGridViewRow.DefaultCellStyle.Font = new Font(dataGridViewDefinitionTreatments.Font, FontStyle.Regular);
            Color fontColor = Color.Black;
            pGridViewRow.DefaultCellStyle.ForeColor = fontColor;
        }

        private void dataGridViewDefinitionTreatments_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            DataGridViewDefinitionTreatments_DeleteRows();
        }

        private void deleteDefinitionTreatment_Click(object sender, EventArgs e)
        {
            DataGridViewDefinitionTreatments_DeleteRows();
        }

        private void dataGridViewDefinitionTreatments_KeyDown(object sender, KeyEventArgs e)
        {
        }

        //! Handle the selected 3D view orientation.
        /*!
        * Depending on user input this method switches the 3D view to select
        * the outside, inside, top, bottom, front or back view of the profile.
        */
        private void SetCameraDirection()
        {
            // The first checked button wins, in the order outside, inside, top, bottom, front,
            // back. If no button is checked, the camera is left unchanged.
            if (buttonDefinition3D_View_Outside.Checked == true)
            {
                DefinitionViewOutside();
            }
            else if (buttonDefinition3D_View_Inside.Checked == true)
            {
                DefinitionViewInside();
            }
            else if (buttonDefinition3D_View_Top.Checked == true)
            {
                DefinitionViewTop();
            }
            else if (buttonDefinition3D_View_Bottom.Checked == true)
            {
                DefinitionViewBottom();
            }
            else if (buttonDefinition3D_View_Front.Checked == true)
            {
                DefinitionViewFront();
            }
            else if (buttonDefinition3D_View_Back.Checked == true)
            {
                DefinitionViewBack();
            }
        }

        //! Update the row style of the given data grid view row.
        /*!
        * This method checks for activated or deactivated treatments.
        */
        private unsafe void SetDgvRowStyle(H_MetaData* pMetaData, DataGridViewRow pGridViewRow)
        {
            // Disable a row if the treatment is deactivated.
            if (*pMetaData->deactivated() != 0)
            {
                // This method only applies the disabled style. A row disabled earlier keeps the
                // italic font until SetStyleEnable is called on it.
                SetStyleDisable(pGridViewRow);
            }

            // Update row style if autocalculation state has changed.
            if ((*pMetaData->autocalculation() != 0) && (HSettings()->draw() != 0))
            {
                // The gray background needs both the autocalculation flag and the draw setting
                // from HSettings() to be nonzero. The background is never reset here, so a row
                // stays gray once set.
                Color grayColor = Color.LightGray;
                pGridViewRow.DefaultCellStyle.BackColor = grayColor;
            }
        }
        #endregion // /* Methods for Event Handling */

        #region /* Initializations */

        /// <summary>
        /// Runs the full setup of the definition page in a fixed order. It returns 1, or -1 when
        /// loading the profile information list reported an error into E.
        /// </summary>
        private unsafe int InitializeDefinitionTabPageElements(H_Error* E)
        {
            // Only the profile information step below can change this value, to -1. The remaining
            // steps run either way, so the page is still filled after an error.
            int returnValue = 1;

            // Direction colors come first, because InitializeProfileConfigurationControls and
            // UpdateSubPropertyGridWinformControl read the " X", " Y" and " Z" entries.
            InitializeDefinitionDirectionColors();
            InitializeGeneralProperties();

            InitializeChoiceListDefinitions();
            InitializeDataGridViewDefinitionVariables();

            // The step returns -1 on failure, which turns the result into -1. Any other return
            // value keeps the result at 1.
            returnValue = (InitializeDefinitionProfileInformationList(E) != -1) ? returnValue : -1;
            // The 3D view setup looks up the XY normal plane profile information, so it must
            // follow the list initialization above.
            InitializeDefinitionProfileDrawing3DView();

            // Both element grids are filled before UpdateSubPropertyGridControls runs, so the sub
            // property grids see the populated rows.
            DefinitionGridViewFromPieceArticleElements_Initialize();
            DefinitionGridViewFromMechanicalProperties_Initialize();

            UpdateSubPropertyGridControls();

            InitializeProfileConfigurationControls();

            // The drawing is rebuilt last, once grids, properties and profile controls are all in
            // place.
            UpdateDefinitionProfileDrawing3D();

            return returnValue;
        }

        /// <summary>
        /// Searches the variables grid row by row and returns the first row whose bound proxy has
        /// the same Name as the given one, or null if none matches. Rows without a bound item are
        /// skipped.
        /// </summary>
        private DataGridViewRow GetDataGridViewRow(HN_VariableExpressionProxy varExprProxy)
        {
            DataGridViewRow pGridViewRow = null;

            foreach (DataGridViewRow viewRow in this.dataGridViewDefinitionVariables.Rows)
            {
                HN_VariableExpressionProxy entryProxy = (HN_VariableExpressionProxy)viewRow.DataBoundItem;
                if (entryProxy != null)
                {
                    // Test whether it is the expected variable expression definition.
                    if (entryProxy.Name == varExprProxy.Name)
                    {
                        pGridViewRow = viewRow;
                        break;
                    }
                }
            }

            return pGridViewRow;
        }
        #endregion // /* Initializations */

        #region /* Definition Pages */

        /// <summary>
        /// Sets m_DefinitionArticleInsertSide from the piece article's type. Type 8 gives 1 and
        /// type 9 gives 3, while any other type keeps the previous value. The method always returns
        /// 1.
        /// </summary>
        private unsafe int InitializeDefinitionProfileDefaultInsertionParameters()
        {
            HError();

            // Sign insertion side for default profile's faces for position on profile (projection) plane
            int type = m_p_HN_PieceArticle.PPieceArticle->type();
            if (type == 8)
            {
                m_DefinitionArticleInsertSide = 1;
            }
            else if (type == 9)
            {
                m_DefinitionArticleInsertSide = 3;
            }

            return 1;
        }

        /// <summary>
        /// Empties the shared choice list dictionary and refills it with plane and variable name
        /// definitions. If the dictionary is null, nothing happens.
        /// </summary>
        private void InitializeChoiceListDefinitions()
        {
            Dictionary<string, Dictionary<string, string>> pChoiceListDefinitions = m_IPAChoiceListDefinitions;
            if (pChoiceListDefinitions != null)
            {
                // Clear the entire list.
                pChoiceListDefinitions.Clear();

                InitializePlaneDefinitions();
                InitializeVariableNamesDefinitions();
            }
        }

        /// <summary>
        /// Each profile configuration check box carries its profile information id in Tag.
        /// Convert.ToInt32 turns a null Tag into 0.
        /// </summary>
        private void checkBoxProfileConfiguration_Click(object sender, EventArgs e)
        {
            CheckBox pCheckBox = sender as CheckBox;
            if (pCheckBox != null)
            {
                int id = Convert.ToInt32(pCheckBox.Tag);
                // Unchecks every other configuration check box, including those in nested panels,
                // so the boxes behave like a radio group.
                UpdateDefinitionProfileConfigurationSelection(this.tableLayoutPanelProfileConfigurationFrame.Controls, id);

                // The id is stored before the controls are updated, so every later profile update
                // works on the newly selected profile information.
                m_currentProfileInfomationId = id;

                UpdateProfileInformationControls(id, pCheckBox.Text);
            }
        }

        //! Update the profile information.
        /*!
        * This method's parameter is true, if something has changed which requires an update of the reference points, default insertion parameters etc.,
        * and false if only csys or drawing update is necessary.
        */
        private unsafe void UpdateDefinitionProfileInformation(bool profileChanged)
        {
            // Does nothing when no profile information exists for the current id.
            H_ProfileInformation* pProfileInformation = GetDefinitionProfileInformation(m_currentProfileInfomationId);
            if (pProfileInformation != null)
            {
                // Goes on only when copying the control values into the native profile information
                // returns 1.
                if (UpdateDefinitionProfileInformationData(pProfileInformation) == 1)
                {
                    H_Error* pError;
                    int id =  pProfileInformation->id();
                    if (profileChanged)
                    {
                      // The error object's handle type is switched to handleOut for the
                      // reinitialization, so failures are collected and then shown through
                      // ShowIpaErrors. The type is restored afterwards, even after a failure,
                      // because nothing returns early in between.
                      pError = HError();
                        HandleType handleType = pError->getHandleType();
                        pError->setHandleType (HandleType.handleOut);
                        if (InitializeDefinitionProfileInformation(pProfileInformation, pError) == -1)
                        {
                            ShowIpaErrors(pError);
                        }

                        // Reference points, default insertion parameters and the default placement
                        // csys drawing are refreshed only for the XY normal plane profile.
                        if (id == (int)PArticleProfileInstruction.pt_P_NormalPlaneXY)
                        {
                            InitializeDefinitionProfileReferencePointsForZeroPointInCentre(pProfileInformation);
                            InitializeDefinitionProfileDefaultInsertionParameters();
                            UpdateDefinitionCoordinatesDrawing3D(m_pDefaultArticlePlacementCsys);
                        }
                        pError->setHandleType (handleType);
                    }

                    // Csys, drawing and the drawing list are refreshed in both modes. With
                    // profileChanged set to false, only these three steps run.
                    UpdateDefinitionProfileInformationCsys(pProfileInformation);

                    UpdateDefinitionProfileInformationDrawing(pProfileInformation);

                    m_DefinitionProfileDrawing3D.PrepareProfileDrawingList (id);
                }
            }
        }

        /// <summary>
        /// Walks the article object and its profile information list, and returns null as soon as
        /// any link in the chain is missing. Otherwise it returns what searchId gives for the id.
        /// </summary>
        private unsafe H_ProfileInformation* GetDefinitionProfileInformation(int id)
        {
            H_ProfileInformationList* pPL;
            if ((m_p_HN_PieceArticle != null) &&
                 (m_p_HN_PieceArticle.PPieceArticle != null) &&
                 (m_p_HN_PieceArticle.PPieceArticle->articleObject() != null))
            {
                pPL = m_p_HN_PieceArticle.PPieceArticle->profileInformationList();
                if (pPL != null)
                {
                    return pPL->searchId(id);
                }
            }
            return null;
        }

        /// <summary>
        /// Saves the control's value in its Tag when it gains focus, so
        /// profileInformationControl_Leave can tell whether it changed. A TextBox stores its text
        /// and a CheckBox stores its checked state.
        /// </summary>
        private void profileInformationControl_Enter(object sender, EventArgs e)
        {
            Type type = sender.GetType();
            if (type != null)
            {
                // The comparison is by exact type, so a control derived from TextBox or CheckBox
                // stores nothing.
                if (type == typeof(TextBox))
                {
                    TextBox pTextBox = sender as TextBox;
                    if (pTextBox != null)
                    {
                        pTextBox.Tag = pTextBox.Text;
                    }
                }
                else if (type == typeof(CheckBox))
                {
                    CheckBox pCheckBox = sender as CheckBox;
                    if (pCheckBox != null)
                    {
                        // The stored bool is not read by the Leave handler, which only compares
                        // TextBox values.
                        pCheckBox.Tag = pCheckBox.Checked;
                    }
                }
            }
        }

        /// <summary>
        /// Acts only when a TextBox's text differs from the string saved on Enter. For example, Tag
        /// "10" and Text "12" trigger a full profile update followed by a rebuild of the whole
        /// definition page. A null Tag skips the update.
        /// </summary>
        private unsafe void profileInformationControl_Leave(object sender, EventArgs e)
        {
            if (sender.GetType() == typeof(TextBox))
            {
                TextBox pTextBox = sender as TextBox;
                if (pTextBox != null)
                {
                    string tag = pTextBox.Tag as string;
                    if ((tag != null) && (tag != pTextBox.Text))
                    {
                        UpdateDefinitionProfileInformation(true);

                        H_Error* pError = HError();
                        // The rebuild runs InitializeDefinitionTabPageElements again, so grids,
                        // controls and the 3D drawing all reflect the changed profile information.
                        if (InitializeDefinitionTabPageElements(pError) == -1)
                        {
                            ShowIpaErrors(pError);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// In the six step buttons, the byte argument selects the direction: 0 decreases and 1
        /// increases the coordinate.
        /// </summary>
        private void buttonProfPosXDec_Click(object sender, EventArgs e)
        {
            this.ChangeProfilePosition(this.textBoxProfPosX, 0);
        }

        private void buttonProfPosYDec_Click(object sender, EventArgs e)
        {
            this.ChangeProfilePosition(this.textBoxProfPosY, 0);
        }

        private void buttonProfPosZDec_Click(object sender, EventArgs e)
        {
            this.ChangeProfilePosition(this.textBoxProfPosZ, 0);
        }

        private void buttonProfPosXInc_Click(object sender, EventArgs e)
        {
            this.ChangeProfilePosition(this.textBoxProfPosX, 1);
        }

        private void buttonProfPosYInc_Click(object sender, EventArgs e)
        {
            this.ChangeProfilePosition(this.textBoxProfPosY, 1);
        }

        private void buttonProfPosZInc_Click(object sender, EventArgs e)
        {
            this.ChangeProfilePosition(this.textBoxProfPosZ, 1);
        }

        /// <summary>
        /// Steps the number in the text box by 1.0. For example, "2.5" increased becomes "3.5".
        /// Text that does not parse as a double leaves the box unchanged and starts no update.
        /// </summary>
        private void ChangeProfilePosition(TextBox control, byte increase)
        {
            Double pos;
            // Parsing and formatting both use the current culture, so the value written back reads
            // the same way it was parsed.
            if (!Double.TryParse(control.Text, out pos))
            {
                return;
            }
            if (increase != 0)
            {
                pos += 1.0;
            }
            else
            {
                pos -= 1.0;
            }
            control.Text = pos.ToString();

            // Passing false refreshes only csys and drawing, not the reference points or the
            // default insertion parameters.
            UpdateDefinitionProfileInformation(false);
        }

        /// <summary>
        /// Left and Right arrows decrease or increase whichever position text box has focus,
        /// checked in the order X, Y, Z. Other keys are ignored.
        /// </summary>
        private void tabControlDefinitionGeneral_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.textBoxProfPosX.Focused || this.textBoxProfPosY.Focused || this.textBoxProfPosZ.Focused)
            {
                TextBox pTextBox = null;
                if (this.textBoxProfPosX.Focused)
                {
                    pTextBox = this.textBoxProfPosX;
                }
                else if (this.textBoxProfPosY.Focused)
                {
                    pTextBox = this.textBoxProfPosY;
                }
                else if (this.textBoxProfPosZ.Focused)
                {
                    pTextBox = this.textBoxProfPosZ;
                }

                if (pTextBox != null)
                {
                    switch (e.KeyCode)
                    {
                        case Keys.Left:
                            {
                                this.ChangeProfilePosition(pTextBox, 0);
                                break;
                            }
                        case Keys.Right:
                            {
                                this.ChangeProfilePosition(pTextBox, 1);
                                break;
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Makes the left sash the initial profile configuration, with its id taken from its Tag,
        /// and paints the position labels in the positive axis colors.
        /// </summary>
        private void InitializeProfileConfigurationControls()
        {
            // Setting Checked in code does not raise Click, so the id and the profile controls are
            // set directly below.
            this.sashLeftSide.Checked = true;
            m_currentProfileInfomationId = Convert.ToInt32(this.sashLeftSide.Tag);
            this.UpdateProfileInformationControls(Convert.ToInt32(this.sashLeftSide.Tag), this.sashLeftSide.Text);

            Color color;

            // These lookups need the " X", " Y" and " Z" entries that
            // InitializeDefinitionDirectionColors writes.
            color = m_DirectionColors[" X"].Item2;
            this.labelProfilePosX.BackColor = color;
            color = m_DirectionColors[" Y"].Item2;
            this.labelProfilePosY.BackColor = color;
            color = m_DirectionColors[" Z"].Item2;
            this.labelProfilePosZ.BackColor = color;
        }

        /// <summary>
        /// Returns true only when the wrapper exists and its TypeObject is pt_PieceArticle.
        /// </summary>
        private bool isPieceArticle()
        {
            if (m_p_HN_PieceArticle != null)
            {
                if (m_p_HN_PieceArticle.TypeObject == CCS_pt_type.pt_PieceArticle)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Does nothing when the piece article has no article object. Otherwise it calls copy on
        /// the csys of the article placement, passing m_pDefaultRelArticlePlacementCsys.
        /// </summary>
        private unsafe void InitDefinitionRelArticlePlacement(H_Point3F* Min, H_Point3F* Max, double length)
        {
            if (m_p_HN_PieceArticle.PPieceArticle->articleObject() != null)
            {
                m_p_HN_PieceArticle.PPieceArticle->articleObject()->getArticlePlacement()->getItsCsys()->copy(m_pDefaultRelArticlePlacementCsys);
            }
        }

        private void buttonUpateAllDrawing_Click(object sender, EventArgs e)
        {
            this.UpdateDefinitionProfileDrawing3D();
        }

        /// <summary>
        /// Walks the control tree recursively and unchecks every check box whose Tag id differs
        /// from the selected one. The matching box keeps its state. For example, boxes 1, 2 and 3
        /// with id 2 selected leave only box 2 as it was. Check boxes are not searched for
        /// children.
        /// </summary>
        private void UpdateDefinitionProfileConfigurationSelection(Control.ControlCollection collection, int selectedProfileId)
        {
            foreach (Control control in collection)
            {
                CheckBox pCheckBox = control as CheckBox;
                if (pCheckBox != null)
                {
                    if (Convert.ToInt32(pCheckBox.Tag) != selectedProfileId)
                    {
                        pCheckBox.Checked = false;
                    }
                }
                else
                {
                    if (control.Controls.Count > 0)
                    {
                        UpdateDefinitionProfileConfigurationSelection(control.Controls, selectedProfileId);
                    }
                }
            }
        }

        /// <summary>
        /// Mirroring changes only the placement, so a csys and drawing refresh is enough.
        /// </summary>
        private void checkBoxMirror_Click(object sender, EventArgs e)
        {
            UpdateDefinitionProfileInformation(false);
        }

        /// <summary>
        /// Writes the control values into the current profile information and redraws. For the XZ
        /// normal plane profile, it first matches the show opposite profile button to the mirror
        /// flag.
        /// </summary>
        private unsafe void checkBoxShowProfile_Click(object sender, EventArgs e)
        {
            H_ProfileInformation* pProfileInformation = GetDefinitionProfileInformation(m_currentProfileInfomationId);
            if (pProfileInformation != null)
            {
                if (UpdateDefinitionProfileInformationData(pProfileInformation) == 1)
                {
                    // Only the XZ normal plane profile drives the opposite profile button. Other
                    // profiles leave the button as it is.
                    if (m_currentProfileInfomationId == (int)PArticleProfileInstruction.pt_P_NormalPlaneXZ)
                    {
                        if (pProfileInformation->bMirror())
                        {
                            this.buttonDefinition3D_ShowOppositeProfile.Checked = true;
                        }
                        else
                        {
                            this.buttonDefinition3D_ShowOppositeProfile.Checked = false;
                        }
                    }

                    UpdateDefinitionProfileDrawing3D();
                }
            }
        }

        #endregion // /* Definition Pages */

        #region /* Methods */

        /// <summary>
        /// Sets up the 3D view from the XY normal plane profile information, with front as the only
        /// checked view button. If that profile information is missing, nothing changes.
        /// </summary>
        private unsafe void InitializeDefinitionProfileDrawing3DView()
        {
            H_ProfileInformation* pProfileInformation = GetDefinitionProfileInformation((int)PArticleProfileInstruction.pt_P_NormalPlaneXY);
            if (pProfileInformation != null)
            {
                UpdateDefinitionProfileInformationCsys(pProfileInformation);

                buttonDefinition3D_View_Outside.Checked = false;
                buttonDefinition3D_View_Inside.Checked = false;
                buttonDefinition3D_View_Top.Checked = false;
                buttonDefinition3D_View_Bottom.Checked = false;
                // Leaving front as the only checked button means a later SetCameraDirection call
                // also picks the front view.
                buttonDefinition3D_View_Front.Checked = true;
                buttonDefinition3D_View_Back.Checked = false;

                DefinitionViewFront();

                UpdateDefinitionCoordinatesDrawing3D(m_pDefaultArticlePlacementCsys);
            }
        }

        /// <summary>
        /// m_updateDrawingIsEnabled is cleared while the top-level nodes change and set again
        /// before a single redraw at the end. Child nodes are not touched.
        /// </summary>
        private void CheckOrUncheckTreeViewNode(bool isChecked)
        {
            m_updateDrawingIsEnabled = false;

            foreach (HN_TreeNode node in this.treeViewDefinitionSubArticles.Nodes)
            { 
                node.Checked = isChecked;
            }

            m_updateDrawingIsEnabled = true;

            UpdateDefinitionProfileDrawing3D();
        }

        private void tree_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            // Every node at level 1 or deeper goes through HideCheckBox, so only root nodes keep
            // their check boxes. DrawDefault then leaves the rest of the drawing to the system.
            if (e.Node.Level >= 1)
            {
                HideCheckBox(e.Node);
            }

            e.DrawDefault = true;
        }

        private void buttonShowAllSubArticles_Click(object sender, EventArgs e)
        {
            this.CheckOrUncheckTreeViewNode(true);
        }

        private void buttonHideAllSubArticles_Click(object sender, EventArgs e)
        {
            this.CheckOrUncheckTreeViewNode(false);
        }

        /// <summary>
        /// For each row whose column 1 value parses as an int drawing id, column 0 is unchecked and
        /// the id is added to m_HiddenTreatmentDrawingIDs. Rows that do not parse are skipped, and
        /// one redraw follows the loop.
        /// </summary>
        private unsafe void buttonHideAllTreatments_Click(object sender, EventArgs e)
        {
            int i = 0;
            // The guard keeps the do-while from running on an empty grid.
            if (i < this.dataGridViewDefinitionTreatments.Rows.Count)
            {
                do
                {
                    int drawingId = -1;
                    if (int.TryParse(dataGridViewDefinitionTreatments.Rows[i].Cells[1].AccessibilityObject.Value, out drawingId))
                    {
                        dataGridViewDefinitionTreatments.Rows[i].Cells[0].Value = false;
                        this.InsertHiddenDrawingIdToTheList (drawingId, m_HiddenTreatmentDrawingIDs);
                    }
                    ++i;
                }
                while (i < dataGridViewDefinitionTreatments.Rows.Count);
            }

            this.UpdateDefinitionProfileDrawing3D();
        }

        /// <summary>
        /// Mirrors the hide-all handler: parsable rows are checked and their ids are removed from
        /// the hidden list, then one redraw runs.
        /// </summary>
        private unsafe void buttonShowAllTreatments_Click(object sender, EventArgs e)
        {
            int i = 0;
            if (i < this.dataGridViewDefinitionTreatments.Rows.Count)
            {
                do
                {
                    int drawingId = -1;
                    if (int.TryParse(dataGridViewDefinitionTreatments.Rows[i].Cells[1].AccessibilityObject.Value, out drawingId))
                    {
                        dataGridViewDefinitionTreatments.Rows[i].Cells[0].Value = true;
                        this.RemoveHiddenDrawingIdFromTheList (drawingId, m_HiddenTreatmentDrawingIDs);
                    }
                    ++i;
                }
                while (i < dataGridViewDefinitionTreatments.Rows.Count);
            }

            this.UpdateDefinitionProfileDrawing3D();
        }

        private unsafe void dataGridViewDefinitionTreatments_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Reacts only to column 0 of a data row while the grid holds the mouse capture. Values
            // that the show-all and hide-all buttons set in code therefore do not trigger a redraw
            // per row.
            if (dataGridViewDefinitionTreatments.Capture && (e.ColumnIndex == 0) && (e.RowIndex > -1))
            {
                DataGridViewRow pGridViewRow = dataGridViewDefinitionTreatments.Rows[e.RowIndex];
                if (pGridViewRow != null)
                {
                    int drawingId = -1;
                    if (int.TryParse (pGridViewRow.Cells[1].AccessibilityObject.Value, out drawingId))
                    {
                        // An unchecked box hides the treatment's drawing id and a checked box
                        // shows it again. Either way the drawing is then rebuilt.
                        if (((bool)(this.dataGridViewDefinitionTreatments[e.ColumnIndex, e.RowIndex].Value)) == false)
                        {
                            this.InsertHiddenDrawingIdToTheList(drawingId, m_HiddenTreatmentDrawingIDs);
                        }
                        else
                        {
                            this.RemoveHiddenDrawingIdFromTheList (drawingId, m_HiddenTreatmentDrawingIDs);
                        }

                        this.UpdateDefinitionProfileDrawing3D();
                    }
                }
            }
        }

        private void dataGridViewDefinitionTreatments_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Ending the edit on mouse up commits the check box value right away, so
            // CellValueChanged fires on the click itself.
            this.dataGridViewDefinitionTreatments.EndEdit();
        }
        #endregion // /* Methods */

        /// <summary>
        /// Copies the article object's quantity into the quantity text box. If any link in the
        /// article chain is missing, the box keeps its text.
        /// </summary>
        private unsafe void InitializeGeneralProperties()
        {
            if ((m_p_HN_PieceArticle != null) && (m_p_HN_PieceArticle.PPieceArticle != null) && (m_p_HN_PieceArticle.PPieceArticle->articleObject() != null))
            {
                int quantity = m_p_HN_PieceArticle.PPieceArticle->articleObject()->getQuantity();
                this.textBoxQuantity.Text = quantity.ToString();
            }
        }

        /// <summary>
        /// Colors the X, Y and Z insert points of the piece article element proxy, the subarticle
        /// proxy and a rotational mechanical proxy with the positive axis colors, then redraws the
        /// given grid. Without an insert element on the article object, nothing is colored, not
        /// even the mechanical proxy.
        /// </summary>
        private unsafe void UpdateSubPropertyGridWinformControl(System.Windows.Forms.PropertyGrid ccsPropertyGrid)
        {
            if ((m_p_HN_PieceArticle != null) && (m_p_HN_PieceArticle.PPieceArticle != null) && (m_p_HN_PieceArticle.PPieceArticle->articleObject() != null) && (m_p_HN_PieceArticle.PPieceArticle->articleObject()->getInsertElement() != null))
            {
                if (m_pieceArticleElementProperties != null)
                {
                    Color colorX = m_DirectionColors[" X"].Item2;
                    m_pieceArticleElementProperties.InsertPointX.Color = colorX;
                    Color colorY = m_DirectionColors[" Y"].Item2;
                    m_pieceArticleElementProperties.InsertPointY.Color = colorY;
                    Color colorZ = m_DirectionColors[" Z"].Item2;
                    m_pieceArticleElementProperties.InsertPointZ.Color = colorZ;
                }

                if (m_subarticleProperties != null)
                {
                    Color colorX = m_DirectionColors[" X"].Item2;
                    m_subarticleProperties.InsertPointX.Color = colorX;
                    Color colorY = m_DirectionColors[" Y"].Item2;
                    m_subarticleProperties.InsertPointY.Color = colorY;
                    Color colorZ = m_DirectionColors[" Z"].Item2;
                    m_subarticleProperties.InsertPointZ.Color = colorZ;
                }

                HN_IPAMechanicalProperties pCCSRef = m_mechanicalProperties;

                if (pCCSRef != null)
                {
                    // Only the rotational subtype has insert points to color. Other mechanical
                    // proxies are skipped.
                    HN_IPAMechanicalPropertiesRotation pMechanicalPropertiesRotation = pCCSRef as HN_IPAMechanicalPropertiesRotation;
                    if (pMechanicalPropertiesRotation != null)
                    {
                        Color colorX = m_DirectionColors[" X"].Item2;
                        pMechanicalPropertiesRotation.InsertPointX.Color = colorX;
                        Color colorY = m_DirectionColors[" Y"].Item2;
                        pMechanicalPropertiesRotation.InsertPointY.Color = colorY;
                        Color colorZ = m_DirectionColors[" Z"].Item2;
                        pMechanicalPropertiesRotation.InsertPointZ.Color = colorZ;
                    }
                }

                // Refresh repaints the grid right away and Invalidate schedules a later repaint of
                // the grid.
                ccsPropertyGrid.Refresh();
                ccsPropertyGrid.Invalidate();
            }
        }

        private void tabControlDefinitionAdvanced_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateSubPropertyGridControls();
            UpdateDefinitionCsys();
        }

        private void tabControlDefinitionElements_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each of the three element tabs shows exactly one of the three property grids. Any
            // other tab leaves their visibility as it was.
            if (this.tabControlDefinitionElements.SelectedTab == this.tabPageDefinitionElementsTreatments)
            {
                this.propertyGridSubarticle.Visible = false;
                this.propertyGridPieceArticleElement.Visible = false;
                this.propertyGridTreatment.Visible = true;
            }
            if (this.tabControlDefinitionElements.SelectedTab == this.tabPageDefinitionElementsSubArticles)
            {
                this.propertyGridSubarticle.Visible = true;
                this.propertyGridPieceArticleElement.Visible = false;
                this.propertyGridTreatment.Visible = false;
            }
            if (this.tabControlDefinitionElements.SelectedTab == this.tabPageDefinitionElementsPosition)
            {
                this.propertyGridSubarticle.Visible = false;
                this.propertyGridPieceArticleElement.Visible = true;
                this.propertyGridTreatment.Visible = false;
            }
            UpdateSubPropertyGridControls();
            UpdateDefinitionCsys();
        }

        /// <summary>
        /// Each direction key maps to a byte and a Color. Positive axis keys begin with a space, so
        /// readers must use " X", " Y" and " Z" exactly. Indexer assignment replaces existing
        /// entries, so repeated page initialization raises no duplicate key errors.
        /// </summary>
        private void InitializeDefinitionDirectionColors()
        {
            m_DirectionColors[" X"] = new Tuple<byte, System.Drawing.Color>(21, System.Drawing.Color.Blue);
            m_DirectionColors["-X"] = new Tuple<byte, System.Drawing.Color>(34, System.Drawing.Color.SpringGreen);
            m_DirectionColors[" Y"] = new Tuple<byte, System.Drawing.Color>(31, System.Drawing.Color.Violet);
            m_DirectionColors["-Y"] = new Tuple<byte, System.Drawing.Color>(41, System.Drawing.Color.Orange);
            m_DirectionColors[" Z"] = new Tuple<byte, System.Drawing.Color>(24, System.Drawing.Color.Red);
            m_DirectionColors["-Z"] = new Tuple<byte, System.Drawing.Color>(25, System.Drawing.Color.Yellow);

            m_DirectionColors["CX"]  = new Tuple<byte, System.Drawing.Color>(28, System.Drawing.Color.LightBlue);
            m_DirectionColors["-CX"] = new Tuple<byte, System.Drawing.Color>(26, System.Drawing.Color.LightGreen);
            m_DirectionColors["CY"]  = new Tuple<byte, System.Drawing.Color>(24, System.Drawing.Color.LightPink);
            m_DirectionColors["-CY"] = new Tuple<byte, System.Drawing.Color>(23, System.Drawing.Color.LightSalmon);
            m_DirectionColors["CZ"]  = new Tuple<byte, System.Drawing.Color>(17, System.Drawing.Color.LightYellow);
            m_DirectionColors["-CZ"] = new Tuple<byte, System.Drawing.Color>(16, System.Drawing.Color.LightPink);
        }
        /// <summary>
        /// Returns the article object's insert element, or null as soon as any link in the article
        /// chain is missing.
        /// </summary>
        private unsafe H_PieceArticleElement* GetCurrentPieceArticleElement()
        {
            if ((m_p_HN_PieceArticle != null) && (m_p_HN_PieceArticle.PPieceArticle != null) && (m_p_HN_PieceArticle.PPieceArticle->articleObject() != null) && (m_p_HN_PieceArticle.PPieceArticle->articleObject()->getInsertElement() != null))
            {
                return m_p_HN_PieceArticle.PPieceArticle->articleObject()->getInsertElement();
            }
            return null;
        }

        private void UpdateDefinitionCsys()
        {
            // While the coordinate systems are shown, the whole drawing is rebuilt. Otherwise only
            // the csys part of the drawing is updated.
            if (m_bDefinitionShowCoordSys == true)
            {
                UpdateDefinitionProfileDrawing3D();
            }
            else
            {
                UpdateDefinitionProfileDrawing3DCsys();
            }

        }

        private void dataGridViewPieceArticleElements_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // The current cell is moved away from column 1 back to pLastCellSelected.
            if (this.dataGridViewPieceArticleElements.CurrentCell.ColumnIndex == 1)
            {
                this.dataGridViewPieceArticleElements.CurrentCell = this.pLastCellSelected;
            }
            // A dirty edit is committed at once, so the cell's new value is applied before the
            // cell loses focus.
            if (this.dataGridViewPieceArticleElements.IsCurrentCellDirty)
            {
                this.dataGridViewPieceArticleElements.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }
    }
}
