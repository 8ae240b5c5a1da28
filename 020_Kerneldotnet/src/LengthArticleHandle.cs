using System.Runtime.InteropServices;

namespace Kernel.dotnet {
	/// <summary>
	/// A length article of a rod
	/// </summary>
	public class LengthArticleHandle
	{
		/// <summary>
		/// This handle has no Release, so the native length article is not freed through it.
		/// </summary>
		protected unsafe H_LengthArticle* pointer;

		/// <summary>
		/// A constructor with a H_LengthArticle* as parameter
		/// </summary>
		public unsafe LengthArticleHandle(H_LengthArticle* t)
		{
			pointer = t;
		}

		/// <summary>
		/// Converts this to a H_LengthArticle*
		/// </summary>
		public virtual unsafe H_LengthArticle* ToPointer()
		{
			return pointer;
		}

		/// <summary>
		/// Determines whether two wrappers have the same pointer
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public virtual unsafe bool PointersAreEquals(LengthArticleHandle another)
		{
			// Compares addresses only, and another must not be null. Wrappers over separate native
			// objects compare unequal even if their contents match.
			return pointer == another.ToPointer();
		}
	}
}
