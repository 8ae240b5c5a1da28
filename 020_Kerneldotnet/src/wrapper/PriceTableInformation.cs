/*
 * Reads one price table's width and height ranges and step sizes, plus a show-unit flag, from the
 * native table information. Each getter makes one Module1 call and keeps the wrapper alive until
 * it returns. Values come back as read, with no check that a start lies below its end or that a
 * step is positive.
 */
using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 1222, DefaultLabel = "Price Table Information")]
    public partial class PriceTableInformation : PriceTableInformationBase
    {
        public unsafe PriceTableInformation(H_PriceTableInformation* t) : base(t) { }
        [ContextProperty(TranslateID = 1226, DefaultLabel = "Width start")]
		public unsafe int WidthStart
		{
			get
			{
				int returnResult = Module1.vzb(pointer);
				GC.KeepAlive(this);
				return returnResult;
			}
		}

        [ContextProperty(TranslateID = 1227, DefaultLabel = "Width end")]
		public unsafe int WidthEnd
		{
			get
			{
                // The accessor names do not follow the property order (WidthStart vzb, WidthEnd
                // vza, WidthStep vzc), so check each pairing when editing.
                int returnResult = Module1.vza(pointer);
				GC.KeepAlive(this);
				return returnResult;
			}
		}

        [ContextProperty(TranslateID = 1228, DefaultLabel = "Width step")]
		public unsafe int WidthStep
		{
			get
			{
                int returnResult = Module1.vzc(pointer);
				GC.KeepAlive(this);
				return returnResult;
			}
		}

        [ContextProperty(TranslateID = 1229, DefaultLabel = "Height start")]
		public unsafe int HeightStart
		{
			get
			{
                int returnResult = Module1.vzd(pointer);
				GC.KeepAlive(this);
				return returnResult;
			}
		}

        [ContextProperty(TranslateID = 1230, DefaultLabel = "Height end")]
		public unsafe int HeightEnd
		{
			get
			{
                // Height end comes from vzf and height step from vze, again out of alphabetical
                // order.
                int returnResult = Module1.vzf(pointer);
				GC.KeepAlive(this);
				return returnResult;
			}
		}

        [ContextProperty(TranslateID = 1231, DefaultLabel = "Height step")]
		public unsafe int HeightStep
		{
			get
			{
                int returnResult = Module1.vze(pointer);
				GC.KeepAlive(this);
				return returnResult;
			}
		}

		[ContextProperty(TranslateID = 1232, DefaultLabel = "Show unit")]
		public unsafe bool ShowUnit
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// Only an exact 1 means true; any other nonzero value gives false.
				bool returnResult = Module1.vzg(pointer) == 1;
				GC.KeepAlive(this);
				return returnResult;
			}
		}
    }
}
