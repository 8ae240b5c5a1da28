/*
 * Keeps a supplier database id, copied into unmanaged memory, together with a surface type. The
 * constructor allocates the block and copies the id, SupplierDbId exposes the raw pointer, and
 * Dispose frees the block and clears the field.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public class HN_SubOrderDefinitionItem : System.IDisposable {
	/// <summary>
	/// Any pointer obtained from SupplierDbId becomes invalid once Dispose frees this block.
	/// </summary>
	private unsafe DbIdHandle* m_pSupplierDbId;
	private int m_iSurfaceType;
	/// <summary>
	/// aDbId must be non-null. Its value is copied, so the caller's handle stays independent of
	/// this object.
	/// </summary>
	public unsafe HN_SubOrderDefinitionItem(DbIdHandle* aDbId, int iSurfaceType) {
		DbIdHandle* pSupplierDbId = (DbIdHandle*)Marshal.AllocHGlobal(sizeof(DbIdHandle)).ToPointer();
		*pSupplierDbId = *aDbId;
		this.m_pSupplierDbId = pSupplierDbId;
		this.m_iSurfaceType = iSurfaceType;
	}
	private void DisposeManaged() {
	}
	private unsafe void DisposeNotifierTracer() {
		DbIdHandle* pSupplierDbId = this.m_pSupplierDbId;
		// The null check and reset mean repeated Dispose calls free the block only once.
		if (pSupplierDbId != null) {
			Marshal.FreeHGlobal(new IntPtr(pSupplierDbId));
			this.m_pSupplierDbId = null;
		}
		GC.KeepAlive(this);
	}
	public int SurfaceType {
		get {
			return this.m_iSurfaceType;
		}
	}
	public unsafe DbIdHandle* SupplierDbId {
		get {
			return this.m_pSupplierDbId;
		}
	}
	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose(bool disposing) {
		if (disposing) {
			DisposeManaged();
			DisposeNotifierTracer();
		} else {
			DisposeNotifierTracer();
		}
	}
	public void Dispose() {
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
