using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Kernel.dotnet.WebServices
{
	/// <summary>
	/// The stock web service's request as the sum list and the order article list make it: the order list parts
	/// (by address) whose availability, and that of their base surface finish, the native service asks for.
	/// </summary>
	public partial class HN_SapStock
	{
		public unsafe HN_SapStock()
		{
			webService = Module1.H_WebServicesSapStock_constructor((H_WebServicesSapStock*)Module1.@new(72ul));
		}

		public unsafe void FillParameters(List<string> orderPointers, bool availability, bool availabilityBaseSF)
		{
			Module1.H_WebServicesSapStock_ClearParameters(webService, availability, availabilityBaseSF);
			foreach (string orderPointer in orderPointers)
			{
				IntPtr text = Marshal.StringToHGlobalAnsi(orderPointer);
				Module1.H_WebServicesSapStock_AddOrderPointer(webService, (sbyte*)text);
				Marshal.FreeHGlobal(text);
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Asks the service; one entry a result line, in the parallel lists "OrderPtr", "ErrorCode" and
		/// "IsBaseSFResult" ("1" for a base surface finish's result).
		/// </summary>
		public unsafe Dictionary<string, List<string>> GetAvailabilitiesOf()
		{
			var results = new Dictionary<string, List<string>> { { "OrderPtr", new List<string>() }, { "ErrorCode", new List<string>() }, { "IsBaseSFResult", new List<string>() } };
			int count = Module1.H_WebServicesSapStock_Execute(webService);
			for (int i = 0; i < count; i++)
			{
				results["OrderPtr"].Add(Marshal.PtrToStringAnsi((IntPtr)Module1.H_WebServicesSapStock_ResultOrderPointer(webService, i)) ?? "");
				results["ErrorCode"].Add(Marshal.PtrToStringAnsi((IntPtr)Module1.H_WebServicesSapStock_ResultErrorCode(webService, i)) ?? "");
				results["IsBaseSFResult"].Add(Module1.H_WebServicesSapStock_ResultIsBaseSF(webService, i) ? "1" : "0");
			}
			GC.KeepAlive(this);
			return results;
		}
	}
}
