/*
 * Wraps a native choice. Its values are read on first use into a list of (index, article code,
 * text) tuples and cached; its database id and whether it has articles are cached too. Only the
 * current index goes to the kernel on every access, and setting it raises PropertyChanged.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
  public partial class H_Choice8Ptr : ObservableChoice8Base
  {
    private H_DbIdPtr _dbId;
    private List<Tuple<int, string, string>> _values;
    private bool? _hasArticle;

    public unsafe H_Choice8Ptr(H_Choice8* t)
      : base(t)
    {
    }

    /// <summary>
    /// Fills the values from the native choice: each value's index, its article code (empty when
    /// it has none) and its text.
    /// </summary>
    public unsafe void UpdateValues()
    {
      if (this._values == null)
        this._values = new List<Tuple<int, string, string>>();
      // Clearing before refilling means a second call replaces the cached values instead of
      // appending to them.
      this._values.Clear();
      int count = Module1.H_Choice8_ValueCount(this.pointer);
      // Example: with three native values, i runs from 0 to 2. Each tuple takes the value's own
      // index from the kernel, which need not equal i.
      for (int i = 0; i < count; i++)
        this._values.Add(new Tuple<int, string, string>(Module1.H_Choice8_ValueIndex(this.pointer, i),
          Marshal.PtrToStringAnsi(Module1.H_Choice8_ValueArticle(this.pointer, i)) ?? "",
          Marshal.PtrToStringAnsi(Module1.H_Choice8_ValueText(this.pointer, i)) ?? ""));
      GC.KeepAlive(this);
    }

    public unsafe H_DbIdPtr DbId
    {
      get
      {
        if (this._dbId == null)
          this._dbId = new H_DbIdPtr(Module1.hvo(this.pointer));
        GC.KeepAlive(this);
        return this._dbId;
      }
    }

    public unsafe int CurrentIndex
    {
      get
      {
        int currentIndex = Module1.hvp(this.pointer);
        GC.KeepAlive(this);
        return currentIndex;
      }
      set
      {
        Module1.hvm(this.pointer, value);
        this.OnPropertyChanged("CurrentIndex");
      }
    }

    public List<Tuple<int, string, string>> Values
    {
      get
      {
        // The list is filled only the first time; later changes in the kernel show up only after
        // UpdateValues is called.
        if (this._values == null)
        {
          this._values = new List<Tuple<int, string, string>>();
          this.UpdateValues();
        }
        return this._values;
      }
    }

    /// <summary>The text of the value with the given index in the given language; null when there is none.</summary>
    public unsafe string GetText(eLanguageCode language, int index)
    {
      string text = Marshal.PtrToStringAnsi(Module1.H_Choice8_GetText(this.pointer, language, index));
      GC.KeepAlive(this);
      return text;
    }

    public unsafe bool HasArticles
    {
      [return: MarshalAs(UnmanagedType.U1)] get
      {
        bool hasArticles;
        // The kernel is asked once; the nullable then stays set for the life of this wrapper.
        if (!this._hasArticle.HasValue)
          this._hasArticle = new bool?(Module1.hvk(this.pointer));
        hasArticles = this._hasArticle.Value;
        GC.KeepAlive(this);
        return hasArticles;
      }
    }
  }
}
