using System;
using System.Collections;
using System.Collections.Specialized;

// The IList members of the two expression lists that the bound views edit through: each change goes
// to the native list first, then to the managed mirror (_keeper), then raises the same notices as Add.

namespace Kernel.dotnet
{
public partial class DblExpressionPtrList
{
    public virtual bool Contains(object value)
    {
        return IndexOf(value) >= 0;
    }

    public virtual int IndexOf(object value)
    {
        return _keeper.IndexOf(value as H_DblExpressionPtr);
    }

    public virtual unsafe void Insert(int index, object value)
    {
        var item = (H_DblExpressionPtr)value;
        Module1.H_DblExpressionList_InsertPointer((NativeListHandle*)pointer, index, ((DblExpressionPtrBase)item).ToPointer());
        _keeper.Insert(index, item);
        OnChanged();
    }

    public virtual void Remove(object value)
    {
        int index = IndexOf(value);
        if (index >= 0)
            RemoveAt(index);
    }

    public virtual unsafe void RemoveAt(int index)
    {
        Module1.H_DblExpressionList_RemoveAt((NativeListHandle*)pointer, index);
        _keeper.RemoveAt(index);
        OnChanged();
    }

    public virtual unsafe void Clear()
    {
        Module1.H_DblExpressionList_Clear((NativeListHandle*)pointer);
        _keeper.Clear();
        OnChanged();
    }

    public virtual void CopyTo(Array array, int index)
    {
        ((ICollection)_keeper).CopyTo(array, index);
    }

    private void OnChanged()
    {
        OnPropertyChanged("Count");
        OnPropertyChanged("Item[]");
        raise_CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        GC.KeepAlive(this);
    }
}
}

namespace Kernel.dotnet
{
    public partial class VariableExpressionListCollection
    {
        public virtual bool Contains(object value)
        {
            return IndexOf(value) >= 0;
        }

        public virtual int IndexOf(object value)
        {
            return _keeper.IndexOf(value as H_VariableExpressionPtr);
        }

        public virtual unsafe void Insert(int index, object value)
        {
            H_VariableExpressionPtr hvexp = (H_VariableExpressionPtr)value;
            Module1.H_VariableExpressionList_Insert((gt*)pointer, index, hvexp.ToPointer());
            _keeper.Insert(index, hvexp);
            OnChanged();
        }

        public virtual void Remove(object value)
        {
            int index = IndexOf(value);
            if (index >= 0)
                RemoveAt(index);
        }

        public virtual unsafe void RemoveAt(int index)
        {
            Module1.H_VariableExpressionList_RemoveAt((gt*)pointer, index);
            _keeper.RemoveAt(index);
            OnChanged();
        }

        public virtual unsafe void Clear()
        {
            Module1.H_VariableExpressionList_Clear((gt*)pointer);
            _keeper.Clear();
            OnChanged();
        }

        public virtual void CopyTo(Array array, int index)
        {
            ((ICollection)_keeper).CopyTo(array, index);
        }

        private void OnChanged()
        {
            OnPropertyChanged("Count");
            OnPropertyChanged("Item[]");
            raise_CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            GC.KeepAlive(this);
        }
    }
}
