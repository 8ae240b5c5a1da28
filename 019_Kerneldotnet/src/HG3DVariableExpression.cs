/*
 * Wraps native variable expressions and lists of them for data-bound views.
 * VariableExpressionPtrBase holds the pointer, NotifyingVariableExpressionPtr adds
 * PropertyChanged, and H_VariableExpressionPtr maps Type, Name, Expression and evaluation to
 * kernel calls while keeping view-only flags in managed fields. VariableExpressionListCollection
 * mirrors the native list in a managed list of wrappers, applies each change to both and then
 * raises a Reset; Synchronize rebuilds the mirror from the native list.
 * H_VariableExpressionListPtr wraps each item as its kind's subclass, and flattens nested lists
 * into a variable list by evaluating each expression in list order.
 */
using Kernel.dotnet.MemoryBuffer;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    public class VariableExpressionPtrBase
    {
        /// <summary>
        /// Set to null by H_VariableExpressionPtr.Release.
        /// </summary>
        protected unsafe H_VariableExpression* pointer;

        public virtual unsafe H_VariableExpression* ToPointer()
        {
            return pointer;
        }
        public virtual unsafe bool PointersAreEquals(VariableExpressionPtrBase another)
        {
            bool RV_ = pointer == another.ToPointer();
            GC.KeepAlive(this);
            return RV_;
        }
        public unsafe VariableExpressionPtrBase(H_VariableExpression* t)
        {
            pointer = t;
        }
    }
    public class NotifyingVariableExpressionPtr : VariableExpressionPtrBase, INotifyPropertyChanged
    {
        public unsafe NotifyingVariableExpressionPtr(H_VariableExpression* t) : base(t) { }
        PropertyChangedEventHandler propertyChangedHandler;
        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // MethodImplOptions.Synchronized on an instance accessor locks on this object, so adds
            // and removes of handlers are serialized.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                propertyChangedHandler = (PropertyChangedEventHandler)Delegate.Combine(propertyChangedHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                propertyChangedHandler = (PropertyChangedEventHandler)Delegate.Remove(propertyChangedHandler, value);
                GC.KeepAlive(this);
            }

        }
        [SpecialName]
        protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
        {
            // Copying the handler to a local means a remove that runs between the null test and
            // the call cannot make the call hit null.
            PropertyChangedEventHandler propertyChangedEventHandler = propertyChangedHandler;
            if (propertyChangedEventHandler != null)
            {
                propertyChangedEventHandler(value0, value1);
                return;
            }
        }
        public void OnPropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
    public partial class H_VariableExpressionPtr : NotifyingVariableExpressionPtr, HN_MemoryItem
    {
        public unsafe H_VariableExpressionPtr(H_VariableExpression* t) : base(t) { }
        public unsafe eVariableExpressionType Type
        {
            get
            {
                // The native kind number is cast to the managed enum; Create casts the other way,
                // so both enums must use the same numbers.
                eVariableExpressionType RV_ = (eVariableExpressionType)Module1.ggk(pointer);
                GC.KeepAlive(this);
                return RV_;
            }
        }
        public unsafe eLanguageCode Language
        {
            get
            {
                eLanguageCode RV_ = (eLanguageCode)Module1.hxy(pointer);
                GC.KeepAlive(this);
                return RV_;
            }
        }
        /// <summary>
        /// Cache for TranslatedName; null means not yet computed, and the Name setter resets it to
        /// null.
        /// </summary>
        string _translatedName;
        public string TranslatedName
        {
            get
            {
                // Computed on the first read and reused until Name is set again.
                if (_translatedName == null)
                {
                    updateTranslatedName();
                }
                return _translatedName;
            }
        }
        /// <summary>
        /// This flag and IsSelected, IsExpanded and IsVisible live only in this wrapper and never
        /// reach the kernel; each setter raises PropertyChanged even when the value does not
        /// change.
        /// </summary>
        bool _isCut;
        public bool IsCut
        {
            get
            {
                return _isCut;
            }
            set
            {
                _isCut = value;
                OnPropertyChanged("IsCut");
            }
        }
        bool _isSelected;
        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                _isSelected = value;
                OnPropertyChanged("IsSelected");
            }
        }
        bool _isExpanded;
        public bool IsExpanded
        {
            get
            {
                return _isExpanded;
            }
            set
            {
                _isExpanded = value;
                OnPropertyChanged("IsExpanded");
            }
        }
        bool _isVisible;
        public bool IsVisible
        {
            get
            {
                return _isVisible;
            }
            set
            {
                _isVisible = value;
                OnPropertyChanged("IsVisible");
            }
        }
        public override unsafe bool Equals(object oth)
        {
            // Two wrappers are equal when they wrap the same native address, whatever their
            // subclass; VariableExpressionListCollection.IndexOf and Contains depend on this.
            H_VariableExpressionPtr other = oth as H_VariableExpressionPtr;
            if (other == null)
                return false;

            bool RV_ = pointer == other.ToPointer();
            GC.KeepAlive(this);
            return RV_;
        }
        public static unsafe H_VariableExpressionPtr Create(eVariableExpressionType type, eVariableExpressionListType listType)
        {
            // Wraps the new native expression through Wrappe, so the caller gets the subclass for
            // the requested type.
            return Wrappe(Module1.CreateVariableExpression((E_ExpressionType)type, (byte)listType));
        }
        public static string GetTranslatedName(string name)
        {
            return GetTranslatedName(name, eLanguageCode.NONE);
        }
        /// <summary>
        /// The kernel's translation of a variable name in the language (NONE: the user's); a name
        /// the kernel has no translation for stays as it is.
        /// </summary>
        public static unsafe string GetTranslatedName(string name, eLanguageCode language)
        {
            // The name is copied into unmanaged ANSI memory for the kernel and freed in the
            // finally block, even when the kernel call throws.
            IntPtr n = Marshal.StringToHGlobalAnsi(name);
            try
            {
                sbyte* t = Module1.H_VariableExpression_GetTranslatedName((sbyte*)n, (int)language);
                // new string copies the kernel's text into a managed string.
                return t == null ? name : new string(t);
            }
            finally
            {
                Marshal.FreeHGlobal(n);
            }
        }
        public bool MakeValue(H_VariableListPtr list1)
        {
            return MakeValue(list1, null);
        }
        /// <summary>
        /// Evaluates the expression against the variables of the list; false when it can't be made,
        /// the reason going to error when one is given.
        /// </summary>
        public unsafe bool MakeValue(H_VariableListPtr list1, H_ErrorPtr error)
        {
            // A null error is passed to the kernel as a null pointer.
            bool RV_ = Module1.H_VariableExpression_MakeValue(pointer, list1.ToPointer(), error == null ? null : error.ToPointer());
            // Keeps the list wrapper reachable until the native call has returned, as well as this
            // wrapper.
            GC.KeepAlive(list1);
            GC.KeepAlive(this);
            return RV_;
        }
        /// <summary>Hands the value made by MakeValue to the list, under this variable's name.</summary>
        public unsafe void GiveTo(H_VariableListPtr list1)
        {
            // In createFlattenListRecursive this call follows MakeValue, and only when MakeValue
            // returned true.
            Module1.H_VariableExpression_GiveTo(pointer, list1.ToPointer());
            GC.KeepAlive(list1);
            GC.KeepAlive(this);
        }
        public unsafe string Name
        {
            get
            {
                // The native name is copied into a new managed string on each read.
                string RV_ = new string(Module1.H_VariableExpression_GetName(pointer));
                GC.KeepAlive(this);
                return RV_;
            }
            set
            {
                IntPtr n = Marshal.StringToHGlobalAnsi(value);
                try
                {
                    Module1.H_VariableExpression_SetName(pointer, (sbyte*)n);
                }
                finally
                {
                    Marshal.FreeHGlobal(n);
                }
                // TranslatedName depends on Name, so its cache is cleared and both properties are
                // announced.
                _translatedName = null;
                OnPropertyChanged("Name");
                OnPropertyChanged("TranslatedName");
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// The text of the expression: a literal value or the name of the variable it takes its
        /// value from.
        /// </summary>
        public unsafe string Expression
        {
            get
            {
                string RV_ = new string(Module1.H_VariableExpression_GetExpression(pointer));
                GC.KeepAlive(this);
                return RV_;
            }
            set
            {
                IntPtr n = Marshal.StringToHGlobalAnsi(value);
                try
                {
                    Module1.H_VariableExpression_SetExpression(pointer, (sbyte*)n);
                }
                finally
                {
                    Marshal.FreeHGlobal(n);
                }
                // Unlike the Name setter, this leaves the translated-name cache alone, since the
                // translation comes from the name only.
                OnPropertyChanged("Expression");
                GC.KeepAlive(this);
            }
        }
        /// <summary>A new native copy, wrapped as its own kind; the caller releases it.</summary>
        public unsafe H_VariableExpressionPtr Duplicate()
        {
            // The copy goes through Wrappe, so it is wrapped as its own kind, e.g. a double
            // expression stays an H_VariableDoubleExpressionPtr.
            H_VariableExpressionPtr RV_ = Wrappe(Module1.H_VariableExpression_Duplicate(pointer));
            GC.KeepAlive(this);
            return RV_;
        }
        /// <summary>Destroys the native expression; a second call does nothing.</summary>
        public virtual unsafe void Release()
        {
            // The pointer is copied to a local and then set to null, so a second Release finds
            // null and skips the kernel call.
            H_VariableExpression* p = pointer;
            if (p != null)
            {
                Module1.DestroyVariableExpression(p);
            }
            pointer = null;
        }
        /// <summary>
        /// The wrapper of the expression's own kind, so that the views and the lists can cast to it;
        /// null for a null pointer.
        /// </summary>
        public static unsafe H_VariableExpressionPtr Wrappe(H_VariableExpression* p)
        {
            if (p == null)
                return null;
            // Dispatches on the native kind: each known kind gets its subclass, e.g. Double gives
            // H_VariableDoubleExpressionPtr, and any other kind gets the plain wrapper.
            switch (Module1.ggk(p))
            {
                case E_ExpressionType.Bool:
                    return new H_VariableBoolDefinitionPtr((H_VariableBoolDefinition*)p);
                case E_ExpressionType.Choice8:
                    return new H_VariableChoice8ExpressionPtr((H_VariableChoice8Expression*)p);
                case E_ExpressionType.DbTypId:
                    return new H_VariableDbTypIdExpressionPtr((H_VariableDbTypIdExpression*)p);
                case E_ExpressionType.DoubleArray:
                    return new H_VariableDoubleArrayExpressionPtr((H_VariableDoubleArrayExpression*)p);
                case E_ExpressionType.Double:
                    return new H_VariableDoubleExpressionPtr((H_VariableDoubleExpression*)p);
                case E_ExpressionType.Int32:
                    return new H_VariableInt32ExpressionPtr((H_VariableInt32Expression*)p);
                case E_ExpressionType.FixedGlazing:
                    return new H_VariableFixedGlazingExpressionPtr((H_VariableFixedGlazingExpression*)p);
                case E_ExpressionType.Article:
                    return new H_VariableArticleExpressionPtr((H_VariableArticleExpression*)p);
                case E_ExpressionType.VELIST_DEF:
                    return new H_VariableVeListDefinitionPtr((H_VariableVeListDefinition*)p);
                default:
                    return new H_VariableExpressionPtr(p);
            }
        }
        /// <summary>
        /// True when both native expressions report the same kind; the other's kind passes through
        /// the managed enum and back before the test.
        /// </summary>
        public virtual unsafe bool isSimilar(H_VariableExpressionPtr oth)
        {
            E_ExpressionType t = Module1.ggk(pointer);
            GC.KeepAlive(this);
            eVariableExpressionType type = (eVariableExpressionType)Module1.ggk(oth.pointer);
            GC.KeepAlive(oth);
            bool RV_ = t == (E_ExpressionType)type;
            GC.KeepAlive(this);
            return RV_;
        }
        /// <summary>The native expression takes the other's content; the subclasses then refresh what they cache.</summary>
        public virtual unsafe void CopyFrom(H_VariableExpressionPtr from)
        {
            Module1.H_VariableExpression_CopyFrom(pointer, from.pointer);
            GC.KeepAlive(from);
            GC.KeepAlive(this);
            // An empty property name tells data-binding listeners that every property of the
            // object may have changed.
            OnPropertyChanged(string.Empty);
        }
        /// <summary>The native expression reads itself from the buffer's native reader; nonzero means success.</summary>
        public unsafe int read(BRANEREN_MemoryReader buffer)
        {
            // buffer must be an HN_MemoryBufferReader; any other BRANEREN_MemoryReader makes the
            // cast throw InvalidCastException.
            int RV_ = Module1.H_VariableExpression_read(pointer, ((HN_MemoryBufferReader)buffer).ToIPointer());
            GC.KeepAlive(this);
            return RV_;
        }
        public unsafe int write(BRANEREN_MemoryWriter buffer)
        {
            // buffer must be an HN_MemoryBufferWriter, or the cast throws InvalidCastException.
            int RV_ = Module1.H_VariableExpression_write(pointer, ((HN_MemoryBufferWriter)buffer).ToIPointer());
            GC.KeepAlive(this);
            return RV_;
        }
        private unsafe void updateTranslatedName()
        {
            // Uses the expression's own language code from the kernel, then fills the cache from
            // the current Name.
            eLanguageCode language = (eLanguageCode)Module1.hxy(pointer);
            GC.KeepAlive(this);
            _translatedName = GetTranslatedName(Name, language);
            GC.KeepAlive(this);
        }
        unsafe void updateList()
        {
            // Only a list definition holds a nested list; any other kind returns at once.
            if (Module1.ggk(pointer) != E_ExpressionType.VELIST_DEF)
            {
                GC.KeepAlive(this);
                return;
            }
            H_VariableVeListDefinitionPtr hvvep = this as H_VariableVeListDefinitionPtr;
            if (hvvep != null)
            {
                // Rebuilds the nested list's mirror and raises its change events.
                hvvep.List.Synchronize(true);
                GC.KeepAlive(this);
            }
        }
    }
    public class VariableExpressionListPtrBase
    {
        protected unsafe H_VariableExpressionList* pointer;

        public virtual unsafe H_VariableExpressionList* ToPointer()
        {
            return pointer;
        }
        public virtual unsafe bool PointersAreEquals(VariableExpressionListPtrBase another)
        {
            bool RV_ = pointer == another.ToPointer();
            GC.KeepAlive(this);
            return RV_;
        }
        public unsafe VariableExpressionListPtrBase(H_VariableExpressionList* t)
        {
            pointer = t;
        }
    }
    public class NotifyingVariableExpressionListBase : VariableExpressionListPtrBase, INotifyPropertyChanged
    {
        public unsafe NotifyingVariableExpressionListBase(H_VariableExpressionList* t) : base(t) { }
        PropertyChangedEventHandler propertyChangedHandler;
        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                propertyChangedHandler = (PropertyChangedEventHandler)Delegate.Combine(propertyChangedHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                propertyChangedHandler = (PropertyChangedEventHandler)Delegate.Remove(propertyChangedHandler, value);
                GC.KeepAlive(this);
            }

        }
        [SpecialName]
        protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
        {
            PropertyChangedEventHandler propertyChangedEventHandler = propertyChangedHandler;
            if (propertyChangedEventHandler != null)
            {
                propertyChangedEventHandler(value0, value1);
                return;
            }
        }
        public void OnPropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
    public partial class VariableExpressionListCollection : NotifyingVariableExpressionListBase, IList, INotifyCollectionChanged, INotifyPropertyChanged
    {
        /// <summary>
        /// Managed mirror of the native list, holding one wrapper per native item in native order;
        /// the indexer, IndexOf, Contains and CopyTo read it, while Count asks the native list, so
        /// each mutator updates both.
        /// </summary>
        List<H_VariableExpressionPtr> _keeper;
        NotifyCollectionChangedEventHandler collectionChangedHandler;
        public unsafe VariableExpressionListCollection(H_VariableExpressionList* t) : base(t)
        {
            _keeper = new List<H_VariableExpressionPtr>();
            // Fills the mirror without events, since nothing can be subscribed yet.
            Synchronize(false);
        }
        /// <summary>
        /// Called from the constructor through Synchronize, so a subclass override runs before the
        /// subclass constructor body; H_VariableExpressionListPtr's override needs no state of its
        /// own.
        /// </summary>
        protected virtual unsafe H_VariableExpressionPtr Wrappe(H_VariableExpression* p)
        {
            return new H_VariableExpressionPtr(p);
        }
        public virtual unsafe object this[int index]
        {
            get
            {
                // Returns the wrapper from the mirror, so repeated reads give the same object and
                // its view flags.
                H_VariableExpressionPtr RV_ = _keeper[index];
                GC.KeepAlive(this);
                return RV_;
            }
            set
            {
                // value must be an H_VariableExpressionPtr, or the cast throws
                // InvalidCastException; the native slot is set first, then the mirror.
                H_VariableExpressionPtr hvexp = (H_VariableExpressionPtr)value;
                Module1.gbt((gt*)pointer, index, hvexp.ToPointer());
                _keeper[index] = hvexp;
                OnPropertyChanged("Item[]");
                // A Reset, not a Replace, is raised, so listeners re-read the whole list; each
                // mutator below does the same.
                raise_CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            }
        }
        public virtual unsafe int Count
        {
            get
            {
                // Read from the native list on each call.
                int RV_ = (int)Module1.gbw((gt*)pointer);
                GC.KeepAlive(this);
                return RV_;
            }
        }
        public virtual object SyncRoot
        {
            get
            {
                // No synchronisation object is offered: null here and IsSynchronized false.
                return null;
            }
        }
        public virtual bool IsSynchronized
        {
            get
            {
                return false;
            }
        }
        public virtual bool IsReadOnly
        {
            get
            {
                return false;
            }
        }
        public virtual bool IsFixedSize
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Returns the index of the new item, which is the new native count - 1, e.g. 2 after
        /// adding to two items.
        /// </summary>
        public virtual unsafe int Add(object value)
        {
            H_VariableExpressionPtr hvexp = (H_VariableExpressionPtr)value;
            // Added to the native list first, then to the mirror, so both keep the same order.
            Module1.gby((gt*)pointer, hvexp.ToPointer());
            _keeper.Add(hvexp);
            OnPropertyChanged("Count");
            OnPropertyChanged("Item[]");
            raise_CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            int RV_ = (int)Module1.gbw((gt*)pointer) - 1;
            GC.KeepAlive(this);
            return RV_;
        }
        public virtual IEnumerator GetEnumerator()
        {
            return new ListEnumerator(this);
        }
        public virtual unsafe void Insert(int index, object value)
        {
            H_VariableExpressionPtr hvexp = (H_VariableExpressionPtr)value;
            // Inserted at the same index in the native list and in the mirror.
            Module1.H_VariableExpressionList_insert((gt*)pointer, index, hvexp.ToPointer());
            _keeper.Insert(index, hvexp);
            OnPropertyChanged("Count");
            OnPropertyChanged("Item[]");
            raise_CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            GC.KeepAlive(this);
        }
        public virtual unsafe void RemoveAt(int index)
        {
            // Erased from the native list, then removed from the mirror at the same index.
            Module1.H_VariableExpressionList_erase((gt*)pointer, index);
            _keeper.RemoveAt(index);
            OnPropertyChanged("Count");
            OnPropertyChanged("Item[]");
            raise_CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            GC.KeepAlive(this);
        }
        public virtual void Remove(object value)
        {
            // Does nothing when the value is not in the list.
            int index = IndexOf(value);
            if (index >= 0)
                RemoveAt(index);
        }
        public virtual unsafe void Clear()
        {
            Module1.H_VariableExpressionList_clear((gt*)pointer);
            _keeper.Clear();
            OnPropertyChanged("Count");
            OnPropertyChanged("Item[]");
            raise_CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            GC.KeepAlive(this);
        }
        /// <summary>By native address, as H_VariableExpressionPtr.Equals compares.</summary>
        public virtual int IndexOf(object value)
        {
            return _keeper.IndexOf(value as H_VariableExpressionPtr);
        }
        public virtual bool Contains(object value)
        {
            return IndexOf(value) >= 0;
        }
        public virtual void CopyTo(Array array, int index)
        {
            ((ICollection)_keeper).CopyTo(array, index);
        }
        public virtual event NotifyCollectionChangedEventHandler CollectionChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                collectionChangedHandler = (NotifyCollectionChangedEventHandler)Delegate.Combine(collectionChangedHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                collectionChangedHandler = (NotifyCollectionChangedEventHandler)Delegate.Remove(collectionChangedHandler, value);
                GC.KeepAlive(this);
            }

        }
        [SpecialName]
        protected virtual void raise_CollectionChanged(object value0, NotifyCollectionChangedEventArgs value1)
        {
            NotifyCollectionChangedEventHandler notifyCollectionChangedEventHandler = collectionChangedHandler;
            if (notifyCollectionChangedEventHandler != null)
            {
                notifyCollectionChangedEventHandler(value0, value1);
                return;
            }
        }
        /// <summary>
        /// Lets a caller announce a Reset after changing the list by other means.
        /// </summary>
        public void OnCollectionReset()
        {
            raise_CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
        public unsafe void Synchronize([MarshalAs(UnmanagedType.U1)] bool callEvents)
        {
            // New wrappers are made for every item, so the view flags kept in the old wrappers are
            // not carried over.
            _keeper.Clear();
            ulong i = 0;
            // The guard skips the loop for an empty list; for three native items, i runs 0, 1 and
            // 2, and the count is read again on each pass.
            if (0ul < Module1.gbw((gt*)pointer))
            {
                do
                {
                    _keeper.Add(Wrappe(Module1.hxz((gt*)pointer, i)));
                    i++;
                }
                while (i < Module1.gbw((gt*)pointer));
            }
            // Events are raised only on request; the constructor passes false.
            if (callEvents)
            {
                OnPropertyChanged("Count");
                OnPropertyChanged("Item[]");
                raise_CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            }
        }
    }
    [System.Reflection.DefaultMember("Item")]
    public class H_VariableExpressionListPtr : VariableExpressionListCollection
    {
        protected override unsafe H_VariableExpressionPtr Wrappe(H_VariableExpression* p)
        {
            // Wraps each item as its kind's subclass, so Find and the flattening can cast list
            // definitions to H_VariableVeListDefinitionPtr.
            H_VariableExpressionPtr w = H_VariableExpressionPtr.Wrappe(p);
            GC.KeepAlive(this);
            return w;
        }
        public unsafe H_VariableExpressionListPtr(H_VariableExpressionList* p) : base(p)
        {
        }
        public unsafe eVariableExpressionListType ListType
        {
            get
            {
                eVariableExpressionListType RV_ = (eVariableExpressionListType)Module1.hzn(pointer);

                GC.KeepAlive(this);
                return RV_;
            }
        }
        /// <summary>
        /// Flattens the whole list with no stop; the third overload is the one that sets
        /// useSimilar.
        /// </summary>
        public H_VariableListPtr CreateFlattenList()
        {
            H_VariableListPtr RV_ = H_VariableListPtr.Create();
            createFlattenListRecursive(RV_, null, true);
            return RV_;
        }
        public H_VariableListPtr CreateFlattenList(H_VariableExpressionPtr stop)
        {
            H_VariableListPtr RV_ = H_VariableListPtr.Create();
            createFlattenListRecursive(RV_, stop, true);
            return RV_;
        }
        public H_VariableListPtr CreateFlattenList(H_VariableExpressionPtr stop, [MarshalAs(UnmanagedType.U1)] bool useSimilar)
        {
            H_VariableListPtr RV_ = H_VariableListPtr.Create();
            createFlattenListRecursive(RV_, stop, useSimilar);
            return RV_;
        }
        public H_VariableExpressionPtr Find(string name)
        {
            // Depth-first search in list order: an item's own name is tested before its nested
            // list is searched, and the first match wins, case-sensitive.
            foreach (H_VariableExpressionPtr ptr in this)
            {
                if (ptr.Name == name)
                {
                    return ptr;
                }
                if (ptr.Type == eVariableExpressionType.VELIST_DEF)
                {
                    // The cast holds because Wrappe creates an H_VariableVeListDefinitionPtr for
                    // every VELIST_DEF item.
                    H_VariableExpressionPtr result = ((H_VariableVeListDefinitionPtr)ptr).List.Find(name);
                    if (result != null)
                    {
                        return result;
                    }
                }
            }
            GC.KeepAlive(this);
            return null;
        }
        /// <summary>
        /// Returns false once the stop item has been reached, at any depth, so every enclosing call
        /// ends as well; true when the whole list was walked.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool createFlattenListRecursive(H_VariableListPtr flatten, H_VariableExpressionPtr stop, [MarshalAs(UnmanagedType.U1)] bool useSimilar)
        {
            foreach (H_VariableExpressionPtr ptr in this)
            {
                if (ptr.Type == eVariableExpressionType.VELIST_DEF)
                {
                    H_VariableVeListDefinitionPtr listDefinition = (H_VariableVeListDefinitionPtr)(object)ptr;
                    // A nested false means the stop was reached inside; returning false here ends
                    // the outer walks too.
                    if (listDefinition.List.createFlattenListRecursive(flatten, stop, useSimilar))
                    {
                        continue;
                    }
                    return false;
                }
                else
                {
                    bool reachedStop = false;
                    // With a stop, items of another kind are skipped entirely, neither evaluated
                    // nor recorded; both tests compare the native kind.
                    if (stop != null)
                    {
                        bool a;
                        if (useSimilar)
                        {
                            a = ptr.isSimilar(stop);
                        }
                        else
                        {
                            a = (ptr.Type == stop.Type);
                        }
                        if (!a)
                        {
                            continue;
                        }
                        // Among items of the stop's kind, the stop is found by name, not by native
                        // address.
                        reachedStop = stop.Name == ptr.Name;
                    }

                    // Evaluated before the stop test, so the stop item's value is made but never
                    // handed over. For a, b (the stop), c of one kind: a is given, b is only
                    // evaluated, and c is not visited.
                    bool made = ptr.MakeValue(flatten);
                    if (reachedStop)
                    {
                        return false;
                    }
                    if (made)
                    {
                        ptr.GiveTo(flatten);
                    }
                    else
                    {
                        // A failed evaluation records the item's name in the flattened list
                        // instead of a value.
                        flatten.appendFailed(ptr.Name);
                    }
                }
            }
            GC.KeepAlive(this);
            return true;
        }
    }
}
