/*
 * Part of the job-editing control. It translates the control's labels, tabs, menu items and
 * tooltips, fills the calculation-table combo box and looks up entries in it, and switches the
 * job's calculation table between the local source and the database. It also refreshes the
 * shortcut-button images of the expandable panels on the General tab. Most members read through
 * CurrentJob, so a job must be assigned before they run. The m_bDeactivateCheckChange flag is
 * shared by SelectCalcTableComboBoxItemByCode and CalcTableFromDbOrLocal as a guard, and
 * CalcTableFromDbOrLocal always finishes by calling Dis_EnableCalcTableFields.
 */
#pragma warning disable 1591
#region Using Directives


using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime;
using System.Windows.Forms;

using C = Kernel.dotnet;
using UPC = Presentation.Winforms.CustomControls;
using UPU = Presentation.Winforms;
using UPW = Presentation.Winforms.Controllers;

using System.Data.SqlClient;
using System.Web;
using Label = System.Windows.Forms.Label;
using TreeRepository;


using Microsoft.Win32;
using CmpHDialogs;
using ReportGenerator;

#endregion Using Directives

namespace Ccs
{
    /// <summary>
    /// This dialog is used to create a new job or to edit an existing job
    /// </summary>
    public partial class Dlg_WU_Job : UserControl, IDlg_WU_ManagedAncestorEdit
    {
        /// <summary>
        /// Translates the form
        /// </summary>
        protected void Translate()
        {
            // Layout is suspended before dozens of controls get new text and resumed at the end of
            // the method, so the control does not lay itself out again after every single change.
            Presentation.Winforms.Utils.SuspendLayouts(this);

            // Every number below is a text id within the "WU_JOB" section. Some ids are shared on
            // purpose, e.g. 500 for all the absolute-position labels and 501 for all the relative
            // ones, so those controls show identical text.
            HN_Translation tr = new HN_Translation("WU_JOB");

            tr.Get(tabitemGeneral, 0);
            tr.Translate(lInFabrication, 2);
            tr.Translate(lJobCreated, 4);
            tr.Translate(lOffered, 5);
            tr.Translate(lJob, 8);
            tr.Translate(lResponsible, 9);
            tr.Translate(lCustomer, 12);
            tr.Translate(lArchitect, 13);
            tr.Translate(lBuildingOwner, 14);
            tr.Translate(lJobAddress, 15);

            tr.Get(tabItemDefaultSetting, 16);
            tr.Get(GBX_Parameters, 17);
            tr.Get(GBX_AddCost_hours, 25);
            tr.Translate(lblCurrency, 67);
            tr.Get(AdditionalCostsAndHours, 91);
            tr.Get(EurosHours, 26);
            tr.Get(Remark, 27);
            tr.Get(GBX_CalculationTable, 28);
            tr.Get(gbConfiguration, 56);
            tr.Get(chkSaveCfgInJob, 58);

            tr.Get(tabItemProfilOnStock, 59);
            tr.Translate(LBL_Rests, 60);
            tr.Get(RestsArticle, 61);
            tr.Get(RestsLength, 62);
            tr.Get(RestsSurfaceFinish, 63);
            tr.Get(RestsQuantity, 64);
            tr.Get(RestsStatus, 65);
            tr.Get(RestsOptiNumber, 66);
            tr.Get(btnSetProfilesToStock, 68);
            tr.Translate(LBL_ProfilFromStock, 69);
            tr.Get(Article, 70);
            tr.Get(Length, 71);
            tr.Get(SurfaceFinish, 72);
            tr.Get(Quantity, 73);
            tr.Get(Status, 74);
            tr.Get(OptiNumber, 75);
            tr.Get(btnSetProfilesFree, 77);
            tr.Get(btnTakeOutProfiles, 78);

            tr.Get(integerToolStripMenuItem, 79);
            tr.Get(realNumberToolStripMenuItem, 80);
            tr.Get(yesNoToolStripMenuItem, 81);
            tr.Get(choiceVariableToolStripMenuItem, 82);
            tr.Get(databaseCodeToolStripMenuItem, 83);
            tr.Get(listRealNumbersToolStripMenuItem, 84);
            tr.Get(listOfVariablesToolStripMenuItem, 85);
            tr.Get(articleToolStripMenuItem, 86);
            tr.Get(fixedGlazingToolStripMenuItem, 87);

            tr.Translate(LBL_lblLoadConfiguration, 98);

            tr.Get(tsAppendLine, 102);
            tr.Get(tsInsertLine, 103);
            tr.Get(tsDeleteLine, 104);
            tr.Get(tsRepeatLine, 105);

            tr.Translate(lblResultArea, 106);

            tr.Translate(LBL_SalesMan, 112);
            tr.Get(Tab_ItemAccLetter, 113);
            tr.Get(Tab_ItemBefore, 114);
            tr.Get(Tab_ItemAfter, 115);
            tr.Get(Tab_ItemRemarks, 7);
            tr.Get(TabItemSpecificArticle, 109);
            tr.Get(TabItemOrders, 116);

            // These menu items use the overload that takes an id and a fallback string and returns
            // the text, e.g. id 29 with "__Edit", and the text is assigned directly.
            editRestsToolStripMenuItem.Text = tr.Get(29, "__Edit");
            deleteRestsToolStripMenuItem.Text = tr.Get(24, "__Delete");

            {
                {
                    // Unlike the other tabs, tabItemStatic is checked for null first; when it is
                    // null its translation is skipped and the rest of the method still runs.
                    TabPage _v = tabItemStatic;
                    if (_v != null) tr.Translate(_v, 517);
                }
            }

            tr.Translate(tabItemStaticMain, 518);
            tr.Translate(tabItemStaticConfig, 519);
            tr.Translate(tabItemStaticClimatic, 536);

            ////Tab StaticMain
            tr.Translate(lblBoundaryReal, 500);
            tr.Translate(rbStaticConfGlazingPosAbsolute, 500);
            tr.Translate(lblMullionAbsolute, 500);
            tr.Translate(lblTransomAbsolute, 500);
            tr.Translate(lblStaticGlassAbsolute, 500);
            tr.Translate(lblTransomRelative, 501);
            tr.Translate(lblGlassRelative, 501);
            tr.Translate(rbStaticConfGlazingPosRelative, 501);
            tr.Translate(lblMullionRelative, 501);

            //Tab StaticConfig
            tr.Translate(lblBoundaryRelative, 501);
            tr.Translate(gbStaticConfMullion, 503);
            tr.Translate(gbStaticConfTransom, 504);
            tr.Translate(gbStaticConfGlass, 505);
            tr.Translate(ColumnPartialFactor, 506);
            tr.Translate(lblStaticConfWindLoad, 507);
            tr.Translate(lblStaticConfSnowLoad, 508);
            tr.Translate(lblStaticConfBarrierLoad, 509);
            tr.Translate(gbStaticConfLoad, 510);
            tr.Translate(gbStaticConfCalculation, 511);
            tr.Translate(rbStaticConfigVertical, 512);
            tr.Translate(rbStaticConfigNonVertical, 513);
            tr.Translate(gbStaticConfGlazing, 514);
            tr.Translate(gbStaticConfLimitDeflect, 515);
            tr.Translate(ColumnStaticMaterialName, 516);

            tr.Translate(txtStaticLength1, 521);
            tr.Translate(txtStaticLength2, 521);
            tr.Translate(txtStaticLength3, 521);
            tr.Translate(ccsStaticLength5, 521);
            tr.Translate(ccsLabel1, 522);
            tr.Translate(ccsLabel2, 522);
            tr.Translate(ccsLabel3, 522);
            tr.Translate(ccsLabel4, 522);
            tr.Translate(lblDefaultValues, 520);
            tr.Translate(lblStaticUnit1, 529);
            tr.Translate(lblStaticUnit2, 529);
            tr.Translate(lblStaticUnit3, 529);
            tr.Translate(lblStaticGlassAbsoluteUnit, 529);
            tr.Translate(rbisRigid, 530);
            tr.Translate(rbisPin, 531);
            tr.Translate(gpMullionJoint, 532);
            tr.Translate(gpDefaultValues, 533);
            {
                {
                    // The caption and message are stored in fields rather than on a control, so
                    // other members can use the translated text later. Both fall back to
                    // "_Warning".
                    m_sWarningCaption = tr.Get(534, "_Warning");
                    m_sWarningInfo = tr.Get(535, "_Warning");
                }
            }

            tr.Translate(GBX_LocalSourcing, 124);
            tr.Translate(labelExchangeRates, 1049);

            tr.Translate(LBL_Status, 135);

            tr.Translate(LBL_Price, 136);
            tr.Translate(lContact, 1056);
            tr.Translate(lDate, 1057);
            tr.Translate(lComments, 1058);
            tr.Translate(lOptions, 1059);
            tr.Translate(lPrice, 1060);
            tr.Translate(LBL_PriceForWeight, 137);

            // Each tooltip reuses the id of its panel's label where one exists, e.g. 1056 for both
            // lContact and btnContact, so a label and its shortcut button show the same wording.
            toolTip1.SetToolTip(btnStaticEnableDisable, tr.Get(1063, "__Static"));
            toolTip1.SetToolTip(btnUValueEnableDisable, tr.Get(1064, "__U Value"));
            toolTip1.SetToolTip(btnEPDDisableEnable, tr.Get(1065, "__EPD"));
            toolTip1.SetToolTip(btnCEEnableDisable, tr.Get(1066, "__CE"));
            toolTip1.SetToolTip(btnTrims, tr.Get(1062, "__Trims"));
            toolTip1.SetToolTip(btnOptions, tr.Get(1059, "__Options"));
            toolTip1.SetToolTip(btnContact, tr.Get(1056, "__Contact"));
            toolTip1.SetToolTip(btnDates, tr.Get(1057, "__Date"));
            toolTip1.SetToolTip(btnComments, tr.Get(1058, "__Comments"));
            toolTip1.SetToolTip(btnPrice, tr.Get(1060, "__Price"));

            // The translator is disposed only if its type implements IDisposable.
            // setJobDescription repeats this pattern.
            if (tr is IDisposable) ((IDisposable)tr).Dispose();
            Presentation.Winforms.Utils.ResumeLayouts(this, true);
        }

