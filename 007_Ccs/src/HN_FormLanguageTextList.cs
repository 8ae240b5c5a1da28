/*
 * Lists form-language text objects for a manager; explicit disposal clears the entries before base
 * disposal.
 */
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

public class HN_FormLanguageTextList : HN_List
{
  public HN_FormLanguageTextList(HN_Manager manager) :
    base(CCS_pt_type.CCS_FORMLANGUAGE_PT, manager)
  {
  }

  [HandleProcessCorruptedStateExceptions]
  protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
    if (disposing)
    {
      try
      {
        {
          // Base disposal below is in finally, so it runs even if this clearing throws.
          Clear(true);
        }
      }
      finally
      {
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
}
