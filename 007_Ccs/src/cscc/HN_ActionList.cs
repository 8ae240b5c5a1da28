/*
 * Wraps a list created with type pt_actionList under the given manager and adds only a Dispose
 * override that forwards the disposing flag to the base list.
 */
using System.Runtime.InteropServices;

namespace cscc
{
	/// <summary>
	/// 作用表クラス
	/// </summary>
	public class HN_ActionList: HN_List
	{
		//コンストラクタ---------------------
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public HN_ActionList ( HN_Manager aManager ) : base( CCS_pt_type.pt_actionList, aManager )
		{
		}

		/// <summary>
		/// リソース解放
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions] 
		protected override void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing ) 
		{ 
			if ( disposing )
			{ 
				try
				{
					// The finally block still runs after this return, so base.Dispose(true) is
					// called once and the disposing=false path below is skipped.
					return; 
				} 
				finally 
				{ 
					base.Dispose ( true );
				} 
			} 
			try
			{
			}
			finally
			{
				base.Dispose ( false );
			}
			return; 
		}
	}
}
