/*
 * A WPF panel that edits one dimensioning configuration object. It loads distance values,
 * checkboxes and a font choice into its own fields, and writes them back when asked. It hands the
 * framework section and the two infill sections to three child controls, and passes translation,
 * loading, saving and "uncheck all" on to them. A list box picks which of three section panels is
 * visible. InitializeControlsFromUserConfig must run before SaveToUserConfiguration, because
 * saving writes into the model object stored during initialization.
 */
using DevComponents.WPF.Controls;
using Kernel.dotnet;
using Presentation.Winforms.Translation;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Presentation.WPF.UserControls
{
    public partial class UC_DimensionConfiguration : UserControl
    {
        /// <summary>
        /// Created in Translate. The same instance is passed to all three child controls, so every
        /// part of the dialog reads its texts from the same translation context.
        /// </summary>
        private H_Translate translate;
        /// <summary>
        /// Set only by InitializeControlsFromUserConfig. Both the load and save methods read and
        /// write this same object, so changes land directly in the caller's model.
        /// </summary>
        private H_DimensioningConfigPtr _model;

        public UC_DimensionConfiguration()
        {
            InitializeComponent();
            Translate();
            // Runs at construction so that one section is selected from the start, giving
            // bt_UncheckAll_Click and the panel switching a section to act on.
            SelectFrameworkItemIfNothingSelected();
        }

        private void SelectFrameworkItemIfNothingSelected()
        {
            // The "as" cast gives null both when nothing is selected and when the selection is not
            // a ListBoxItem, and either case falls back to Framework.
            var selectedItem = lb_Items.SelectedItem as ListBoxItem;

            if (selectedItem == null)
            {
                lb_Items.SelectedItem = lbItem_Framework;
            }
        }

        private void Translate()
        {
            translate = new H_Translate("DRAWGENMSK");

            _dimensionConfigControl.Translate(translate);
            _infill1ConfigControl.Translate(translate);
            _infill2ConfigControl.Translate(translate);

            gb_DistanceDimension.Header = translate.Get(74, "Distance dimension");      // Distance dimension

            lb_FirstDimLine.Content = translate.Get(72, "1st dimension line");         // 1st dimension line:
            lb_OutsideFirstDimLine.Content = translate.Get(82, "Outside:");            // Outside:
            lb_InsideFirstDimLine.Content = translate.Get(102, "Inside:");           // Inside:
            lb_DimLines.Content = translate.Get(107, "Dim. lines:");               // Dim. lines:
            lb_GlassLength.Content = translate.Get(96, "Glass length");             // Glass length
            lb_Standard.Content = translate.Get(117, "Standard:");                 // Standard:
            lb_CornerMulion.Content = translate.Get(88, "Corner mulion:");             // Corner mulion:
            lb_World.Content = translate.Get(122, "World");                       // World
            lb_Drawing.Content = translate.Get(127, "Drawing");                     // Drawing
            lb_DimensionProfDepths.Content = translate.Get(106, "Dimension profile depths");  // Dimension profile depths
            cb_LeftTop.Content = translate.Get(104, "Left/top");                    // Left/top
            cb_RightBottom.Content = translate.Get(114, "Right/bottom");               // Right/bottom
            cb_GlassDimension.Content = translate.Get(98, "Glass dimensions");          // Glass dimensions
            cb_Background.Content = translate.Get(100, "Background");                 // Background

            lb_DimensionProfDepthsLaminated.Content = translate.Get(164, "__Laminated glass");         // Laminated glass
            cb_ShowGlassThickness.Content = translate.Get(165, "__Show glass thickness");  // Show glass thickness

            lb_FontName.Content = translate.Get(108, "Name");             // Name

            bt_UncheckAll.Content = translate.Get(159, "Uncheck All");             // Uncheck All

            lb_FontName.Content = translate.Get(8, "Font Name");             // Font Name
            // The section captions are only display text. The click and selection handlers compare
            // the item objects themselves, so translating these captions does not change which
            // section is chosen.
            lbItem_Framework.Content = translate.Get(160, "Framework");
            lbItem_Infill1.Content = translate.Get(91, "Infill1");
            lbItem_Infill2.Content = translate.Get(92, "Infill2");
        }

        /// <summary>
        /// The model is stored first because InitializeLeftSideOfDialogFromUserConfig and
        /// InitializeFonts read it through _model rather than through the parameter.
        /// </summary>
        public void InitializeControlsFromUserConfig(H_DimensioningConfigPtr model)
        {
            _model = model;
            InitializeLeftSideOfDialogFromUserConfig();
            InitializeFonts();

            _dimensionConfigControl.InitializeFrameworkFromUserConfig(model);
            _infill1ConfigControl.InitializeInfill1FromUserConfig(model);
            _infill2ConfigControl.InitializeInfill2FromUserConfig(model);
        }

        private void InitializeFonts()
        {
            // Tries the stored name first and falls back to Arial. For example, a stored name
            // "Consolas" selects Consolas if it is installed, while a name with no installed match
            // selects Arial. If Arial is not installed either, the selection becomes null.
            var modelFont = GetFontByName(_model.FontName);
            if (modelFont != null)
            {
                cbx_FontName.SelectedItem = modelFont;
                return;
            }
            cbx_FontName.SelectedItem = GetFontByName("Arial");
        }

        private FontFamily GetFontByName(string fontName)
        {
            // Scans the installed families in order and returns the first one whose ToString()
            // equals the name exactly. The == comparison is case-sensitive, so "arial" would not
            // match "Arial".
            foreach (var font in Fonts.SystemFontFamilies)
            {
                if (font.ToString() == fontName)
                {
                    return font;
                }
            }
            return null;
        }

        /// <summary>
        /// The font is saved as the selected family's ToString(). That is the same form
        /// GetFontByName compares against, so a saved name is found again on the next load.
        /// </summary>
        public void SaveToUserConfiguration()
        {
            SaveLeftSideOfDialogToUserConfig();
            _model.FontName = cbx_FontName.SelectedItem.ToString();
            _dimensionConfigControl.SaveFrameworkToUserConfiguration();
            _infill1ConfigControl.SaveInfill1ToUserConfiguration();
            _infill2ConfigControl.SaveInfill2ToUserConfiguration();
        }

        private void InitializeLeftSideOfDialogFromUserConfig()
        {
            tb_Outside.Text = _model.DistanceDimensionLineOutside.ToString();
            tb_Inside.Text = _model.DistanceDimensionLineInside.ToString();
            tb_DimLines.Text = _model.DistanceDimensionLines.ToString();
            tb_Standard.Text = _model.Distance1Standard.ToString();
            tb_CornerMulion.Text = _model.Distance2CornerMulion.ToString();
            tb_Drawing.Text = _model.Distance4bDrawing.ToString();
            tb_World.Text = _model.Distance4wWorld.ToString();
            cb_LeftTop.IsChecked = _model.WithSideDimensionLeft;
            cb_RightBottom.IsChecked = _model.WithSideDimensionRight;
            cb_GlassDimension.IsChecked = _model.WithGlassDimension;
            cb_Background.IsChecked = _model.WithBackground;
            cb_ShowGlassThickness.IsChecked = _model.ShowGlassThickness;
        }

        private void SaveLeftSideOfDialogToUserConfig()
        {
            // This mirrors InitializeLeftSideOfDialogFromUserConfig field for field, using the
            // same text boxes and checkboxes, so each model value returns to the property it came
            // from.
            _model.DistanceDimensionLineOutside = tb_Outside.Text.ToDouble();
            _model.DistanceDimensionLineInside = tb_Inside.Text.ToDouble();
            _model.DistanceDimensionLines = tb_DimLines.Text.ToDouble();
            _model.Distance1Standard = tb_Standard.Text.ToDouble();
            _model.Distance2CornerMulion = tb_CornerMulion.Text.ToDouble();
            _model.Distance4bDrawing = tb_Drawing.Text.ToDouble();
            _model.Distance4wWorld = tb_World.Text.ToDouble();
            _model.WithSideDimensionLeft = cb_LeftTop.IsChecked.Value;
            _model.WithSideDimensionRight = cb_RightBottom.IsChecked.Value;
            _model.WithGlassDimension = cb_GlassDimension.IsChecked.Value;
            _model.WithBackground = cb_Background.IsChecked.Value;
            _model.ShowGlassThickness = cb_ShowGlassThickness.IsChecked.Value;
        }

        /// <summary>
        /// Clears only the checkboxes of the section currently selected in the list. If no known
        /// item is selected, nothing happens.
        /// </summary>
        private void bt_UncheckAll_Click(object sender, RoutedEventArgs e)
        {
            var selectedItem = lb_Items.SelectedItem as ListBoxItem;
            if (selectedItem == lbItem_Framework)
            {
                _dimensionConfigControl.UncheckFrameworksCheckboxes();
                return;
            }
            if (selectedItem == lbItem_Infill1)
            {
                _infill1ConfigControl.UncheckInfill1Checkboxes();
                return;
            }
            if (selectedItem == lbItem_Infill2)
            {
                _infill2ConfigControl.UncheckInfill2Checkboxes();
                return;
            }
        }

        /// <summary>
        /// Shows exactly one of the three section panels and collapses the other two. Any other
        /// selection leaves the current visibility unchanged.
        /// </summary>
        private void ListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var selectedItem = lb_Items.SelectedItem as ListBoxItem;
            if (selectedItem == lbItem_Framework)
            {
                uc_Infill1.Visibility = Visibility.Collapsed;
                uc_Infill2.Visibility = Visibility.Collapsed;
                uc_Framework.Visibility = Visibility.Visible;
                return;
            }
            if (selectedItem == lbItem_Infill1)
            {
                uc_Framework.Visibility = Visibility.Collapsed;
                uc_Infill2.Visibility = Visibility.Collapsed;
                uc_Infill1.Visibility = Visibility.Visible;
                return;
            }
            if (selectedItem == lbItem_Infill2)
            {
                uc_Framework.Visibility = Visibility.Collapsed;
                uc_Infill1.Visibility = Visibility.Collapsed;
                uc_Infill2.Visibility = Visibility.Visible;
                return;
            }
        }
    }
}
