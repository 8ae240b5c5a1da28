// Kinds that the kernel's wrappers hand over as numbers; the members are the names the callers use.
namespace Kernel.dotnet
{
    public enum BladeOrientationEnum { NONE, X, _X, Y, _Y }
    public enum EdgeAngleTypeEnum { ASYMMETRIC_DORMER, DOUBLE_ANGLE, INFILL, NORMAL, SIMPLE_ANGLE, Undefined }
    public enum EdgeEndEnum { END, End, MIDDLE, NONE, START, Start }
    public enum EdgePositionEnum { FIXED_BAR_MULLION, FIXED_BAR_TRANSOM, FIXED_JOINT, FIXED_TRANSOM, LOAD_BARING_JOINT, LOAD_BARING_TRANSOM }
    public enum EndCompositionType {  }
    public enum JOB_NUMBER_OUTPUT_STYLE_CONFIGURATION { JOB_NUMBER_OUTPUT_STYLE_CONFIGURATION_JOB_ID, JOB_NUMBER_OUTPUT_STYLE_CONFIGURATION_OPTI_NUMBER }
    public enum JOB_OUTPUT_STYLE_CONFIGURATION { JOB_OUTPUT_STYLE_CONFIGURATION_JOB_ITEM_NUMBER, JOB_OUTPUT_STYLE_CONFIGURATION_JOB_ITEM_NUMBER_JOB_ITEM_POSITION, JOB_OUTPUT_STYLE_CONFIGURATION_JOB_ITEM_POSITION }
    public enum MACHINE_MODIFICATION_TYPE { MMT_DELETED }
    public enum NodeNumberingMode { nodeNumModeAnticlock }
    public enum PositionEnum { EXTERIOR, INTERIOR, POSITION_INSIDE, UNDEFINED }
    public enum SideTypeEnum {  }
    public enum eElementType { Construction, Group, TYPE_3D_IMAGE }
    public enum eOrderBy { ASC, DESC, NONE }
    public enum ePatchState { Loading, LoadingDoneFail, LoadingDoneSucessful }
    public enum eTitleCorner { BOTTOM_LEFT_CORNER, BOTTOM_RIGHT_CORNER, LEFT_UPPER_CORNER, RIGHT_UPPER_CORNER }
    public enum eVariableExpressionListType { eDefaultJobItemVariableList, eDefaultJobVariableList, eLORRETORVariableList }
    // One kind of each variable expression; the list definition stands under several names.
    public enum eVariableExpressionType { Bool, Int32, Double, DoubleArray, Choice8, DbTypId, Article, FixedGlazing, String, VELIST_DEF,
        List = VELIST_DEF, VariableVeListDefinition = VELIST_DEF, eVET_VariableVariableExpressionsList = VELIST_DEF, eVeListDefinition = VELIST_DEF }
    // The kind of a value that a variable expression made; "no value" stands under several names.
    public enum eDataType { Unknown, Int32, Double, Bool, String, _Choice, eMDBTypeId, Article, FixedGlazing, DoubleArray, eDT_MemoryBuffer,
        Undefined = Unknown, eDT_None = Unknown, eT_Anything = Unknown, Invaild = Unknown, DataVoid = Unknown }
}
