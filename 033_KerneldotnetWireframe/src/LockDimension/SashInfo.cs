namespace Kernel.dotnet.Wireframe.LockDimension
{
	/// <summary>
	/// Permet de stocker l'information de l'abreite d'un battant et si son tube est locked ou non.
	/// </summary>
	public class SashInfo
	{
		public SashInfo(double width, bool isLocked)
		{
			this.Width = width;
			this.MinWidth = 0;
			this.SumOfLRAbreite = 0;
			this.Locked = isLocked;
		}
		public SashInfo(double width, double minwidth, double sumOfLRAbreite, bool isLocked)
		{
			this.Width = width;
			this.MinWidth = minwidth;
			this.SumOfLRAbreite = sumOfLRAbreite;
			this.Locked = isLocked;
		}

		public double Width { get; set; }

		public double MinWidth { get; set; }

		public double SumOfLRAbreite { get; set; }

		public bool Locked { get; set; }
	}
}