        /// <summary>
        /// Disable the Calcultation table description.
        /// </summary>
        protected void Dis_EnableCalcTableFields()
        {
            // The combo box is always enabled and the description field always disabled. Spread
            // enforcement on the main window then follows EnableSpreadEnforcement, and the
            // currency is checked against the calc table. The cast throws if Manager.DlgMain is
            // not a Dlg_WF_Main.
            CBX_CalcTableCode.Enabled = true;
            TXT_CalculTableDescription.Enabled = false;

            ((Dlg_WF_Main)Manager.DlgMain).DisableEnableSpreadEnforcement(EnableSpreadEnforcement);
            CheckCurrencyFromCalculationTable();
        }
        /// <summary>
        /// Return the Job ID of the edited Job
        /// </summary>
        public string GetEditedJobID()
        {
            // The method returns the text shown in lJobSubCode. GC.KeepAlive(this) keeps the
            // control reachable up to this point; most methods and accessors in this file end with
            // the same call.
            var _v = lJobSubCode.Text;

            GC.KeepAlive(this);
            return _v;
        }

        /// <summary>
        /// Read the calculation variable choice names from the ini file
        /// </summary>
        public void ReadIniFile()
        {
            // Both names come from the "CALCULATION_VARIABLES" section of the configuration file,
            // with "" passed as the default. They are stored in the fields behind
            // CalcVarChoiceNameUser and CalcVarChoiceNameSystem.
            calcVarChoiceNameUser = C.HN_ConfigurationFile.GetINIString("CALCULATION_VARIABLES", "CALC_VARS_CHOICE_USER", "");
            calcVarChoiceNameSystem = C.HN_ConfigurationFile.GetINIString("CALCULATION_VARIABLES", "CALC_VARS_CHOICE_SYST", "");

            GC.KeepAlive(this);
        }

