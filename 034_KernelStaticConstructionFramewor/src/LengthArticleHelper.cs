/*
 * Holds a native group pointer, a condition pointer and four error messages. The constructor nulls
 * both pointers and sets placeholder messages that Translate can replace. Clear, reached through
 * Dispose(true) or Destroy, passes a non-null group to Module1.nxo and then nulls both pointers,
 * so repeated disposal does nothing further.
 */
using std;
using System;
using System.Runtime.InteropServices;
using Kernel.dotnet.Translation;
using Kernel.dotnet;
using Kernel.dotnet.SceneGraph;

namespace Kernel.StaticConstruction.FrameworkHelper
{
	[StructLayout(LayoutKind.Auto)]
	public class LengthArticleHelper : IDisposable
	{
		private unsafe HP_Group* _inertieArtGr;

		private unsafe H_DbConditionC* _condCLA;

		private string _trErrAddingToDatabase;

		private string _trErrCreateSubgroup;

		private string _trErrCreateLA;

		private string _trErrReadLA;

		public unsafe LengthArticleHelper()
		{
			_inertieArtGr = null;
			_condCLA = null;
			_trErrAddingToDatabase = "__Could not add length article to database";
			_trErrCreateSubgroup = "__Could not create subgroup";
			_trErrCreateLA = "__Could not make new length article";
			_trErrReadLA = "__Could not read article number";
		}

		private void Destroy()
		{
			Clear();
		}

		/// <summary>
		/// Each message becomes what h_Translate.Get returns for its id (154–157) and its current
		/// text.
		/// </summary>
		private void Translate()
		{
			Kernel.dotnet.Translation.Translation h_Translate = new Presentation.Winforms.Translation.H_Translate("STT_CSR");
			_trErrAddingToDatabase = h_Translate.Get(154, _trErrAddingToDatabase);
			_trErrCreateSubgroup = h_Translate.Get(155, _trErrCreateSubgroup);
			_trErrCreateLA = h_Translate.Get(156, _trErrCreateLA);
			_trErrReadLA = h_Translate.Get(157, _trErrReadLA);
			GC.KeepAlive(this);
		}

		private unsafe void Clear()
		{
			HP_Group* inertieArtGr = _inertieArtGr;
			if (inertieArtGr != null)
			{
				Module1.nxo((PtObject*)(void*)inertieArtGr, 0L);
			}
			_inertieArtGr = null;
			_condCLA = null;
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				Clear();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
