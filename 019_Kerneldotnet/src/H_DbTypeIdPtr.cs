/*
 * Extends the database id wrapper with a data type that is read from and written to the kernel.
 * The native pointer is stored as a DbId and cast back for each call.
 */
using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
  public partial class H_DbTypeIdPtr : H_DbIdPtr
  {
    public unsafe H_DbTypeIdPtr(H_DbTypeId* p)
      : base((DbId*) p)
    {
    }

    public unsafe ePermanentData DataType
    {
      get
      {
        CCS_pt_type ccsPtType = Module1.hip((H_DbTypeId*) this.pointer);
        GC.KeepAlive(this);
        // The kernel's enum is cast straight to ePermanentData, so the two must keep the same
        // numbering.
        return (ePermanentData) ccsPtType;
      }
      set
      {
        Module1.hio((H_DbTypeId*) this.pointer, (CCS_pt_type) value);
        this.OnPropertyChanged("DataType");
      }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool OpenPicker(ref string description, H_DbIdPtr group)
    {
      // The picker is opened for the type the kernel currently holds.
      ePermanentData ePermanentData = (ePermanentData) Module1.hip((H_DbTypeId*) this.pointer);
      GC.KeepAlive(this);
      return this.OpenPicker(ePermanentData, group, ref description);
    }

    private unsafe H_DbTypeId* CastPointer()
    {
      return (H_DbTypeId*) this.pointer;
    }
  }
}
