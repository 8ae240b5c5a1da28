using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;


namespace Kernel.dotnet.Framework
{
    /// <summary>Classe FrameworkBuilder</summary>
    public partial class FrameworkBuilder : System.IDisposable
    {
        /// <summary>
        /// One shared static builder; Init replaces it with the instance being initialised, and the
        /// instance Builder property reads and writes the same static field.
        /// </summary>
        public static FrameworkBuilder builder;
        private IFramework current3DFramework = null;
        public bool Is3DFWInsertionExecuted = false;
        public int Counter = 0;
        /// <summary>Gets or sets the current 3d framework window.</summary>
        /// <value>The current 3d framework.</value>
        public IFramework Current3DFramework
        {
            get { return current3DFramework; } set { current3DFramework = value; }
        }
        /// <summary>Get the 3D builder.</summary>
        /// <value>
        /// Static property
        /// The 3D builder.
        /// </value>
        public FrameworkBuilder Builder
        {
            get { return builder; } set { builder = value; }
        }
        /// <summary>Initializes the 3D framework from an HSys 3D execution.</summary>
        /// <param name="aC">The H_CsysOn3D object resulting of the HSys execution.</param>
        public unsafe void Init(IFramework framework, H_CsysOn3D* aC)
        {
            // Init does not use aC; it only registers this builder, stores the framework and
            // clears the insertion flag.
            builder = this;
            current3DFramework = framework;
            Is3DFWInsertionExecuted = false;
        }
        /// <summary>Releases the 3D framework.</summary>
        public void Release()
        {
            // Wireframe objects are freed before the reference is dropped; with no framework set,
            // this only clears the field.
            IFramework framework = current3DFramework;
            if (framework != null)
            {
                framework.FreeWireframeModelObjects();
            }

            current3DFramework = null;
        }
        /// <summary>Gets the dimension's informations to draw (positions, name, values, ...).</summary>
        /// <param name="aPos">The received informations of the mouse location.</param>
        public unsafe void GenerateDimensions(H_Construction* aPos, IFramework framework)
        {
            // The same DimensionInfo feeds both the drawing and the variables, so both reflect a
            // single GenerateDimensions call.
            DimensionInfo localDimensionInfo = framework.GenerateDimensions();
            GenerateDrawingDimensions(aPos, localDimensionInfo);
            GenerateDimensionVariables(framework, localDimensionInfo);
        }

