// Stand-in for the native kernel, as far as the 3D framework editor (004_SolraVio) uses it: the
// framework type clipboard and its lists, the names and copies of type references, and the part
// and drawing queries of the editor's panels. The stand-in holds no CAD data: its parts and
// drawings are empty, its records hold what is written into them.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    private static readonly Dictionary<IntPtr, IntPtr> typeReferenceNames = new Dictionary<IntPtr, IntPtr>();

    // A type reference's name, kept as the kernel's text (null until one is set).
    internal static sbyte* TypeReferenceName(H_FrameworkTypeReference* type)
    {
        lock (typeReferenceNames)
        {
            IntPtr name;
            return typeReferenceNames.TryGetValue((IntPtr)type, out name) ? (sbyte*)name : null;
        }
    }

    internal static void TypeReference_SetName(H_FrameworkTypeReference* type, string name)
    {
        lock (typeReferenceNames)
        {
            IntPtr old;
            if (typeReferenceNames.TryGetValue((IntPtr)type, out old))
                Marshal.FreeHGlobal(old);
            typeReferenceNames[(IntPtr)type] = Marshal.StringToHGlobalAnsi(name ?? "");
        }
    }

    // A copy of a type reference: its block, its name and its element classes.
    internal static H_FrameworkTypeReference* TypeReference_Copy(H_FrameworkTypeReference* type)
    {
        H_FrameworkTypeReference* copy = (H_FrameworkTypeReference*)NativeHeap.Block(sizeof(H_FrameworkTypeReference));
        if (type == null)
            return copy;
        *copy = *type;
        sbyte* name = TypeReferenceName(type);
        if (name != null)
            TypeReference_SetName(copy, new string(name));
        for (int i = 0; i < TypeReference_GetClassCount(type); i++)
            TypeReference_AddClass(copy, TypeReference_GetClass(type, i));
        return copy;
    }

    internal static H_FrameworkTypeReferenceList* TypeReferenceList_Create() { return (H_FrameworkTypeReferenceList*)NativeHeap.Block(sizeof(H_FrameworkTypeReferenceList)); }
    internal static void TypeReferenceList_Release(NativeTypeReferenceListHandle* list) { NativeHeap.Free(list); }
    internal static H_FrameworkTypeClipboard* FrameworkTypeClipboard_Create() { return (H_FrameworkTypeClipboard*)NativeHeap.Block(sizeof(H_FrameworkTypeClipboard)); }
}

internal unsafe partial class Module1
{
    // A record of the kernel held by a shared pointer: a two-word block (the record, its count)
    // pointing at a new zeroed record of the given size.
    internal static void* SharedRecord_Create(int size)
    {
        long* shared = (long*)NativeHeap.Block(16);
        shared[0] = (long)NativeHeap.Block(size);
        return shared;
    }

    // The named fields of the treatment and macro records, kept per record; a field never set
    // reads as zero, false or empty text.
    private static readonly Dictionary<IntPtr, Dictionary<string, object>> treatmentRecordFields = new Dictionary<IntPtr, Dictionary<string, object>>();

    private static object Record_Get(void* record, string field)
    {
        lock (treatmentRecordFields)
        {
            Dictionary<string, object> fields;
            object value;
            return treatmentRecordFields.TryGetValue((IntPtr)record, out fields) && fields.TryGetValue(field, out value) ? value : null;
        }
    }

    internal static void Record_Set(void* record, string field, object value)
    {
        lock (treatmentRecordFields)
        {
            Dictionary<string, object> fields;
            if (!treatmentRecordFields.TryGetValue((IntPtr)record, out fields))
                treatmentRecordFields[(IntPtr)record] = fields = new Dictionary<string, object>();
            fields[field] = value;
        }
    }

    internal static bool Record_GetBool(void* record, string field) { return Record_Get(record, field) as bool? ?? false; }
    internal static long Record_GetLong(void* record, string field) { return Record_Get(record, field) as long? ?? 0; }
    internal static double Record_GetDouble(void* record, string field) { return Record_Get(record, field) as double? ?? 0; }
    internal static string Record_GetString(void* record, string field) { return Record_Get(record, field) as string ?? ""; }

    // Writes a std::string (the layout mn reads): the text in a new block, its size and capacity.
    internal static void StdStringAssign(long address, string value)
    {
        byte[] bytes = System.Text.Encoding.Default.GetBytes(value ?? "");
        byte* text = (byte*)NativeHeap.Block(bytes.Length + 1);
        Marshal.Copy(bytes, 0, (IntPtr)text, bytes.Length);
        byte* s = (byte*)address;
        *(byte**)s = text;
        *(long*)(s + 16) = bytes.Length;
        *(long*)(s + 24) = Math.Max(16, bytes.Length);
    }
}

