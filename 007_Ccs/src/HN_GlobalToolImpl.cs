/*
 * HN_GlobalToolImpl is a concrete HN_GlobalTool that adds nothing, so code can create one through
 * its public parameterless constructor.
 */
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Xml.Serialization;
using TXDocumentServer.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using HColorSetting;
using HComp;
using HDialogs;
using HDialogs.Profil;
using HDialogControllers;
using HDialogsDataModels;
using Kernel.SceneGraph;
using Kernel.SceneGraph.Data.Sketching;
using Kernel.SceneGraph.SceneObject;
using Kernel.SceneGraph.Sketching;
using Presentation.Model;
using Presentation.WPF.Helper;

internal class HN_GlobalToolImpl : HN_GlobalTool
{
	/// <summary>
	/// Runs the base constructor only.
	/// </summary>
	public HN_GlobalToolImpl()
		: base()
	{
	}
}
