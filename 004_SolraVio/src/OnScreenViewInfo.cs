/*
 * Shows the name of the current fixed camera view in a small label and hides itself for
 * perspective views. InitializeLanguage fills a map from view to translated text that
 * DisplayViewInformation reads, so it has to run first.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Presentation.Winforms.Translation;
using Kernel.dotnet.Wireframe;

namespace SolraVio
{
    public partial class OnScreenViewInfo : UserControl
    {
        /// <summary>
        /// Filled only by InitializeLanguage; empty until then.
        /// </summary>
        Dictionary<CameraDefaultView, string> translatedViewName;

        public OnScreenViewInfo()
        {
            translatedViewName = new Dictionary<CameraDefaultView, string>();
            InitializeComponent();
        }

        /// <summary>
        /// Perspective, inverted perspective and the zero value hide the control; any other view
        /// must be in the map, or the Dictionary indexer throws KeyNotFoundException.
        /// </summary>
        public void DisplayViewInformation(CameraDefaultView viewType) {
            if (viewType == CameraDefaultView.Perspective || viewType == CameraDefaultView.PerspectiveInversed || viewType == 0) {
                lbView.Text = "";
                Visible = false;
            } else {
                lbView.Text = translatedViewName[viewType];
                Visible = true;
            }
        }

        /// <summary>
        /// Uses Add, so a second call throws ArgumentException on the duplicate keys. Fence and
        /// shade building types name Front and Back as external and internal views.
        /// </summary>
        public void InitializeLanguage(ref H_Translate aTranslation, BuildingTypeEnum BuildingType) {
            if (BuildingType == BuildingTypeEnum.Fence || BuildingType == BuildingTypeEnum.NaturalShade || BuildingType == BuildingTypeEnum.ArtificialShade) {
                translatedViewName.Add(CameraDefaultView.Front, aTranslation.Get(245, "External view"));
                translatedViewName.Add(CameraDefaultView.Back, aTranslation.Get(246, "Internal view"));
            } else {
                translatedViewName.Add(CameraDefaultView.Front, aTranslation.Get(239, "Front view"));
                translatedViewName.Add(CameraDefaultView.Back, aTranslation.Get(240, "Back view"));
            }
            translatedViewName.Add(CameraDefaultView.Top, aTranslation.Get(241, "Top view"));
            translatedViewName.Add(CameraDefaultView.Bottom, aTranslation.Get(242, "Bottom view"));
            translatedViewName.Add(CameraDefaultView.Right, aTranslation.Get(243, "Right view"));
            translatedViewName.Add(CameraDefaultView.Left, aTranslation.Get(244, "Left view"));
        }
    }
}
