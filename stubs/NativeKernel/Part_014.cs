// Stand-in for the native helpers that 014_HDialogsDataModels' models call (NativeApi, NativeInterop,
// tortoise_modules): the kernel's records are zeroed blocks, and the few fields the models read and
// write sit at fixed places inside them (a cost type's text from the start of its record, a
// surcharge level's level and value as the first two doubles).
internal static unsafe partial class NativeApi
{
    internal static sbyte* GetCostTypeText(H_CostType* costType) => (sbyte*)costType;
    internal static sbyte* GetCostTypeCharAt(H_CostType* costType, int index) => (sbyte*)costType + index;
    internal static double GetSurchargeLevelLevel(H_SurchargeLevel* level) => ((double*)level)[0];
    internal static double GetSurchargeLevelValue(H_SurchargeLevel* level) => ((double*)level)[1];
    internal static void SetSurchargeLevelLevel(H_SurchargeLevel* level, double value) => ((double*)level)[0] = value;
    internal static void SetSurchargeLevelValue(H_SurchargeLevel* level, double value) => ((double*)level)[1] = value;
}

internal static unsafe partial class NativeInterop
{
    internal static void DestroySceneHandle(NativeSceneHandle2* scene) { }
    internal static void Delete(void* p, ulong size) => NativeHeap.Free(p);
}

internal static unsafe partial class tortoise_modules
{
    internal static void delete(NativeSceneBase* scene) => NativeHeap.Free(scene);
    internal static void delete(std.H_Hatch* hatch) => NativeHeap.Free(hatch);
}

internal static unsafe partial class NativeApi
{
    internal static void DeleteArray(void* p) => NativeHeap.Free(p);
}

/// <summary>
/// The kernel's vector of pointers that it hands out (the title-block positions) and its delete.
/// </summary>
internal static unsafe class IntPtr_Vector
{
    internal static void deleteVector(void* vector) => NativeHeap.Free(vector);
}

/// <summary>
/// The kernel's accessors that the drawing generator's property panels read and write. Each value
/// sits at a fixed place in the item's zeroed block: the transformation's scale and rotation as the
/// first two doubles of a group, a format's size and margins as its first four doubles, a flag as
/// the first byte, a name or path from the start of its record.
/// </summary>
internal static unsafe class jaldenor_p
{
    internal static sbyte* BitmapInformation_GetPath(H_BitmapInformation* info) => (sbyte*)info;
    internal static sbyte* TextInformation_GetText(H_TextInformation* info) => (sbyte*)info;
    internal static double Base_GetCurrentScale(JALDENOR_Group* group) => ((double*)group)[0];
    internal static double Base_GetCurrentRotation(JALDENOR_Group* group) => ((double*)group)[1];
    internal static bool Drawing_CanMirrorElements(JALDENOR_Group* group) => group != null;
    internal static void* operator_new(int size) => NativeHeap.Block(size);
    internal static void put_new(void* memory, int size) => NativeHeap.Free(memory);
    internal static H_CmdMirroring* HCmdMirroring_new(H_CmdMirroring* memory, JALDENOR_Group* group, bool horizontally, bool vertically, int flags) => memory;
    internal static void H_CommandManager_Execute(H_CommandManager* manager, IH_Command* command) { }
    internal static double* HSize_DrawingItemInformation(H_DrawingItemInformation* info) => (double*)info;
    internal static double* TextInformation_GetTextFormatInformation(H_DGPartsListInformation* info) => (double*)info;
    internal static double TextFormatInformation_GetSize(double* format) => format[0];
    internal static void TextFormatInformation_SetSize(double* format, double value) => format[0] = value;
    internal static double PartListInformation_GetCellHorizontMargin(double* format) => format[1];
    internal static void PartListInformation_SetCellHorizontMargin(double* format, double value) => format[1] = value;
    internal static double PartListInformation_GetCellVerticalMargin(double* format) => format[2];
    internal static void PartListInformation_SetCellVerticalMargin(double* format, double value) => format[2] = value;
    internal static double PartListInformation_GetTableMargin(double* format) => format[3];
    internal static void PartListInformation_SetTableMargin(double* format, double value) => format[3] = value;
    internal static void HasTextInformation_UpdateText(JALDENOR_Group* group, JALDENOR_Scene* scene, H_DGPartsListInformation* info) { }
}

internal static unsafe class drawingfunc
{
    internal static bool DrawingTypeInformation_ShowID(H_DrawingTypeInformation* info) => *(byte*)info != 0;
}

