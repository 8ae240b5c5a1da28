/*
 * Edits the dialog's per-country static configuration and the drawing colors of the structural
 * elements shown in its preview pictures. Choosing a country in cbCurrentCountry makes that
 * country's configuration current through the Module1 calls and reloads the controls from it. The
 * reset button rewrites the current configuration and reloads it. Each color has one label whose
 * BackColor is the working value: SaveColors copies the labels into m_GlobalConfig, and LoadColors
 * copies them back and pushes them into the preview picture boxes. The picture-box handlers let
 * the user pick a new color and apply it to the label and to the matching previews in the same
 * step.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Windows.Markup;
using Kernel.dotnet.MathUtils;
using Kernel.dotnet;
using Kernel.dotnet.Error;
using Presentation.Winforms;
using Presentation.WPF;
using Presentation.Model.Velranex;
using Presentation.WPF.SearchAndReplace;
using Presentation.Winforms.Ccs;
using Presentation.Winforms.Translation;
using Presentation.Winforms.GraphicPanel;
using Kernel.dotnet.cli.ReportGenerator;
using Presentation.Winforms.SceneGraphViewer;
using Presentation.Winforms.PrintControl;
using Presentation.Winforms.ReportGenerator;
using Presentation.WPF.InputValidation;
using Presentation.WPF.MergeDataType;
using Presentation.WPF.VariableExpression;
using Presentation.StaticConstruction;
using Kernel.StaticConstruction.FrameworkHelper;

namespace Ccs
{
	public partial class Dlg_WF_StaticsGlobalConfig : Form
    {
        #region Form events

        /// <summary>
        /// Writes the control values back to the objects only when the dialog closes with
        /// DialogResult.Yes. Any other result, such as No or Cancel, closes without calling
        /// SaveControlsToObjects here.
        /// </summary>
        private void Dlg_WF_StaticsGlobalConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (base.DialogResult == DialogResult.Yes)
            {
                SaveControlsToObjects();
            }

        }
        #endregion

        #region TableLc events

        /// <summary>
        /// The three TableLc handlers have empty bodies, so new rows and column changes in that
        /// table start no work in this dialog.
        /// </summary>
        private void TableLcNewRow(object sender, DataTableNewRowEventArgs e)
        {
        }

        private void TableLcRowChanged(object sender, DataColumnChangeEventArgs e)
        {
        }

        private void TableLcRowChanging(object sender, DataColumnChangeEventArgs e)
        {
        }
        #endregion


        #region Sonstige Methoden

        /// <summary>
        /// Formats with the parameterless ToString, which uses the current culture. For example,
        /// 1.5 becomes "1,5" under a German culture and "1.5" under an English one.
        /// </summary>
        private string prindDouble(double val)
        {

            return ((double)val).ToString();
        }

        /// <summary>
        /// SelectionChangeCommitted is raised for selections the user makes, not for changes set in
        /// code. It stores the static-config controls into the current configuration object.
        /// </summary>
        private void cbCurrentCountry_SelectionChangeCommitted(object sender, EventArgs e)
        {
            SaveStaticConfigControlsToObject();
        }

        /// <summary>
        /// Resets the configuration that m_pCurrentConfig points to, then refreshes everything that
        /// shows it. If no configuration is current, the method does nothing, including the color
        /// reset.
        /// </summary>
        private unsafe void btnStaticConfReset_Click(object sender, EventArgs e)
        {
            H_StaticConfig* pRun = m_pCurrentConfig;
            if (pRun != null)
            {
                // Passes default(language_type) as the second argument to Module1.qax.
                Module1.qax(pRun, default(language_type));
                // Reloads the controls from the object just modified by qax, so the dialog shows
                // the values after the reset.
                InitStaticConfigFromObject();
                // Runs the reset-color handler with the same sender and event arguments, as if its
                // button had been clicked.
                btbResetColor_Click(sender, e);
            }
        }

        /// <summary>
        /// Switches the current static configuration to the country now selected in the combo box
        /// and reloads the controls from it.
        /// </summary>
        private unsafe void cbCurrentCountry_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While m_bInitState is set, index changes made during setup are ignored, so filling
            // the combo box does not switch the configuration.
            if (!m_bInitState)
            {
                // Takes the configuration list from m_GlobalConfig; when it is null, the selection
                // change is ignored and m_pCurrentConfig is left as it was.
                H_StaticsConfigList* pConfigs = Module1.qbc(m_GlobalConfig.Config());
                if (pConfigs != null)
                {
                    // The selected item must be a CountryInfo. Its ID is passed to Module1.qaz
                    // together with the list.
                    Module1.qaz(pConfigs, ((CountryInfo)cbCurrentCountry.SelectedItem).ID);
                    // m_pCurrentConfig is only replaced when Module1.qbb returns a non-null result
                    // for the list; otherwise the previous configuration stays current.
                    if (Module1.qbb(pConfigs) != null)
                    {
                        // Later calls, such as the reset button, act on the pointer stored here.
                        m_pCurrentConfig = Module1.qay(Module1.qbb(pConfigs));
                        InitStaticConfigFromObject();
                    }
                }
            }
        }

        /// <summary>
        /// Sets the starting colors: label BackColors for each color setting, and an OldColor for
        /// each preview picture box. It writes nothing to m_GlobalConfig.
        /// </summary>
        private void InitPictures()
        {
            //Die komplette Methode wird ausschließlich für die Zeichnung des Button gebraucht

            Color colYellow = Color.FromArgb(255, 255, 255, 0);

            // Each label's BackColor set here is the value that SaveColors would store, and that
            // the Click helpers would copy into the previews, unless it is changed first.
            lblNodeColor.BackColor = colYellow; 
            Color colGreen = Color.FromArgb(255, 0, 255, 0);//Stäbe, Nicht Ausgelastet
            lblBeamColorValid.BackColor = colGreen; 
            Color colRed = Color.FromArgb(255, 255, 0, 128);//Stäbe, Ausgelastet
            lblBeamColorInvalid.BackColor = colRed;
            Color colTurq = Color.FromArgb(255, 255, 237, 241);
            lblBeamColorNeutral.BackColor = colTurq; 
            Color colOrange = Color.FromArgb(255, 255, 127, 39);
            lblBeamColorNearlyValid.BackColor = colOrange; 
            Color colFHelper = Color.FromArgb(255, 255, 255, 75); //Charakteristische Farbe der Fixed Helper!
            lblFixedJoinOutColor.BackColor = colFHelper;
            Color colBlue = Color.FromArgb(255, 0, 0, 255);
            lblFixedJointColorIn.BackColor = colBlue; 
            Color colBlue2Leer = Color.FromArgb(255, 0, 0, 255);
            lblMovJointColorIn.BackColor = colBlue2Leer; 
            Color colMHelper = Color.FromArgb(255, 255, 255, 75); //Charakteristische Farbe der Fixed Helper!
            lblMovJointColorOut.BackColor = colMHelper; 
            Color colPaneleMarkiert = Color.FromArgb(255, 255, 0, 0);
            lblPanelColorSelected.BackColor = colPaneleMarkiert; 
            Color colPaneleUnmarkiert = Color.FromArgb(255, 150, 215, 250);
            lblPanelColorUnSelected.BackColor = colPaneleUnmarkiert; 
            Color colPlBack = Color.FromArgb(255, 255, 255, 0);
            lblPointLoadColorBack.BackColor = colPlBack; 
            Color colPlPeak = Color.FromArgb(255, 255, 255, 0);
            lblPointLoadColorPeak.BackColor = colPlPeak; 
            Color colLlBack = Color.FromArgb(255, 255, 255, 0);
            lblLineLoadColorArrowBack.BackColor = colLlBack; 
            Color colLlPeak = Color.FromArgb(255, 255, 255, 0);
            lblLineLoadColorPeak.BackColor = colLlPeak; 
            Color colLlBottom = Color.FromArgb(255, 0, 0, 255);
            lblLineLoadColorBottom.BackColor = colLlBottom; 
            Color colFsrminus = Color.FromArgb(255, 10, 30, 50);
            lblFixedSupportColorBottom.BackColor = colFsrminus; 
            Color colRotcircle = Color.FromArgb(255, 255, 0, 0);
            lblSupportFixedColorTop.BackColor = colRotcircle; 
            Color colBluecircle = Color.FromArgb(255, 255, 255, 75);
            lblSupportFixedColorMiddle.BackColor = colBluecircle; 



            Color colSUoben = Color.FromArgb(255, 10, 30, 50);
            lblSupportMovableColorBottom.BackColor = colSUoben; 
            Color colSUkreis = Color.FromArgb(255, 0, 0, 255);
            lblSupportMovableColorCircles.BackColor = colSUkreis; 
            Color colSMitte = Color.FromArgb(255, 255, 255, 75);
            lblSupportMovableColorMiddle.BackColor = colSMitte; 
            Color colSUunten = Color.FromArgb(255, 255, 0, 0);
            lblSupportMovableColorTop.BackColor = colSUunten; 

            //Beams
            Color def1 = Color.FromArgb(255, 0, 255, 0);
            // Every beam preview gets the same OldColor, opaque pure green (0, 255, 0).
            pbBeam1.OldColor = def1; 
            Color def2 = Color.FromArgb(255, 0, 255, 0);
            pbBeam2.OldColor = def2; 
            Color def3 = Color.FromArgb(255, 0, 255, 0);
            pbBeam10.OldColor = def3; 
            Color def4 = Color.FromArgb(255, 0, 255, 0);
            pbBeam4.OldColor = def4; 
            Color def5 = Color.FromArgb(255, 0, 255, 0);
            pbBeam5.OldColor = def5; 
            Color def6 = Color.FromArgb(255, 0, 255, 0);
            pbBeam6.OldColor = def6; 
            Color def7 = Color.FromArgb(255, 0, 255, 0);
            pbBeam7.OldColor = def7; 
            Color def8 = Color.FromArgb(255, 0, 255, 0);
            pbBeam8.OldColor = def8; 
            Color def9 = Color.FromArgb(255, 0, 255, 0);
            pbBeam9.OldColor = def9; 
            Color def10 = Color.FromArgb(255, 0, 255, 0);
            pbBeam11.OldColor = def10; 
            Color def11 = Color.FromArgb(255, 0, 255, 0);
            pbBeam12.OldColor = def11;
            
            //Joints

            Color colJFIn = Color.Blue;
            // The two inner joint boxes get plain blue, and the four outer joint boxes get the
            // same yellow (255, 255, 75).
            pbFixedJointInner.OldColor = colJFIn; 
            Color colJMIn = Color.Blue;
            pbMovableJointInner.OldColor = colJMIn; 
            Color colJFL = Color.FromArgb(255, 255, 255, 75);
            pbJointFixedLeft.OldColor = colJFL; 
            Color colJFR = Color.FromArgb(255, 255, 255, 75);
            pbJointFixedRight.OldColor = colJFR; 
            Color colJML = Color.FromArgb(255, 255, 255, 75);
            pbJointMovableLeft.OldColor = colJML; 
            Color colJMR = Color.FromArgb(255, 255, 255, 75);
            pbJointMovableRight.OldColor = colJMR;
            
            //Supports

            Color colSBFR = Color.FromArgb(255, 10, 30, 50);
            // For supports, the bottoms get (10, 30, 50), the triangles get yellow (255, 255, 75),
            // the circles get blue and the peaks get red.
            pbFixedSupportBottom.OldColor = colSBFR; 
            Color bcolSBMR = Color.FromArgb(255, 10, 30, 50);
            pbMovableSupportBottom.OldColor = bcolSBMR; 
            Color colSTFM = Color.FromArgb(255, 255, 255, 75);
            pbFixedSupportTriangle.OldColor = colSTFM; 
            Color colSUNM = Color.FromArgb(255, 255, 255, 75);
            pbMovableSupportTriangle.OldColor = colSUNM; 
            Color colSMCL = Color.Blue;
            pbMovableSupportCircle1.OldColor = colSMCL; 
            Color colSMCR = Color.Blue;
            pbMovableSupportCircle2.OldColor = colSMCR; 
            Color colSMPCRed = Color.Red;
            pbMovableSupportPeak.OldColor = colSMPCRed; 
            Color colSFPCRed = Color.Red;
            pbFixedSupportPeak.OldColor = colSFPCRed;
            
            //Nodes

            Color nodea1 = Color.Yellow;
            // All ten node previews start with the same OldColor, Color.Yellow.
            pbNode1.OldColor = nodea1; 
            Color nodea2 = Color.Yellow;
            pbNode2.OldColor = nodea2; 
            Color nodea3 = Color.Yellow;
            pbNode3.OldColor = nodea3; 
            Color nodea4 = Color.Yellow;
            pbNode4.OldColor = nodea4; 
            Color nodea5 = Color.Yellow;
            pbNode5.OldColor = nodea5; 
            Color nodea6 = Color.Yellow;
            pbNode6.OldColor = nodea6; 
            Color nodea7 = Color.Yellow;
            pbNode7.OldColor = nodea7; 
            Color nodea8 = Color.Yellow;
            pbNode8.OldColor = nodea8; 
            Color nodea9 = Color.Yellow;
            pbNode9.OldColor = nodea9; 
            Color nodea10 = Color.Yellow;
            pbNode10.OldColor = nodea10;

            //LineLoads

            Color Ha1 = Color.Yellow;
            // The line-load arrow backs and peaks all start yellow, and the line-load bottom
            // starts blue.
            pbLineLoadArrowBack1.OldColor = Ha1; 
            Color Ha2 = Color.Yellow;
            pbLineLoadArrowBack2.OldColor = Ha2; 
            Color Ha3 = Color.Yellow;
            pbLineLoadArrowBack3.OldColor = Ha3; 
            Color Ha4 = Color.Yellow;
            pbLineLoadArrowBack4.OldColor = Ha4; 
            Color PS1 = Color.Yellow;
            pbLineLoadArrowPeak1.OldColor = PS1; 
            Color PS2 = Color.Yellow;
            pbLineLoadArrowPeak2.OldColor = PS2; 
            Color PS3 = Color.Yellow;
            pbLineLoadArrowPeak.OldColor = PS3; 
            Color PS4 = Color.Yellow;
            pbLineLoadArrowPeak4.OldColor = PS4; 
            Color HL = Color.Blue;
            pbLineLoadBottom.OldColor = HL;
            
            //PointLoads

            Color colPLARLBA = Color.Yellow;
            // Both point-load previews start with Color.Yellow as their OldColor.
            pbPointLoadArrowBack.OldColor = colPLARLBA;
            Color colPLP = Color.Yellow;
            pbPointLoadPeak.OldColor = colPLP;
            
            //Panels

            Color colP1 = Color.FromArgb(255, 150, 215, 250);
            // All six panel previews start with the light blue (150, 215, 250), the same value
            // given to lblPanelColorUnSelected above.
            pbPanel1.OldColor = colP1;
            Color colP2 = Color.FromArgb(255, 150, 215, 250);
            pbPanel2.OldColor = colP2;
            Color colP3 = Color.FromArgb(255, 150, 215, 250);
            pbPanel3.OldColor = colP3;
            Color colP4 = Color.FromArgb(255, 150, 215, 250);
            pbPanel4.OldColor = colP4;
            Color colP5 = Color.FromArgb(255, 150, 215, 250);
            pbPanel5.OldColor = colP5;
            Color colP6 = Color.FromArgb(255, 150, 215, 250);
            pbPanel6.OldColor = colP6;
        }

        private void pictureBox4_Click(object sender, EventArgs e)
        {

        }

        private void pictureBox8_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Invalidate() without arguments repaints only the form's own surface, not its child
        /// controls.
        /// </summary>
        private void tabContConfig_Click(object sender, EventArgs e)
        {
            Invalidate();
        }

        /// <summary>
        /// Reads each color only from its label's BackColor and passes it to the matching
        /// m_GlobalConfig setter. The picture-box previews are not consulted, so a color reaches
        /// the configuration only if its label was updated.
        /// </summary>
        private void SaveColors()
        {
            //Farben der Ausgelasteten Stäbe
            Color color = lblBeamColorInvalid.BackColor;
            // Nothing is validated on the way: whatever color the label holds, including one taken
            // straight from a ColorDialog, is stored as it is.
            m_GlobalConfig.SetBeamInvalidColor(color);

            //Farben der Nicht Ausgelasteten Stäbe
            color = lblBeamColorValid.BackColor;
            m_GlobalConfig.SetBeamValidColor(color);

            //Farbes der fast Ausgelasteten Stäbe (grenzwertig)
            color = lblBeamColorNearlyValid.BackColor;
            m_GlobalConfig.SetBeamNearlyValidColor(color);

            // Farben der Neutralen Stäbe

            color = lblBeamColorNeutral.BackColor;
            m_GlobalConfig.SetBeamNeutralColor(color);

            // Farben der Knoten
            color = lblNodeColor.BackColor;
            m_GlobalConfig.SetNodeColor(color);

            // Farben der Panels
            color = lblPanelColorSelected.BackColor;
            m_GlobalConfig.SetPanelSelectedColor(color);

            // Farben der Panels
            color = lblPanelColorUnSelected.BackColor;
            m_GlobalConfig.SetPanelUnselectedColor(color);

            // Fixed Joint Inner Rectangle
            color = lblFixedJointColorIn.BackColor;
            m_GlobalConfig.SetJointFixedInnerRectangleColor(color);

            // Fixed Joint Outer Rectangles
            color = lblFixedJoinOutColor.BackColor;
            m_GlobalConfig.SetJointFixedRectanglesColor(color);

            // Movable Joint Inner Circle
            color = lblMovJointColorIn.BackColor;
            m_GlobalConfig.SetJointMovableInnerCircleColor(color);

            // Movable Joint Outer Rectangle
            color = lblMovJointColorOut.BackColor;
            m_GlobalConfig.SetMovableJointRectangleColor(color);

            // Support Movable Circles
            color = lblSupportMovableColorCircles.BackColor;
            m_GlobalConfig.SetSupportMovableCirclesColor(color);

            //Movable Support Bottom
            color = lblSupportMovableColorBottom.BackColor;
            m_GlobalConfig.SetMovableSupportRectangleColor(color);

            //Movable Support Middle
            color = lblSupportMovableColorMiddle.BackColor;
            m_GlobalConfig.SetMovableSupportTriangleColor(color);

            //Movable Support Top
            color = lblSupportMovableColorTop.BackColor;
            m_GlobalConfig.SetMovableSupportTopColor(color);

            //Fixed Support Bottom
            color = lblFixedSupportColorBottom.BackColor;
            m_GlobalConfig.SetFixedSupportRectangleColor(color);

            //Fixed Support Middle
            color = lblSupportFixedColorMiddle.BackColor;
            m_GlobalConfig.SetFixedSupportTriangleColor(color);

            //Fixed Support Top
            color = lblSupportFixedColorTop.BackColor;
            m_GlobalConfig.SetFixedSupportTopColor(color);

            //PointLoad Back
            color = lblPointLoadColorBack.BackColor;
            m_GlobalConfig.SetPointLoadBackColor(color);

            //Point load Peak
            color = lblPointLoadColorPeak.BackColor;
            m_GlobalConfig.SetPointLoadPeakColor(color);

            //Line Load Arrow Back
            color = lblLineLoadColorArrowBack.BackColor;
            m_GlobalConfig.SetLineLoadArrowBackColor(color);

            //Line Load Arrow Peak
            color = lblLineLoadColorPeak.BackColor;
            m_GlobalConfig.SetLineLoadArrowPeakColor(color);

            //Line Load Back
            color = lblLineLoadColorBottom.BackColor;
            m_GlobalConfig.SetLineLoadBackColor(color);
        }

        /// <summary>
        /// Does the reverse of SaveColors: it fills the labels from m_GlobalConfig, then recolors
        /// the previews from those labels and marks boxes for repainting.
        /// </summary>
        private void LoadColors()
        {
            //Farbe der Nodes
            Color color = m_GlobalConfig.GetNodeColor();
            // Labels must be assigned before the Click helpers below run, because those helpers
            // read their color from the labels.
            lblNodeColor.BackColor = color;

            //Farben der Stäbe
            color = m_GlobalConfig.GetBeamValidColor();
            lblBeamColorValid.BackColor = color;

            color = m_GlobalConfig.GetBeamInvalidColor();
            lblBeamColorInvalid.BackColor = color;

            color = m_GlobalConfig.GetBeamNeutralColor();
            lblBeamColorNeutral.BackColor = color;

            color = m_GlobalConfig.GetBeamNearlyValidColor();
            lblBeamColorNearlyValid.BackColor = color;

            //Farben Fixed Joint
            color = m_GlobalConfig.GetJointFixedRectanglesColor();
            lblFixedJoinOutColor.BackColor = color;

            color = m_GlobalConfig.GetJointFixedInnerRectangleColor();
            lblFixedJointColorIn.BackColor = color;

            color = m_GlobalConfig.GetJointMovableInnerCircleColor();
            lblMovJointColorIn.BackColor = color;
            
            //Farben Movable Joint
            color = m_GlobalConfig.GetMovableJointRectangleColor();
            lblMovJointColorOut.BackColor = color;

            color = m_GlobalConfig.GetPanelSelectedColor();
            lblPanelColorSelected.BackColor = color;


            color = m_GlobalConfig.GetPanelUnselectedColor();
            lblPanelColorUnSelected.BackColor = color;


            //Farben Point Loads
            color = m_GlobalConfig.GetPointLoadBackColor();
            lblPointLoadColorBack.BackColor = color;

            color = m_GlobalConfig.GetPointLoadPeakColor();
            lblPointLoadColorPeak.BackColor = color;


            //Farben Line Load
            color = m_GlobalConfig.GetLineLoadArrowBackColor();
            lblLineLoadColorArrowBack.BackColor = color;

            color = m_GlobalConfig.GetLineLoadArrowPeakColor();
            lblLineLoadColorPeak.BackColor = color;

            color = m_GlobalConfig.GetLineLoadBackColor();
            lblLineLoadColorBottom.BackColor = color;

            //Farben Support Fixed
            color = m_GlobalConfig.GetFixedSupportRectangleColor();
            lblFixedSupportColorBottom.BackColor = color;


            color = m_GlobalConfig.GetFixedSupportTopColor();
            lblSupportFixedColorTop.BackColor = color;


            color = m_GlobalConfig.GetFixedSupportTriangleColor();
            lblSupportFixedColorMiddle.BackColor = color;


            //Farben Movable Support
            color = m_GlobalConfig.GetMovableSupportRectangleColor();
            lblSupportMovableColorBottom.BackColor = color;


            color = m_GlobalConfig.GetSupportMovableCirclesColor();
            lblSupportMovableColorCircles.BackColor = color;


            color = m_GlobalConfig.GetMovableSupportTriangleColor();
            lblSupportMovableColorMiddle.BackColor = color;


            color = m_GlobalConfig.GetMovableSupportTopColor();
            lblSupportMovableColorTop.BackColor = color;

            //PictureBox neu zeichnen

            ClickNode();
            // Each parameterless Click helper copies one label's color into its group of picture
            // boxes. For example, if GetNodeColor returned red, ClickNode sets pbNode1 to pbNode10
            // to red.
            ClickBeams();
            ClickJointOuter();
            ClickLoadsPeak();
            ClickArrowBack();
            ClickFixedJointInner();
            ClickMovableInner();
            ClickSupportBottom();
            ClickSupportMiddle();
            ClickSupportCircles();
            ClickSupportTop();
            ClickLineLoadsPeak();
            ClickLineLoadArrowBack();
            ClickMovJointOuter();
            ClickMovSupportBottom();
            ClickMovSupportMiddle();
            ClickMovSupportTop();
            ClickPanelUnselected();
            ClickPanelSelected();
            ClickLineLoadBack();
            ClickBeamsValid();
            ClickBeamsNearlyValid();

            //Invalide Controls, damit Picturebox auch wirklich auf die neuen Farben gezeichnet werden
            InvalidateControls();
        }

        /// <summary>
        /// Requests a repaint of the beam, node and joint previews and of the two support peaks.
        /// Other previews, such as panels and loads, are not invalidated here.
        /// </summary>
        private void InvalidateControls()
        {
            //Invalidate PictureBoxes -> zeichnen mit neuer Farbe

            //Stäbe
            pbBeam1.Invalidate();
            pbBeam2.Invalidate();
            pbBeam10.Invalidate();
            pbBeam4.Invalidate();
            pbBeam5.Invalidate();
            pbBeam6.Invalidate();
            pbBeam7.Invalidate();
            pbBeam8.Invalidate();
            pbBeam9.Invalidate();
            pbBeam11.Invalidate();
            pbBeam12.Invalidate();

            //Nodes
            pbNode1.Invalidate();
            pbNode2.Invalidate();
            pbNode3.Invalidate();
            pbNode4.Invalidate();
            pbNode5.Invalidate();
            pbNode6.Invalidate();
            pbNode7.Invalidate();
            pbNode8.Invalidate();
            pbNode9.Invalidate();
            pbNode10.Invalidate();

            //Joints
            pbFixedJointInner.Invalidate();
            pbJointFixedLeft.Invalidate();
            pbJointFixedRight.Invalidate();
            pbJointMovableLeft.Invalidate();
            pbJointMovableRight.Invalidate();
            pbMovableJointInner.Invalidate();

            //Supports
            pbFixedSupportPeak.Invalidate();
            // Invalidate only queues a repaint; the boxes are redrawn on the next paint cycle with
            // the colors set through SetColor.
            pbMovableSupportPeak.Invalidate();

        }

        //Colors 
        private void ClickNode()
        {
            // Pushes the label's current node color to all ten node previews without opening a
            // dialog. LoadColors uses this form.
            Color col = lblNodeColor.BackColor;

            pbNode1.SetColor(col);
            pbNode2.SetColor(col);
            pbNode3.SetColor(col);
            pbNode4.SetColor(col);
            pbNode5.SetColor(col);
            pbNode6.SetColor(col);
            pbNode7.SetColor(col);
            pbNode8.SetColor(col);
            pbNode9.SetColor(col);
            pbNode10.SetColor(col);
        }

        /// <summary>
        /// Lets the user pick a node color. A cancelled dialog leaves the label and the previews
        /// unchanged.
        /// </summary>
        private void ClickNode(object sender, EventArgs e)
        {
            ColorDialog dlg = new ColorDialog();

            // ShowDialog blocks until the user closes the color picker.
            DialogResult res = dlg.ShowDialog();

            if (res == DialogResult.Cancel)
                return;

            Color col = dlg.Color;

            // The label is updated first because it is the value SaveColors later stores.
            // Recoloring only the previews would not be saved.
            lblNodeColor.BackColor = col;

            //Colored the Buttons
            pbNode1.SetColor(col);
            pbNode2.SetColor(col);
            pbNode3.SetColor(col);
            pbNode4.SetColor(col);
            pbNode5.SetColor(col);
            pbNode6.SetColor(col);
            pbNode7.SetColor(col);
            pbNode8.SetColor(col);
            pbNode9.SetColor(col);
            pbNode10.SetColor(col);

            // Without this call, the recolored node boxes could keep showing their old color until
            // they are next repainted.
            InvalidateControls();

            // Disposes the dialog on the path where a color was accepted.
            dlg.Dispose();
        }

        //Stäbe

        private void ClickBeams()
        {
            // The neutral beam color applies only to pbBeam6, pbBeam7 and pbBeam10. The other beam
            // previews are left alone.
            Color col = lblBeamColorNeutral.BackColor;

            pbBeam6.SetColor(col);
            pbBeam7.SetColor(col);
            pbBeam10.SetColor(col);
        }

        /// <summary>
        /// Applies a chosen neutral beam color to lblBeamColorNeutral and to the same three beam
        /// previews as the parameterless ClickBeams.
        /// </summary>
        private void ClickBeams(object sender, EventArgs e)
        {
            ColorDialog dlg = new ColorDialog();

            DialogResult res = dlg.ShowDialog();

            if (res == DialogResult.Cancel)
                return;

            Color col = dlg.Color;

            lblBeamColorNeutral.BackColor = col;

            pbBeam6.SetColor(col);
            pbBeam7.SetColor(col);
            pbBeam10.SetColor(col);

            InvalidateControls();

            dlg.Dispose();
        }

        //Joints

        private void ClickJointOuter()
        {
            // The outer joint color applies to the left and right fixed-joint boxes.
            Color col = lblFixedJoinOutColor.BackColor;

            pbJointFixedRight.SetColor(col);
            pbJointFixedLeft.SetColor(col);
        }

        /// <summary>
        /// Lets the user pick the outer color for fixed joints. The new color goes to
        /// lblFixedJoinOutColor and to both outer fixed-joint previews, and Cancel leaves
        /// everything unchanged.
        /// </summary>
        private void ClickJointOuter(object sender, EventArgs e)
        {
            ColorDialog dlg = new ColorDialog();

            DialogResult res = dlg.ShowDialog();

            if (res == DialogResult.Cancel)
                return;

            Color col = dlg.Color;

            lblFixedJoinOutColor.BackColor = col;

            pbJointFixedRight.SetColor(col);
            pbJointFixedLeft.SetColor(col);

            InvalidateControls();

            dlg.Dispose();
        }


        //PointLoads

        private void ClickLoadsPeak()
        {
            // The point-load peak color has a single preview, pbPointLoadPeak.
            Color col = lblPointLoadColorPeak.BackColor;

            pbPointLoadPeak.SetColor(col);
        }

        /// <summary>
        /// Lets the user pick the point-load peak color. The color goes to the label and to the one
        /// peak preview, and InvalidateControls is then called.
        /// </summary>
        private void ClickLoadsPeak(object sender, EventArgs e)
        {
            ColorDialog dlg = new ColorDialog();

            DialogResult res = dlg.ShowDialog();

            if (res == DialogResult.Cancel)
                return;

            Color col = dlg.Color;

            lblPointLoadColorPeak.BackColor = col;

            pbPointLoadPeak.SetColor(col);

            InvalidateControls();

            dlg.Dispose();
        }

        private void ClickArrowBack()
        {
            // The point-load arrow back color is taken from lblPointLoadColorBack and applied to
            // pbPointLoadArrowBack only.
            Color col = lblPointLoadColorBack.BackColor;

            pbPointLoadArrowBack.SetColor(col);
        }

        /// <summary>
        /// Lets the user pick the point-load arrow back color. The color goes to
        /// lblPointLoadColorBack and its single preview, and a cancelled dialog returns before
        /// either is touched.
        /// </summary>
        private void ClickArrowBack(object sender, EventArgs e)
        {
            ColorDialog dlg = new ColorDialog();

            DialogResult res = dlg.ShowDialog();

            if (res == DialogResult.Cancel)
                return;

            Color col = dlg.Color;

            lblPointLoadColorBack.BackColor = col;

            pbPointLoadArrowBack.SetColor(col);

            InvalidateControls();

            dlg.Dispose();
        }


        //Joints

        private void ClickFixedJointInner()
        {
            // The inner fixed-joint color goes only to pbFixedJointInner, which InvalidateControls
            // does repaint.
            Color col = lblFixedJointColorIn.BackColor;

            pbFixedJointInner.SetColor(col);
        }

        /// <summary>
        /// Lets the user pick the inner fixed-joint color. It updates lblFixedJointColorIn first,
        /// so SaveColors picks it up, and then the single inner preview.
        /// </summary>
        private void ClickFixedJointInner(object sender, EventArgs e)
        {
            ColorDialog dlg = new ColorDialog();

            DialogResult res = dlg.ShowDialog();

            if (res == DialogResult.Cancel)
                return;

            Color col = dlg.Color;

            lblFixedJointColorIn.BackColor = col;

            pbFixedJointInner.SetColor(col);

            InvalidateControls();

            dlg.Dispose();
        }

        private void ClickMovableInner()
        {
            // The inner movable-joint color is read from lblMovJointColorIn and applied only to
            // pbMovableJointInner.
            Color col = lblMovJointColorIn.BackColor;

            pbMovableJointInner.SetColor(col);
        }
        #endregion
    }
}