internal unsafe partial class Module1
{
    // The manual treatments (macros) added to each length part, as their records; a part gives
    // them as a new vector of shared pointers (first, last, end; each element the record and no count).
    private static readonly Dictionary<IntPtr, List<IntPtr>> manualTreatments = new Dictionary<IntPtr, List<IntPtr>>();

    private static List<IntPtr> ManualTreatments(H_LengthPart* part)
    {
        lock (manualTreatments)
        {
            List<IntPtr> list;
            if (!manualTreatments.TryGetValue((IntPtr)part, out list))
                manualTreatments[(IntPtr)part] = list = new List<IntPtr>();
            return list;
        }
    }

    internal static void* H_LengthPart_GetManualTreatments(H_LengthPart* part)
    {
        List<IntPtr> list = ManualTreatments(part);
        long* vector = (long*)NativeHeap.Block(24);
        long* elements = (long*)NativeHeap.Block(list.Count * 16);
        for (int i = 0; i < list.Count; i++)
            elements[2 * i] = (long)list[i];
        vector[0] = (long)elements;
        vector[1] = vector[2] = (long)(elements + 2 * list.Count);
        return vector;
    }

    internal static void H_LengthPart_AddManualTreatment(H_LengthPart* part, void* record, H_3DFramework* framework)
    {
        if (record != null) ManualTreatments(part).Add((IntPtr)record);
    }

    internal static void H_LengthPart_RemoveManualTreatment(H_LengthPart* part, void* record)
    {
        ManualTreatments(part).Remove((IntPtr)record);
    }

    internal static void H_LengthPart_ReplaceManualTreatment(H_LengthPart* part, int index, void* record)
    {
        List<IntPtr> list = ManualTreatments(part);
        if (index >= 0 && index < list.Count && record != null) list[index] = (IntPtr)record;
    }

    // A treatment is switched on or off on the part; the stand-in's kernel refuses nothing.
    internal static bool H_LengthPart_SetTreatmentEnabled(H_LengthPart* part, void* record, bool enabled, H_3DFramework* framework)
    {
        if (record != null) Record_Set(record, "Enabled", enabled);
        return true;
    }

    // The stand-in's length parts are not numbered, have no drawn edges and no contour.
    internal static sbyte* H_Part_getText(H_Part* part) { return null; }
    internal static sbyte* H_LengthPart_getNumberText(H_LengthPart* part) { return null; }
    internal static int H_LengthPart_getIDCount(H_LengthPart* part) { return 0; }
    internal static uint H_LengthPart_getID(H_LengthPart* part, int index) { return 0; }
    internal static float H_LengthPart_getStandardSystemRotation(H_LengthPart* part) { return 0; }
    internal static int H_LengthPart_getContourPointCount(H_LengthPart* part) { return 0; }
    internal static void H_LengthPart_getContourPoint(H_LengthPart* part, int index, float* x, float* y, bool* visible) { *x = 0; *y = 0; *visible = false; }
    internal static sbyte* H_PiecePart_getSurfaceFinishOutputText(H_PiecePart* part) { return null; }
}

internal unsafe partial class Module1
{
    // The stand-in's drawings hold no geometry: painting draws nothing and the bounds stay at the
    // kernel's empty sentinels.
    internal static void H_Drawing_RenderGDI(H_Drawing* drawing, IntPtr hdc, int width, int height, float* viewMatrix) { }
    internal static void H_Drawing_GetMinMax(H_Drawing* drawing, float* minX, float* minY, float* maxX, float* maxY)
    {
        *minX = *minY = 1e10f;
        *maxX = *maxY = -1e10f;
    }

    // A DXF file read by the stand-in gives an empty DXF information (no block layers).
    internal static H_DxfInformation* H_DxfInformation_ReadFile(string fileName) { return (H_DxfInformation*)NativeHeap.Block(sizeof(H_DxfInformation)); }

    // The stand-in's end edge types name no main profile.
    internal static sbyte* HM_EndEdgeType_GetMainProfile(HM_EndEdgeType* endType) { return null; }

    // A hidden window for off-screen rendering: a native window of the asked size, never shown.
    private static readonly Dictionary<IntPtr, System.Windows.Forms.NativeWindow> hiddenWindows = new Dictionary<IntPtr, System.Windows.Forms.NativeWindow>();