/// <summary>The kernel's title-block and frame drawing of a drawing's sheet; the stand-in draws nothing.</summary>
internal static unsafe class LibMisc3
{
    internal static void A1_UpdateTitleBlockOnScene(H_DrawingInformation* info, JALDENOR_Scene* scene) { }
    internal static void A2_UpdateFrameOnScene(H_DrawingInformation* info, JALDENOR_Scene* scene) { }
}

/// <summary>A line's start and end x, the first two floats of its block.</summary>
internal static unsafe class JALDENOR_LineNative
{
    internal static float* aktf(JALDENOR_Line* line) => (float*)line;
    internal static float* akte(JALDENOR_Line* line) => (float*)line + 1;
}

/// <summary>A circle's radius, the first float of its block.</summary>
internal static unsafe class JALDENOR_CircleNative
{
    internal static float aksx(JALDENOR_Circle* circle) => *(float*)circle;
    internal static void alna(JALDENOR_Circle* circle, float radius) => *(float*)circle = radius;
}

/// <summary>Whether a polyline is closed, the first byte of its block.</summary>
internal static unsafe class JALDENOR_PolylineNative
{
    internal static class swig
    {
        internal static bool akuh(JALDENOR_Polyline* polyline) => *(byte*)polyline != 0;
        internal static void akug(JALDENOR_Polyline* polyline, bool closed) => *(byte*)polyline = (byte)(closed ? 1 : 0);
    }
}

/// <summary>Whether an aluminium sheet shows its dimensions, the first byte of its block.</summary>
internal static unsafe class JALDENOR_AluminiumSheetNative
{
    internal static class swig
    {
        internal static bool almx(JALDENOR_AluminiumSheet* sheet) => *(byte*)sheet != 0;
        internal static void almw(JALDENOR_AluminiumSheet* sheet, bool show) => *(byte*)sheet = (byte)(show ? 1 : 0);
    }
}

/// <summary>A DXF item's entity and that entity's name, from the start of its record.</summary>
internal static unsafe class JALDENOR_DxfEntityNative
{
    internal static class swig
    {
        internal static void* aklo(H_DxfInformation* info) => info;
        internal static sbyte* ajtg(void* entity) => (sbyte*)entity;
    }
}

/// <summary>An item's transformation: scale and rotation as its first two doubles.</summary>
internal static unsafe class JALDENOR_BaseNative
{
    internal static class swig
    {
        internal static double* ajsb(JALDENOR_Base* item) => (double*)item;
    }
}

internal static unsafe class JALDENOR_TransformationNative
{
    internal static class swig
    {
        internal static double ajrz(double* transformation) => transformation[0];
        internal static double ajrx(double* transformation) => transformation[1];
    }
}

/// <summary>An item's scale factor and rotation, the first two doubles of its block.</summary>
internal unsafe partial struct JALDENOR_Base
{
    internal static double getScaleFactor(JALDENOR_Base* item) => ((double*)item)[0];
    internal static double getAngleRotation(JALDENOR_Base* item) => ((double*)item)[1];
}

/// <summary>A view's caption texts are redrawn by the kernel; the stand-in draws nothing.</summary>
internal unsafe partial struct JALDENOR_Group
{
    internal static void updateViewText(JALDENOR_Group* group, JALDENOR_Scene* scene, H_ViewInformation* view) { }
}

internal unsafe partial class Module1
{
    /// <summary>
    /// The kernel reads a hatch pattern file (.pat) into the hatch: the pattern (a line starting
    /// with '*') and its line families ("angle, x, y, dx, dy [, dashes]"), which the hatch keeps in
    /// place of those it had. A file with no pattern or no line family is not read.
    /// </summary>
    internal static bool LoadHatchFromFile(std.H_Hatch* hatch, sbyte* path)
    {
        string file = new string(path);
        if (hatch == null || !System.IO.File.Exists(file))
            return false;
        bool pattern = false;
        var families = new System.Collections.Generic.List<double[]>();
        foreach (string raw in System.IO.File.ReadLines(file))
        {
            string line = raw.Split(';')[0].Trim();
            if (line.StartsWith("*"))
            {
                if (pattern) break;
                pattern = true;
            }
            else if (pattern && line.Length > 0)
            {
                string[] fields = line.Split(',');
                double[] family = new double[fields.Length];
                for (int i = 0; i < fields.Length; i++)
                    if (!double.TryParse(fields[i], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out family[i]))
                        return false;
                if (family.Length < 5)
                    return false;
                families.Add(family);
            }
        }
        if (families.Count == 0)
            return false;
        NativeRecordValues.Set(hatch, "lines", families);
        return true;
    }

