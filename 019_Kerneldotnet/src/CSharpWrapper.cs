/*
 * Wraps native kernel objects, held as raw pointers, in managed classes whose reads and writes go
 * through Module1 functions. Each wrapper stores the native pointer given to its constructor.
 * After most native calls it calls GC.KeepAlive(this), so the wrapper stays reachable until the
 * call has returned. Setters raise PropertyChanged or CollectionChanged so that bound views can
 * refresh. DblExpressionPtrList mirrors a native list in a managed cache that every mutator
 * updates in step, and the variable-expression wrappers cache derived objects (choices, lists,
 * colours) that CopyFrom, ChangeType and the Update methods refill. A second namespace holds
 * static helpers for configuration, language and error handling, and HN_IKernelDotNetCcsInterface
 * keeps one process-wide instance.
 */
namespace Kernel.dotnet
{
using global::System;
using global::System.Collections.Generic;
using global::System.Collections;
using global::System.Collections.Specialized;
using global::System.ComponentModel;
using global::System.Windows.Media.Media3D;
using Kernel.dotnet.Scene;
using Kernel.dotnet.Error;
using Kernel.dotnet.MemoryBuffer;
using Kernel.dotnet.Translation;
using Kernel.dotnet.Glazing;
using Kernel.dotnet.SeamStock;
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.Treatment;
using Kernel.dotnet.Excel;
using Kernel.dotnet.SceneGraph;


public partial class DblExpressionPtrList: NotifyingDblExpressionListSumPtrBase, IList, INotifyCollectionChanged, INotifyPropertyChanged
{
    /// <summary>
    /// Managed cache of item wrappers, in the same order as the native list. The indexer getter,
    /// IndexOf, Contains and CopyTo read only this cache, while Count asks the native list. The two
    /// therefore agree only while every change goes through this class, or after Synchronize has
    /// run.
    /// </summary>
    List<H_DblExpressionPtr> _keeper = new List<H_DblExpressionPtr>();

    /// <summary>
    /// Builds the wrapper for one native item while Synchronize rebuilds the cache. Because it is
    /// virtual, a derived list can return a more specific wrapper type.
    /// </summary>
    protected unsafe virtual H_DblExpressionPtr Wrappe(H_DblExpression* p)
    {
        return new H_DblExpressionPtr(p);
    }

