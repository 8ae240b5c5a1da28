using Kernel.StaticConstruction.FrameworkHelper;

/// <summary>
/// Class for creating new static constructions
/// </summary>
public class HN_ConstructionStaticCcsCaller : ICcsCaller
{
	/// <summary>
	/// Create new static construction
	/// </summary>
	public virtual void CreateNewStaticConstruction()
	{
		// Goes through the shared main window manager so the new record opens in the main window
		// like other edited objects.
		Ccs.Dlg_WF_Main.Manager.CreateAndEditData(CCS_pt_type.STCO);
	}
}
