// Stand-in for the native variable expressions of the C++ kernel, which the 019 wrappers (H_VariableExpressionPtr,
// its kinds and VariableExpressionListCollection) and the 050 variable expression editor call. An expression is a
// block that holds its kind; its name and expression text are kept beside the blocks, and an expression list keeps
// its items in order. Making a value (evaluating an expression) is the kernel's work and is not rebuilt: nothing is
// made, so a flattened list names every variable as failed.
#pragma warning disable
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

// The kinds of the kernel's expressions: the variable kinds (in the order of Kernel.dotnet.eVariableExpressionType),
// then those of the static calculation and of the material formulas.
public enum E_ExpressionType
{
    Bool, Int32, Double, DoubleArray, Choice8, DbTypId, Article, FixedGlazing, String, VELIST_DEF, VeList = VELIST_DEF,
    ET_LOAD, ET_BEARING, ET_LOAD_COMBINATION, ET_STEEL, ET_GLAZING, ET_SECTION, ET_PROFILE_DIMENSION, ET_RADIUSGYRATION,
    ET_WEIGHTPERSQUAREMETER, _ExpressionTypeAngle, _ExpressionTypeArea, _ExpressionTypeLength, _ExpressionTypeLogic,
    _ExpressionTypeReal, _ExpressionTypeString, _ExpressionTypeText, _ExpressionTypeVolume, _ExpressionTypeWeight
}

internal unsafe partial class Module1
{
    // Per expression block: its name and its expression text, each as the ANSI copy handed out.
    private static readonly Dictionary<IntPtr, IntPtr[]> variableTexts = new Dictionary<IntPtr, IntPtr[]>();
    // Per list block: its items.
    private static readonly Dictionary<IntPtr, List<IntPtr>> expressionLists = new Dictionary<IntPtr, List<IntPtr>>();


    internal static H_VariableExpression* CreateVariableExpression(E_ExpressionType type, byte listType)
    {
        var p = (H_VariableExpression*)NativeHeap.Block(sizeof(H_VariableExpression));
        *(int*)p = (int)type;
        if (type == E_ExpressionType.VELIST_DEF)
            *(IntPtr*)((byte*)p + 8) = (IntPtr)NativeHeap.Block(sizeof(H_VariableExpressionList));
        return p;
    }

    internal static E_ExpressionType ggk(H_VariableExpression* p) { return (E_ExpressionType)(*(int*)p); }

    // The language of the expression's name: the user's (0).
    internal static int hxy(H_VariableExpression* p) { return 0; }

    // The sub list of a list definition.
    internal static H_VariableExpressionList* H_VariableVeListDefinition_GetValue(H_VariableVeListDefinition* p)
    {
        return (H_VariableExpressionList*)(*(IntPtr*)((byte*)p + 8));
    }

    private static IntPtr[] Texts(H_VariableExpression* p)
    {
        lock (variableTexts)
        {
            if (!variableTexts.TryGetValue((IntPtr)p, out var t))
                variableTexts[(IntPtr)p] = t = new[] { Marshal.StringToHGlobalAnsi(""), Marshal.StringToHGlobalAnsi("") };
            return t;
        }
    }

    private static void SetText(H_VariableExpression* p, int which, string value)
    {
        var t = Texts(p);
        Marshal.FreeHGlobal(t[which]);
        t[which] = Marshal.StringToHGlobalAnsi(value ?? "");
    }

    internal static sbyte* H_VariableExpression_GetName(H_VariableExpression* p) { return (sbyte*)Texts(p)[0]; }
    internal static void H_VariableExpression_SetName(H_VariableExpression* p, sbyte* name) { SetText(p, 0, new string(name)); }
    internal static sbyte* H_VariableExpression_GetExpression(H_VariableExpression* p) { return (sbyte*)Texts(p)[1]; }
    internal static void H_VariableExpression_SetExpression(H_VariableExpression* p, sbyte* text) { SetText(p, 1, new string(text)); }

    internal static void H_VariableExpression_CopyFrom(H_VariableExpression* to, H_VariableExpression* from)
    {
        *(int*)to = *(int*)from;
        SetText(to, 0, Marshal.PtrToStringAnsi(Texts(from)[0]));
        SetText(to, 1, Marshal.PtrToStringAnsi(Texts(from)[1]));
    }

    internal static H_VariableExpression* H_VariableExpression_Duplicate(H_VariableExpression* p)
    {
        var copy = CreateVariableExpression((E_ExpressionType)(*(int*)p), 0);
        H_VariableExpression_CopyFrom(copy, p);
        return copy;
    }

    internal static void DestroyVariableExpression(H_VariableExpression* p)
    {
        lock (variableTexts)
        {
            if (variableTexts.TryGetValue((IntPtr)p, out var t))
            {
                Marshal.FreeHGlobal(t[0]);
                Marshal.FreeHGlobal(t[1]);
                variableTexts.Remove((IntPtr)p);
            }
        }
        NativeHeap.Free(p);
    }

    private static List<IntPtr> Items(gt* list)
    {
        lock (expressionLists)
        {
            if (!expressionLists.TryGetValue((IntPtr)list, out var items))
                expressionLists[(IntPtr)list] = items = new List<IntPtr>();
            return items;
        }
    }

    internal static ulong gbw(gt* list) { return (ulong)Items(list).Count; }
    internal static void gby(gt* list, H_VariableExpression* item) { Items(list).Add((IntPtr)item); }
    internal static H_VariableExpression* hxz(gt* list, ulong index) { return (H_VariableExpression*)Items(list)[(int)index]; }
    internal static void gbt(gt* list, int index, H_VariableExpression* item) { Items(list)[index] = (IntPtr)item; }
    internal static void H_VariableExpressionList_insert(gt* list, int index, H_VariableExpression* item) { Items(list).Insert(index, (IntPtr)item); }
    internal static void H_VariableExpressionList_erase(gt* list, int index) { Items(list).RemoveAt(index); }
    internal static void H_VariableExpressionList_clear(gt* list) { Items(list).Clear(); }

    // The kind of list (a job item's, a job's, ...): the first.
    internal static int hzn(H_VariableExpressionList* list) { return 0; }

    // Calls of the wrappers (019 CSharpWrapper.cs) whose result the generator cannot type, the wrappers taking it
    // into a var or the type being declared in a part: an empty block or the type's default, as for the others.
    internal static H_DblExpression* Get_H_DblExpressionListItem(NativeListHandle* list, ulong index) { return (H_DblExpression*)NativeHeap.Block(sizeof(H_DblExpression)); }
    internal static H_DblExpression* H_DblExpressionListSum_Sum(H_DblExpressionListSum* list) { return (H_DblExpression*)NativeHeap.Block(sizeof(H_DblExpression)); }
    internal static double H_PricePerQty_GetQuantity(H_PricePerQty* p) { return 0; }
    internal static H_Price* H_PricePerQty_GetPrice(H_PricePerQty* p) { return (H_Price*)NativeHeap.Block(sizeof(H_Price)); }
    internal static double H_Price_GetPrice(H_Price* p) { return 0; }
    internal static bool H_SfDbInfo_isDualColor(H_SfDbInfo* p) { return false; }
    internal static bool H_VariableChoice8Expression_GetAllowInsert(H_VariableChoice8Expression* p) { return false; }
    internal static int H_VariableInt32Expression_GetValue(H_VariableInt32Expression* p) { return *H_VariableInt32Expression_Value(p); }
    internal static global::language_type HERROR_getLanguage(void* error) { return global::language_type.Lang_NULL; }
}