        public void setJobDescription(string value)
        {
            // A null or empty value shows the job code in italics in place of a description, and a
            // real value is shown in regular style. CurrentJob must be set for the empty case. A
            // new Font is built on each call, from the current family and size.
            if (string.IsNullOrEmpty(value))
            {
                HN_Translation tr = new HN_Translation("WU_JOBITEM");
                tbDescription.Font = new Font(tbDescription.Font.FontFamily, tbDescription.Font.Size, FontStyle.Italic);
                tbDescription.Text = CurrentJob.Code;

                if (tr is IDisposable) ((IDisposable)tr).Dispose();
            }
            else
            {
                tbDescription.Font = new Font(tbDescription.Font.FontFamily, tbDescription.Font.Size);
                tbDescription.Text = value;
            }

            GC.KeepAlive(this);
        }

        public bool IsSetCalculationTable
        {
            get
            {
                // The result is false when there is no job, when the job pointer is null, or when
                // nrt returns -1. Otherwise nrs is called with 1 before the cost list is read and
                // with 0 after it, and the sequence ends with nrq(..., true). The result is true
                // only when nnc reports a count above zero for a non-null cost list.
                bool _v = false;

                if (CurrentJob != null)
                {
                    unsafe
                    {
                        H_Job* pJob = CurrentJob.GetJob();

                        if (pJob != null)
                        {
                            H_CalculationSelection* pCalcState = Module1.nru(pJob);

                            if (Module1.nrt(pCalcState, 0, Module1.NoError()) != -1)
                            {
                                Module1.nrs(pCalcState, 1);
                                // This fetches nru from the job a second time instead of reusing
                                // pCalcState.
                                H_CostList* pCL = Module1.nrr(Module1.nru(CurrentJob.GetJob()));
                                if (pCL != null)
                                {
                                    _v = Module1.nnc((ho*)pCL) > 0ul;
                                }
                                Module1.nrs(pCalcState, 0);

                                Module1.nrq(pCalcState, true);
                            }
                        }
                    }
                }

                GC.KeepAlive(this);
                return _v;
            }
        }

