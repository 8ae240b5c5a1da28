/*
 * A manager-owned list of kind E_SCL; an explicit Dispose clears its entries before disposing the
 * base list, while finalization only disposes the base.
 */
using System.Runtime.ExceptionServices;
using System.Security;
using System.Xml.Serialization;
using System.Windows.Forms;
using Kernel.dotnet;
using Kernel.dotnet.Database;
using Kernel.dotnet.SceneGraph;
using Presentation.Winforms.GraphicPanel;
using Ccs;

namespace Ccs
{
	public class HN_StaticConstructionList : HN_List
	{
		public HN_StaticConstructionList( HN_Manager aManager ) : base( CCS_pt_type.E_SCL, aManager ) { }

		private void manage_crit_errs()
		{
			Clear(true);
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					manage_crit_errs();
				}
				finally
				{
					// Runs in finally so the base list is disposed even when clearing throws.
					base.Dispose(true);
				}
				return;
			}
			try
			{
			}
			finally
			{
				base.Dispose(false);
			}
		}
	}
}
