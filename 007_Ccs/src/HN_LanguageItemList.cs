using System;
using System.Collections;
using System.Runtime.ExceptionServices;

/// <summary>
/// LanguageItemList
/// </summary>
public partial class HN_LanguageItemList : Presentation.Winforms.Translation.LanguageItemListWrapper, IDisposable
{
    /// <summary>
    /// Native list owned by this wrapper; it is released through languageItemList_free when the
    /// object is disposed.
    /// </summary>
    unsafe H_LanguageItemList* languageItemList;
    public unsafe void SetLanguageItemList(H_LanguageItemList* languageItemList)
    {
        // The argument's items are copied into this object's own native list, so the caller keeps
        // ownership of the pointer it passed in.
        Module1.H_LanguageItemList_Copy(this.languageItemList, languageItemList);
        GC.KeepAlive(this); // finalizer could be called as native method calling.
    }
    public unsafe HN_LanguageItemList()
    {
        languageItemList = Module1.H_LanguageItemList_Create();
    }

    // Frees the native list, once.
    private unsafe void languageItemList_free()
    {
        if (languageItemList != null)
        {
            Module1.H_LanguageItemList_Delete(languageItemList);
            languageItemList = null;
        }
    }

    public unsafe H_LanguageItemList* GetLanguageItemList()
    {
        return languageItemList;
    }

    // Dispose() calls Dispose(true)
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(bool disposing)
    {
        // Both branches free the same native list, so finalization and explicit disposal release
        // it the same way.
        if (disposing)
        {
            // free managed resources
            languageItemList_free();
        }
        else
        {
            // free native resources if there are any.
            languageItemList_free();
        }
    }

    public override Presentation.Winforms.Translation.LanguageItemListWrapper CreateNewLanguageItemList()
    {
        return new HN_LanguageItemList();
    }

    public override unsafe void CopyFrom(Presentation.Winforms.Translation.LanguageItemListWrapper languageItemList)
    {
        // The argument must be an HN_LanguageItemList; any other wrapper type gives null from the
        // cast and throws before the native copy runs.
        Module1.H_LanguageItemList_Copy(this.languageItemList, (languageItemList as HN_LanguageItemList).languageItemList);
        GC.KeepAlive(this); // finalizer could be called as native method calling.
    }

    public void Dispose()
    {
        // Dispose(true) is being called by the user, so clean up both managed
        // and unmanaged resources
        Dispose(true);
        // The list is already freed here, so the finalizer must not run and free it a second time.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this); // finalizer could be called as native method calling.
    }
}

/// <summary>
/// The mode of a copy on the clipboard (ClipBoardGlobal.Mode); no file names one of its values.
/// </summary>
public enum HN_CP_MODE { }

/// <summary>
/// ClipBoardGlobal class
/// </summary>
public class ClipBoardGlobal : IDisposable
{
    protected readonly ArrayList m_clipBoard = new ArrayList();
    public ArrayList ClipBoard
    {
        get { return m_clipBoard; }
    }

    /*==============================================================*/
    protected HN_CP_MODE m_mode;

    public HN_CP_MODE Mode
    {
        set { m_mode = value; }
        get { return m_mode; }
    }

    // Dispose() calls Dispose(true)
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(bool disposing)
    {
        // Only the explicit Dispose path empties the clipboard; nothing is cleared when disposing
        // is false.
        if (disposing)
        {
            // free managed resources
            m_clipBoard.Clear();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