    // The most lines that the kernel lays over an area.
    private const int HatchLinesMax = 1000;

    /// <summary>
    /// The kernel lays the hatch's lines over an area at the scale (it draws nothing here): each
    /// family's lines, a scaled dy apart, across the area's diagonal. False when the hatch has no
    /// line, or when so many lines would be needed that the scale is too small.
    /// </summary>
    internal static bool ReloadHatchLines(std.H_Hatch* hatch, int xSize, int ySize, double scale)
    {
        var families = NativeRecordValues.Get<System.Collections.Generic.List<double[]>>(hatch, "lines");
        if (families == null)
            return false;
        double diagonal = System.Math.Sqrt((double)xSize * xSize + (double)ySize * ySize), lines = 0;
        foreach (double[] family in families)
        {
            double spacing = System.Math.Abs(family[4]) * scale;
            if (spacing <= 0)
                return false;
            lines += System.Math.Ceiling(diagonal / spacing);
        }
        return lines <= HatchLinesMax;
    }

    // The kernel draws the hatch's thumbnail; the stand-in draws none.
    internal static void CreateHatchPreview(std.H_Hatch* hatch, int xSize, int ySize, double scale) { }
}

internal unsafe partial class Module1
{
    // The glass table's price grid lives in the kernel's glass table; the stand-in's tables have none.
    internal static int GetPriceTableColumnCount(HM_GlassTable* table) => 0;
    internal static int GetPriceTableColumn(HM_GlassTable* table, int column) => 0;
    internal static int GetPriceTableRowCount(HM_GlassTable* table) => 0;
    internal static int GetPriceTableRowName(HM_GlassTable* table, int row) => 0;
    internal static double GetPriceTableCell(HM_GlassTable* table, int row, int column) => 0;
}

internal unsafe partial class Module1
{
    // A glass's extra information (noise reduction, fire resistance, safety class and whether
    // each applies) is kept by the kernel; the stand-in's records hold none.
    internal static sbyte* GetGlassExtraInfoNoiseReduction(H_GlassExtraInfo* info) => (sbyte*)NativeHeap.Block(8);
    internal static sbyte* GetGlassExtraInfoFireResistance(H_GlassExtraInfo* info) => (sbyte*)NativeHeap.Block(8);
    internal static sbyte* GetGlassExtraInfoSafetyClass(H_GlassExtraInfo* info) => (sbyte*)NativeHeap.Block(8);
    internal static bool GetGlassExtraInfoNoiseReductionCheck(H_GlassExtraInfo* info) => false;
    internal static bool GetGlassExtraInfoFireResistanceCheck(H_GlassExtraInfo* info) => false;
    internal static bool GetGlassExtraInfoSafetyClassCheck(H_GlassExtraInfo* info) => false;
}

// The drawing editor's scene commands (the kernel's CAD engine, not rebuilt): the stand-in scene holds
// no CAD object, so nothing is selected, and the commands on the selection find nothing to act on;
// inserting, importing and pasting put no object in it. The snap lines' and points' visibility is kept
// per scene; saving a hatch or a drawing is refused (no database behind the stand-in).
internal static unsafe partial class NativeApi
{
    internal static int Scene_SelectedCount(JALDENOR_Scene* scene) => 0;
    internal static bool Scene_SelectionIsGroup(JALDENOR_Scene* scene) => false;
    internal static void Scene_GroupSelection(JALDENOR_Scene* scene) { }
    internal static void Scene_UngroupSelection(JALDENOR_Scene* scene) { }
    internal static void Scene_RotateSelection(JALDENOR_Scene* scene, double degrees) { }
    internal static void Scene_MirrorSelection(JALDENOR_Scene* scene, bool horizontally) { }
    internal static void Scene_CopySelection(JALDENOR_Scene* scene) { }
    internal static void Scene_InsertRecord(JALDENOR_Scene* scene, string code, double x, double y) { }
    internal static void Scene_ImportFile(JALDENOR_Scene* scene, string path, bool atPoint, double x, double y) { }
    internal static void Scene_PasteDrawing(JALDENOR_Scene* scene, H_Drawing* drawing, bool atPoint, double x, double y) { }
    internal static bool Scene_SaveSelectionAsDrawing(JALDENOR_Scene* scene, string name) => false;
    internal static void Scene_RemoveCurrentLayer(JALDENOR_Scene* scene) { }
    internal static bool Hatch_SaveToDatabase(std.H_Hatch* hatch) => false;
    internal static void Scene_SetSnapLinesVisible(JALDENOR_Scene* scene, bool visible) => *(bool*)Module1.RecordField(scene, "SnapLinesVisible", sizeof(bool)) = visible;
    internal static void Scene_SetSnapPointsVisible(JALDENOR_Scene* scene, bool visible) => *(bool*)Module1.RecordField(scene, "SnapPointsVisible", sizeof(bool)) = visible;
    internal static bool Scene_GetSnapLinesVisible(JALDENOR_Scene* scene) => *(bool*)Module1.RecordField(scene, "SnapLinesVisible", sizeof(bool));
    internal static bool Scene_GetSnapPointsVisible(JALDENOR_Scene* scene) => *(bool*)Module1.RecordField(scene, "SnapPointsVisible", sizeof(bool));
}

