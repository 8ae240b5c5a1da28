/*
 * Declares an empty public class, HN_PartList_PartFactory, in the Velranex namespace.
 */
using Kernel.dotnet;
using Kernel.StaticConstruction.FrameworkHelper;
using Presentation.Model.Velranex;
using Presentation.StaticConstruction;

namespace Velranex
{
	public class HN_PartList_PartFactory
	{
	}
}
