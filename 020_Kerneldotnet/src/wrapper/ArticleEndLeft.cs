/*
 * Left end of an article: Phi and Delta pass the held pointer with selector 1 to Module1.uzm and
 * Module1.uzl.
 */
using Kernel.dotnet;
using System;

namespace Kernel.dotnet.wrapper
{
	[ContextClass(TranslateID = 22, DefaultLabel = "Article End Left")]
	public class ArticleEndLeft : ArticleEnd
	{
		[ContextProperty(TranslateID = 20, DefaultLabel = "Phi")]
		public override unsafe double Phi
		{
			get
			{
				// ArticleEndRight makes the same calls with 0, so the two ends differ only in this
				// argument.
				double result = Module1.uzm(pointer, 1);
				GC.KeepAlive(this);
				return result;
			}
		}

		[ContextProperty(TranslateID = 21, DefaultLabel = "Delta")]
		public override unsafe double Delta
		{
			get
			{
				double result = Module1.uzl(pointer, 1);
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe ArticleEndLeft(H_ArticleEnd* p)
			: base(p)
		{
		}
	}
}
