using System.Collections.Generic;

namespace Ccs
{
	/// <summary>The move of records from one group to another (the paste of a cut).</summary>
	partial class HN_DataController
	{
		/// <summary>
		/// Links the records into the destination group at the index and, unless bKeepInSource,
		/// takes the links that were made out of the source group. Returns the records that the
		/// destination took.
		/// </summary>
		public static List<HN_EditedObject> Move(List<HN_EditedObject> items, HN_Group sourceGroup, HN_Group destGroup, int index, bool bKeepInSource)
		{
			List<HN_EditedObject> moved = CreateLink(items, destGroup, index);
			if (!bKeepInSource && sourceGroup != null && sourceGroup != destGroup)
				Remove(moved, sourceGroup);
			return moved;
		}
	}
}
