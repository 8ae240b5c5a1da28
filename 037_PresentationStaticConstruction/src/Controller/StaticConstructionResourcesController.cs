/*
 * Supports the resources step with its own scene and drawing helper, profile data lookups by
 * length article, and a length article picker. The picker is limited by the section values
 * computed for the current shape: it receives the maximum IX, IY, WX and WY of the section
 * matching the requested type. Some shapes map a requested type to another section, and zeros are
 * passed when no values or no matching section exist.
 */
using Kernel.dotnet;
using Kernel.StaticConstruction.FrameworkHelper;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper;
using Presentation.StaticConstruction.Ribbon;
using System.Collections.Generic;
using System.Linq;
using HN_Scene = Kernel.dotnet.HN_Scene;

namespace Presentation.StaticConstruction.Controller
{
    public class StaticConstructionResourcesController
    {
        private StaticConstructionMainController _mainController;
        private ICcsCaller _ccsCaller;
        
        public StaticConstructionResourcesController(StaticConstructionMainController mainController, ICcsCaller ccsCaller)
        {
            _mainController = mainController;
            _ccsCaller = ccsCaller;
            Scene = new HN_Scene();
            Scene.OnMouseClickAction += () =>
            {
            };

            SceneDrawHelper = new SceneDrawHelper(Scene);
        }

        public HN_Scene Scene { get; private set; }


        public SceneDrawHelper SceneDrawHelper { get; private set; }

        public void UpdateSceneByLengthArticle(string articleId)
        {
            SceneDrawHelper.UpdateSceneByLengthArticle(articleId);         
        }

        public StaticResourcesProfileData UpdateDataByLengthArticleId(string articleId)
        {
            return StaticResourcesHelper.UpdateDataByLenghtArticle(articleId);
        }

        /// <summary>
        /// Unknown shapes return null without opening the picker. For example, a duopitch shape
        /// without arch asked for Transoms_Fasade uses the Transoms_Roof values, while a full-arch
        /// duopitch asked for Rafter uses the Mullion values.
        /// </summary>
        public string OpenLengthArticlePickerAndGetSelectedItem(StaticSectionMinMaxValuesTypes MinMaxType)
        {
            List<StaticSectionMinMaxValues> minMaxValues = _mainController.Model.SectionMinMaxValuesList;
            if (minMaxValues.Count == 0)
                return _ccsCaller.OpenLengthArticlePickerAndGetSelectedItem(0, 0, 0, 0);

            StaticSectionMinMaxValues minMaxSection;
            switch (_mainController.StaticConstructionGeometryController.GetActiveShape())
            {
                case ShapeType.SHAPE_TYPE_RECTANGLE_WITHOUT_ARCH:
                case ShapeType.SHAPE_TYPE_RECTANGLE_WITH_FULL_ARCH:
                case ShapeType.SHAPE_TYPE_OVERSIZE_WITH_FULL_ARCH:
                case ShapeType.SHAPE_TYPE_MONOPITCH_WITHOUT_ARCH:
                    minMaxSection = minMaxValues.FirstOrDefault(x => x.GetID() == (int)MinMaxType);
                    break;
                case ShapeType.SHAPE_TYPE_DUOPITCH_WITHOUT_ARCH:
                case ShapeType.SHAPE_TYPE_DUOPITCH_WITH_PARTIAL_ARCH:
                    if(MinMaxType == StaticSectionMinMaxValuesTypes.Transoms_Fasade) //Fasadové
                        minMaxSection = minMaxValues.FirstOrDefault(x => x.GetID() == (int)StaticSectionMinMaxValuesTypes.Transoms_Roof);
                    else
                        minMaxSection = minMaxValues.FirstOrDefault(x => x.GetID() == (int)MinMaxType);
                    break;
                case ShapeType.SHAPE_TYPE_DUOPITCH_WITH_FULL_ARCH:
                    if (MinMaxType == StaticSectionMinMaxValuesTypes.Rafter)
                        minMaxSection = minMaxValues.FirstOrDefault(x => x.GetID() == (int)StaticSectionMinMaxValuesTypes.Mullion);
                    else
                        minMaxSection = minMaxValues.FirstOrDefault(x => x.GetID() == (int)MinMaxType);
                    break;
                case ShapeType.SHAPE_TYPE_ONE_BEAM:
                    // For one-beam shapes the requested type is ignored and the Beam section is
                    // always used.
                    minMaxSection = minMaxValues.FirstOrDefault(x => x.GetID() == (int)StaticSectionMinMaxValuesTypes.Beam);
                    break;
                default:
                    return null;
            }

            if (minMaxSection == null)
                return _ccsCaller.OpenLengthArticlePickerAndGetSelectedItem(0, 0, 0, 0);

            return _ccsCaller.OpenLengthArticlePickerAndGetSelectedItem(minMaxSection.GetMaxIX(),
                                                                        minMaxSection.GetMaxIY(),
                                                                        minMaxSection.GetMaxWX(),
                                                                        minMaxSection.GetMaxWY());

        }
    }
}
