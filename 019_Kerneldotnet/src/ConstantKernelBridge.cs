/*
 * Defines, in one class with no methods, the CS_SUMLIST string keys and the numeric result types
 * used between the two kernel layers. The keys are public static string fields, not constants or
 * read-only fields, so any code can reassign one at runtime and every later reader sees the new
 * text. Key values mix English names with German ones, and the value, not the field name, is the
 * text that gets matched. CsResultType gives each result kind a fixed integer from 0 to 12.
 */
using System;

namespace Kernel.dotnet
{
    /// <summary>
    /// Object of correspondence between C++ Kernel and C# Kernel DLL
    /// </summary>
    public class ConstantKernelBridge
    {
        #region Constantes
        // Type of description
        public static String CS_SUMLIST_ORDER_LIST_POINTER = "OrderListPointer";
        /// <summary>
        /// The keys from here to the three cutting loss percent keys all end in Sum, and the
        /// cutting loss ones come in plain, Surface1 and Surface2 variants.
        /// </summary>
        public static String CS_SUMLIST_DEFAULT_CATEGORY = "SUMLIST_DEFAULT";
        public static String CS_SUMLIST_NAME = "Name";
        public static String CS_SUMLIST_DESCRIPTION = "Description";
        public static String CS_SUMLIST_GPREIS_SUM = "GPreisSum";
        public static String CS_SUMLIST_PIECE_SUM = "PieceSum";
        public static String CS_SUMLIST_WEIGHT_SUM = "WeightSum";
        public static String CS_SUMLIST_SURFACE1_SUM = "Surface1Sum";
        public static String CS_SUMLIST_SURFACE2_SUM = "Surface2Sum";
        public static String CS_SUMLIST_CUTTING_LOSS_KG_SUM = "CuttingLossKgSum";
        public static String CS_SUMLIST_SURFACE1_CUTTING_LOSS_KG_SUM = "Surface1CuttingLossKgSum";
        public static String CS_SUMLIST_SURFACE2_CUTTING_LOSS_KG_SUM = "Surface2CuttingLossKgSum";
        public static String CS_SUMLIST_CUTTING_LOSS_PERCENT_SUM = "CuttingLossPercentSum";
        public static String CS_SUMLIST_SURFACE1_CUTTING_LOSS_PERCENT_SUM = "Surface1CuttingLossPercentSum";
        public static String CS_SUMLIST_SURFACE2_CUTTING_LOSS_PERCENT_SUM = "Surface2CuttingLossPercentSum";
        public static String CS_SUMLIST_RESULT_TYPE = "ResultType";
        public static String CS_SUMLIST_ARTICLE_TYPE = "ArticleType";
        public static String CS_SUMLIST_CALCULATION_VARIABLE = "CalculationVariable";
        public static String CS_SUMLIST_SPECIFICITY = "Specificity";
        public static String CS_SUMLIST_ARTICLE_NUMBER = "ArtNr";
        /// <summary>
        /// Each member has an explicit value, so the numbers stay fixed if members are reordered or
        /// added; converting an integer to this enum uses exactly these numbers.
        /// </summary>
        public enum CsResultType
        {
            /// <summary>
            /// CS_RT_All is 0, which is also the value of an unset CsResultType field.
            /// </summary>
            CS_RT_All = 0,
            CS_RT_Profile = 1,
            CS_RT_LengthAcc = 2,
            CS_RT_AddLengthArt = 3,
            CS_RT_PieceAcc = 4,
            CS_RT_Fitting = 5,
            CS_RT_AddPieceArt = 6,
            CS_RT_Frame = 7,
            CS_RT_Pane = 8,
            CS_RT_ConstArt = 9,
            CS_RT_PieceProfile = 10,
            CS_RT_SurfaceFinish = 11,
            /// <summary>
            /// Casting an integer outside 0 to 12 to this enum does not fail; it yields a value
            /// that matches no member.
            /// </summary>
            CS_RT_Batch = 12
        }

