/*
 * Manages one native sum-list management object from managed code. The constructor allocates and
 * constructs that object, sets the two language lists to null, creates an empty Categories
 * collection and calls fillCategories. Dispose passes release to releaseObjects_native.
 */
using System;
using System.Collections.ObjectModel;


namespace Kernel.dotnet.SumList
{
	#region namespace member HN_SumListManagement

	public partial class HN_SumListManagement : IDisposable
	{
		#region members
		private ObservableCollection<HN_SumListCategory> categories;
		private unsafe H_SumListManagement* sumListManagement;
		private unsafe H_LanguageItemList* langListName;
		private unsafe H_LanguageItemList* langListDescp;
		#endregion

		#region properties
		public ObservableCollection<HN_SumListCategory> Categories
		{
			get { return categories; }
			set { categories = value; }
		}
		#endregion

		#region public member functions
		public unsafe HN_SumListManagement()
		{
			// Raw allocation of 352 bytes; delete below is given the same size.
			H_SumListManagement* allocated = (H_SumListManagement*)Module1.@new(352ul);
			H_SumListManagement* constructed;
			bool succeeded = false;
			try
			{
				// If the allocation returned null, the native constructor is skipped and the field
				// ends up null.
				if (allocated != null)
				{
					constructed = Module1.H_SumListManagement_constructor_native(allocated);
				}
				else
				{
					constructed = null;
				}
				succeeded = true;
			}
			finally
			{
				// The raw block is freed only when the native constructor threw, so a half-built
				// object does not leak; on success the field takes ownership.
				if (!succeeded)
				{
					Module1.delete(allocated, 352ul);
				}
			}
			sumListManagement = constructed;
			langListName = null;
			langListDescp = null;
			Categories = new ObservableCollection<HN_SumListCategory>();

			#region populate Categories
			fillCategories();
			#endregion
		}

		public void Dispose()
		{
			Dispose(true);
			// Finalization is suppressed after the explicit release, and KeepAlive holds the
			// object until the release call has returned.
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
		#endregion

		#region internal interface
		private void releaseObjects()
		{
			releaseObjects_native();
		}

		protected virtual void Dispose(bool disposing)
		{
			releaseObjects_native();
		}

		/// <summary>
		/// Returns DisplayIndex as a sort key for attributes.
		/// </summary>
		private static int orderByAttributeDisplayIndex(HN_SumListAttribute attribute)
		{
			return attribute.DisplayIndex;
		}
		#endregion
	}

	#endregion
}
