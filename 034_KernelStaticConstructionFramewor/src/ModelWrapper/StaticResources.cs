/*
 * Mirrors five native profile lists (rafters, mullions, facade transoms, roof transoms, purlins)
 * as managed lists of StaticResourcesProfileData. The constructor stores the native pointer and
 * copies native data into the lists right away through FromNative. Callers edit the returned lists
 * in place and then call ToNative. ToNative first calls Module1.olb, then writes each list back
 * through the same accessor used for reading.
 */
using Kernel.dotnet;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using std;
using System.Runtime.ExceptionServices;

namespace Kernel.StaticConstruction.FrameworkHelper.ModelWrapper
{
	public partial class StaticResources
	{
		internal unsafe H_StaticResources* hStaticResources;

		private List<StaticResourcesProfileData> _rafters = new List<StaticResourcesProfileData>();

		private List<StaticResourcesProfileData> _mullions = new List<StaticResourcesProfileData>();

		private List<StaticResourcesProfileData> _transomsFasade = new List<StaticResourcesProfileData>();

		private List<StaticResourcesProfileData> _transomsRoof = new List<StaticResourcesProfileData>();

		private List<StaticResourcesProfileData> _purlins = new List<StaticResourcesProfileData>();

		/// <summary>
		/// Each native accessor is paired with one managed list, and ToNative uses the same
		/// pairing, so both must stay in step.
		/// </summary>
		public unsafe void FromNative()
		{
			FromNativeListToManage(Module1.oig(hStaticResources), _rafters);
			FromNativeListToManage(Module1.oif(hStaticResources), _mullions);
			FromNativeListToManage(Module1.oie(hStaticResources), _transomsFasade);
			FromNativeListToManage(Module1.oid(hStaticResources), _transomsRoof);
			FromNativeListToManage(Module1.oic(hStaticResources), _purlins);
		}

		public unsafe void ToNative()
		{
			Module1.olb(hStaticResources);
			FromManageListToNative(_rafters, Module1.oig(hStaticResources));
			FromManageListToNative(_mullions, Module1.oif(hStaticResources));
			FromManageListToNative(_transomsFasade, Module1.oie(hStaticResources));
			FromManageListToNative(_transomsRoof, Module1.oid(hStaticResources));
			FromManageListToNative(_purlins, Module1.oic(hStaticResources));
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Reads only native state; edits to the managed lists reach it through ToNative.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool ValidateAluMaterial()
		{
			bool result = Module1.ola(hStaticResources);
			GC.KeepAlive(this);
			return result;
		}

		public unsafe StaticResources(H_StaticResources* hStaticResources)
		{
			this.hStaticResources = hStaticResources;
			FromNative();
		}

		/// <summary>
		/// These getters return the live lists, not copies; changes are carried over by the next
		/// ToNative.
		/// </summary>
		public List<StaticResourcesProfileData> GetRafters()
		{
			return _rafters;
		}

		public List<StaticResourcesProfileData> GetMullions()
		{
			return _mullions;
		}

		public List<StaticResourcesProfileData> GetTransomsFasade()
		{
			return _transomsFasade;
		}

		public List<StaticResourcesProfileData> GetTransomsRoof()
		{
			return _transomsRoof;
		}

		public List<StaticResourcesProfileData> GetPurlins()
		{
			return _purlins;
		}
	}
}
