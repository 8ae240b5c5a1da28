/*
 * Read-only context view of a native additional-time entry: a cost type text, a number, and time
 * rates per piece and per meter, each read through a Module1 accessor on the held pointer.
 */
using Kernel.dotnet;
using System;

namespace Kernel.dotnet.wrapper
{
	[ContextClass(TranslateID = 12, DefaultLabel = "Article Additional Time")]
	public class ArticleAdditionalTime : NativeArticleAdditionalTimes
	{
		public unsafe ArticleAdditionalTime(H_ArticleAdditionalTimes* t) : base(t) { }
		[ContextProperty(TranslateID = 13, DefaultLabel = "Cost Type")]
		public unsafe string CostType
		{
			get
			{
				// Module1.uxn yields a sub-object whose text Module1.uxo returns as a char
				// pointer, which is copied into a new managed string. A null char pointer gives an
				// empty string.
				string result = new string(Module1.uxo(Module1.uxn(pointer)));
				GC.KeepAlive(this);
				return result;
			}
		}

		[ContextProperty(TranslateID = 14, DefaultLabel = "Number")]
		public unsafe int Number
		{
			get
			{
				// Reads a single byte, so Number is always between 0 and 255.
				byte result = *Module1.uxm(pointer);
				GC.KeepAlive(this);
				return result;
			}
		}

		[ContextProperty(TranslateID = 15, DefaultLabel = "Time per piece")]
		public unsafe double TimePerPiece
		{
			get
			{
				double result = Module1.uxk(pointer);
				GC.KeepAlive(this);
				return result;
			}
		}

		[ContextProperty(TranslateID = 16, DefaultLabel = "Time per meter")]
		public unsafe double TimePerMeter
		{
			get
			{
				double result = Module1.uxl(pointer);
				GC.KeepAlive(this);
				return result;
			}
		}
	}
}
