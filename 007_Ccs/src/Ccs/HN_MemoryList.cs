namespace Ccs
{
	internal partial class HN_MemoryList
	{
		/// <summary>
		/// Static, so these lists are shared by all instances across the process.
		/// </summary>
		private static unsafe std.pv* _hpObjectLockedList;

		private static unsafe std.pv* _originalHpObjectList;

		private static unsafe std.pw* m_OwnerTreeControlCaches;

		/// <summary>
		/// Builds the file name from the object's type and code.
		/// </summary>
		public static string HPObjectMemoryFileName(HN_EditedObject editedObject)
		{
			return HN_MemoryList.HPObjectMemoryFileName(editedObject.TypeObject, editedObject.Code);
		}

		public HN_MemoryList ()
		{
			
		}
	}
}