    internal static void* CreateHiddenWindow(int width, int height)
    {
        System.Windows.Forms.NativeWindow window = new System.Windows.Forms.NativeWindow();
        window.CreateHandle(new System.Windows.Forms.CreateParams { Width = width, Height = height });
        lock (hiddenWindows) hiddenWindows[window.Handle] = window;
        return (void*)window.Handle;
    }
}

internal static unsafe partial class NativeMethods
{
    // The stand-in's current currency: two decimals and no symbol.
    internal static H_Currency* HR_Currency_getCurrent()
    {
        H_Currency* currency = (H_Currency*)NativeHeap.Block(sizeof(H_Currency));
        currency->decimalCount = 2;
        return currency;
    }
    internal static sbyte* HR_Currency_getSymbol(H_Currency* currency) { return null; }
}

internal unsafe partial class Module1
{
    // The stand-in's wind results lay out no zones on the building (the wind load engine is not here).
    internal static int WindLoadResultSerializer_GetVisualizationCount(H_WindLoadResultSerializer* s) { return 0; }
    internal static int WindLoadResultSerializer_GetWindDirection(H_WindLoadResultSerializer* s, int direction) { return 0; }
    internal static int WindLoadResultSerializer_GetZoneCount(H_WindLoadResultSerializer* s, int direction) { return 0; }
    internal static sbyte* WindLoadResultSerializer_GetZoneName(H_WindLoadResultSerializer* s, int direction, int zone) { return null; }
    internal static int WindLoadResultSerializer_GetZoneSide(H_WindLoadResultSerializer* s, int direction, int zone) { return 0; }
    internal static int WindLoadResultSerializer_GetZoneCornerCount(H_WindLoadResultSerializer* s, int direction, int zone) { return 0; }
    internal static void WindLoadResultSerializer_GetZoneCorner(H_WindLoadResultSerializer* s, int direction, int zone, int corner, double* x, double* y, double* z) { *x = *y = *z = 0; }
    internal static int WindLoadResultSerializer_GetDimensionCount(H_WindLoadResultSerializer* s, int direction) { return 0; }
    internal static void WindLoadResultSerializer_GetDimension(H_WindLoadResultSerializer* s, int direction, int index, double* bx, double* by, double* bz, double* ex, double* ey, double* ez) { *bx = *by = *bz = *ex = *ey = *ez = 0; }
    internal static sbyte* WindLoadResultSerializer_GetDimensionText(H_WindLoadResultSerializer* s, int direction, int index) { return null; }
    internal static int WindLoadResultSerializer_GetDimensionSide(H_WindLoadResultSerializer* s, int direction, int index) { return 0; }
}

internal unsafe partial class Module1
{
    // A limit channel made from the framework's limits: a new block holding its values.
    internal static H_LimitChannelDisplacement* H_LimitChannelDisplacement_Create(int relative, double absolute, int formula)
    {
        H_LimitChannelDisplacement* limit = (H_LimitChannelDisplacement*)NativeHeap.Block(32);
        Record_Set(limit, "Relative", (long)relative);
        Record_Set(limit, "Absolute", absolute);
        Record_Set(limit, "Formula", (long)formula);
        return limit;
    }

    // A kernel bitmap made from a rendered picture: a new block that keeps the picture.
    internal static IH_Bitmap* IH_Bitmap_FromImage(System.Drawing.Bitmap image)
    {
        IH_Bitmap* bitmap = (IH_Bitmap*)NativeHeap.Block(sizeof(IH_Bitmap));
        Record_Set(bitmap, "Image", image);
        return bitmap;
    }

    // The stand-in's end edge types hold no length articles.
    internal static int HM_EndEdgeType_GetLengthArticleCount(HM_EndEdgeType* endType) { return 0; }
    internal static HM_EndLengthArticle* HM_EndEdgeType_GetLengthArticle(HM_EndEdgeType* endType, int index) { return null; }

    // A serializer over the results text; the stand-in's serializer reads nothing from it.
    internal static H_WindLoadResultSerializer* H_WindLoadResultSerializer_CreateFromData(string results)
    {
        return (H_WindLoadResultSerializer*)NativeHeap.Block(720);
    }

    // The statics settings' symbol colours (OLE colours): as set, else the kernel's default grey.
    internal static int IH_StaticsGlobalConfig_GetColor(IH_StaticsGlobalConfig* config, string name)
    {
        object value = Record_Get(config, name);
        return value is long ? (int)(long)value : System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Gray);
    }
}

