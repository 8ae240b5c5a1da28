namespace Kernel.StaticConstruction.FrameworkHelper.ModelWrapper
{
	// The supports of the shapes that stand on supports: the internal rows of each panel and the
	// supports of the top and bottom edges, which the supports fixation step edits and the 3D
	// framework turns into support fixations.

	public partial class OnePaneModel
	{
		public StaticSupportsFixations SupportFixation { get; set; } = new StaticSupportsFixations();
	}

	public partial class TwoPanesModel
	{
		public StaticSupportsFixations SupportFixation { get; set; } = new StaticSupportsFixations();
	}

	public partial class SloppedFacadeModel
	{
		public StaticSupportsFixations SupportFixation { get; set; } = new StaticSupportsFixations();
	}

	public partial class VerandaModel
	{
		public StaticSupportsFixations SupportFixation { get; set; } = new StaticSupportsFixations();
	}
}
