/*
 * Wraps a native LCA transport pointer and reads its type and distance from the kernel on every
 * property access; nothing is cached, and the pointer is only stored, never released.
 */
using Kernel.dotnet;
using System;

namespace Kernel.dotnet.wrapper
{
	[ContextClass(TranslateID = 388, DefaultLabel = "LCA Transport")]
	public class LCATransport
	{
		private unsafe H_LCATransport* _pointer;

		[ContextProperty(TranslateID = 51, DefaultLabel = "Type")]
		public unsafe int Type => Module1.u_cli_lca_transport_get_type(_pointer);

		[ContextProperty(TranslateID = 390, DefaultLabel = "Distance (km)")]
		public unsafe double Distance => Module1.u_cli_lca_transport_get_distance(_pointer);

		public unsafe LCATransport(H_LCATransport* c)
		{
			_pointer = c;
		}
	}
}