        /// <summary>
        /// CurrentJob is a plain accessor. The forwarding properties below do not check it for
        /// null, so JobItemUnitPricesCalculated, PricesCalculated and Optimized throw a
        /// NullReferenceException when no job is set.
        /// </summary>
        public HN_Job CurrentJob
        {
            get { return fCurrentJob; }
            set { fCurrentJob = value; }
        }

        /// <summary>
        /// Returns the raw unmanaged pointer held in jobResult, so callers must be in an unsafe
        /// context.
        /// </summary>
        public unsafe H_JobResultHandler* JobResult
        {
            get { return jobResult; }
        }

        public bool JobItemUnitPricesCalculated
        {
            get
            {
                // The flag lives on the job object, not on this control, so it follows whichever
                // job is currently assigned.
                bool _v = CurrentJob.JobItemUnitPricesCalculated;

                GC.KeepAlive(this);
                return _v;
            }
            set
            {
                CurrentJob.JobItemUnitPricesCalculated = value;

                GC.KeepAlive(this);
            }
        }


        public bool PricesCalculated
        {
            get
            {
                bool _v = CurrentJob.PricesCalculated;

                GC.KeepAlive(this);
                return _v;
            }
            set
            {
                // CalcTableFromDbOrLocal sets this to false after switching the calc-table source.
                CurrentJob.PricesCalculated = value;
                GC.KeepAlive(this);
            }
        }

        public bool Optimized
        {
            get
            {
                bool _v = CurrentJob.Optimized;

                GC.KeepAlive(this);
                return _v;
            }
            set { CurrentJob.Optimized = value; }
        }


        /// <summary>
        /// These properties hold the names loaded by ReadIniFile. Setting them only changes the
        /// fields and writes nothing back to the configuration file.
        /// </summary>
        public string CalcVarChoiceNameUser
        {
            get { return calcVarChoiceNameUser; }
            set { calcVarChoiceNameUser = value; }
        }

        public string CalcVarChoiceNameSystem
        {
            get { return calcVarChoiceNameSystem; }
            set { calcVarChoiceNameSystem = value; }
        }