        /// <summary>
        /// Many keys from here on use German text; the umlauts in values such as this one are part
        /// of the key, so an ASCII spelling would be a different string.
        /// </summary>
        public static String CS_SUMLIST_LENGTH = "Länge";
        public static String CS_SUMLIST_SURFACE = "Obfl";
        public static String CS_SUMLIST_OPTIMIZATION_CRITERIA = "OptiKriterium";
        public static String CS_SUMLIST_PIECE = "Stück";
        public static String CS_SUMLIST_VORRAT = "Vorrat";
        public static String CS_SUMLIST_CUTTING_LOSS = "Verschnitt";
        /// <summary>
        /// Names and values diverge here: the TOTAL_SURFACE and MECHANICAL_SURFACE fields carry
        /// Abw1 and Abw2, so a search by field name and a search by key text give different
        /// results.
        /// </summary>
        public static String CS_SUMLIST_TOTAL_SURFACE = "Abw1";
        public static String CS_SUMLIST_MECHANICAL_SURFACE = "Abw2";
        /// <summary>
        /// DESCRIPTION2 differs from DESCRIPTION above in value, Bez against Description, so the
        /// two are separate keys.
        /// </summary>
        public static String CS_SUMLIST_DESCRIPTION2 = "Bez";
        public static String CS_SUMLIST_ORDER_NUMBER = CS_SUMLIST_ORDER_NUMBER;
        /// <summary>
        /// The three surface finish keys share the Obfl prefix of the SURFACE key and differ only
        /// by suffix.
        /// </summary>
        public static String CS_SUMLIST_SURFACE_FINISH_ORDER_CODE = "ObflBestellcode";
        public static String CS_SUMLIST_SURFACE_FINISH_DESCRIPTION = "ObflBeschreibung";
        public static String CS_SUMLIST_SURFACE_FINISH_ID = "ObflId";
        /// <summary>
        /// TOTAL_PRICE holds GPreis while PRICE holds Preis; the GPREIS_SUM key above is GPreisSum,
        /// another separate key.
        /// </summary>
        public static String CS_SUMLIST_TOTAL_PRICE = "GPreis";
        public static String CS_SUMLIST_PRICE = "Preis";
        public static String CS_SUMLIST_TOTAL_SURFACE_PRICE = "PreisObflGes";
        public static String CS_SUMLIST_MECHANICAL_SURFACE_PRICE = "PreisObflMech";
        public static String CS_SUMLIST_VE_PRICE = "PreisVE";
        public static String CS_SUMLIST_REST_LENGTH = "RestLänge";
        public static String CS_SUMLIST_REST_PRICE = "RestPreis";
        public static String CS_SUMLIST_VE = "VE";
        public static String CS_SUMLIST_LENGTH_M3 = "Länge_M3";
        public static String CS_SUMLIST_NUMBER_VE = "AnzVE";
        public static String CS_SUMLIST_TOTAL_LENGTH = "GLänge";
        public static String CS_SUMLIST_PIECE_LENGTH = "PieceLength";
        public static String CS_SUMLIST_PRICE_ML = "PriceML";
        public static String CS_SUMLIST_PIECE_PRICE = "PiecePrice";
        public static String CS_SUMLIST_WEIGHT = "Weight";
        public static String CS_SUMLIST_SUPPLIER_ARTICLE_NUMBER = "LiefArtNr";
        public static String CS_SUMLIST_SURFACE_FINISH_DESCRIPTION2 = "ObflBeshchreibung";
        public static String CS_SUMLIST_FORM = "Formblatt";
        public static String CS_SUMLIST_LETTER = "Brief";
        /// <summary>
        /// Job number and job item keys come in two spellings, with and without the hyphen; each
        /// pair is two distinct strings, so a lookup with one will not find an entry stored under
        /// the other.
        /// </summary>
        public static String CS_SUMLIST_JOB_NUMBER = "LV-Nr";
        public static String CS_SUMLIST_JOB_ITEM_NUMBER = "EDV-Nr";
        public static String CS_SUMLIST_JOB_NUMBER2 = "LVNr";
        public static String CS_SUMLIST_JOB_ITEM_NUMBER2 = "EDVNr";
        /// <summary>
        /// BreiteHöhe is a key of its own, not a combination of the WIDTH and HEIGHT keys that
        /// follow.
        /// </summary>
        public static String CS_SUMLIST_WIDTH_HEIGHT = "BreiteHöhe";
        public static String CS_SUMLIST_WIDTH = "Breite";
        public static String CS_SUMLIST_HEIGHT = "Höhe";
        public static String CS_SUMLIST_RECTANGLE_AREA = "RFläche";
        public static String CS_SUMLIST_RECTANGLE_PERIMETER = "RUmfang";
        public static String CS_SUMLIST_Z_NUMBER = "ZNr";
        public static String CS_SUMLIST_CONSTRUCTION = "Aufbau";
        public static String CS_SUMLIST_CONSTRUCTION_MM = "Aufbau_mm";
        public static String CS_SUMLIST_AREA = "Fläche";
        /// <summary>
        /// The three short text keys differ only by the number at the end of the value.
        /// </summary>
        public static String CS_SUMLIST_DESCRIPTION30 = "Kurztext30";
        public static String CS_SUMLIST_DESCRIPTION40 = "Kurztext40";
        public static String CS_SUMLIST_DESCRIPTION50 = "Kurztext50";
        public static String CS_SUMLIST_PERIMETER = "Umfang";
        /// <summary>
        /// The Psi keys come as plain, GeneralPsi, FassadePsi and CustomPsi plus an origin key;
        /// that origin key uses the suffix _Herkunft, while the alpha origin key uses _Origin.
        /// </summary>
        public static String CS_SUMLIST_PSI = "Psi";
        public static String CS_SUMLIST_GENERAL_PSI = "GeneralPsi";
        public static String CS_SUMLIST_FASSADE_PSI = "FassadePsi";
        public static String CS_SUMLIST_CUSTOM_PSI = "CustomPsi";
        public static String CS_SUMLIST_UG = "Ug";
        public static String CS_SUMLIST_PSI_ORIGIN = "Psi_Herkunft";
        public static String CS_SUMLIST_TL = "TL";
        public static String CS_SUMLIST_G = "g";
        public static String CS_SUMLIST_ALPHA_PS = "AlphaPs";
        public static String CS_SUMLIST_ALPHA_PS_ORIGIN = "AlphaPs_Origin";
        public static String CS_SUMLIST_POSITION = "Lage";
        public static String CS_SUMLIST_CROSS_SECTION_DRAWING = "CrossSectionDrawing";
        public static String CS_SUMLIST_PIECE_ARTICLE_IMAGE = "PieceArticleImage";
        public static String CS_SUMLIST_GLASS_WEIGHT = "GlassWeight";
        public static String CS_SUMLIST_AVAILABILITY = "Availability";
        public static String CS_SUMLIST_KG_CUTTING_LOSS = "KgCuttingLoss";
        public static String CS_SUMLIST_TOTAL_SURFACE_CUTTING_LOSS = "TotalSurfaceCuttingLoss";
        public static String CS_SUMLIST_MECHANICAL_SURFACE_CUTTING_LOSS = "MechanicalSurfaceCuttingLoss";
        public static String CS_SUMLIST_WEIGHT_UNIT = "WeightUnit";
        public static String CS_SUMLIST_COLOR = "Farbe";
        public static String CS_SUMLIST_QUANTITY = "GAnz";
        public static String CS_SUMLIST_WEIGHT_M2 = "WeightM2";
        public static String CS_SUMLIST_DRAWCS_1 = "DrawCS_1";
        public static String CS_SUMLIST_PAINTED_FACES = "PaintedFaces";
        /// <summary>
        /// The six SAP keys share the SAP prefix in both field name and value.
        /// </summary>
        public static String CS_SUMLIST_SAP_ARTICLE_ID = "SAPArticleId";
        public static String CS_SUMLIST_SAP_ORDER_UNIT = "SAPOrderUnit";
        public static String CS_SUMLIST_SAP_BRAND_ID = "SAPBrandId";
        public static String CS_SUMLIST_SAP_IS_CONFIGURABLE = "SAPIsConfigurable";
        public static String CS_SUMLIST_SAP_IS_A_SHEET_METAL = "SAPIsASheetMetal";
        public static String CS_SUMLIST_SAP_NUMBER_OF_PAINTED = "SAPNumberOfPainted";
        public static String CS_SUMLIST_ADDITIONAL_INFORMATION_PANE_DRAWING = "AdditionalInformationPaneDrawing";
        public static String CS_SUMLIST_IRREGULAR_SHAPED_GLASS_TEXT = "IrregularShapedGlassText";
        /// <summary>
        /// RGB_EXT and RGB_INT carry SurfaceFinishColorA and SurfaceFinishColorB; the value text
        /// contains none of RGB, EXT or INT.
        /// </summary>
        public static String CS_SUMLIST_RGB_EXT = "SurfaceFinishColorA";
        public static String CS_SUMLIST_RGB_INT = "SurfaceFinishColorB";
        /// <summary>
        /// The value ends at PerKg although the field name continues with ML.
        /// </summary>
        public static String CS_SUMLIST_WEIGHT_PRICE_PER_KG_ML = "WeightPricePerKg";
        public static String CS_SUMLIST_BAR_WEIGHT_PER_ML = "BarWeightPerML";
        public static String CS_SUMLIST_ALU_BAR_WEIGHT_PER_ML = "AluBarWeightPerML";
        public static String CS_SUMLIST_IS_FOR_ALUMINIUM_WEIGHT = "ForAluWeigth";
        public static String CS_SUMLIST_SAW_REST_LENGTH = "SawRestLength";
        /// <summary>
        /// The four PriceKSurf keys cover the mechanical and the total surface, each with and
        /// without Gross.
        /// </summary>
        public static String CS_SUMLIST_PRICE_K_SURF_MECH_GROSS = "PriceKSurfMechGross";
        public static String CS_SUMLIST_PRICE_K_SURF_MECH = "PriceKSurfMech";
        public static String CS_SUMLIST_PRICE_K_SURF_GROSS = "PriceKSurfTotGross";
        public static String CS_SUMLIST_PRICE_K_SURF = "PriceKSurfTot";
        public static String CS_SUMLIST_CALCULATION_VARIABLE_FULL = "CalculationVariableFull";
        public static String CS_SUMLIST_SUPPLIER = "Lieferant";
        public static String CS_SUMLIST_GLASS_NOISE_REDUCTION = "GlassNoiseReduction";
        public static String CS_SUMLIST_GLASS_FIRE_RESISTANCE = "GlassFireResistance";
        public static String CS_SUMLIST_GLASS_SAFETY_CLASS = "GlassSafetyClass";
        /// <summary>
        /// Each glass property key above has a matching IsGlass...Checked key, three pairs in all.
        /// </summary>
        public static String CS_SUMLIST_IS_GLASS_NOISE_REDUCTION_CHECKED = "IsGlassNoiseReductionChecked";
        public static String CS_SUMLIST_IS_GLASS_FIRE_RESISTANCE_CHECKED = "IsGlassFireResistanceChecked";
        public static String CS_SUMLIST_IS_GLASS_SAFETY_CLASS_CHECKED = "IsGlassSafetyClassChecked";
        public static String CS_SUMLIST_IS_STEPPED_GLASS = "IsSteppedGlass";
        public static String CS_SUMLIST_COMPLETE_DESCRIPTION = "CompleteDescription";
        /// <summary>
        /// SumOrder, SumNeed and SumWeight put Sum in front, unlike the Sum suffix keys at the top
        /// of the class.
        /// </summary>
        public static String CS_SUMLIST_SUM_ORDER = "SumOrder";
        public static String CS_SUMLIST_SUM_NEED = "SumNeed";
        public static String CS_SUMLIST_SUM_WEIGHT = "SumWeight";
        public static String CS_SUMLIST_PALETTE = "Palette";
        #endregion
    }
}
