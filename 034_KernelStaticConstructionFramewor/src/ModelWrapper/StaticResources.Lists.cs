using System.Collections.Generic;

namespace Kernel.StaticConstruction.FrameworkHelper.ModelWrapper
{
	public partial class StaticResources
	{
		/// <summary>
		/// Appends a copy of each profile of the native list to the managed list.
		/// </summary>
		private static unsafe void FromNativeListToManage(void* nativeList, List<StaticResourcesProfileData> list)
		{
			foreach (StaticResourcesProfileData data in global::StaticCalcModule.ProfileList.Items(nativeList))
				list.Add(new StaticResourcesProfileData(data));
		}

		/// <summary>
		/// Appends a copy of each profile of the managed list to the native list.
		/// </summary>
		private static unsafe void FromManageListToNative(List<StaticResourcesProfileData> list, void* nativeList)
		{
			foreach (StaticResourcesProfileData data in list)
				global::StaticCalcModule.ProfileList.Items(nativeList).Add(new StaticResourcesProfileData(data));
		}
	}
}