        public void InitComboBoxCalcTable()
        {
            // The items are turned into one array that fills both the item list and the
            // autocomplete source, so both have the same entries in the same order. Both are
            // cleared first, so calling this again does not add duplicates.
            var _list = GetAllCalcTabePrefixAndCode();
            var items = _list.ToArray();

            CBX_CalcTableCode.Items.Clear();
            CBX_CalcTableCode.AutoCompleteListSource.Clear();
            CBX_CalcTableCode.Items.AddRange(items);
            CBX_CalcTableCode.AutoCompleteListSource.AddRange(items);

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Select a calculation table in a CcsAutoCompleteCombobox by name
        /// </summary>
        /// <param name="AComboBox">CcsAutoCompleteCombobox</param>
        /// <param name="aDescription">Description of the calculation table</param>
        /// <returns></returns>
        public bool SelectCalcTableComboBoxItemByCode(UPC.CcsAutoCompleteCombobox AComboBox, string aDescription)
        {
            //Cause in the combobox is a prefix, therefor need a other function to compare
            m_bDeactivateCheckChange = true;
            // While the flag is true, CalcTableFromDbOrLocal skips its switching step. Items are
            // matched on their Id, not their displayed text. Example with Ids A, B, C and "B":
            // counter 0 does not match, counter 1 matches and sets SelectedIndex to 1, and the
            // loop stops. With no match the loop ends when counter reaches Count, returns false
            // and leaves the selection unchanged. An empty list skips the loop.
            int counter = 0;
            bool selected = false;
            if (AComboBox.Items.Count > 0)
            {
                do
                {
                    // The cast throws if an item is not a CcsAutoCompleteComboboxItem.
                    if (((UPC.CcsAutoCompleteComboboxItem)AComboBox.Items[counter]).Id == aDescription)
                    {
                        selected = true;
                        AComboBox.SelectedIndex = counter;
                    }//if
                    counter++;
                    if (counter >= AComboBox.Items.Count) break;
                } while (selected != true);
            }//if
            m_bDeactivateCheckChange = false;
            return selected;
        }

        /// <summary>
        /// Return a CalcTableCode without Prefix
        /// </summary>
        /// <param name="str"> CalcTableCode with the Prefix</param>
        /// <param name="prefix">Return the Prefix</param>
        /// <returns></returns>
        public string GetPrefixAndSubCode(string str, ref string prefix)
        {

            // Examples: "AB/123" sets prefix to "AB" and returns "123". "/123" sets prefix to ""
            // and returns "123". "AB/", "A/B/C" and a string with no slash all return null and
            // leave prefix untouched. A null str throws at Contains.
            if (str.Contains("/"))
            {
                string[] strArr;
                strArr = str.Split('/');
                if (strArr.Length > 2)
                {
                    GC.KeepAlive(this);
                    return null;//Not more than one / is allowed
                }//if
                else if (string.IsNullOrEmpty(strArr[1]))
                {
                    GC.KeepAlive(this);
                    return null;// if no CalcTableCode is used
                }//if

                prefix = strArr[0];
                return strArr[1];//Return only the code
            }//if
            else
            {
                return null;
            }//else 
        }

        /// <summary>
        /// Refresh the shortcut buttons of the panels. The function is for the panels
        /// on the "General" tab page.
        /// </summary>
        /// <param name="which">Panel to be refreshed (can be null to refresh all)</param>
        public unsafe void RefreshExpandablePanelShortcuts(MelneRen.ExpandablePanel which)
        {
            // Passing which as null refreshes every button. The contact button shows as enabled
            // when any one of the eight contact fields is non-empty.
            if (which == null || which == this.epContact)
                SwitchEnabledDisabledImageOnButton(btnContact,
                       !(string.IsNullOrEmpty(txtResponsible.Text)
                         && string.IsNullOrEmpty(lblResponsible.Text)
                         && string.IsNullOrEmpty(txtSalesman.Text)
                         && string.IsNullOrEmpty(lblSalesman.Text)
                         && string.IsNullOrEmpty(tbCustomerID.Text)
                         && string.IsNullOrEmpty(tbArchitectID.Text)
                         && string.IsNullOrEmpty(tbJobID.Text)
                         && string.IsNullOrEmpty(tbBuildingOwnerID.Text)
                        )
                );

            if (which == null || which == this.epDate)
            {
                // new DateTime() is the default DateTime value. A picker counts as set when its
                // value differs from it, and the dates button shows as enabled if any of the three
                // pickers is set.
                System.DateTime nullDateTime = new System.DateTime();
                SwitchEnabledDisabledImageOnButton(btnDates,
                       (dtpOffered.Value != nullDateTime)
                            || (dtpInFabrication.Value != nullDateTime)
                            || (dtpCustomDate.Value != nullDateTime)
                        );
            }


            if (which == null || which == this.epComments)
            {
                // Each editor is cast with as and read with ?., so an editor that is null or of
                // another type counts as empty and cannot throw here.
                SwitchEnabledDisabledImageOnButton(btnComments,
                !(string.IsNullOrEmpty((m_RichTextEditorAccomp as Dlg_WU_RtEditor)?.GetRemarkWithoutRftFormat())
                    && string.IsNullOrEmpty((m_RichTextEditorBefore as Dlg_WU_RtEditor)?.GetRemarkWithoutRftFormat())
                    && string.IsNullOrEmpty((m_RichTextEditorAfter as Dlg_WU_RtEditor)?.GetRemarkWithoutRftFormat())
                    && string.IsNullOrEmpty((m_RichTextEditorRemarks as Dlg_WU_RtEditor)?.GetRemarkWithoutRftFormat())
                )
               );
            }

            // The price button follows whether ouj returns a non-zero value for the job. This
            // reads CurrentJob.GetJob(), so a job must be set whenever the price panel is
            // refreshed.
            if ((which == null || which == this.epPrice))
                SwitchEnabledDisabledImageOnButton(btnPrice,
                    Module1.ouj(Module1.nru(CurrentJob.GetJob())) != 0);

            // The options button is set to enabled on every call, whatever panel was passed.
            SwitchEnabledDisabledImageOnButton(btnOptions, true);
        }

        /// <summary>
        /// This function initialize the state of all 5 panels on the first
        /// tab page. The states are read from the registry (and may have been changed
        /// by the user).
        /// </summary>
        public void InitExpandablePanels()
        {
            // The key under the current user's registry hive holds the stored panel states. If the
            // key does not exist, all five panels are collapsed; otherwise collapseExpandPanels
            // sets each panel from the key.
            RegistryKey rk = Registry.CurrentUser.OpenSubKey("Software\\Telnetix\\Ccs\\Settings\\Dlg_WU_Job");

            if (rk != null)
            {
                this.collapseExpandPanels(rk, epContact);
                this.collapseExpandPanels(rk, epDate);
                this.collapseExpandPanels(rk, epComments);
                this.collapseExpandPanels(rk, epOptions);
                this.collapseExpandPanels(rk, epPrice);
            }
            else
            {
                epContact.Collapse();
                epDate.Collapse();
                epComments.Collapse();
                epOptions.Collapse();
                epPrice.Collapse();
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// On change of CalcTableFromDB-Checkbutton, get the CalcTableCode and Description from local Source or the DB.
        /// </summary>
        public unsafe void CalcTableFromDbOrLocal()
        {
            // SwitchOn is always true, so the first branch runs when m_bCalcTableFromDb is true
            // and the second when it is false.
            bool SwitchOn = true;
            //Only execute the code if it is not forbidden
            if (!m_bDeactivateCheckChange)
            {
                // The flag is set for the duration of the switch, so a nested call, or a combo-box
                // selection made by SelectCalcTableComboBoxItemByCode, skips this block instead of
                // switching again.
                m_bDeactivateCheckChange = true;
                {
                    if (m_bCalcTableFromDb == SwitchOn)
                    {//Only local List
                        // Both branches follow the same sequence: a Module1 call on the job's nru
                        // value, then SaveCalcTableToObjects, then qnu(job, false), then
                        // PricesCalculated set to false. Existing prices are therefore flagged as
                        // not calculated after either switch.
                        Module1.qoa(Module1.nru(CurrentJob.GetJob()), 0);
                        SaveCalcTableToObjects();
                        Module1.qnu(CurrentJob.GetJob(), false);
                        PricesCalculated = false;
                    }//if
                    else
                    {//Get List from DB

                        // Only the database branch shows the wait cursor, restoring it after the
                        // save.
                        Manager.CursorWait();
                        Module1.qnt(Module1.nru(CurrentJob.GetJob()), true);
                        SaveCalcTableToObjects();
                        Module1.qnu(CurrentJob.GetJob(), false);

                        PricesCalculated = false;
                        Manager.CursorDefault();
                    }//else
                }//if
                m_bDeactivateCheckChange = false;

                
            }//if
            // This runs even when the guard skipped the switch, so the field states, spread
            // enforcement and currency check are refreshed on every call.
            Dis_EnableCalcTableFields();
        }
    }
}
#pragma warning restore 1591
