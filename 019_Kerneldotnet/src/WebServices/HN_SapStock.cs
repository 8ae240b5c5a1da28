/*
 * Manages a native SAP stock web-service object from managed code and frees it through
 * ReleaseObjects_native on Dispose. It also offers a static customer-information check and a
 * setter that writes a flag into the native object.
 */
using System;
using System.Runtime.CompilerServices;

namespace Kernel.dotnet.WebServices
{
	#region namespace member HN_SapStock
	public partial class HN_SapStock : IDisposable
	{
		#region members
		private unsafe H_WebServicesSapStock* webService;
		#endregion

		#region interface
		private void ReleaseObjects()
		{
			ReleaseObjects_native();
		}
		private unsafe void ReleaseObjects_native()
		{
			// unmanaged object
			H_WebServicesSapStock* localPtr1 = webService;
			if (localPtr1 != null)
			{
				H_WebServicesSapStock* localPtr2 = localPtr1;
				// The destructor runs first, then delete with the 72-byte size. The field is set
				// to null afterwards, so a second Dispose does nothing.
				Module1.H_WebServicesSapStock_destructor(localPtr2);
				Module1.delete(localPtr2, 72ul);
				webService = null;
			}
		}
		public static bool AreCustomerInformationsValid()
		{
			// Static, so it needs neither an instance nor this class's native object.
			return Module1.areCustomerInformationsValid_native();
		}
		/// <summary>
		/// Writes the flag into the first byte of the native object. webService must be non-null,
		/// so call this before Dispose.
		/// </summary>
		public unsafe void SetExecutedFromSumList(bool executedFromSumList)
		{
			*(bool*)webService = executedFromSumList;
		}
		protected virtual void Dispose(bool disposing)
		{
			ReleaseObjects_native();
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
		#endregion
	}

	#endregion
}