// The drawing generator's scenes (the kernel's): the model's active scene, its axes and its snap
// lines and points, whose visibility each scene keeps; a copied group is the kernel's block.
namespace HDrawingGeneratorContainer
{
    public unsafe partial struct H_DrawingGeneratorScene
    {
        public void SetIsAxesObjectVisible(bool visible)
        {
            fixed (H_DrawingGeneratorScene* self = &this) *(bool*)Module1.RecordField(self, "AxesVisible", sizeof(bool)) = visible;
        }

        public H_SnapCreator* GetSnapCreator()
        {
            fixed (H_DrawingGeneratorScene* self = &this) return (H_SnapCreator*)Module1.RecordField(self, "SnapCreator", sizeof(H_SnapCreator));
        }
    }

    public unsafe struct H_SnapCreator
    {
        private bool _linesVisible;
        private bool _pointsVisible;

        public void ShowHideSnapLines(bool visible) { _linesVisible = visible; }
        public void ShowHideSnapPoints(bool visible) { _pointsVisible = visible; }
    }
}

internal static unsafe partial class NativeApi
{
    internal static HDrawingGeneratorContainer.H_DrawingGeneratorScene* DrawingGeneratorModel_GetActiveScene(void* model) =>
        (HDrawingGeneratorContainer.H_DrawingGeneratorScene*)Module1.RecordField(model, "ActiveScene", sizeof(HDrawingGeneratorContainer.H_DrawingGeneratorScene));
    internal static void Group_Delete(JALDENOR_Group* group) => NativeHeap.Free(group);
}

// More of the drawing editor's scene commands: with no CAD object in the stand-in scene there is no
// selection to delete and no custom snap point selected; an inserted picture is not drawn.
internal static unsafe partial class NativeApi
{
    internal static void Scene_DeleteSelection(JALDENOR_Scene* scene) { }
    internal static bool Scene_HasSelectedSnapPoint(JALDENOR_Scene* scene) => false;
    internal static void Scene_RemoveSelectedSnapPoint(JALDENOR_Scene* scene) { }
    internal static void Scene_InsertBitmap(JALDENOR_Scene* scene, string file, double x, double y) { }
}

// A drawing's scene: the kernel makes one for the drawing (the stand-in's holds no object).
internal static unsafe partial class NativeApi
{
    internal static NativeSceneHandle2* Drawing_CreateScene(HP_Drawing* drawing) => (NativeSceneHandle2*)NativeHeap.Block(sizeof(NativeSceneHandle2));
}

// The kernel's side of the glass table, hatch and drawing records that 007 opens in the dialogs: a
// record's native object (its glass table or hatch, kept with the record), its memory image (a new
// buffer; reading one back finds the object as it is), and the supplier's price list, which the
// stand-in does not have (prices are not updated).
internal unsafe partial class Module1
{
    internal static HM_GlassTable* HP_GlassTable_GetGlassTable(HP_GlassTable* glassTable) => (HM_GlassTable*)RecordField(glassTable, "GlassTable", sizeof(HM_GlassTable));
    internal static bool HM_GlassTable_UpdatePrices(HM_GlassTable* glassTable, bool byInclusivePrice) => false;
    internal static std.H_Hatch* HP_Hatch_GetHatch(HP_Hatch* hatch) => (std.H_Hatch*)RecordField(hatch, "Hatch", sizeof(std.H_Hatch));
    internal static H_LanguageItemList* HP_Hatch_GetDescription(HP_Hatch* hatch) => (H_LanguageItemList*)RecordField(hatch, "Description", sizeof(H_LanguageItemList));
}
