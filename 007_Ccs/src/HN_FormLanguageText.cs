/*
 * Opens, edits and closes a kernel form-language text record. The record is either an ASCII text
 * edited in the kernel's editor or a WYSIWYG report edited in the report generator window. Edit
 * opens the record first, which makes the native object on first use and notes in _isCreate
 * whether the record was new. It then picks the editor by _isWYSIWYGReport. Close and Dispose both
 * delete the native object and reset the pointer.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

public partial class HN_FormLanguageText : HN_EditedObject
{
  /// <summary>
  /// Null until OpenCCSObjectFromDB runs; after CloseCCSObject or Dispose it is null again, so the
  /// next open makes a new native object.
  /// </summary>
  private unsafe HP_FormLanguageText* _pFormLanguageText;
  private bool _isWYSIWYGReport;
  /// <summary>
  /// Filled by FormLanguageText_Open's out parameter and passed to EditReport, so a report whose
  /// record was made by this opening is edited as a new text.
  /// </summary>
  private bool _isCreate;

  private E_DB_ACCESS EditAsciiText()
  {
    {
      m_pManager.CurrentEditedObject.EditMfcObject();
      m_pManager.ShowModeType = E_SHOW_MODE_TYPE.E_SHOW_MODE_TYPE_ALL;
      m_pManager.UpdateVisibleButtons();
    }
    // Keeps this object reachable until the native edit calls above have returned.
    GC.KeepAlive(this);
    return E_DB_ACCESS.E_DB_ACCESS_READ_WRITE;
  }

  /// <summary>
  /// A WYSIWYG report is edited in the report generator's window, opened on the report's id as a
  /// new text when its record was made at this opening; the record counts as edited when the
  /// window closes.
  /// </summary>
  private E_DB_ACCESS EditWYSIWYGReport()
  {
    using (Kernel.dotnet.H_DbIdPtr id = new Kernel.dotnet.H_DbIdPtr(Code))
    using (Presentation.Winforms.ReportGenerator.MainForm editor = new Presentation.Winforms.ReportGenerator.MainForm(id))
    {
      editor.EditReport(_isCreate);
    }
    GC.KeepAlive(this);
    return E_DB_ACCESS.E_DB_ACCESS_READ_WRITE;
  }

  /// <summary>The form text's record of the kernel, found by its code (made, of its kind, for a new text).</summary>
  public override unsafe E_DB_ACCESS OpenCCSObjectFromDB(bool lockWrite, H_Error A_Error)
  {
    // The open runs only while no native object exists; later calls reuse it and leave _isCreate
    // as it was.
    if (_pFormLanguageText == null)
      _pFormLanguageText = Module1.FormLanguageText_Open(Code, Description, _isWYSIWYGReport, out _isCreate);
    return E_DB_ACCESS.E_DB_ACCESS_READ_WRITE;
  }

  /// <summary>The text of an ASCII form is edited in the kernel's text editor of form texts.</summary>
  public override unsafe void EditMfcObject()
  {
    // Saves only when the editor returns true.
    if (_pFormLanguageText != null && Module1.EditLanguageFormText(_pFormLanguageText))
      SaveCCSObjectToDB();
  }

  public HN_FormLanguageText(string code, string parentCode, string description, [MarshalAs(UnmanagedType.U1)] bool IsWYSIWYGReport, HN_Manager manager) :
    base(code, parentCode, description, CCS_pt_type.CCS_FORMLANGUAGE_PT, manager)
  {
    unsafe
    {
      _pFormLanguageText = null;
      _isWYSIWYGReport = IsWYSIWYGReport;
      _isCreate = false;
    }
  }

  /// <summary>
  /// Uses the code as the parent code.
  /// </summary>
  public HN_FormLanguageText(string code, string description, [MarshalAs(UnmanagedType.U1)] bool IsWYSIWYGReport, HN_Manager manager) :
    base(code, code, description, CCS_pt_type.CCS_FORMLANGUAGE_PT, manager)
  {
    unsafe
    {
      _pFormLanguageText = null;
      _isWYSIWYGReport = IsWYSIWYGReport;
      _isCreate = false;
    }
  }

  [HandleProcessCorruptedStateExceptions]
  protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
    if (disposing)
    {
      try
      {
        {
          unsafe
          {
            // The pointer field is passed by reference, so deletion goes with resetting it.
            Module1.DeleteWithSetNULL(ref _pFormLanguageText);
          }
        }
      }
      finally
      {
        // Runs in finally, so base disposal happens even if the native delete throws.
        base.Dispose(true);
      }
    }
    else
    {
      try
      {
      }
      finally
      {
        base.Dispose(false);
      }
    }
  }

  public override E_DB_ACCESS Edit()
  {
    E_DB_ACCESS rv = OpenCCSObjectFromDB(true);
    if (rv == E_DB_ACCESS.E_DB_ACCESS_READ_WRITE)
    {
      if (_isWYSIWYGReport)
      {
        return EditWYSIWYGReport();
      }
      else
      {
        return EditAsciiText();
      }
    }
    // Reached when opening does not grant read-write, so no editor is shown.
    return E_DB_ACCESS.E_DB_ACCESS_READ_ONLY;
  }

  public override void Close()
  {
    // Runs before base.Close so the lock is released with m_pLockSpec while the native object
    // still exists.
    CloseCCSObject();
    base.Close();
    {
      // The local form is disposed only if it is IDisposable, but the reference is cleared in
      // either case.
      IDisposable pObject = m_LocalForm as IDisposable;
      if (pObject != null)
      {
        pObject.Dispose();
      }
      m_LocalForm = null;
    }
  }

  public override int GetImageIndex()
  {
    if (_isWYSIWYGReport)
    {
      // WYSIWYG reports use fixed icon 40; the lock-check variant returns the same value.
      return 40;
    }
    else
    {
      return base.GetImageIndex();
    }
  }

  public override int GetImageIndexWithLockCheck()
  {
    if (_isWYSIWYGReport)
    {
      return 40;
    }
    else
    {
      return base.GetImageIndexWithLockCheck();
    }
  }

  public unsafe void CloseCCSObject()
  {
    // The null check makes repeated calls harmless once the object is closed.
    if (_pFormLanguageText != null)
    {
      Module1.CloseLockedObject(_pFormLanguageText, m_pLockSpec);
      Module1.DeleteWithSetNULL(ref _pFormLanguageText);
    }
  }

  public bool IsWYSIWYGReport
  {
    [return:MarshalAs(UnmanagedType.U1)]
    get { return _isWYSIWYGReport; }
    [param:MarshalAs(UnmanagedType.U1)]
    set { _isWYSIWYGReport = value; }
  }
}
