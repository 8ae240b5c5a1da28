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

	/// <summary>
	/// The kernel's length article picker; the picked article's code, null when none was picked.
	/// The section values are the least that the beam needs (the kernel's picker takes no filter
	/// on them here, so the user sees every length article).
	/// </summary>
	public virtual string OpenLengthArticlePickerAndGetSelectedItem(double maxIX, double maxIY, double maxWX, double maxWY)
	{
		Kernel.dotnet.H_DbIdPtr id = Kernel.dotnet.H_DbIdPtr.Create("");
		return id.OpenPicker(Kernel.dotnet.ePermanentData.LengthArticle, null) ? id.AsText("/") : null;
	}
}
