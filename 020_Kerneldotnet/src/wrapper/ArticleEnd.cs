/*
 * Abstract base for the two ends of an article. The subclasses supply Phi and Delta from native
 * code, while the two ortho flags are derived from private int fields of this class.
 */
using Kernel.dotnet;
using System.Runtime.InteropServices;

namespace Kernel.dotnet.wrapper
{
	[ContextClass(TranslateID = 17, DefaultLabel = "Article End")]
	public abstract class ArticleEnd : NativeArticleEnd
	{
		public unsafe ArticleEnd(H_ArticleEnd* t) : base(t) { }
		private int _isOrthoPhi;

		private int _isOrthoDelta;

		[ContextProperty(TranslateID = 20, DefaultLabel = "Phi")]
		public abstract double Phi
		{
			get;
		}

		[ContextProperty(TranslateID = 21, DefaultLabel = "Delta")]
		public abstract double Delta
		{
			get;
		}

		[ContextProperty(TranslateID = 18, DefaultLabel = "Is Ortho Phi")]
		public unsafe bool IsOrthoPhi
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// Any nonzero field value reads as true and zero as false; the byte step only
				// normalises that value.
				byte b = ((_isOrthoPhi != 0) ? ((byte)1) : ((byte)0));
				return b != 0;
			}
		}

		[ContextProperty(TranslateID = 19, DefaultLabel = "Is Ortho Delta")]
		public unsafe bool IsOrthoDelta
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				byte b = ((_isOrthoDelta != 0) ? ((byte)1) : ((byte)0));
				return b != 0;
			}
		}
	}
}