        /// <summary>
        /// Releases the resources.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        /// <summary>
        /// Implémentation de System.IDisposable.Dispose.
        /// </summary>
        public void Dispose()
        {
            // Dispose(true) here does nothing, since the override is empty; calling it has no
            // effect on the framework or its resources.
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
namespace Kernel.dotnet
{
    /// <summary>Classe HExpressionPtr</summary>
    public class ActionExpressionHandle
    {
        protected unsafe H_ActionExpression* pointer;
        /// <summary>Initialise une nouvelle instance de la classe à partir d'un pointeur.</summary>
        public unsafe ActionExpressionHandle(H_ActionExpression* t)
        {
            pointer = t;
        }
        /// <summary>Retourne un pointeur sur cette instance de classe.</summary>
        public virtual unsafe H_ActionExpression* ToPointer()
        {
            return pointer;
        }
        /// <summary>Compare deux pointeurs.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool PointersAreEquals(ActionExpressionHandle another)
        {
            // Identity compare of the native addresses, not of contents; another must not be null.
            // KeepAlive keeps this wrapper reachable until the compare is done.
            bool areEqual = pointer == another.ToPointer();
            GC.KeepAlive(this);
            return areEqual;
        }
        /// <summary>Initialise une nouvelle instance (instance C#) de la classe &lt;see cref="ActionExpressionHandle"&gt; HExpressionPtr.</summary>
        public unsafe ActionExpressionHandle()
        {
            pointer = null;
        }
    }
    /// <summary>Classe HN_AutoSave</summary>
    public class HN_AutoSave
    {
        /// <summary>Enregistre le travail courant.</summary>
        /// <returns>True si l'enregistrement</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe bool TryToSaveJob()
        {
            // Saves through the shared auto-save object and passes back its success flag.
            return Module1.SaveJob(Module1.GetAutoSave());
        }
        /// <summary>Enregistre l'item courant.</summary>
        /// <returns>True si l'enregistrement</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe bool TryToSaveJobItem()
        {
            return Module1.SaveJobItem(Module1.GetAutoSave());
        }
    }
    /// <summary>
    /// Classe HN_ConfigurationFile
    /// </summary>
    public partial class HN_ConfigurationFile
    {
        /// <summary>
        /// Récupère une entrée de type string du fichier ini.
        /// </summary>
        /// <param name="category">la catégorie de la clé</param>
        /// <param name="key">la clé</param>
        /// <returns>la valeur de l'entrée</returns>
        public static string GetINIString(string category, string key, string def)
        {
            // Each short overload forwards with false as the fourth argument.
            return GetINIString(category, key, def, false);
        }
        /// <summary>Récupère une entrée de type int du fichier ini.</summary>
        /// <param name="category">la catégorie de la clé</param>
        /// <param name="key">la clé</param>
        /// <returns>la valeur de l'entrée</returns>
        public static int GetINIInt(string category, string key, int def)
        {
            return GetINIInt(category, key, def, false);
        }
        /// <summary>Récupère une entrée de type bool du fichier ini</summary>
        /// <param name="category">la catégorie de la clé</param>
        /// <param name="key">la clé</param>
        /// <returns>la valeur de l'entrée</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool GetINIBool(string category, string key, [MarshalAs(UnmanagedType.U1)] bool def)
        {
            return GetINIBool(category, key, def, false);
        }
    }
    /// <summary>Classe HN_ContentAlignmentConverter</summary>
    public class HN_ContentAlignmentConverter
    {
    }
    /// <summary>Classe H_CostListPtr</summary>
    public class CostListHandle
    {
        protected unsafe H_CostList* pointer;
        /// <summary>Initialise une nouvelle instance de la classe à partir d'un pointeur.</summary>
        public unsafe CostListHandle(H_CostList* t)
        {
            pointer = t;
        }
        /// <summary>Retourne un pointeur sur cette instance de classe.</summary>
        public virtual unsafe H_CostList* ToPointer()
        {
            return pointer;
        }
        /// <summary>Compare deux pointeurs.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool PointersAreEquals(CostListHandle another)
        {
            bool areEqual = pointer == another.ToPointer();
            GC.KeepAlive(this);
            return areEqual;
        }
    }
    /// <summary>Classe HN_GenericDialogContainer</summary>
    public class HN_GenericDialogContainer
    {
    }
    /// <summary>Classe H_CrossSection3DInfoPtr</summary>
    public class CrossSection3DInfoHandle
    {
        protected unsafe H_CrossSection3DInfo* pointer;
        /// <summary>Initialise une nouvelle instance de la classe à partir d'un pointeur.</summary>
        public unsafe CrossSection3DInfoHandle(H_CrossSection3DInfo* t)
        {
            pointer = t;
        }
        /// <summary>Libère l'objet natif.</summary>
        public virtual unsafe void Release()
        {
            H_CrossSection3DInfo* info = pointer;
            if (info != null)
            {
                Module1.DestroyCrossSection3DInfo(info);
                Module1.delete(info, (ulong)sizeof(H_CrossSection3DInfo));
            }

            pointer = null;
        }
        /// <summary>Retourne un pointeur sur cette instance de classe.</summary>
        public virtual unsafe H_CrossSection3DInfo* ToPointer()
        {
            return pointer;
        }
        /// <summary>Compare deux pointeurs.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool PointersAreEquals(CrossSection3DInfoHandle another)
        {
            bool areEqual = pointer == another.ToPointer();
            GC.KeepAlive(this);
            return areEqual;
        }
    }
    /// <summary>Classe H_CrossSection3DInfoPtr</summary>
    public partial class H_CrossSection3DInfoPtr : CrossSection3DInfoHandle
    {
        public unsafe H_CrossSection3DInfoPtr(H_CrossSection3DInfo* t) : base(t) { }
        private H_DrawingPtr _drawing;

        /// <summary>Releases the drawing and the native object.</summary>
        public override void Release()
        {
            // The cached drawing wrapper is disposed before the base releases the cross-section
            // info it was taken from.
            H_DrawingPtr drawing = _drawing;
            if (drawing != null)
            {
                IDisposable disposable = drawing as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }

            base.Release();
        }

        /// <summary>Gets the drawing object.</summary>
        public unsafe H_DrawingPtr Drawing
        {
            get
            {
                H_Drawing* nativeDrawing;
                H_CrossSection3DInfo* info;
                H_DrawingPtr drawing = _drawing;
                // The drawing is fetched lazily and cached; a missing or emptied cached wrapper is
                // fetched again, and the result stays null while the native info or its drawing is
                // null.
                if (drawing == null || drawing.is_nullptr())
                {
                    info = pointer;
                    if (info != null)
                    {
                        nativeDrawing = Module1.GetDrawing((H_CrossSectionInformation*)info);
                        if (nativeDrawing != null)
                        {
                            _drawing = new H_DrawingPtr(nativeDrawing);
                        }
                    }
                }

                return _drawing;
            }
        }
    }
    /// <summary>Classe H_CrossSectionDimensionConfigPtr</summary>
    public class CrossSectionDimensionConfigHandle
    {
        protected unsafe H_CrossSectionDimensionConfig* pointer;
        /// <summary>Initialise une nouvelle instance de la classe à partir d'un pointeur.</summary>
        public unsafe CrossSectionDimensionConfigHandle(H_CrossSectionDimensionConfig* t)
        {
            pointer = t;
        }
        /// <summary>Retourne un pointeur sur cette instance de classe.</summary>
        public virtual unsafe H_CrossSectionDimensionConfig* ToPointer()
        {
            return pointer;
        }
        /// <summary>Libère l'objet natif.</summary>
        public virtual unsafe void Release()
        {
            // Destroy the native object, then free its 144-byte block; the pointer is cleared even
            // when it was already null, so calling Release twice is harmless.
            H_CrossSectionDimensionConfig* config = pointer;
            if (config != null)
            {
                Module1.DestroyCrossSectionDimensionConfig(config);
                Module1.delete(config, 144ul);
            }

            pointer = null;
        }
        /// <summary>Compare deux pointeurs.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool PointersAreEquals(CrossSectionDimensionConfigHandle another)
        {
            bool areEqual = pointer == another.ToPointer();
            GC.KeepAlive(this);
            return areEqual;
        }
    }
    /// <summary>Classe HN_CrossSectionDimensionConfigPtr</summary>
    public class H_CrossSectionDimensionConfigPtr : CrossSectionDimensionConfigHandle, System.IDisposable
    {
        public unsafe H_CrossSectionDimensionConfigPtr(H_CrossSectionDimensionConfig* t) : base(t) { }
        /// <summary>Finalise la classe C# (finaliseur C#).</summary>
        private void DisposeFromFinalizer()
        {
            ((System.IDisposable)this).Dispose();
        }
        /// <summary>
        /// Gets or sets a value indicating whether [view inside].
        /// </summary>
        /// <value>
        /// <c>true</c> if [view inside]; otherwise, <c>false</c>.
        /// </value>
        public unsafe bool ViewInside
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result;
                int viewInside;
                // The native flag is mapped to 0 or 1, so any non-zero native value reads as true.
                if (Module1.GetBoolean(Module1.GetViewInsideFlag(pointer)) == 0)
                {
                    viewInside = 0;
                }
                else
                {
                    viewInside = 1;
                }

                result = viewInside != 0;
                GC.KeepAlive(this);
                return result;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.SetBoolean(Module1.GetViewInsideFlag(pointer), value ? 1 : 0);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [view outside].
        /// </summary>
        /// <value>
        /// <c>true</c> if [view outside]; otherwise, <c>false</c>.
        /// </value>
        public unsafe bool ViewOutside
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result;
                int viewOutside;
                if (Module1.GetBoolean(Module1.GetViewOutsideFlag(pointer)) == 0)
                {
                    viewOutside = 0;
                }
                else
                {
                    viewOutside = 1;
                }

                result = viewOutside != 0;
                GC.KeepAlive(this);
                return result;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.SetBoolean(Module1.GetViewOutsideFlag(pointer), value ? 1 : 0);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the rank.
        /// </summary>
        /// <value>
        /// The rank.
        /// </value>
        public unsafe short Rank
        {
            get
            {
                // Reads and writes go straight through the native pointer; there is no managed
                // copy, so other holders of the same config see the change at once.
                short rank = *Module1.GetRank(pointer);
                GC.KeepAlive(this);
                return rank;
            }

            set
            {
                *Module1.GetRank(pointer) = value;
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the text written before the dimension value.
        /// </summary>
        public unsafe string Prefix
        {
            get
            {
                string prefix = new string(Module1.GetDimensionPrefix(pointer));
                GC.KeepAlive(this);
                return prefix;
            }

            set
            {
                IntPtr text = Marshal.StringToHGlobalAnsi(value);
                Module1.SetDimensionPrefix(pointer, (sbyte*)text);
                Marshal.FreeHGlobal(text);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the distance.
        /// </summary>
        /// <value>
        /// The distance.
        /// </value>
        public unsafe double Distance
        {
            get
            {
                double distance = *Module1.GetDistance(pointer);
                GC.KeepAlive(this);
                return distance;
            }

            set
            {
                *Module1.GetDistance(pointer) = value;
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Erase all datas.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Disposing only forgets the pointer and never frees the native config, which is owned
            // elsewhere, for example by the list that returned it.
            if (disposing)
            {
                pointer = null;
            }
            else
            {
                DisposeFromFinalizer();
            }
        }

        /// <summary>
        /// Implémentation de System.IDisposable.Dispose.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
    /// <summary>Classe H_CrossSectionDimensionConfigListPtr</summary>
    public class CrossSectionDimensionConfigListHandle
    {
        protected unsafe H_CrossSectionDimensionConfigList* pointer;
        /// <summary>Initialise une nouvelle instance de la classe à partir d'un pointeur.</summary>
        public unsafe CrossSectionDimensionConfigListHandle(H_CrossSectionDimensionConfigList* t)
        {
            pointer = t;
        }
        /// <summary>Retourne un pointeur sur cette instance de classe.</summary>
        public virtual unsafe H_CrossSectionDimensionConfigList* ToPointer()
        {
            return pointer;
        }
        /// <summary>Compare deux pointeurs.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool PointersAreEquals(CrossSectionDimensionConfigListHandle another)
        {
            bool areEqual = pointer == another.ToPointer();
            GC.KeepAlive(this);
            return areEqual;
        }
    }
    /// <summary>Classe HN_CrossSectionDimensionConfigListPtr</summary>
    public class H_CrossSectionDimensionConfigListPtr : CrossSectionDimensionConfigListHandle, System.IDisposable
    {
        public unsafe H_CrossSectionDimensionConfigListPtr(H_CrossSectionDimensionConfigList* t) : base(t) { }
        /// <summary>Finalise la classe C# (finaliseur C#).</summary>
        private void DisposeFromFinalizer()
        {
            ((System.IDisposable)this).Dispose();
        }
        /// <summary>
        /// Gets or sets a value indicating whether [view inside].
        /// </summary>
        /// <value>
        /// <c>true</c> if [view inside]; otherwise, <c>false</c>.
        /// </value>
        public unsafe bool ViewInside
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result;
                int listViewInside;
                // The list is read through IsListViewInside but written through
                // GetListViewInsideFlag, two separate native calls for the same setting.
                if (Module1.IsListViewInside(pointer) == 0)
                {
                    listViewInside = 0;
                }
                else
                {
                    listViewInside = 1;
                }

                result = listViewInside != 0;
                GC.KeepAlive(this);
                return result;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.SetBoolean(Module1.GetListViewInsideFlag(pointer), value ? 1 : 0);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [view outside].
        /// </summary>
        /// <value>
        /// <c>true</c> if [view outside]; otherwise, <c>false</c>.
        /// </value>
        public unsafe bool ViewOutside
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result;
                int listViewOutside;
                if (Module1.IsListViewOutside(pointer) == 0)
                {
                    listViewOutside = 0;
                }
                else
                {
                    listViewOutside = 1;
                }

                result = listViewOutside != 0;
                GC.KeepAlive(this);
                return result;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.SetBoolean(Module1.GetListViewOutsideFlag(pointer), value ? 1 : 0);
                GC.KeepAlive(this);
            }
        }

        /// <summary>Gets the dimension configuration.</summary>
        /// <param name="i">The dimension type value in an integer (eDimensionWidth,eDimensionHeight,eDimensionAdded,...).</param>
        /// <returns>the dimension configuration</returns>
        public unsafe H_CrossSectionDimensionConfigPtr GetDimensionConfiguration(int i)
        {
            // The integer is cast straight to E_DimensionType, so it must be one of that enum's
            // values; a null result gives null rather than an empty wrapper.
            H_CrossSectionDimensionConfig* config = Module1.GetDimensionConfig(pointer, (E_DimensionType)i);
            if (config == null)
            {
                GC.KeepAlive(this);
                return null;
            }

            return new H_CrossSectionDimensionConfigPtr(config);
        }

        /// <summary>
        /// Erase all datas.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only the managed reference is cleared; the native list is not freed here.
            if (disposing)
            {
                pointer = null;
            }
            else
            {
                DisposeFromFinalizer();
            }
        }

        /// <summary>
        /// Implémentation de System.IDisposable.Dispose.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    /// <summary>Classe HN_DBManager</summary>
    public class HN_DBManager
    {
        /// <summary>Enable Database Caching.</summary>
        public static unsafe void EnableCache()
        {
            // Caching is switched on the shared database manager, so it applies to all its users.
            Module1.EnableDBCache(Module1.GetDBManager());
        }
        /// <summary>Disable Database Caching.</summary>
        public static unsafe void DisableCache()
        {
            Module1.DisableDBCache(Module1.GetDBManager());
        }
    }
    /// <summary>Classe H_ExcelCellPtr</summary>
    public class ExcelCellHandle
    {
        protected unsafe H_ExcelCell* pointer;
        /// <summary>Initialise une nouvelle instance de la classe à partir d'un pointeur.</summary>
        public unsafe ExcelCellHandle(H_ExcelCell* t)
        {
            pointer = t;
        }
        /// <summary>Retourne un pointeur sur cette instance de classe.</summary>
        public virtual unsafe H_ExcelCell* ToPointer()
        {
            return pointer;
        }
        /// <summary>Compare deux pointeurs.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool PointersAreEquals(ExcelCellHandle another)
        {
            bool areEqual = pointer == another.ToPointer();
            GC.KeepAlive(this);
            return areEqual;
        }
    }
    /// <summary>Classe HN_ExcelCellPtr</summary>
    public sealed partial class HN_ExcelCellPtr : ExcelCellHandle, INotifyPropertyChanged
    {
        public unsafe HN_ExcelCellPtr(H_ExcelCell* t) : base(t) { }
        private unsafe H_ExcelDocument* m_doc;
        private PropertyChangedEventHandler propertyChanged;
        /// <summary>Récupère le style de la cellule</summary>
        /// <returns>The style of the current Cell</returns>
        public unsafe HN_ExcelCellStylePtr GetStyle()
        {
            // The style is built into a raw 280-byte block; if GetCellStyle throws, the finally
            // block returns that block so it is not leaked.
            H_ExcelCellStyle* memory = (H_ExcelCellStyle*)Module1.@new(280ul);
            bool constructed = false;
            H_ExcelCellStyle* style;
            try
            {
                if (memory != null)
                {
                    style = Module1.GetCellStyle(m_doc, memory, Module1.GetExcelCell(ToPointer()));
                }
                else
                {
                    style = null;
                }

                // Set only after the native call returns, so the finally block frees the memory
                // only on an exception, never after a successful construction.
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    Module1.delete(memory, 280ul);
                }
            }

            // When allocation failed, style is null and the wrapper is still returned, holding a
            // null pointer; callers must expect that.
            HN_ExcelCellStylePtr result = new HN_ExcelCellStylePtr(style);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>Occurs when property changed.</summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized makes add and remove lock this instance, so concurrent subscriptions do
            // not lose each other.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                propertyChanged = (PropertyChangedEventHandler)Delegate.Combine(propertyChanged, value);
                GC.KeepAlive(this);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                propertyChanged = (PropertyChangedEventHandler)Delegate.Remove(propertyChanged, value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>Raise the PropertyChanged event.</summary>
        [SpecialName]
        protected void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The handler is copied to a local so a subscriber removed on another thread between
            // the test and the call cannot cause a null call.
            PropertyChangedEventHandler handler = propertyChanged;
            if (handler != null)
            {
                handler.Invoke(sender, e);
            }
        }

        /// <summary>The cell's text; setting it writes the native cell and tells the change.</summary>
        public unsafe string Value
        {
            get
            {
                string value = Marshal.PtrToStringAnsi((IntPtr)Module1.GetCellValue(ToPointer())) ?? "";
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                IntPtr text = Marshal.StringToHGlobalAnsi(value);
                Module1.SetCellValue(ToPointer(), (sbyte*)text);
                Marshal.FreeHGlobal(text);
                raise_PropertyChanged(this, new PropertyChangedEventArgs("Value"));
            }
        }

        /// <summary>
        /// Indicates whether the cell has a value as a number or not
        /// </summary>
        public unsafe bool IsNumber
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool isNumber = Module1.IsCellANumber(ToPointer());
                GC.KeepAlive(this);
                return isNumber;
            }
        }
    }
    /// <summary>Classe ObservableVectorCellCS</summary>
    [DefaultMember("Item")]
    public class ExcelCellCollection : ObservableCollection<HN_ExcelCellPtr>
    {
        private unsafe std.NativeCellVector* m_vec;
        /// <summary>Cache sur le vecteur HN_ExcelModel . std#HN_ExcelCellPtr.</summary>
        public unsafe ExcelCellCollection(std.NativeCellVector* vec)
        {
            m_vec = vec;
        }
    }
    /// <summary>Classe ObservableVectorCellCS</summary>
    [DefaultMember("Item")]
    public class ObservableVectorCellCS : ExcelCellCollection
    {
        /// <summary>Cache sur le vecteur HN_ExcelModel . std#HN_ExcelCellPtr.</summary>
        public unsafe ObservableVectorCellCS(std.NativeCellVector* vec) : base(vec)
        {
        }
    }
    /// <summary>Classe H_ExcelDocumentPtr</summary>
    public class ExcelDocumentHandle
    {
        protected unsafe H_ExcelDocument* pointer;
        /// <summary>Initialise une nouvelle instance de la classe à partir d'un pointeur.</summary>
        public unsafe ExcelDocumentHandle(H_ExcelDocument* t)
        {
            pointer = t;
        }
        /// <summary>Retourne un pointeur sur cette instance de classe.</summary>
        public virtual unsafe H_ExcelDocument* ToPointer()
        {
            return pointer;
        }
        /// <summary>Compare deux pointeurs.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool PointersAreEquals(ExcelDocumentHandle another)
        {
            bool areEqual = pointer == another.ToPointer();
            GC.KeepAlive(this);
            return areEqual;
        }
    }
    /// <summary>
    ///   Classe HN_ExcelDocumentPtr
    /// </summary>
    public sealed partial class HN_ExcelDocumentPtr : ExcelDocumentHandle
    {
        public unsafe HN_ExcelDocumentPtr(H_ExcelDocument* t) : base(t) { }
        private ExcelRowCollection m_Cells;
        /// <summary>Gets or sets the observable cells of the document.</summary>
        /// <value>The observable cells.</value>
        public ExcelRowCollection Cells
        {
            get { return m_Cells; } set { m_Cells = value; }
        }

        /// <summary>Deletes the column.</summary>
        /// <param name="index">The index where to delete.</param>
        public void DeleteColumn(ulong index)
        {
            // Removes the same index from every row; each row must have more than index cells, or
            // RemoveAt throws.
            foreach (ObservableVectorCellCS row in m_Cells)
            {
                // The ulong index is cast to int; values above int.MaxValue wrap to a negative
                // number and RemoveAt throws.
                row.RemoveAt((int)index);
            }

            GC.KeepAlive(this);
        }
        /// <summary>Deletes the row.</summary>
        /// <param name="index">The index where to delete.</param>
        public void DeleteRow(ulong index)
        {
            // Only the managed collection changes; the native row vector is not touched here.
            m_Cells.RemoveAt((int)index);
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Gets the styles contained in each excel document columns.
        /// </summary>
        /// <param name="sumIsPresent">Indicates if the sums are present in the traiter</param>
        /// <returns>A list of eExcelStyle corresponding to the traiter styles</returns>
        public List<HN_ExcelEntryStyle> GetExcelStyles([MarshalAs(UnmanagedType.U1)] bool sumIsPresent)
        {
            List<HN_ExcelEntryStyle> styles = new List<HN_ExcelEntryStyle>();
            // Each row must hold at least two cells, because cells 0 and 1 give the text and
            // number styles.
            foreach (ObservableVectorCellCS row in m_Cells)
            {
                HN_ExcelEntryStyle entryStyle = new HN_ExcelEntryStyle();
                entryStyle.TextStyle = row[0].GetStyle();
                entryStyle.NumberStyle = row[1].GetStyle();
                HN_ExcelCellStylePtr sumStyle;
                if (sumIsPresent)
                {
                    // With sums, the last cell of the row gives the sum style; otherwise SumStyle
                    // stays null.
                    sumStyle = row[row.Count - 1].GetStyle();
                }
                else
                {
                    sumStyle = null;
                }

                entryStyle.SumStyle = sumStyle;
                // IndexOf finds the first equal row, so the position lookup assumes each row
                // object appears only once.
                int rowIndex = m_Cells.IndexOf(row);
                // The first six rows have fixed names, and the last two are Offer Price and Price
                // Gap. The fixed checks come first, so with 7 rows row 5 is named Quantity, not
                // Offer Price.
                if (rowIndex == 0)
                {
                    entryStyle.name = "Description";
                }
                else if (rowIndex == 1)
                {
                    entryStyle.name = "Job Item";
                }
                else if (rowIndex == 2)
                {
                    entryStyle.name = "Job Number";
                }
                else if (rowIndex == 3)
                {
                    entryStyle.name = "Width";
                }
                else if (rowIndex == 4)
                {
                    entryStyle.name = "Height";
                }
                else if (rowIndex == 5)
                {
                    entryStyle.name = "Quantity";
                }
                else if (rowIndex == m_Cells.Count - 2)
                {
                    entryStyle.name = "Offer Price";
                }
                else if (rowIndex == m_Cells.Count - 1)
                {
                    entryStyle.name = "Price Gap";
                }
                else
                {
                    // Any other row takes its name from its first cell.
                    entryStyle.name = row[0].Value;
                }

                styles.Add(entryStyle);
            }

            GC.KeepAlive(this);
            return styles;
        }
    }
    /// <summary>
    ///   Classe ObservableVectorCellRC
    /// </summary>
    [DefaultMember("Item")]
    public class ExcelRowCollection : ObservableCollection<ObservableVectorCellCS>
    {
        private unsafe std.NativeCellRowVector* m_vec;
        /// <summary>Cache sur le vecteur std#ObservableVectorCellCS.</summary>
        public unsafe ExcelRowCollection(std.NativeCellRowVector* vec)
        {
            m_vec = vec;
        }
    }
    /// <summary>Classe H_ExcelHeaderListPtr</summary>
    public class ExcelHeaderListHandle
    {
        protected unsafe H_ExcelHeaderList* pointer;
        /// <summary>Initialise une nouvelle instance de la classe à partir d'un pointeur.</summary>
        public unsafe ExcelHeaderListHandle(H_ExcelHeaderList* t)
        {
            pointer = t;
        }
        /// <summary>Retourne un pointeur sur cette instance de classe.</summary>
        public virtual unsafe H_ExcelHeaderList* ToPointer()
        {
            return pointer;
        }
        /// <summary>Compare deux pointeurs.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool PointersAreEquals(ExcelHeaderListHandle another)
        {
            bool areEqual = pointer == another.ToPointer();
            GC.KeepAlive(this);
            return areEqual;
        }
    }
    /// <summary>
    ///   Classe HN_ExcelHeaderListPtr
    /// </summary>
    public partial class HN_ExcelHeaderListPtr : ExcelHeaderListHandle
    {
        public unsafe HN_ExcelHeaderListPtr(H_ExcelHeaderList* t) : base(t) { }
        /// <summary>Supprime un element de type HN_ExcelHeader de la liste</summary>
        /// <param name="header"> HN_ExcelHeader</param>
        public unsafe void RemoveExcelHeader(HN_ExcelHeaderPtr header)
        {
            // The header list is cast to the generic list type for removal; the header wrapper
            // must not be null.
            Module1.RemoveFromList((H_List*)ToPointer(), header.ToPointer());
            GC.KeepAlive(this);
        }
    }
    /// <summary>Classe H_FrameworkTypeClipboardPtr</summary>
    public class FrameworkTypeClipboardHandle
    {
        protected unsafe H_FrameworkTypeClipboard* pointer;
        /// <summary>Initialise une nouvelle instance de la classe à partir d'un pointeur.</summary>
        public unsafe FrameworkTypeClipboardHandle(H_FrameworkTypeClipboard* t)
        {
            pointer = t;
        }
        /// <summary>Retourne un pointeur sur cette instance de classe.</summary>
        public virtual unsafe H_FrameworkTypeClipboard* ToPointer()
        {
            return pointer;
        }
        /// <summary>Libère l'objet natif.</summary>
        public virtual unsafe void Release()
        {
            // Same order as the other Release methods: destructor, then 256-byte delete, then null
            // the pointer so a repeated Release does nothing.
            H_FrameworkTypeClipboard* clipboard = pointer;
            if (clipboard != null)
            {
                Module1.DestroyFrameworkTypeClipboard(clipboard);
                Module1.delete(clipboard, 256ul);
            }

            pointer = null;
        }
        /// <summary>Compare deux pointeurs.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool PointersAreEquals(FrameworkTypeClipboardHandle another)
        {
            bool areEqual = pointer == another.ToPointer();
            GC.KeepAlive(this);
            return areEqual;
        }
    }
}
namespace Kernel.dotnet.Framework
{
    /// <summary>Classe HN_FrameworkTypeClipboardPtr</summary>
    public partial class HN_FrameworkTypeClipboardPtr : FrameworkTypeClipboardHandle
    {
        public unsafe HN_FrameworkTypeClipboardPtr(H_FrameworkTypeClipboard* t) : base(t) { }
        private EdgeTypeReferenceList edgeList;
        private NodeTypeReferenceList nodeList;
        private InfillTypeReferenceList infillList;

        /// <summary>Gets the edge type list.</summary>
        public EdgeTypeReferenceList GetEdgeTypeList()
        {
            return edgeList;
        }
        /// <summary>Gets the node type list.</summary>
        public NodeTypeReferenceList GetNodeTypeList()
        {
            return nodeList;
        }
        /// <summary>Gets the infill type list.</summary>
        public InfillTypeReferenceList GetInfillTypeList()
        {
            return infillList;
        }
        /// <summary>Indicates whether the name of the item is unique.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsNameUnique(InfillTypeReferencePtr pItem, [MarshalAs(UnmanagedType.U1)] bool bRename)
        {
            // Each overload casts the item to NativeObject to get its native pointer, so the item
            // must not be null.
            bool isUnique = Module1.IsNameUnique(pointer, pItem.ToPointer(), bRename);
            GC.KeepAlive(this);
            return isUnique;
        }
        /// <summary>Indicates whether the name of the item is unique.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsNameUnique(NodeTypeReferencePtr pItem, [MarshalAs(UnmanagedType.U1)] bool bRename)
        {
            bool isUnique = Module1.IsNameUnique(pointer, pItem.ToPointer(), bRename);
            GC.KeepAlive(this);
            return isUnique;
        }
        /// <summary>Indicates whether the name of the item is unique.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsNameUnique(EdgeTypeReferencePtr pItem, [MarshalAs(UnmanagedType.U1)] bool bRename)
        {
            bool isUnique = Module1.IsNameUnique(pointer, pItem.ToPointer(), bRename);
            GC.KeepAlive(this);
            return isUnique;
        }
        /// <summary>Removes the item from the clipboard.</summary>
        public unsafe void RemoveItem(InfillTypeReferencePtr pItem)
        {
            // Infill types sit under the Infill subtype; node and edge types use subtype None.
            Module1.RemoveTypeReference(Module1.GetTypeReferenceList(pointer, CCS_pt_type.InfillType, eSubType.Infill), pItem.ToPointer());
            GC.KeepAlive(this);
        }
        /// <summary>Removes the item from the clipboard.</summary>
        public unsafe void RemoveItem(NodeTypeReferencePtr pItem)
        {
            Module1.RemoveTypeReference(Module1.GetTypeReferenceList(pointer, CCS_pt_type.NodeType, eSubType.None), pItem.ToPointer());
            GC.KeepAlive(this);
        }
        /// <summary>Removes the item from the clipboard.</summary>
        public unsafe void RemoveItem(EdgeTypeReferencePtr pItem)
        {
            Module1.RemoveTypeReference(Module1.GetTypeReferenceList(pointer, CCS_pt_type.EdgeType, eSubType.None), pItem.ToPointer());
            GC.KeepAlive(this);
        }
    }
}
namespace Kernel.dotnet.GlassIO
{
    /// <summary>Classe HN_ImportInfo</summary>
    public class HN_ImportInfo
    {
        /// <summary>
        /// Public field, not a property; it starts as succes (0) because that is the enum default.
        /// </summary>
        public HN_ImportInfo.ExitCode ImportExitCode;
        private List<string> informationSteps;

        /// <summary>Initialise une nouvelle instance de la classe.</summary>
        public HN_ImportInfo()
        {
            informationSteps = new List<string>();
        }

        /// <summary>Gets or sets the information steps.</summary>
        public List<string> InformationSteps
        {
            get { return informationSteps; } set { informationSteps = value; }
        }

        /// <summary>Exit code of the import.</summary>
        public enum ExitCode : int
        {
            succes = 0,
            Error = 1
        }
    }
    /// <summary>Classe Glass4Export</summary>
    public class Glass4Export
    {
        private string dbId;
        private string description;
        private string supplier;
        private bool export;
        private string errorMsg;

        /// <summary>Gets or sets the database id.</summary>
        public string DbId
        {
            get { return dbId; } set { dbId = value; }
        }
        /// <summary>Gets or sets the description.</summary>
        public string Description
        {
            get { return description; } set { description = value; }
        }
        /// <summary>Gets or sets the supplier.</summary>
        public string Supplier
        {
            get { return supplier; } set { supplier = value; }
        }
        /// <summary>Gets or sets a value indicating whether the glass is exported.</summary>
        public bool Export
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return export; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { export = value; }
        }
        /// <summary>Gets or sets the error message.</summary>
        public string ErrorMsg
        {
            get { return errorMsg; } set { errorMsg = value; }
        }

        /// <summary>Initialise une nouvelle instance en erreur.</summary>
        public Glass4Export(string dbId, string errorMsg)
        {
            // An error entry leaves export false, so it is skipped in export.
            this.dbId = dbId;
            this.errorMsg = errorMsg;
        }
        /// <summary>Initialise une nouvelle instance à exporter.</summary>
        public Glass4Export(string dbId, string description, string supplier)
        {
            this.dbId = dbId;
            this.description = description;
            this.supplier = supplier;
            // Only this constructor marks the glass for export.
            export = true;
        }
    }
    /// <summary>
    ///   Classe HN_GlassIO
    /// </summary>
    public partial class HN_GlassIO : IDisposable
    {
        private unsafe H_ExcelIO* m_melbetro;
        /// <summary>Libère l'objet natif.</summary>
        private unsafe void ReleaseExcelIO()
        {
            H_ExcelIO* excelIO = m_melbetro;
            if (excelIO != null)
            {
                // The native destructor must run before the 408-byte block is returned; the size
                // passed to delete has to match the size the object was allocated with.
                Module1.DestroyExcelIO(excelIO);
                Module1.delete(excelIO, 408ul);
                m_melbetro = null;
            }

            GC.KeepAlive(this);
        }

        /// <summary>Export les glass d'une liste en fichier excel.</summary>
        /// <returns>true == success</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool ExportGlass(string FilePath)
        {
            // The file is written from m_melbetro as it stands; on failure the native ExcelIO is
            // kept so Dispose can still release it, and only a successful export destroys it here.
            if (!new Kernel.dotnet.ExcelIO.HN_ExcelIO().CreateExcelFile(m_melbetro, FilePath))
            {
                GC.KeepAlive(this);
                return false;
            }

            // Destroy first, then free the 408-byte block, then null the field; nulling makes a
            // later ReleaseExcelIO or Dispose a no-op instead of a second delete.
            H_ExcelIO* excelIO = m_melbetro;
            if (excelIO != null)
            {
                Module1.DestroyExcelIO(excelIO);
                Module1.delete(excelIO, 408ul);
                m_melbetro = null;
            }

            return true;
        }

        /// <summary>Releases the native resources.</summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The native object is freed only on an explicit Dispose; no finalizer calls this.
            if (disposing)
            {
                ReleaseExcelIO();
            }
        }

        /// <summary>
        /// Implémentation de System.IDisposable.Dispose.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
namespace Kernel.dotnet
{
    /// <summary>
    ///   Classe HN_ExcelIO
    /// </summary>
    public sealed partial class HN_H_ExcelDocumentBuilder
    {
        /// <summary>Enum Layout</summary>
        public enum Layout : sbyte
        {
            Horizontal = 0,
            Vertical = 1,
            // One row a cost, the layout that the price details window builds first.
            LYT_COST_BY_ROW = Vertical
        }
    }
    /// <summary>Classe H_IFCCuttingPtr</summary>
    public class IFCCuttingHandle
    {
        protected unsafe H_IFCCutting* pointer;
        /// <summary>
        /// Obtient l'instance cuttingType en cours de traitement.
        /// </summary>
        /// <returns>Un pointeur cuttingType</returns>
        public virtual unsafe H_IFCCutting* ToPointer()
        {
            return pointer;
        }
        /// <summary>
        /// Obtient l'état d'égalité entre cette instance et un pointeur vers l'instance en argument.
        /// </summary>
        /// <param name="another">pointeur sur un HIFCCutting à comparer</param>
        /// <returns>Un booléen d'état d'égalité entre les instances</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool PointersAreEquals(IFCCuttingHandle another)
        {
            bool areEqual = pointer == another.ToPointer();
            GC.KeepAlive(this);
            return areEqual;
        }
        /// <summary>Initialise une nouvelle instance de la classe à partir d'un pointeur.</summary>
        public unsafe IFCCuttingHandle(H_IFCCutting* t)
        {
            pointer = t;
        }
    }
    /// <summary>Classe HN_IFCCuttingPlanPtr</summary>
    public class HN_IFCCuttingPlanPtr : HN_IFCCuttingPtr
    {
        /// <summary>Initialise une nouvelle instance du découpage planeur.</summary>
        /// <param name="ifcCutting">Pointeur sur l'instance native</param>
        public unsafe HN_IFCCuttingPlanPtr(H_IFCCuttingPlan* ifcCutting) : base((H_IFCCutting*)ifcCutting)
        {
        }
    }
    /// <summary>Classe HN_IFCCuttingDoublePlanPtr</summary>
    public class HN_IFCCuttingDoublePlanPtr : HN_IFCCuttingPtr
    {
        /// <summary>
        /// Obtient le premier cuttingType en cours de traitement.
        /// </summary>
        /// <returns>Un pointeur cuttingType</returns>
        public unsafe HN_IFCCuttingPlanPtr getPlan1()
        {
            // Each call makes a new wrapper over the sub-plan pointer; PointersAreEquals, not
            // reference equality, tells whether two wrappers share a plan.
            HN_IFCCuttingPlanPtr plan = new HN_IFCCuttingPlanPtr(Module1.GetPlan1((H_IFCCuttingDoublePlan*)ToPointer()));
            GC.KeepAlive(this);
            return plan;
        }

        /// <summary>
        /// Obtient le second cuttingType en cours de traitement.
        /// </summary>
        /// <returns>Un pointeur cuttingType</returns>
        public unsafe HN_IFCCuttingPlanPtr getPlan2()
        {
            HN_IFCCuttingPlanPtr plan = new HN_IFCCuttingPlanPtr(Module1.GetPlan2((H_IFCCuttingDoublePlan*)ToPointer()));
            GC.KeepAlive(this);
            return plan;
        }

        /// <summary>Initialise une nouvelle instance du découpage double plan.</summary>
        /// <param name="ifcCutting">Pointeur sur l'instance native</param>
        public unsafe HN_IFCCuttingDoublePlanPtr(H_IFCCuttingDoublePlan* ifcCutting) : base((H_IFCCutting*)ifcCutting)
        {
        }
    }
    /// <summary>Classe HN_IFCCuttingTriplePlanPtr</summary>
    public class HN_IFCCuttingTriplePlanPtr : HN_IFCCuttingPtr
    {
        /// <summary>
        /// Obtient le plan horizontal en cours de traitement.
        /// </summary>
        /// <returns>Un pointeur cuttingType</returns>
        public unsafe HN_IFCCuttingPlanPtr getPlanH()
        {
            HN_IFCCuttingPlanPtr plan = new HN_IFCCuttingPlanPtr(Module1.GetPlanH((H_IFCCuttingTriplePlan*)ToPointer()));
            GC.KeepAlive(this);
            return plan;
        }

        /// <summary>
        /// Obtient le premier plan vertical en cours de traitement.
        /// </summary>
        /// <returns>Un pointeur cuttingType</returns>
        public unsafe HN_IFCCuttingPlanPtr getPlanV1()
        {
            HN_IFCCuttingPlanPtr plan = new HN_IFCCuttingPlanPtr(Module1.GetPlanV1((H_IFCCuttingTriplePlan*)ToPointer()));
            GC.KeepAlive(this);
            return plan;
        }

        /// <summary>
        /// Obtient le second plan vertical en cours de traitement.
        /// </summary>
        /// <returns>Un pointeur cuttingType</returns>
        public unsafe HN_IFCCuttingPlanPtr getPlanV2()
        {
            HN_IFCCuttingPlanPtr plan = new HN_IFCCuttingPlanPtr(Module1.GetPlanV2((H_IFCCuttingTriplePlan*)ToPointer()));
            GC.KeepAlive(this);
            return plan;
        }

        /// <summary>Initialise une nouvelle instance du découpage triple plan.</summary>
        /// <param name="ifcCutting">Pointeur sur l'instance native</param>
        public unsafe HN_IFCCuttingTriplePlanPtr(H_IFCCuttingTriplePlan* ifcCutting) : base((H_IFCCutting*)ifcCutting)
        {
        }
    }
    /// <summary>Classe HN_IFCMultipleCuttingPtr</summary>
    public class HN_IFCMultipleCuttingPtr : HN_IFCCuttingPtr
    {
        /// <summary>
        /// Ajoute un découpage dans le découpage composite
        /// </summary>
        /// <param name="cutting">Pointeur sur HIFCCutting</param>
        public unsafe void addIFCCutting(H_IFCCutting* cutting)
        {
            // The cutting pointer is handed to the native composite as given; the wrapper keeps no
            // reference to it.
            Module1.AddCutting((H_IFCMultipleCutting*)ToPointer(), cutting);
            GC.KeepAlive(this);
        }

        /// <summary>Initialise une nouvelle instance du découpage composite.</summary>
        /// <param name="ifcCutting">Pointeur sur l'instance native</param>
        public unsafe HN_IFCMultipleCuttingPtr(H_IFCMultipleCutting* ifcCutting) : base((H_IFCCutting*)ifcCutting)
        {
        }
    }
}
