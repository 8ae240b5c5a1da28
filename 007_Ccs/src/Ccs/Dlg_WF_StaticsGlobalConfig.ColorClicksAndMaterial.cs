/*
 * Lets the user pick display colors and material values in the statics configuration form. Most
 * colors come as a pair of methods. The event handler opens a ColorDialog, stores the chosen color
 * as a label's BackColor, pushes it to one or more preview controls through SetColor, and then
 * calls InvalidateControls. The parameterless overload of the same name re-applies the label's
 * current BackColor to those same previews. The reset handler writes default ARGB values into the
 * labels and then calls the overloads, so the labels act as the stored settings that the previews
 * follow. The rest handles radio-button toggles, numeric checks on material grid cells,
 * decimal-separator normalisation and disposal.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using MelneRen;
using System.Globalization;

using Kernel.dotnet.Translation;

namespace Ccs
{
    public partial class Dlg_WF_StaticsGlobalConfig : System.Windows.Forms.Form
    {

      /// <summary>
      /// Sets the inner color of the movable joint. If the dialog is cancelled, the method returns
      /// before any label or preview is touched.
      /// </summary>
      private void ClickMovableInner(object sender, System.EventArgs e)
      {
        ColorDialog colorMovableInner =new ColorDialog();

        if(colorMovableInner.ShowDialog() == DialogResult.Cancel)
          return;
        // The label's BackColor is the value the reset path reads back, so it must be written
        // along with the preview.
        this.lblMovJointColorIn.BackColor=colorMovableInner.Color;
        pbMovableJointInner.SetColor(colorMovableInner.Color);
        // Called after SetColor so the previews are redrawn with the new color.
        InvalidateControls();
        colorMovableInner.Dispose();
      }

      /// <summary>
      /// Re-applies the bottom color of the fixed support from its label, without a dialog. The
      /// reset handler relies on this after it rewrites the label.
      /// </summary>
      private void ClickSupportBottom()
      {
        pbFixedSupportBottom.SetColor(lblFixedSupportColorBottom.BackColor);
      }

      /// <summary>
      /// Chooses the bottom color of the fixed support; the label and the one preview get the same
      /// value.
      /// </summary>
      private void ClickSupportBottom(object sender, System.EventArgs e)
      {
        ColorDialog colorFixSupportBottom =new ColorDialog();
        
        if(colorFixSupportBottom.ShowDialog() == DialogResult.Cancel)
          return;
        this.lblFixedSupportColorBottom.BackColor=colorFixSupportBottom.Color;
        pbFixedSupportBottom.SetColor(colorFixSupportBottom.Color);
        InvalidateControls();
        colorFixSupportBottom.Dispose();
      }


      /// <summary>
      /// Copies the label color to the triangle preview of the fixed support.
      /// </summary>
      private void ClickSupportMiddle()
      {
        pbFixedSupportTriangle.SetColor(lblSupportFixedColorMiddle.BackColor);
      }

      /// <summary>
      /// Chooses the middle color of the fixed support, which only the triangle preview shows.
      /// </summary>
      private void ClickSupportMiddle(object sender, System.EventArgs e)
      {
        ColorDialog colorFixSupportMiddle =new ColorDialog();
        
        if(colorFixSupportMiddle.ShowDialog() == DialogResult.Cancel)
          return;
        this.lblSupportFixedColorMiddle.BackColor=colorFixSupportMiddle.Color;
        pbFixedSupportTriangle.SetColor(colorFixSupportMiddle.Color);
        InvalidateControls();
        colorFixSupportMiddle.Dispose();
      }
          
      /// <summary>
      /// Both circle previews of the movable support share one label color, so they always end up
      /// the same.
      /// </summary>
      private void ClickSupportCircles()
      {
        pbMovableSupportCircle1.SetColor(lblSupportMovableColorCircles.BackColor);
        pbMovableSupportCircle2.SetColor(lblSupportMovableColorCircles.BackColor);;
      }

      /// <summary>
      /// One choice colors both circle previews of the movable support and the single label they
      /// share.
      /// </summary>
      private void ClickSupportCircles(object sender, System.EventArgs e)
      {
        ColorDialog colorFixSupportCircle =new ColorDialog();
        
        if(colorFixSupportCircle.ShowDialog() == DialogResult.Cancel)
          return;
        this.lblSupportMovableColorCircles.BackColor=colorFixSupportCircle.Color;
        pbMovableSupportCircle1.SetColor(colorFixSupportCircle.Color);
        pbMovableSupportCircle2.SetColor(colorFixSupportCircle.Color);
        InvalidateControls();
        colorFixSupportCircle.Dispose();
      }

      /// <summary>
      /// Re-applies the top color of the fixed support to its peak preview.
      /// </summary>
      private void ClickSupportTop()
      {
        pbFixedSupportPeak.SetColor(lblSupportFixedColorTop.BackColor);
      }

      /// <summary>
      /// Chooses the top color of the fixed support and shows it on the peak preview.
      /// </summary>
      private void ClickSupportTop(object sender, System.EventArgs e)
      {
        ColorDialog colorFixSupportPeak =new ColorDialog();
        
        if(colorFixSupportPeak.ShowDialog() == DialogResult.Cancel)
          return;
        this.lblSupportFixedColorTop.BackColor=colorFixSupportPeak.Color;
        pbFixedSupportPeak.SetColor(colorFixSupportPeak.Color);
        InvalidateControls();
        colorFixSupportPeak.Dispose();
      }

      /// <summary>
      /// Four line-load arrow-peak previews share one label color. The third is named
      /// pbLineLoadArrowPeak with no digit, and it is still one of the four set here.
      /// </summary>
      private void ClickLineLoadsPeak()
      {
        pbLineLoadArrowPeak1.SetColor(lblLineLoadColorPeak.BackColor);
        pbLineLoadArrowPeak2.SetColor(lblLineLoadColorPeak.BackColor);
        pbLineLoadArrowPeak.SetColor(lblLineLoadColorPeak.BackColor);
        pbLineLoadArrowPeak4.SetColor(lblLineLoadColorPeak.BackColor);
      }

      /// <summary>
      /// Applies one picked color to all four line-load arrow-peak previews. These must stay in
      /// step with the parameterless overload above.
      /// </summary>
      private void ClickLineLoadsPeak(object sender, System.EventArgs e)
      {
        ColorDialog colorLineLoadPeak =new ColorDialog();
        
        if(colorLineLoadPeak.ShowDialog() == DialogResult.Cancel)
          return;
        this.lblLineLoadColorPeak.BackColor=colorLineLoadPeak.Color;
        pbLineLoadArrowPeak1.SetColor(colorLineLoadPeak.Color);
        pbLineLoadArrowPeak2.SetColor(colorLineLoadPeak.Color);
        pbLineLoadArrowPeak.SetColor(colorLineLoadPeak.Color);
        pbLineLoadArrowPeak4.SetColor(colorLineLoadPeak.Color);
        InvalidateControls();
        colorLineLoadPeak.Dispose();
      }

      /// <summary>
      /// Copies the arrow-back label color to all four line-load arrow-back previews.
      /// </summary>
      private void ClickLineLoadArrowBack()
      {
        pbLineLoadArrowBack1.SetColor(lblLineLoadColorArrowBack.BackColor);
        pbLineLoadArrowBack2.SetColor(lblLineLoadColorArrowBack.BackColor);
        pbLineLoadArrowBack3.SetColor(lblLineLoadColorArrowBack.BackColor);
        pbLineLoadArrowBack4.SetColor(lblLineLoadColorArrowBack.BackColor);
      }

      /// <summary>
      /// Chooses the shaft color of the line-load arrows and sets it on the four arrow-back
      /// previews.
      /// </summary>
      private void ClickLineLoadArrowBack(object sender, System.EventArgs e)
      {
        ColorDialog colorLineLoadArrowBack =new ColorDialog();
        
        if(colorLineLoadArrowBack.ShowDialog() == DialogResult.Cancel)
          return;
        this.lblLineLoadColorArrowBack.BackColor=colorLineLoadArrowBack.Color;
        pbLineLoadArrowBack1.SetColor(colorLineLoadArrowBack.Color);
        pbLineLoadArrowBack2.SetColor(colorLineLoadArrowBack.Color);
        pbLineLoadArrowBack3.SetColor(colorLineLoadArrowBack.Color);
        pbLineLoadArrowBack4.SetColor(colorLineLoadArrowBack.Color);
        InvalidateControls();
        colorLineLoadArrowBack.Dispose();
      }
    /// <summary>
    /// The left and right movable joint previews share the outer color taken from the label.
    /// </summary>
    private void ClickMovJointOuter()
    {
      pbJointMovableLeft.SetColor(lblMovJointColorOut.BackColor);
      pbJointMovableRight.SetColor(lblMovJointColorOut.BackColor);
    }

    /// <summary>
    /// Chooses the outer color of the movable joint. Both the left and right previews get it, so
    /// they never differ.
    /// </summary>
    private void ClickMovJointOuter(object sender, System.EventArgs e)
    {
      ColorDialog colorMovJointOuter = new ColorDialog();

      if (colorMovJointOuter.ShowDialog() == DialogResult.Cancel)
        return;
      this.lblMovJointColorOut.BackColor = colorMovJointOuter.Color;
      pbJointMovableLeft.SetColor(colorMovJointOuter.Color);
      pbJointMovableRight.SetColor(colorMovJointOuter.Color);
      InvalidateControls();
      colorMovJointOuter.Dispose();
    }

     /// <summary>
     /// Re-applies the bottom color of the movable support from its label.
     /// </summary>
     private void ClickMovSupportBottom()
    {
      pbMovableSupportBottom.SetColor(lblSupportMovableColorBottom.BackColor);
    }

    /// <summary>
    /// Chooses the bottom color of the movable support and mirrors it on the label and the preview.
    /// </summary>
    private void ClickMovSupportBottom(object sender, System.EventArgs e)
    {
      ColorDialog colorMovSupportBottom =new ColorDialog();
        
      if(colorMovSupportBottom.ShowDialog() == DialogResult.Cancel)
        return;
      this.lblSupportMovableColorBottom.BackColor=colorMovSupportBottom.Color;
      pbMovableSupportBottom.SetColor(colorMovSupportBottom.Color);
      InvalidateControls();
      colorMovSupportBottom.Dispose();
    }

    /// <summary>
    /// Copies the middle color of the movable support to its triangle preview.
    /// </summary>
    private void ClickMovSupportMiddle()
    {
      pbMovableSupportTriangle.SetColor(lblSupportMovableColorMiddle.BackColor);
      
    }
    /// <summary>
    /// Chooses the middle color of the movable support.
    /// </summary>
    private void ClickMovSupportMiddle(object sender, System.EventArgs e)
    {
      ColorDialog colorMovSupportMiddle =new ColorDialog();
        
      if(colorMovSupportMiddle.ShowDialog() == DialogResult.Cancel)
        return;
      this.lblSupportMovableColorMiddle.BackColor=colorMovSupportMiddle.Color;
      pbMovableSupportTriangle.SetColor(colorMovSupportMiddle.Color);
      InvalidateControls();
      colorMovSupportMiddle.Dispose();
    }

    /// <summary>
    /// Re-applies the top color of the movable support to its peak preview.
    /// </summary>
    private void ClickMovSupportTop()
    {
      pbMovableSupportPeak.SetColor(lblSupportMovableColorTop.BackColor);
      
    }

    /// <summary>
    /// Chooses the top color of the movable support.
    /// </summary>
    private void ClickMovSupportTop(object sender, System.EventArgs e)
    {
      ColorDialog colorMovSupportTop =new ColorDialog();
        
      if(colorMovSupportTop.ShowDialog() == DialogResult.Cancel)
        return;
      this.lblSupportMovableColorTop.BackColor=colorMovSupportTop.Color;
      pbMovableSupportPeak.SetColor(colorMovSupportTop.Color);
      InvalidateControls();
      colorMovSupportTop.Dispose();
    }

    /// <summary>
    /// Panels 2, 4 and 6 show the unselected color. The odd-numbered panels use the selected color,
    /// so the preview alternates between the two.
    /// </summary>
    private void ClickPanelUnselected()
    {
      pbPanel2.SetColor(lblPanelColorUnSelected.BackColor);
      pbPanel4.SetColor(lblPanelColorUnSelected.BackColor);
      pbPanel6.SetColor(lblPanelColorUnSelected.BackColor);
    }

    /// <summary>
    /// Chooses the unselected panel color and applies it to the even-numbered panel previews.
    /// </summary>
    private void ClickPanelUnselected(object sender, System.EventArgs e)
    {
      ColorDialog colorPanelUnselected =new ColorDialog();
        
      if(colorPanelUnselected.ShowDialog() == DialogResult.Cancel)
        return;
      this.lblPanelColorUnSelected.BackColor=colorPanelUnselected.Color;
      pbPanel2.SetColor(colorPanelUnselected.Color);
      pbPanel4.SetColor(colorPanelUnselected.Color);
      pbPanel6.SetColor(colorPanelUnselected.Color);
      InvalidateControls();
      colorPanelUnselected.Dispose();
    }


    /// <summary>
    /// Panels 1, 3 and 5 show the selected color, the counterpart of the even panels above.
    /// </summary>
    private void ClickPanelSelected()
    {
      pbPanel1.SetColor(lblPanelColorSelected.BackColor);
      pbPanel3.SetColor(lblPanelColorSelected.BackColor);
      pbPanel5.SetColor(lblPanelColorSelected.BackColor);
     }

    /// <summary>
    /// Chooses the selected panel color and applies it to the odd-numbered panel previews.
    /// </summary>
    private void ClickPanelSelected(object sender, System.EventArgs e)
    {
      ColorDialog colorPanelSelected =new ColorDialog();
        
      if(colorPanelSelected.ShowDialog() == DialogResult.Cancel)
        return;
      this.lblPanelColorSelected.BackColor=colorPanelSelected.Color;
      pbPanel1.SetColor(colorPanelSelected.Color);
      pbPanel3.SetColor(colorPanelSelected.Color);
      pbPanel5.SetColor(colorPanelSelected.Color);
      InvalidateControls();
      colorPanelSelected.Dispose();
    }


    /// <summary>
    /// The label for this color is lblLineLoadColorBottom, and its only preview is
    /// pbLineLoadBottom.
    /// </summary>
    private void ClickLineLoadBack()
    {
      pbLineLoadBottom.SetColor(lblLineLoadColorBottom.BackColor);


    }

    /// <summary>
    /// Chooses the bottom color of the line load.
    /// </summary>
    private void ClickLineLoadBack(object sender, System.EventArgs e)
    {
      ColorDialog colorLineLoad =new ColorDialog();
        
      if(colorLineLoad.ShowDialog() == DialogResult.Cancel)
        return;
      this.lblLineLoadColorBottom.BackColor=colorLineLoad.Color;
      pbLineLoadBottom.SetColor(colorLineLoad.Color);
      InvalidateControls();
      colorLineLoad.Dispose();
    }

    /// <summary>
    /// Beams 1, 4 and 5 preview the valid color. Other beam numbers belong to the nearly-valid and
    /// invalid groups below.
    /// </summary>
    private void ClickBeamsValid()
    {
      pbBeam1.SetColor(lblBeamColorValid.BackColor);
      pbBeam4.SetColor(lblBeamColorValid.BackColor);
      pbBeam5.SetColor(lblBeamColorValid.BackColor);


    }

    /// <summary>
    /// Chooses the valid-beam color for beams 1, 4 and 5.
    /// </summary>
    private void ClickBeamsValid(object sender, System.EventArgs e)
    {
      ColorDialog colorBeamValid =new ColorDialog();
      if(colorBeamValid.ShowDialog() == DialogResult.Cancel)
        return;
      this.lblBeamColorValid.BackColor=colorBeamValid.Color;
      pbBeam1.SetColor(colorBeamValid.Color);
      pbBeam4.SetColor(colorBeamValid.Color);
      pbBeam5.SetColor(colorBeamValid.Color);
      InvalidateControls();
      colorBeamValid.Dispose();
    }

    /// <summary>
    /// Beams 11 and 12 preview the nearly-valid color.
    /// </summary>
    private void ClickBeamsNearlyValid()
    {
    
           pbBeam11.SetColor(lblBeamColorNearlyValid.BackColor);
       pbBeam12.SetColor(lblBeamColorNearlyValid.BackColor);
    }

    /// <summary>
    /// Chooses the nearly-valid beam color for beams 11 and 12.
    /// </summary>
    private void ClickBeamsNearlyValid(object sender, System.EventArgs e)
    {
      ColorDialog colorBeamNearlyValid =new ColorDialog();
      if(colorBeamNearlyValid.ShowDialog() == DialogResult.Cancel)
        return;
      this.lblBeamColorNearlyValid.BackColor=colorBeamNearlyValid.Color;
      pbBeam11.SetColor(colorBeamNearlyValid.Color);
      pbBeam12.SetColor(colorBeamNearlyValid.Color);
      InvalidateControls();
      colorBeamNearlyValid.Dispose();
    }

    
    /// <summary>
    /// Beams 8, 9 and 2 preview the invalid color.
    /// </summary>
    private void ClickBeamsInvalid()
    {
                
      pbBeam8.SetColor(lblBeamColorInvalid.BackColor);
      pbBeam9.SetColor(lblBeamColorInvalid.BackColor);
      pbBeam2.SetColor(lblBeamColorInvalid.BackColor);

  

    }

    /// <summary>
    /// Chooses the invalid-beam color for beams 8, 9 and 2.
    /// </summary>
    private void ClickBeamsInvalid(object sender, System.EventArgs e)
    {
      ColorDialog colorBeamInvalid =new ColorDialog();
      if(colorBeamInvalid.ShowDialog() == DialogResult.Cancel)
        return;
      this.lblBeamColorInvalid.BackColor=colorBeamInvalid.Color;
      pbBeam8.SetColor(colorBeamInvalid.Color);
      pbBeam9.SetColor(colorBeamInvalid.Color);
      pbBeam2.SetColor(colorBeamInvalid.Color);
      InvalidateControls();
      colorBeamInvalid.Dispose();
    }

    
    /// <summary>
    /// Restores default colors by writing opaque ARGB values into the labels. For example,
    /// FromArgb(255, 0, 255, 0) has alpha 255, red 0, green 255 and blue 0.
    /// </summary>
    private void btbResetColor_Click(object sender, System.EventArgs e)
    {
      lblNodeColor.BackColor = Color.FromArgb(255, 255, 255, 0);
      lblBeamColorValid.BackColor = Color.FromArgb(255, 0, 255, 0);
      lblBeamColorInvalid.BackColor = Color.FromArgb(255, 255, 0, 128);
      lblBeamColorNeutral.BackColor = Color.FromArgb(255, 255, 237, 241);
      lblBeamColorNearlyValid.BackColor = Color.FromArgb(255, 255, 127, 39);
      lblFixedJoinOutColor.BackColor = Color.FromArgb(255, 255, 255, 75);
      lblFixedJointColorIn.BackColor = Color.FromArgb(255, 0, 0, 255);
      lblMovJointColorIn.BackColor = Color.FromArgb(255, 0, 0, 255);
      lblMovJointColorOut.BackColor = Color.FromArgb(255, 255, 255, 75);
      lblPanelColorSelected.BackColor = Color.FromArgb(255, 255, 0, 0);
      lblPanelColorUnSelected.BackColor = Color.FromArgb(255, 150, 215, 250);
      lblPointLoadColorBack.BackColor =Color.FromArgb(255, 255, 255, 0);
      lblPointLoadColorPeak.BackColor = Color.FromArgb(255, 255, 255, 0);
      lblLineLoadColorArrowBack.BackColor = Color.FromArgb(255, 255, 255, 0);
      lblLineLoadColorPeak.BackColor = Color.FromArgb(255, 255, 255, 0);
      lblLineLoadColorBottom.BackColor = Color.FromArgb(255, 0, 0, 255);
      lblFixedSupportColorBottom.BackColor = Color.FromArgb(255, 10, 30, 50);
      lblSupportFixedColorTop.BackColor = Color.FromArgb(255, 255, 0, 0);
      lblSupportFixedColorMiddle.BackColor = Color.FromArgb(255, 255, 255, 75);
      lblSupportMovableColorBottom.BackColor = Color.FromArgb(255, 10, 30, 50);
      lblSupportMovableColorCircles.BackColor = Color.FromArgb(255, 0, 0, 255);
      lblSupportMovableColorMiddle.BackColor = Color.FromArgb(255, 255, 255, 75);
      lblSupportMovableColorTop.BackColor = Color.FromArgb(255, 255, 0, 0);
      // Labels come first because each overload reads its label's BackColor. Calling an overload
      // before its label is set would push the old color to the preview.
      ClickPanelUnselected();
      ClickPanelSelected();
      ClickNode();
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
      ClickLineLoadBack();
      ClickBeamsValid();
      ClickBeamsNearlyValid();
      // One repaint after every preview has been updated, instead of one per color.
      InvalidateControls();

    }

    /// <summary>
    /// Selecting meshing by element size enables only the size box. The two mesh inputs are never
    /// enabled together by these handlers.
    /// </summary>
    private void ccsRadioButtonMeshElementSize_CheckedChanged(object sender, System.EventArgs e)
    {
      this.ccsNumericTextBoxMeshSize.Enabled=true; 
      this.ccsNumericTextBoxMesNoElements.Enabled=false;
    }

    /// <summary>
    /// Selecting meshing by number of elements enables only the count box.
    /// </summary>
    private void ccsRadioButtonMeshElementsNo_CheckedChanged(object sender, System.EventArgs e)
    {
      this.ccsNumericTextBoxMeshSize.Enabled=false; 
      this.ccsNumericTextBoxMesNoElements.Enabled=true;
    }

    /// <summary>
    /// Checks material grid cells as the user leaves them. Columns 0 and 1 are skipped, and a null
    /// or empty value is accepted without parsing.
    /// </summary>
    private void DataGridStaticMaterial_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
    {
      // Builds a translator for the WU_STATICS texts on each validation. It is disposed at the end
      // of the method.
      HN_Translation psTranslator = new HN_Translation("WU_STATICS");
      if (e.ColumnIndex > 1)
        if (e.FormattedValue != null)
          if (!e.FormattedValue.Equals(""))
          {
            string value = e.FormattedValue as string;
            double result = 0.0;
            // Normalises the separator first, so "3,5" parses as 3.5 whether the system uses a
            // comma or a point.
            if (!double.TryParse(PrepareToParse(value), out result))
            {
              MessageBox.Show(psTranslator.Get(107, "__Enter numeric value"), psTranslator.Get(108, "__Error"), MessageBoxButtons.OK,
                MessageBoxIcon.Error);
              // Cancelling keeps the cell in edit mode until the user enters a number or clears
              // it.
              e.Cancel = true;
            }
          }
      psTranslator.Dispose();
    }

    private void DataGridStaticMaterial_DataError(object sender, DataGridViewDataErrorEventArgs e)
    {
      // When the grid reports a data error, the bound TableLcConf cell at that row and column is
      // reset to DBNull.
      dataSetLC.Tables["TableLcConf"].Rows[e.RowIndex][e.ColumnIndex] = DBNull.Value;
      e.Cancel = false;
    }
    /// <summary>
    /// Absolute glazing position enables its own text box and disables the relative one.
    /// </summary>
    private void rbStaticConfGlazingPosAbsolute_CheckedChanged(object sender, EventArgs e)
    {
      this.txtStaticConfGlazingPosAbsolute.Enabled = true;
      this.txtStaticConfGlazingPosRelative.Enabled = false;
    }

    /// <summary>
    /// Relative glazing position is the mirror case of the handler above.
    /// </summary>
    private void rbStaticConfGlazingPosRelative_CheckedChanged(object sender, EventArgs e)
    {
      this.txtStaticConfGlazingPosRelative.Enabled = true;
      this.txtStaticConfGlazingPosAbsolute.Enabled = false;
    }


    /// <summary>
    /// Turns the first separator kind found into the current culture's decimal separator. A point
    /// is looked for before a comma, so "1.234,5" only has its points replaced. Text with neither
    /// separator is returned unchanged.
    /// </summary>
    private string PrepareToParse(string toParse)
    {
      string findSeperator;
      if (toParse.Contains("."))
        findSeperator = ".";
      else if (toParse.Contains(","))
        findSeperator = ",";
      else
        return toParse;

      // With a culture separator of ",", the input "2.5" becomes "2,5", which double.TryParse then
      // reads as 2.5 under that culture.
      string decimalSeperatorInOS = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
      return toParse.Replace(findSeperator, decimalSeperatorInOS);
    }
    /// <summary>
    /// Redraws the form when a tab is clicked, so previews on the newly shown page are painted.
    /// </summary>
    private void tabContConfig_Click_1(object sender, EventArgs e)
    {
        Invalidate();
    }

    /// <summary>
    /// With disposing true, managed components are released. With false, only FinalizeComponents
    /// runs. In both branches the base Dispose is in a finally block, so it runs even if the
    /// component cleanup throws.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        try
        {
          DisposeComponents();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        try
        {
          FinalizeComponents();
        }
        finally
        {
          base.Dispose(false);
        }
      }
    }
  }
}
