using System.Windows.Forms.Design;

namespace Presentation.Winforms.CustomControls
{
	/// <summary>
	/// Design-time designer that the Designer attribute of EditableLabel_Alternative names; only
	/// a forms designer creates it, and it keeps the standard control designer's behaviour.
	/// </summary>
	internal class EditableLabel_Alternative_Designer : ControlDesigner
	{
	}
}