internal unsafe partial class Module1
{
    // A framework's data blobs (0 its saved wireframe, 1 its temporary copy): one of each per
    // framework, so what the editor writes into it is read back when it opens again.
    private static readonly Dictionary<Tuple<IntPtr, int>, IntPtr> frameworkBlobs = new Dictionary<Tuple<IntPtr, int>, IntPtr>();

    internal static H_Blob* FrameworkBlob(H_3DFramework* framework, int which)
    {
        lock (frameworkBlobs)
        {
            var key = Tuple.Create((IntPtr)framework, which);
            IntPtr blob;
            if (!frameworkBlobs.TryGetValue(key, out blob))
                frameworkBlobs[key] = blob = (IntPtr)NativeHeap.Block(sizeof(H_Blob));
            return (H_Blob*)blob;
        }
    }
}

internal unsafe partial class Module1
{
    // The 3D framework of a construction: one block per construction, kept with it, so every
    // construction of the stand-in has one.
    internal static bool nef(H_Construction* construction) => construction != null;
    internal static H_3DFramework* Construction_Get3DFramework(H_Construction* construction) => (H_3DFramework*)RecordField(construction, "3DFramework", sizeof(H_3DFramework));
    // A cross-section drawing of the editor's panels: the stand-in has no profiles, so it is empty.
    internal static H_CrossSection3DInfo* CrossSection_GetDrawing(H_CrossSectionSelectionImplementation* selection, bool shrink, int dimensionsType, int direction, double decimalPosition) => (H_CrossSection3DInfo*)NativeHeap.Block(sizeof(H_CrossSection3DInfo));
}

internal unsafe partial class Module1
{
    // A framework type reference of a kind (a node type of the editor's node tab): its kind is
    // the object type that the TypeRef class window lists the classes of.
    internal static H_FrameworkTypeReference* TypeReference_Create(CCS_pt_type kind)
    {
        H_FrameworkTypeReference* type = TypeReference_Create();
        NativeRecordValues.Set(type, "Kind", kind);
        return type;
    }

    // The kernel's type reference of a framework type reference is that same record.
    internal static CCS_pt_type GetObjectType(H_TypeReference* type) { return NativeRecordValues.Get<CCS_pt_type>(type, "Kind"); }

    // The classes of a type reference as the TypeRef class window edits them: a set of class
    // numbers read from the framework type reference's classes and written back into them.
    internal static NativeTypeInfo* GetTypeClass(H_TypeReference* type)
    {
        NativeTypeInfo* info = (NativeTypeInfo*)NativeHeap.Block(sizeof(NativeTypeInfo));
        var classes = new HashSet<int>();
        for (int i = 0; i < TypeReference_GetClassCount((H_FrameworkTypeReference*)type); i++)
            classes.Add(TypeReference_GetClass((H_FrameworkTypeReference*)type, i));
        NativeRecordValues.Set(info, "Classes", classes);
        return info;
    }

    internal static void SetTypeClass(H_TypeReference* type, NativeTypeInfo* info)
    {
        TypeReference_ClearClasses((H_FrameworkTypeReference*)type);
        foreach (int value in NativeRecordValues.Get<HashSet<int>>(info, "Classes") ?? new HashSet<int>())
            TypeReference_AddClass((H_FrameworkTypeReference*)type, value);
    }
}

internal static unsafe partial class NativeMethods
{
    // The classes of an object type: a node type's are the node classes of the framework.
    private static string[] TypeClasses(CCS_pt_type kind) { return kind == CCS_pt_type.NodeType ? Enum.GetNames(typeof(Kernel.dotnet.Framework.NodeClassEnum)) : new string[0]; }
    internal static int TypeClassCount(CCS_pt_type kind) { return TypeClasses(kind).Length; }
    internal static int TypeClassNumber(CCS_pt_type kind, int index) { return index; }
    internal static string TypeClassText(CCS_pt_type kind, int index) { return TypeClasses(kind)[index]; }
    internal static bool IsTypeClass(NativeTypeInfo* info, int number) { return NativeRecordValues.Get<HashSet<int>>(info, "Classes")?.Contains(number) ?? false; }
    internal static void SetTypeClass(NativeTypeInfo* info, int number, bool on)
    {
        HashSet<int> classes = NativeRecordValues.Get<HashSet<int>>(info, "Classes");
        if (on) classes?.Add(number); else classes?.Remove(number);
    }
    internal static void DestroyTypeClasses(NativeTypeInfo* info) { NativeRecordValues.Set<HashSet<int>>(info, "Classes", null); }
}
