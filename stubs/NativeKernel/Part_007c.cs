// Stands in for the native kernel's piece-article (IPA) objects that the 007 IPA dialog and its
// property sheets reach: the member functions of the native structs (read here as extension methods
// over the opaque blocks), the kernel's enums for mechanical properties, error handling and profile
// instructions, the expression slot writer, the few Native functions whose types the generator
// can't read from their callers, and the kernel's General/DialogUtil helpers that the choice tree
// calls. Plain stand-in: a new zeroed block where an object is asked for, the type's default
// elsewhere; a language's name is its enum name.
#pragma warning disable
using System;

/// <summary>How the native error object hands an error on: kept, shown, or passed out to the caller.</summary>
public enum HandleType { handleIn, handleShow, handleOut }

/// <summary>The kinds of mechanical property of a piece article.</summary>
public enum MechanicalPropertyType { e_mpt_None, e_mpt_Rotational_Movement }

/// <summary>The profile instructions (planes) of a piece article's profile information.</summary>
public enum PArticleProfileInstruction { pt_P_None, pt_P_NormalPlaneXY, pt_P_NormalPlaneXZ, pt_P_NormalPlaneYZ }

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 64)] public unsafe struct H_ArticleObject { }
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 64)] public unsafe struct H_ArticlePlacement { }
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 64)] public unsafe struct H_MechanicalPropertyList { }
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 64)] public unsafe struct H_Settings { }

internal static unsafe class NativeIpaMembers
{
    internal static H_MechanicalPropertyList* mechanicalProperties(this ref HP_PieceArticleRoot p) { return (H_MechanicalPropertyList*)NativeHeap.Block(sizeof(H_MechanicalPropertyList)); }
    internal static void InsertLast(this ref H_MechanicalPropertyList p, H_SubMechanicalProperty* item) { }
    internal static H_ArticlePlacement* getArticlePlacement(this ref H_ArticleObject p) { return (H_ArticlePlacement*)NativeHeap.Block(sizeof(H_ArticlePlacement)); }
    internal static H_CsysOn3D* getItsCsys(this ref H_ArticlePlacement p) { return (H_CsysOn3D*)NativeHeap.Block(sizeof(H_CsysOn3D)); }
    internal static void copy(this ref H_CsysOn3D p, IntPtr target) { }
    internal static int draw(this ref H_Settings p) { return default; }
    internal static int getQuantity(this ref H_ArticleObject p) { return default; }
    internal static H_PieceArticleElement* getInsertElement(this ref H_ArticleObject p) { return (H_PieceArticleElement*)NativeHeap.Block(sizeof(H_PieceArticleElement)); }
    internal static H_MechanicalProperty* mechanicalProperty(this ref H_SubMechanicalProperty p) { return (H_MechanicalProperty*)NativeHeap.Block(sizeof(H_MechanicalProperty)); }
    internal static MechanicalPropertyType getType(this ref H_MechanicalProperty p) { return default; }
    internal static H_SubMechanicalProperty* addNewMechanicalProperty(this ref HP_PieceArticleRoot p, MechanicalPropertyType type, int id) { return (H_SubMechanicalProperty*)NativeHeap.Block(sizeof(H_SubMechanicalProperty)); }
    internal static H_ProfileInformationList* profileInformationList(this ref HP_PieceArticleRoot p) { return (H_ProfileInformationList*)NativeHeap.Block(sizeof(H_ProfileInformationList)); }
    internal static H_ArticleObject* articleObject(this ref HP_PieceArticleRoot p) { return (H_ArticleObject*)NativeHeap.Block(sizeof(H_ArticleObject)); }
    internal static int type(this ref HP_PieceArticleRoot p) { return default; }
    internal static H_ProfileInformation* searchId(this ref H_ProfileInformationList p, int id) { return null; }
    internal static int id(this ref H_ProfileInformation p) { return default; }
    internal static bool bMirror(this ref H_ProfileInformation p) { return default; }
    internal static int* deactivated(this ref H_MetaData p) { return (int*)NativeHeap.Block(sizeof(int)); }
    internal static int* autocalculation(this ref H_MetaData p) { return (int*)NativeHeap.Block(sizeof(int)); }
    internal static HandleType getHandleType(this ref H_Error p) { return default; }
    internal static void setHandleType(this ref H_Error p, HandleType type) { }
    internal static void* ConditionRef(this ref H_PieceArticleElement p) { return NativeHeap.Block(8); }
    internal static void* InsertPointXRef(this ref H_PieceArticleElement p) { return NativeHeap.Block(8); }
    internal static void* InsertPointYRef(this ref H_PieceArticleElement p) { return NativeHeap.Block(8); }
    internal static void* InsertPointZRef(this ref H_PieceArticleElement p) { return NativeHeap.Block(8); }
    internal static H_Point3D* InsertPoint3DRef(this ref H_PieceArticleElement p) { return (H_Point3D*)NativeHeap.Block(sizeof(H_Point3D)); }
    internal static void SetPoint(this ref H_Point3D p, double x, double y, double z) { fixed (H_Point3D* a = &p) Module1.kud(a, x, y, z); }
}

internal unsafe partial class Module1
{
    /// <summary>Writes an expression's text and evaluated value into its native slot.</summary>
    internal static void IPA_SetExpression(void* expression, string text, object value) { }
    /// <summary>The code of the plane a native plane reference points at.</summary>
    internal static int IPA_PlaneReferenceCode(void* planeReference) { return default; }
}

/// <summary>The kernel's general helpers that the choice tree calls: a language's name as a C string.</summary>
internal static unsafe partial class General
{
    private static readonly System.Collections.Generic.Dictionary<language_type, IntPtr> names = new System.Collections.Generic.Dictionary<language_type, IntPtr>();

    internal static sbyte* LanguageTypeToString(language_type language)
    {
        IntPtr name;
        if (!names.TryGetValue(language, out name))
            names[language] = name = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(language.ToString());
        return (sbyte*)name;
    }
}

/// <summary>The dialogs' access to the kernel's 3D model; the stand-in model is a zeroed block.</summary>
internal static unsafe partial class DialogUtil
{
    private static void* model;

    internal static void* GetHoopsModel() { return model != null ? model : (model = NativeHeap.Block(64)); }
}

internal static unsafe partial class Native
{
    /// <summary>The kernel's evaluation of an IPA formula over the variables of the list.</summary>
    internal static double EvaluateIPAExpression(H_VariableList* variableList, string expression) { return default; }

    /// <summary>The kernel's dialogs on an object's information (creation, changes) and on its texts in every language.</summary>
    internal static void EditObjectInformation(PermanentData* data) { }
    internal static void EditObjectLanguages(PermanentData* data) { }

    /// <summary>The description of a mechanical property as the grid and its sheet show it.</summary>
    internal static string GetMechanicalPropertyDescription(H_SubMechanicalProperty* subProperty) { return default; }
}