    /// <summary>
    /// The getter returns the cached wrapper without a native call, so an index outside the cache
    /// throws ArgumentOutOfRangeException from List.
    /// </summary>
    public unsafe virtual object this[int index]
    {
        get
        {
            var value0 = _keeper[index]; GC.KeepAlive(this);
            return value0;
        }
        set
        {
            // The hard cast throws InvalidCastException for a value of another type before the
            // native list is touched. The native item is replaced before the cache, so if the
            // native call throws, the cache still holds the old wrapper.
            var v = (H_DblExpressionPtr)value;
            Module1.Set_H_DblExpressionListItem((NativeListHandle*)pointer, index, v.ToPointer());
            _keeper[index] = v;
            OnPropertyChanged("Item[]");
            // A Reset rather than a Replace event is raised, so listeners reload the whole list.
            raise_CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
    }

    public unsafe virtual int Count
    {
        get
        {
            // The native count is unsigned and is narrowed to int here.
            var value0 = Module1.Get_H_DblExpressionListCount((NativeListHandle*)pointer); GC.KeepAlive(this);
            return (int)value0;
        }
    }

    public virtual object SyncRoot
    {
        get
        {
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
    /// Appends to the native list and the cache, raises change events, then returns the index of
    /// the new item. For example, adding to a list of 2 items returns 2.
    /// </summary>
    public virtual unsafe int Add(object value)
    {
        // The hard cast rejects any value that is not an H_DblExpressionPtr before the native list
        // changes.
        var item = (H_DblExpressionPtr)value;
        Module1.H_DblExpressionList_AddPointer((NativeListHandle*)pointer, item.ToPointer());
        _keeper.Add(item);
        OnPropertyChanged("Count");
        OnPropertyChanged("Item[]");
        raise_CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        // The returned index comes from the native count read after the add, not from the cache,
        // so it matches the cache position only while both hold the same number of items.
        var value0 = Module1.Get_H_DblExpressionListCount((NativeListHandle*)pointer); GC.KeepAlive(this);
        return (int)value0 - 1;
    }

    public virtual IEnumerator GetEnumerator()
    {
        // Each call gives a new enumerator positioned before the first item. It reads items
        // through the indexer, so it walks the cache, but it stops by the native Count.
        return new DblExpressionPtrListEnumerator(this);
    }

    public unsafe DblExpressionPtrList(H_DblExpressionListSum* p)
        : base(p)
    {
        // The base constructor has already stored the native pointer. Synchronize(false) fills the
        // cache from the native items without raising events, as no listener can be attached yet.
        Synchronize(false);
    }

    public virtual unsafe void Insert(int index, object value)
    {
        var item = (H_DblExpressionPtr)value;
        // Inserts at the same index in the native list and in the cache, so later items move up by
        // one in both. "Item[]" is the name change notification uses for the indexer.
        Module1.H_DblExpressionList_InsertPointer((NativeListHandle*)pointer, index, item.ToPointer());
        _keeper.Insert(index, item);
        OnPropertyChanged("Count");
        OnPropertyChanged("Item[]");
        raise_CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        GC.KeepAlive(this);
    }

    public virtual unsafe void RemoveAt(int index)
    {
        // Removes from the native list first and then from the cache, so both keep the same order.
        Module1.H_DblExpressionList_RemoveAt((NativeListHandle*)pointer, index);
        _keeper.RemoveAt(index);
        OnPropertyChanged("Count");
        OnPropertyChanged("Item[]");
        raise_CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        GC.KeepAlive(this);
    }

    public virtual void Remove(object value)
    {
        // The position is looked up in the cache. A value that is not found gives -1, and nothing
        // is removed or raised.
        int index = IndexOf(value);
        if (index >= 0)
            RemoveAt(index);
    }

    public virtual unsafe void Clear()
    {
        // Empties the native list and the cache together. Listeners get one Reset event plus
        // changes for Count and the indexer.
        Module1.H_DblExpressionList_Clear((NativeListHandle*)pointer);
        _keeper.Clear();
        OnPropertyChanged("Count");
        OnPropertyChanged("Item[]");
        raise_CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        GC.KeepAlive(this);
    }

    public virtual int IndexOf(object value)
    {
        // Matches through the default equality of H_DblExpressionPtr, not by native address. A
        // value of another type becomes null through as, so the cache is searched for null.
        return _keeper.IndexOf(value as H_DblExpressionPtr);
    }

    public virtual bool Contains(object value)
    {
        return IndexOf(value) >= 0;
    }

    public virtual void CopyTo(Array array, int index)
    {
        ((ICollection)_keeper).CopyTo(array, index);
    }

    public virtual event NotifyCollectionChangedEventHandler CollectionChanged;
    protected virtual void raise_CollectionChanged(object value0, NotifyCollectionChangedEventArgs value1)
    {
        // The handler is read into a local once, so a handler removed between the null check and
        // the call cannot cause a NullReferenceException.
        var eh = CollectionChanged;
        if (eh != null)
            eh(value0, value1);
    }

    public void OnCollectionReset()
    {
        // Tells listeners to reload after the native list was changed elsewhere. It does not
        // refresh the cache; Synchronize(true) does both.
        raise_CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
    }

    public unsafe void Synchronize(bool callEvents)
    {
        // Discards the cache and rebuilds it with a new wrapper per native item. Wrappers that
        // callers held before are no longer the cached objects afterwards.
        _keeper.Clear();
        // The native count is read again on each pass, and the index is unsigned to match the
        // native item getter. An empty native list leaves the cache empty.
        for (ulong i = 0; i < Module1.Get_H_DblExpressionListCount((NativeListHandle*)pointer); i++)
            _keeper.Add(Wrappe(Module1.Get_H_DblExpressionListItem((NativeListHandle*)pointer, i)));

        // Events are raised only on request; the constructor asks for none.
        if (callEvents)
        {
            OnPropertyChanged("Count");
            OnPropertyChanged("Item[]");
            raise_CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
    }

} // DblExpressionPtrList

/// <summary>
/// DefaultMember("Item") names the indexer as the type's default member for reflection and
/// late-bound callers.
/// </summary>
[global::System.Reflection.DefaultMember("Item")]
public class H_DblExpressionListSumPtr: DblExpressionPtrList
{
    /// <summary>
    /// Wrapper of the native sum. It is made on the first call to Sum and then returned on every
    /// later call.
    /// </summary>
    H_DblExpressionPtr _sum = null;

    public unsafe H_DblExpressionListSumPtr(H_DblExpressionListSum* p)
        : base(p)
    {
    }

    /// <summary>
    /// Only the first call asks the kernel. Later calls skip the native call and hand back the same
    /// wrapper object.
    /// </summary>
    public unsafe H_DblExpressionPtr Sum()
    {
        if (_sum == null)
        {
            _sum = new H_DblExpressionPtr(Module1.H_DblExpressionListSum_Sum(pointer));
        }
        GC.KeepAlive(this);
        return _sum;
    }

} // H_DblExpressionListSumPtr

/// <summary>
/// Forward-only enumerator over a DblExpressionPtrList. It holds only the list and a position, and
/// reads each item through the list's indexer when Current is asked.
/// </summary>
public class DblExpressionPtrListEnumerator: IEnumerator
{
    DblExpressionPtrList _myList;
    /// <summary>
    /// Position -1 means before the first item; each MoveNext adds one.
    /// </summary>
    int _position;

    public DblExpressionPtrListEnumerator(DblExpressionPtrList l)
    {
        _myList = l;
        _position = -1;
    }

    public virtual object Current
    {
        get
        {
            // Current returns null, rather than throwing, before the first MoveNext and once the
            // position reaches Count.
            if (_position >= 0)
            {
                var p = _position; GC.KeepAlive(this);
                if (p < _myList.Count)
                {
                    var value0 = _myList[p]; GC.KeepAlive(this);
                    return value0;
                }
            }
            GC.KeepAlive(this);
            return null;
        }
    }

    public virtual bool MoveNext()
    {
        // The position is raised before the compare. For a list of 2 items, MoveNext goes to 0 and
        // 1 returning true, then to 2 returning false. Count is read each time, so items added
        // during the walk extend it.
        var result = ++_position < _myList.Count; GC.KeepAlive(this);
        return result;
    }

    public virtual void Reset()
    {
        // Returns to before the first item, so the next MoveNext lands on index 0.
        _position = -1;
    }

} // DblExpressionPtrListEnumerator

/// <summary>
/// Holder of a native H_PricePerQty pointer that, unlike the other pointer base classes here, can
/// free its native object with Release.
/// </summary>
public class PricePerQtyPtrBase
{
    /// <summary>
    /// The native object, set to null by Release.
    /// </summary>
    protected unsafe H_PricePerQty* pointer;
    public unsafe PricePerQtyPtrBase(H_PricePerQty* t)
    {
        pointer = t;
    }

    public virtual unsafe H_PricePerQty* ToPointer()
    {
        return pointer;
    }

    public virtual unsafe void Release()
    {
        // Destructs and then frees the native object only when a pointer is set. The pointer is
        // cleared afterwards, so a second Release does nothing.
        if (pointer != null)
        {
            Module1.H_PricePerQty_Destruct(pointer);
            Module1.delete((void*)pointer, 184ul);
        }
        pointer = (H_PricePerQty*)(0);
    }

    public virtual unsafe bool PointersAreEquals(PricePerQtyPtrBase another)
    {
        // Compares native addresses only: wrappers of the same native object are equal, while
        // distinct native objects with equal content are not. A null argument throws
        // NullReferenceException.
        var value0 = pointer == another.ToPointer(); GC.KeepAlive(this);
        return value0;
    }
} // PricePerQtyPtrBase

public partial class H_PricePerQtyPtr: PricePerQtyPtrBase
{
    public unsafe H_PricePerQtyPtr(H_PricePerQty* t) : base(t) { }
    public unsafe double GetQuantity()
    {
        // Each read asks the kernel, so the value reflects native changes made elsewhere.
        var value0 = Module1.H_PricePerQty_GetQuantity(pointer); GC.KeepAlive(this);
        return value0;
    }

    public unsafe void SetQuantity(double value)
    {
        Module1.H_PricePerQty_SetQuantity(pointer, value);
        GC.KeepAlive(this);
    }

    public unsafe double GetPrice()
    {
        // The price lives in a separate native price object that H_PricePerQty_GetPrice returns,
        // and the value is read from that inner object.
        var value0 = Module1.H_Price_GetPrice(Module1.H_PricePerQty_GetPrice(pointer)); GC.KeepAlive(this);
        return value0;
    }

    public unsafe void SetPrice(double value)
    {
        // Writes into the inner price object in place; the quantity and the rest of H_PricePerQty
        // are left alone.
        Module1.H_Price_SetPrice(Module1.H_PricePerQty_GetPrice(pointer), value);
        GC.KeepAlive(this);
    }

} // H_PricePerQtyPtr

/// <summary>
/// Holder of a native H_SfDbInfo pointer. Unlike PricePerQtyPtrBase it has no Release, so it never
/// frees the native object.
/// </summary>
public class SfDbInfoPtrBase
{
    protected unsafe H_SfDbInfo* pointer;
    public unsafe SfDbInfoPtrBase(H_SfDbInfo* t)
    {
        pointer = t;
    }

    public virtual unsafe H_SfDbInfo* ToPointer()
    {
        return pointer;
    }

    public virtual unsafe bool PointersAreEquals(SfDbInfoPtrBase another)
    {
        var value0 = pointer == another.ToPointer(); GC.KeepAlive(this);
        return value0;
    }
} // SfDbInfoPtrBase

public partial class H_SfDbInfoPtr: SfDbInfoPtrBase
{
    public unsafe H_SfDbInfoPtr(H_SfDbInfo* t) : base(t) { }
    List<H_PricePerQtyPtr> _setupCost;

    public unsafe bool IsDualColor()
    {
        // Read from the kernel on every call; nothing is cached.
        var value0 = Module1.H_SfDbInfo_isDualColor(pointer); GC.KeepAlive(this);
        return value0;
    }

    public unsafe H_DbIdPtr GetDbId()
    {
        // A new wrapper is built on each call, so callers get distinct wrapper objects for the
        // same native id.
        var value0 = new H_DbIdPtr(Module1.H_SfDbInfo_GetDbId(pointer)); GC.KeepAlive(this);
        return value0;
    }

} // H_SfDbInfoPtr

/// <summary>
/// Boolean variable that the kernel stores as an integer flag.
/// </summary>
public class H_VariableBoolDefinitionPtr: H_VariableExpressionPtr
{
    public unsafe H_VariableBoolDefinitionPtr(H_VariableBoolDefinition* p)
        : base((H_VariableExpression*)p)
    {
    }

    public unsafe bool Value
    {
        get
        {
            // Any nonzero native value reads as true.
            var value0 = Module1.H_VariableBoolDefinition_Get_Value((H_VariableBoolDefinition*)pointer) != 0; GC.KeepAlive(this);
            return value0;
        }
        set
        {
            // Writes 1 or 0, then raises a change for Value only.
            Module1.H_VariableBoolDefinition_Set_Value((H_VariableBoolDefinition*)pointer, value ? 1 : 0);
            OnPropertyChanged("Value");
        }
    }

    unsafe H_VariableBoolDefinition* CastPointer()
    {
        return (H_VariableBoolDefinition*)pointer;
    }

    /// <summary>A new native copy of this expression; the caller releases it.</summary>
    public new unsafe H_VariableBoolDefinitionPtr Duplicate()
    {
        // The new modifier hides the base Duplicate, so a caller holding this type gets the
        // derived wrapper, while a caller through the base type gets the base method. The native
        // copy is made by the base H_VariableExpression function and cast back here.
        var value0 = new H_VariableBoolDefinitionPtr((H_VariableBoolDefinition*)Module1.H_VariableExpression_Duplicate(pointer)); GC.KeepAlive(this);
        return value0;
    }

} // H_VariableBoolDefinitionPtr

public class H_VariableChoice8ExpressionPtr: H_VariableExpressionPtr
{
    /// <summary>
    /// Cached choice wrapper. It stays null until Value, isSimilar or UpdateChoice fills it, and
    /// CopyFrom refills it.
    /// </summary>
    H_Choice8Ptr _choice = null;

    public unsafe H_VariableChoice8ExpressionPtr(H_VariableChoice8Expression* p)
        : base((H_VariableExpression*)p)
    {
    }

    public unsafe bool IsTakeValue
    {
        get
        {
            // A nonzero native TakeValue flag reads as true.
            var value0 = Module1.H_VariableChoice8Expression_get_TakeValue((H_VariableChoice8Expression*)pointer) != 0; GC.KeepAlive(this);
            return value0;
        }
        set
        {
            Module1.H_VariableChoice8Expression_set_TakeValue((H_VariableChoice8Expression*)pointer, value ? 1 : 0);
            OnPropertyChanged("IsTakeValue");
        }
    }

    public H_Choice8Ptr Value
    {
        get
        {
            // The choice is built only on the first read. After the native choice changes through
            // another path, UpdateChoice must be called to refresh it.
            if (_choice == null)
            {
                UpdateChoice();
            }
            return _choice;
        }
    }

    public override void CopyFrom(H_VariableExpressionPtr from)
    {
        base.CopyFrom(from);
        // The base copy may leave the native expression on a different choice, so the cached
        // wrapper is rebuilt. That rebuild also raises a change for every property.
        UpdateChoice();
    }

    public unsafe void UpdateChoice()
    {
        var p = (H_VariableChoice8Expression*)pointer;
        // Reaches the choice through the expression's choice handle and builds a new wrapper on
        // each call, replacing the cached one.
        _choice = new H_Choice8Ptr(Module1.H_Choice8Handle_GetChoice8(Module1.H_VariableChoice8Expression_GetChoice8Handle(p)));
        OnPropertyChanged(string.Empty); // signal update for all properties
    }

    public unsafe bool GetAllowInsert
    {
        get
        {
            // Read from the kernel on every access; not cached.
            var value0 = Module1.H_VariableChoice8Expression_GetAllowInsert((H_VariableChoice8Expression*)pointer); GC.KeepAlive(this);
            return value0;
        }
    }

    public override bool isSimilar(H_VariableExpressionPtr oth)
    {
        if (base.isSimilar(oth))
        {

            // Reached only when the base comparison succeeds. The hard cast throws
            // InvalidCastException if oth is not a choice expression.
            var cth = (H_VariableChoice8ExpressionPtr)oth;
            // Both caches are filled first, so neither side compares a null choice.
            if (cth._choice == null)
            {
                cth.UpdateChoice();
            }
            if (_choice == null)
            {
                UpdateChoice();
            }
            // Two choices count as similar when their chosen records give the same DbId text.
            var value0 = _choice.DbId.AsText() == cth._choice.DbId.AsText(); GC.KeepAlive(this);
            return value0;
        }
        GC.KeepAlive(this);
        return false;
    }

    unsafe H_VariableChoice8Expression* CastPointer()
    {
        return (H_VariableChoice8Expression*)pointer;
    }

    /// <summary>
    /// The customer's own articles that this choice may take (id, code, "specific; description"),
    /// read from the kernel again on each call.
    /// </summary>
    public unsafe List<Tuple<int, string, string>> GetCustomerArticles()
    {
        var p = (H_VariableChoice8Expression*)pointer;
        var articles = new List<Tuple<int, string, string>>();
        // A count of zero gives an empty list.
        int count = Module1.H_VariableChoice8Expression_GetCustomerArticleCount(p);
        for (int i = 0; i < count; i++)
            articles.Add(Tuple.Create(-1, new string((sbyte*)Module1.H_VariableChoice8Expression_GetCustomerArticleCode(p, i)),
                new string((sbyte*)Module1.H_VariableChoice8Expression_GetCustomerArticleText(p, i))));
        GC.KeepAlive(this);
        return articles;
    }

    /// <summary>A new native copy of this expression; the caller releases it.</summary>
    public new unsafe H_VariableChoice8ExpressionPtr Duplicate()
    {
        var value0 = new H_VariableChoice8ExpressionPtr((H_VariableChoice8Expression*)Module1.H_VariableExpression_Duplicate(pointer)); GC.KeepAlive(this);
        return value0;
    }

} // H_VariableChoice8ExpressionPtr

public partial class H_VariableDbTypIdExpressionPtr: H_VariableExpressionPtr
{
    /// <summary>
    /// Cached value wrapper, filled on the first read of Value.
    /// </summary>
    H_DbTypeIdPtr _value = null;
    /// <summary>
    /// Cached display text; null means not yet built, and UpdateCodeDescription fills it.
    /// </summary>
    string _codeDescription = null;
    /// <summary>
    /// Colours are stored as ValueType so they can hold a System.Drawing.Color or null, and null
    /// means not yet computed.
    /// </summary>
    System.ValueType _colorInternal = null;
    System.ValueType _colorExternal = null;

    public unsafe H_VariableDbTypIdExpressionPtr(H_VariableDbTypIdExpression* p)
        : base((H_VariableExpression*)p)
    {
    }

    public unsafe bool IsTakeValue
    {
        get
        {
            var value0 = Module1.H_VariableDbTypIdExpression_get_TakeValue((H_VariableDbTypIdExpression*)pointer) != 0; GC.KeepAlive(this);
            return value0;
        }
        set
        {
            Module1.H_VariableDbTypIdExpression_set_TakeValue((H_VariableDbTypIdExpression*)pointer, value ? 1 : 0);
            OnPropertyChanged("IsTakeValue");
        }
    }

    public unsafe H_DbTypeIdPtr Value
    {
        get
        {
            // The value wrapper is built once from the native handle; later reads return the same
            // wrapper.
            if (_value == null)
            {
                var p = (H_VariableDbTypIdExpression*)pointer;
                _value = new H_DbTypeIdPtr(Module1.H_DbTypId_handle_Get_Value(Module1.H_VariableDbTypIdExpression_Value(p)));
            }
            GC.KeepAlive(this);
            return _value;
        }
    }

    public string CodeDescription
    {
        get
        {
            // Built on the first read. The setter lets a caller store other text, which raises a
            // change like any set.
            if (_codeDescription == null)
            {
                UpdateCodeDescription();
            }
            return _codeDescription;
        }
        set
        {
            _codeDescription = value;
            OnPropertyChanged("CodeDescription");
        }
    }

    public System.ValueType ColorInternal
    {
        get
        {
            // UpdateColors stores null for a value that is no surface. In that case each later
            // read finds null and calls UpdateColors again.
            if (_colorInternal == null)
            {
                UpdateColors();
            }
            return _colorInternal;
        }
        set
        {
            _colorInternal = value;
            OnPropertyChanged("ColorInternal");
        }
    }

    public System.ValueType ColorExternal
    {
        get
        {
            if (_colorExternal == null)
            {
                UpdateColors();
            }
            return _colorExternal;
        }
        set
        {
            _colorExternal = value;
            OnPropertyChanged("ColorExternal");
        }
    }

    public override void CopyFrom(H_VariableExpressionPtr from)
    {
        base.CopyFrom(from);
        // The copied value may name another record, so the text and both colours are rebuilt, each
        // raising its own change.
        UpdateCodeDescription();
        UpdateColors();
    }

    public override bool isSimilar(H_VariableExpressionPtr oth)
    {
        if (base.isSimilar(oth))
        {

            var cth = (H_VariableDbTypIdExpressionPtr)oth;
            // Similar when the base comparison succeeds and both values have the same DataType.
            // Reading Value fills either side's cache if needed.
            var value0 = Value.DataType == cth.Value.DataType; GC.KeepAlive(this);
            return value0;
        }
        GC.KeepAlive(this);
        return false;
    }

    unsafe H_VariableDbTypIdExpression* CastPointer()
    {
        return (H_VariableDbTypIdExpression*)pointer;
    }

    /// <summary>The code of the value and, for a surface, its description after it.</summary>
    public void UpdateCodeDescription()
    {
        string code = Value.Code;
        // A null surface leaves the text as the bare code. For a code A whose finish description
        // is B, the text becomes "A - B".
        HP_SurfacePtr srf = HP_SurfacePtr.Get(code);
        if (srf != null)
        {
            code = code + " - " + srf.GetSurfaceFinish().GetDescription();
            // The surface is released right after its description is read.
            srf.Release();
        }
        // Set through the property, so a change for CodeDescription is raised.
        CodeDescription = code;
    }

    /// <summary>
    /// The external and internal colours of the surface of the value; a single-colour finish gives
    /// the same colour twice, a value that is no surface none.
    /// </summary>
    public void UpdateColors()
    {
        HP_SurfacePtr srf = HP_SurfacePtr.Get(Value.Code);
        if (srf == null)
        {
            // With no surface, both colours become null and the method returns without a Release,
            // as nothing was obtained.
            ColorExternal = null;
            ColorInternal = null;
            return;
        }
        HM_SurfaceFinishPtr finish = srf.GetSurfaceFinish();
        // A dual-colour finish gives separate external and internal colours; otherwise the
        // finish's single colour is used for both.
        if (finish.GetIsDualColor())
        {
            ColorExternal = ToColor(finish.GetExternal().CreateColor());
            ColorInternal = ToColor(finish.GetInternal().CreateColor());
        }
        else
        {
            ColorExternal = ToColor(finish.CreateColor());
            // The internal colour is the same colour value as the external one.
            ColorInternal = ColorExternal;
        }
        // Released only after both colours have been read from its finish.
        srf.Release();
    }

    /// <summary>The kernel's colour (channels 0 to 1) as an opaque drawing colour.</summary>
    internal static System.Drawing.Color ToColor(H_ColorRGBAPtr c)
    {
        // Each channel is scaled by 255 and truncated, so 0.5 becomes 127. A channel above 1 gives
        // more than 255, and FromArgb then throws ArgumentException. The three-argument FromArgb
        // sets alpha to 255.
        return System.Drawing.Color.FromArgb((int)(c.GetRed() * 255f), (int)(c.GetGreen() * 255f), (int)(c.GetBlue() * 255f));
    }

    /// <summary>Opens the picker on the records of the type; a pick sets the value, its type and description.</summary>
    public bool OpenPicker(ePermanentData dataType)
    {
        string description = null;
        // When the picker returns false, nothing on this object changes.
        if (!Value.OpenPicker(dataType, null, ref description))
            return false;
        // The data type is set before the refresh, so the text and colours are rebuilt for the
        // newly picked record. Each of these steps raises its own change.
        Value.DataType = dataType;
        IsTakeValue = true;
        UpdateCodeDescription();
        UpdateColors();
        return true;
    }

    /// <summary>A new native copy of this expression; the caller releases it.</summary>
    public new unsafe H_VariableDbTypIdExpressionPtr Duplicate()
    {
        var value0 = new H_VariableDbTypIdExpressionPtr((H_VariableDbTypIdExpression*)Module1.H_VariableExpression_Duplicate(pointer)); GC.KeepAlive(this);
        return value0;
    }

} // H_VariableDbTypIdExpressionPtr

public class H_VariableDoubleArrayExpressionPtr: H_VariableExpressionPtr
{
    /// <summary>
    /// Cached list wrapper, built on the first read of Value.
    /// </summary>
    H_DblExpressionListSumPtr _value = null;

    public unsafe H_VariableDoubleArrayExpressionPtr(H_VariableDoubleArrayExpression* p)
        : base((H_VariableExpression*)p)
    {
    }

    public unsafe bool IsTakeValue
    {
        get
        {
            var value0 = Module1.H_VariableDoubleArrayExpression_get_TakeValue((H_VariableDoubleArrayExpression*)pointer) != 0; GC.KeepAlive(this);
            return value0;
        }
        set
        {
            Module1.H_VariableDoubleArrayExpression_set_TakeValue((H_VariableDoubleArrayExpression*)pointer, value ? 1 : 0);
            OnPropertyChanged("IsTakeValue");
        }
    }

    public unsafe H_DblExpressionListSumPtr Value
    {
        get
        {
            if (_value == null)
            {
                var p = (H_VariableDoubleArrayExpression*)pointer;
                // The list constructor copies the native items into its cache at this moment, so
                // native changes made through another path later need Synchronize on the list.
                _value = new H_DblExpressionListSumPtr(Module1.H_VariableDoubleArrayExpression_GetValue(p));
            }
            GC.KeepAlive(this);
            return _value;
        }
    }

    unsafe H_VariableDoubleArrayExpression* CastPointer()
    {
        return (H_VariableDoubleArrayExpression*)pointer;
    }

    /// <summary>A new native copy of this expression; the caller releases it.</summary>
    public new unsafe H_VariableDoubleArrayExpressionPtr Duplicate()
    {
        var value0 = new H_VariableDoubleArrayExpressionPtr((H_VariableDoubleArrayExpression*)Module1.H_VariableExpression_Duplicate(pointer)); GC.KeepAlive(this);
        return value0;
    }

} // H_VariableDoubleArrayExpressionPtr

public class H_VariableDoubleExpressionPtr: H_VariableExpressionPtr
{
    public unsafe H_VariableDoubleExpressionPtr(H_VariableDoubleExpression* p)
        : base((H_VariableExpression*)p)
    {
    }

    public unsafe bool IsTakeValue
    {
        get
        {
            // A nonzero native TakeValue flag reads as true.
            var value0 = Module1.H_VariableDoubleExpression_get_TakeValue((H_VariableDoubleExpression*)pointer) != 0; GC.KeepAlive(this);
            return value0;
        }
        set
        {
            Module1.H_VariableDoubleExpression_set_TakeValue((H_VariableDoubleExpression*)pointer, value ? 1 : 0);
            OnPropertyChanged("IsTakeValue");
        }
    }

    public unsafe double Value
    {
        get
        {
            // The getter calls the native GetValue function, while the setter writes through the
            // address returned by H_VariableDoubleExpression_Value; these are two separate native
            // entry points.
            var value0 = (double)Module1.H_VariableDoubleExpression_GetValue((H_VariableDoubleExpression*)pointer); GC.KeepAlive(this);
            return value0;
        }
        set
        {
            *Module1.H_VariableDoubleExpression_Value((H_VariableDoubleExpression*)pointer) = (double)value;
            OnPropertyChanged("Value");
        }
    }

    unsafe H_VariableDoubleExpression* CastPointer()
    {
        return (H_VariableDoubleExpression*)pointer;
    }

    /// <summary>A new native copy of this expression; the caller releases it.</summary>
    public new unsafe H_VariableDoubleExpressionPtr Duplicate()
    {
        var value0 = new H_VariableDoubleExpressionPtr((H_VariableDoubleExpression*)Module1.H_VariableExpression_Duplicate(pointer)); GC.KeepAlive(this);
        return value0;
    }

} // H_VariableDoubleExpressionPtr

public class H_VariableInt32ExpressionPtr: H_VariableExpressionPtr
{
    public unsafe H_VariableInt32ExpressionPtr(H_VariableInt32Expression* p)
        : base((H_VariableExpression*)p)
    {
    }

    public unsafe bool IsTakeValue
    {
        get
        {
            // A nonzero native TakeValue flag reads as true.
            var value0 = Module1.H_VariableInt32Expression_get_TakeValue((H_VariableInt32Expression*)pointer) != 0; GC.KeepAlive(this);
            return value0;
        }
        set
        {
            Module1.H_VariableInt32Expression_set_TakeValue((H_VariableInt32Expression*)pointer, value ? 1 : 0);
            OnPropertyChanged("IsTakeValue");
        }
    }

    public unsafe int Value
    {
        get
        {
            // As in the double variant, reading uses GetValue and writing goes through the address
            // from H_VariableInt32Expression_Value.
            var value0 = Module1.H_VariableInt32Expression_GetValue((H_VariableInt32Expression*)pointer); GC.KeepAlive(this);
            return value0;
        }
        set
        {
            *Module1.H_VariableInt32Expression_Value((H_VariableInt32Expression*)pointer) = value;
            OnPropertyChanged("Value");
        }
    }

    unsafe H_VariableInt32Expression* CastPointer()
    {
        return (H_VariableInt32Expression*)pointer;
    }

    /// <summary>A new native copy of this expression; the caller releases it.</summary>
    public new unsafe H_VariableInt32ExpressionPtr Duplicate()
    {
        var value0 = new H_VariableInt32ExpressionPtr((H_VariableInt32Expression*)Module1.H_VariableExpression_Duplicate(pointer)); GC.KeepAlive(this);
        return value0;
    }

} // H_VariableInt32ExpressionPtr

public partial class H_VariableFixedGlazingExpressionPtr: H_VariableExpressionPtr
{
    /// <summary>
    /// Cached colour; null means either not yet computed or no colour.
    /// </summary>
    System.ValueType _color = null;

    public unsafe H_VariableFixedGlazingExpressionPtr(H_VariableFixedGlazingExpression* p)
        : base((H_VariableExpression*)p)
    {
    }

    public unsafe eFixedGlazingType DataType
    {
        get
        {
            // The type is stored natively as a signed byte in the current glazing value. It is
            // read through a pointer and cast to the enum, and the setter writes the enum back
            // narrowed to sbyte.
            var value0 = (eFixedGlazingType)(*Module1.H_CurrentFixedGlazingValue_get_DataTypePtr(Module1.H_VariableFixedGlazingExpression_Value((H_VariableFixedGlazingExpression*)pointer))); GC.KeepAlive(this);
            return value0;
        }
        set
        {
            *Module1.H_CurrentFixedGlazingValue_get_DataTypePtr(Module1.H_VariableFixedGlazingExpression_Value((H_VariableFixedGlazingExpression*)pointer)) = (sbyte)value;
            OnPropertyChanged("DataType");
        }
    }

    public unsafe double Ug
    {
        get
        {
            // Ug and the three Psi figures and Alpha are read-only. Each read walks expression,
            // then current value, then figures in the kernel, so nothing is cached.
            var value0 = (double)(Module1.H_CurrentFixedGlazingValue_get_Ug(Module1.H_CurrentFixedGlazingValue_get_Value(Module1.H_VariableFixedGlazingExpression_Value((H_VariableFixedGlazingExpression*)pointer)))); GC.KeepAlive(this);
            return value0;
        }
    }

    public unsafe double Psi
    {
        get
        {
            var value0 = (double)(Module1.H_CurrentFixedGlazingValue_get_Psi(Module1.H_CurrentFixedGlazingValue_get_Value(Module1.H_VariableFixedGlazingExpression_Value((H_VariableFixedGlazingExpression*)pointer)))); GC.KeepAlive(this);
            return value0;
        }
    }

    public unsafe double FassadePsi
    {
        get
        {
            // FassadePsi is read from the native LoEPsi getter.
            var value0 = (double)(Module1.H_CurrentFixedGlazingValue_get_LoEPsi(Module1.H_CurrentFixedGlazingValue_get_Value(Module1.H_VariableFixedGlazingExpression_Value((H_VariableFixedGlazingExpression*)pointer)))); GC.KeepAlive(this);
            return value0;
        }
    }

    public unsafe double CustomPsi
    {
        get
        {
            var value0 = (double)(Module1.H_CurrentFixedGlazingValue_get_CustomPsi(Module1.H_CurrentFixedGlazingValue_get_Value(Module1.H_VariableFixedGlazingExpression_Value((H_VariableFixedGlazingExpression*)pointer)))); GC.KeepAlive(this);
            return value0;
        }
    }

    public unsafe double Alpha
    {
        get
        {
            var value0 = (double)(Module1.H_CurrentFixedGlazingValue_get_Alpha(Module1.H_CurrentFixedGlazingValue_get_Value(Module1.H_VariableFixedGlazingExpression_Value((H_VariableFixedGlazingExpression*)pointer)))); GC.KeepAlive(this);
            return value0;
        }
    }

    public System.ValueType Color
    {
        get
        {
            // For a glazing with no colour, UpdateColor stores null, so each read calls
            // UpdateColor again.
            if (_color == null)
            {
                UpdateColor();
            }
            return _color;
        }
        set
        {
            _color = value;
            OnPropertyChanged("Color");
        }
    }

    public override void CopyFrom(H_VariableExpressionPtr from)
    {
        base.CopyFrom(from);
        // The copied value may have another type and colour, so the cached colour is rebuilt.
        UpdateColor();
    }

    public unsafe void ChangeType(eFixedGlazingType type)
    {
        // The native value switches type. The empty property name then tells listeners that every
        // property may have changed, and the colour is rebuilt last.
        Module1.H_Variable_SetCurrentType((H_VariableFixedGlazingExpression*)pointer, (sbyte)type);
        OnPropertyChanged("");
        UpdateColor();
    }

    unsafe H_VariableFixedGlazingExpression* CastPointer()
    {
        return (H_VariableFixedGlazingExpression*)pointer;
    }

    /// <summary>The colour of the glazing the value stands on, null when it has none.</summary>
    public unsafe void UpdateColor()
    {
        // The kernel returns a null pointer when the value has no colour.
        H_ColorRGBA* c = Module1.H_VariableFixedGlazingExpression_GetColor((H_VariableFixedGlazingExpression*)pointer);
        GC.KeepAlive(this);
        Color = c == null ? null : H_VariableDbTypIdExpressionPtr.ToColor(new H_ColorRGBAPtr(c));
    }

    /// <summary>The code of the glass table that a Calculated value takes its figures from.</summary>
    public unsafe string Code
    {
        get
        {
            var value0 = new string((sbyte*)Module1.H_VariableFixedGlazingExpression_GetCode((H_VariableFixedGlazingExpression*)pointer)); GC.KeepAlive(this);
            return value0;
        }
        set
        {
            // The text is marshalled as ANSI into unmanaged memory and freed in finally, even if
            // the kernel call throws. A null value is written as the empty string.
            IntPtr text = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(value ?? string.Empty);
            try
            {
                Module1.H_VariableFixedGlazingExpression_SetCode((H_VariableFixedGlazingExpression*)pointer, (sbyte*)text);
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(text);
            }
            OnPropertyChanged("Code");
        }
    }

    /// <summary>The kernel reads the glass table of Code again; every figure may change.</summary>
    public unsafe void UpdateGlassTable()
    {
        Module1.H_VariableFixedGlazingExpression_UpdateGlassTable((H_VariableFixedGlazingExpression*)pointer);
        GC.KeepAlive(this);
        // All figures and the type may differ afterwards, so every property is announced and the
        // colour is rebuilt.
        OnPropertyChanged("");
        UpdateColor();
    }

    /// <summary>Opens the kernel's editor of the value, owned by the window of the handle when given.</summary>
    public unsafe void Edit(IntPtr? owner)
    {
        // A null owner is passed as IntPtr.Zero. After the editor returns, every property is
        // announced and the colour is rebuilt.
        Module1.H_VariableFixedGlazingExpression_Edit((H_VariableFixedGlazingExpression*)pointer, (void*)(owner ?? IntPtr.Zero));
        GC.KeepAlive(this);
        OnPropertyChanged("");
        UpdateColor();
    }

    /// <summary>Switches to the type, then opens the kernel's editor of the new value.</summary>
    public void ChangeTypeAndEdit(eFixedGlazingType type, IntPtr? owner)
    {
        // The type is changed first, so the editor opens on the value of the new type.
        ChangeType(type);
        Edit(owner);
    }

    /// <summary>A new native copy of this expression; the caller releases it.</summary>
    public new unsafe H_VariableFixedGlazingExpressionPtr Duplicate()
    {
        var value0 = new H_VariableFixedGlazingExpressionPtr((H_VariableFixedGlazingExpression*)Module1.H_VariableExpression_Duplicate(pointer)); GC.KeepAlive(this);
        return value0;
    }

} // H_VariableFixedGlazingExpressionPtr

public class H_VariableVeListDefinitionPtr: H_VariableExpressionPtr
{
    /// <summary>
    /// Cached list wrapper, built on the first read of List and then reused.
    /// </summary>
    H_VariableExpressionListPtr _list = null;

    public unsafe H_VariableVeListDefinitionPtr(H_VariableVeListDefinition* p)
        : base((H_VariableExpression*)p)
    {
    }

    public unsafe H_VariableExpressionListPtr List
    {
        get
        {
            if (_list == null)
            {
                var p = (H_VariableVeListDefinition*)pointer;
                _list = new H_VariableExpressionListPtr(Module1.H_VariableVeListDefinition_GetValue(p));
            }
            GC.KeepAlive(this);
            return _list;
        }
    }

    unsafe H_VariableVeListDefinition* CastPointer()
    {
        return (H_VariableVeListDefinition*)pointer;
    }

} // H_VariableVeListDefinitionPtr

public class VariableExpressionSubListListPtrBase
{
    /// <summary>
    /// Native pointer set by the constructor. This base class never frees it.
    /// </summary>
    protected unsafe H_VariableExpressionSubListList* pointer;
    public unsafe VariableExpressionSubListListPtrBase(H_VariableExpressionSubListList* t)
    {
        pointer = t;
    }

    public virtual unsafe H_VariableExpressionSubListList* ToPointer()
    {
        return pointer;
    }

    public virtual unsafe bool PointersAreEquals(VariableExpressionSubListListPtrBase another)
    {
        // Compares native addresses only; a null argument throws NullReferenceException.
        var value0 = pointer == another.ToPointer(); GC.KeepAlive(this);
        return value0;
    }
} // VariableExpressionSubListListPtrBase

public partial class ObservableSubListListPtrBase: VariableExpressionSubListListPtrBase, INotifyPropertyChanged
{
    public unsafe ObservableSubListListPtrBase(H_VariableExpressionSubListList* t) : base(t) { }
    public virtual event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Copies the handler to a local before the null check, so a handler removed in between cannot
    /// cause a NullReferenceException.
    /// </summary>
    protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
    {
        var eh = PropertyChanged;
        if (eh != null)
            eh(value0, value1);
    }

} // ObservableSubListListPtrBase

public class VariableExpressionSubListPtrBase
{
    protected unsafe H_VariableExpressionSubList* pointer;
    public unsafe VariableExpressionSubListPtrBase(H_VariableExpressionSubList* t)
    {
        pointer = t;
    }

    public virtual unsafe H_VariableExpressionSubList* ToPointer()
    {
        return pointer;
    }

    public virtual unsafe bool PointersAreEquals(VariableExpressionSubListPtrBase another)
    {
        // Compares native addresses only; a null argument throws NullReferenceException.
        var value0 = pointer == another.ToPointer(); GC.KeepAlive(this);
        return value0;
    }
} // VariableExpressionSubListPtrBase

public partial class ObservableSubListPtrBase: VariableExpressionSubListPtrBase, INotifyPropertyChanged
{
    public unsafe ObservableSubListPtrBase(H_VariableExpressionSubList* t) : base(t) { }
    public virtual event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Copies the handler to a local before the null check, like the sub-list-list base class.
    /// </summary>
    protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
    {
        var eh = PropertyChanged;
        if (eh != null)
            eh(value0, value1);
    }

} // ObservableSubListPtrBase

public class WinFormPickerParametersPtrBase
{
    /// <summary>
    /// Native picker-parameter interface pointer set by the constructor. This class never frees it.
    /// </summary>
    protected unsafe IH_WinFormPickerParameters* pointer;
    public unsafe WinFormPickerParametersPtrBase(IH_WinFormPickerParameters* t)
    {
        pointer = t;
    }

    public virtual unsafe IH_WinFormPickerParameters* ToPointer()
    {
        return pointer;
    }

    public virtual unsafe bool PointersAreEquals(WinFormPickerParametersPtrBase another)
    {
        var value0 = pointer == another.ToPointer(); GC.KeepAlive(this);
        return value0;
    }
} // WinFormPickerParametersPtrBase

}

namespace Kernel.dotnet.Framework
{
using global::System;
using global::System.Collections.Generic;
using global::System.Collections;
using global::System.Collections.Specialized;
using global::System.ComponentModel;
using Kernel.dotnet.Scene;
using Kernel.dotnet.Error;
using Kernel.dotnet.MemoryBuffer;
using Kernel.dotnet.Translation;
using Kernel.dotnet.Glazing;
using Kernel.dotnet.SeamStock;
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.Treatment;
using Kernel.dotnet.Excel;
using Kernel.dotnet.SceneGraph;


/// <summary>
/// Plain data holder. The constructor creates only EdgeInfos, so the other three fields stay null
/// until a caller sets them.
/// </summary>
public class EndInfillTypeModelParameter
{
    public int alignment;
    public List<List<double>> sashDimensions;
    /// <summary>
    /// Maps an int key to a pair of an edge type and an int.
    /// </summary>
    public Dictionary<int, System.Tuple<EndEdgeType, int>> EdgeInfos;
    public List<MathUtils.LinearAlgebra.Vect3> InsertionPolygon;

    public EndInfillTypeModelParameter()
    {
        EdgeInfos = new Dictionary<int, System.Tuple<EndEdgeType, int>>();
    }
} // EndInfillTypeModelParameter

public partial class InheritedInterface
{
    public static string GetRENDERAPI()
    {
        // Reads RENDER_API from the 3DFRAMEWORK section, passing "OPENGL" as the third argument.
        return HN_ConfigurationFile.GetINIString("3DFRAMEWORK", "RENDER_API", "OPENGL");
    }

    public static int GetANTIALIASING()
    {
        // Int32.Parse throws FormatException for text that is not an integer and OverflowException
        // for one outside the int range.
        return Int32.Parse(HN_ConfigurationFile.GetINIString("3DFRAMEWORK", "ANTI_ALIASING", "-1"));
    }

    public static unsafe int UILanguage()
    {
        // Returns the current language when it is one of the six listed (NULL, RO, RU, VESTEUROPA,
        // KW, ESHARED), and Lang_RO for any other. The language is read once per comparison, up to
        // seven times in total.
        if (Module1.HERROR_getLanguage(Module1.GetHError()) != language_type.Lang_NULL &&
            Module1.HERROR_getLanguage(Module1.GetHError()) != language_type.Lang_RO &&
            Module1.HERROR_getLanguage(Module1.GetHError()) != language_type.Lang_RU &&
            Module1.HERROR_getLanguage(Module1.GetHError()) != language_type.Lang_VESTEUROPA &&
            Module1.HERROR_getLanguage(Module1.GetHError()) != language_type.Lang_KW &&
            Module1.HERROR_getLanguage(Module1.GetHError()) != language_type.Lang_ESHARED)
        {
            return (int)language_type.Lang_RO;
        }
        else
        {
            return (int)Module1.HERROR_getLanguage(Module1.GetHError());
        }
    }

    public static void SaveFrameworkChanges()
    {
    }

    public static List<string> GetSyrotecJobItemArticleVariableDefinitionList(FrameworkPtr framework)
    {
        // Each of these seven helpers passes the framework to the matching Module1 function and
        // returns its strings unchanged. They differ only in the kind of variable definition asked
        // for.
        return Module1.GetSyrotecJobItemArticleVariableDefinitionList(framework);
    }

    public static List<string> GetSyrotecJobItemBooleanVariableDefinitionList(FrameworkPtr framework)
    {
        return Module1.GetSyrotecJobItemBooleanVariableDefinitionList(framework);
    }

    public static List<string> GetSyrotecJobItemChoiceVariableDefinitionList(FrameworkPtr framework)
    {
        return Module1.GetSyrotecJobItemChoiceVariableDefinitionList(framework);
    }

    public static List<string> GetSyrotecJobItemDBCodeVariableDefinitionList(FrameworkPtr framework)
    {
        return Module1.GetSyrotecJobItemDBCodeVariableDefinitionList(framework);
    }

    public static List<string> GetSyrotecJobItemFixedGlazingVariableDefinitionList(FrameworkPtr framework)
    {
        return Module1.GetSyrotecJobItemFixedGlazingVariableDefinitionList(framework);
    }

    public static List<string> GetSyrotecJobItemIntegerVariableDefinitionList(FrameworkPtr framework)
    {
        return Module1.GetSyrotecJobItemIntegerVariableDefinitionList(framework);
    }

    public static List<string> GetSyrotecJobItemRealVariableDefinitionList(FrameworkPtr framework)
    {
        return Module1.GetSyrotecJobItemRealVariableDefinitionList(framework);
    }

    public static unsafe void HandleErrors(FrameworkPtr framework)
    {
        // Unwraps the kernel framework held inside the H_GenFramework pointer and hands it to the
        // kernel's error handling, with the error object, false and 0.0 as the remaining
        // arguments.
        Module1.HFRAMEWORK_HandleErrors(Module1.H_GenFramework_get_Framework((H_GenFramework*)framework.ToPointer()), Module1.HError(), false, 0.0);
    }

} // InheritedInterface

}

namespace Kernel.dotnet
{

/// <summary>
/// Holds one process-wide implementation that callers reach through getInstance once
/// initializeInterface has stored it.
/// </summary>
public abstract class HN_IKernelDotNetCcsInterface
{
    static HN_IKernelDotNetCcsInterface _instance;

    public static void initializeInterface(HN_IKernelDotNetCcsInterface instance)
    {
        _instance = instance;
        // GCHandle.Alloc with the default handle type keeps the instance from being collected for
        // as long as the handle exists, independent of the static field.
        kerneldotnetInstanceHandle = global::System.Runtime.InteropServices.GCHandle.Alloc(instance);
    }

    public static HN_IKernelDotNetCcsInterface getInstance()
    {
        // Returns null until initializeInterface has been called.
        return _instance;
    }

    public HN_IKernelDotNetCcsInterface()
    {
    }

    /// <summary>
    /// Starts as an unallocated handle; initializeInterface replaces it with one for the stored
    /// instance.
    /// </summary>
    static global::System.Runtime.InteropServices.GCHandle kerneldotnetInstanceHandle = new global::System.Runtime.InteropServices.GCHandle();
}

}
