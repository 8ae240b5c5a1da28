/*
 * Right end of an article: Phi and Delta pass the held pointer with selector 0 to Module1.uzm and
 * Module1.uzl.
 */
using Kernel.dotnet;
using System;

namespace Kernel.dotnet.wrapper
{
	[ContextClass(TranslateID = 23, DefaultLabel = "Article End Right")]
	public class ArticleEndRight : ArticleEnd
	{
		[ContextProperty(TranslateID = 20, DefaultLabel = "Phi")]
		public override unsafe double Phi
		{
			get
			{
				// ArticleEndLeft makes the same calls with 1, so the two ends differ only in this
				// argument.
				double result = Module1.uzm(pointer, 0);
				GC.KeepAlive(this);
				return result;
			}
		}

		[ContextProperty(TranslateID = 21, DefaultLabel = "Delta")]
		public override unsafe double Delta
		{
			get
			{
				double result = Module1.uzl(pointer, 0);
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe ArticleEndRight(H_ArticleEnd* p)
			: base(p)
		{
		}
	}
}
