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

    public unsafe H_Choice8Ptr(H_Choice8* t) : base(t) { }

    /// <summary>
    /// Reads the choice's values from the kernel again: for each its id, its code and its
    /// description.
    /// </summary>
    public unsafe void UpdateValues()
    {
      if (this._values == null)
        this._values = new List<Tuple<int, string, string>>();
      this._values.Clear();
      int count = Module1.H_Choice8_GetValueCount(this.pointer);
      for (int i = 0; i < count; i++)
        this._values.Add(new Tuple<int, string, string>(Module1.H_Choice8_GetValueId(this.pointer, i),
          new string((sbyte*) Module1.H_Choice8_GetValueCode(this.pointer, i)),
          new string((sbyte*) Module1.H_Choice8_GetValueDescription(this.pointer, i))));
      GC.KeepAlive((object) this);
      this.OnPropertyChanged("Values");
    }

    /// <summary>Takes the value of that id (-1: a free value) with its description.</summary>
    public unsafe void SetValue(int value, string channel)
    {
      IntPtr text = Marshal.StringToHGlobalAnsi(channel ?? string.Empty);
      try
      {
        Module1.H_Choice8_SetValue(this.pointer, value, (sbyte*) text);
      }
      finally
      {
        Marshal.FreeHGlobal(text);
      }
      GC.KeepAlive((object) this);
      this.OnPropertyChanged("CurrentIndex");
      this.OnPropertyChanged("CurrentValueDescription");
    }

    public unsafe string CurrentValueDescription
    {
      get
      {
        string text = new string((sbyte*) Module1.H_Choice8_GetCurrentValueDescription(this.pointer));
        GC.KeepAlive((object) this);
        return text;
      }
    }

    /// <summary>The customer's own text for a free value (a customer article).</summary>
    public unsafe string SpecificValue
    {
      get
      {
        string text = new string((sbyte*) Module1.H_Choice8_GetSpecificValue(this.pointer));
        GC.KeepAlive((object) this);
        return text;
      }
      set
      {
        IntPtr text = Marshal.StringToHGlobalAnsi(value ?? string.Empty);
        try
        {
          Module1.H_Choice8_SetSpecificValue(this.pointer, (sbyte*) text);
        }
        finally
        {
          Marshal.FreeHGlobal(text);
        }
        GC.KeepAlive((object) this);
        this.OnPropertyChanged("SpecificValue");
      }
    }

    /// <summary>
    /// The DbId wrapper is created once on first access and reused after that.
    /// </summary>
    public unsafe H_DbIdPtr DbId
    {
      get
      {
        if (this._dbId == null)
          this._dbId = new H_DbIdPtr(Module1.hvo(this.pointer));
        GC.KeepAlive((object) this);
        return this._dbId;
      }
    }

    /// <summary>
    /// Only the setter raises a change notification; changes made in native code are not announced.
    /// </summary>
    public unsafe int CurrentIndex
    {
      get
      {
        int num = Module1.hvp(this.pointer);
        GC.KeepAlive((object) this);
        return num;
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
        // The list is allocated before UpdateValues fills it, then cached; later native changes do
        // not refresh it.
        if (this._values == null)
        {
          this._values = new List<Tuple<int, string, string>>();
          this.UpdateValues();
        }
        return this._values;
      }
    }

    public unsafe bool HasArticles
    {
      [return: MarshalAs(UnmanagedType.U1)] get
      {
        bool flag;
        // Cached after the first native query, so later native changes are not seen.
        if (!this._hasArticle.HasValue)
          this._hasArticle = new bool?(Module1.hvk(this.pointer));
        flag = this._hasArticle.Value;
        GC.KeepAlive((object) this);
        return flag;
      }
    }
  }
}
