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

		/// <summary>
		/// The file that holds the memory image of a record between two sessions of its tab: one a
		/// type and code, in the folder of the memory images under the user's temporary folder.
		/// </summary>
		public static string HPObjectMemoryFileName(CCS_pt_type type, string code)
		{
			foreach (char c in System.IO.Path.GetInvalidFileNameChars())
				code = code.Replace(c, '_');
			return System.IO.Path.Combine(MemoryFolder(), (int)type + "_" + code + ".mem");
		}

		private static string MemoryFolder()
		{
			return System.IO.Path.Combine(System.IO.Path.GetTempPath(), "Ccs.MemoryImages");
		}

		/// <summary>Lets go of the record's native object held (locked) for its tab.</summary>
		public static unsafe void RemoveHPObjectFromMemoryList(CCS_pt_type type, string code)
		{
			if (_hpObjectLockedList != null)
				Module1.HPObjectList_Remove(_hpObjectLockedList, type, code);
		}

		/// <summary>Lets go of the copy of the record as it was read, kept to compare the edited one with.</summary>
		public static unsafe void RemoveOriginalHPObjectFromMemoryList(CCS_pt_type type, string code)
		{
			if (_originalHpObjectList != null)
				Module1.HPObjectList_Remove(_originalHpObjectList, type, code);
		}

		/// <summary>The cache of the tree controls of a record under a name, created on first use.</summary>
		public static unsafe std.pz* GetCache(PermanentData* @object, std.da* cacheName)
		{
			if (m_OwnerTreeControlCaches == null)
				m_OwnerTreeControlCaches = Module1.OwnerTreeControlsCaches_Create();
			return Module1.OwnerTreeControlsCaches_Get(m_OwnerTreeControlCaches, @object, cacheName);
		}

		/// <summary>At the end of the program: every held object and cache goes, and the memory image files.</summary>
		public static unsafe void Cleanup()
		{
			if (_hpObjectLockedList != null)
				Module1.HPObjectList_Clear(_hpObjectLockedList);
			if (_originalHpObjectList != null)
				Module1.HPObjectList_Clear(_originalHpObjectList);
			if (m_OwnerTreeControlCaches != null)
				Module1.OwnerTreeControlsCaches_Clear(m_OwnerTreeControlCaches);
			if (System.IO.Directory.Exists(MemoryFolder()))
				System.IO.Directory.Delete(MemoryFolder(), true);
		}

		public HN_MemoryList ()
		{
			
		}
	}
}
