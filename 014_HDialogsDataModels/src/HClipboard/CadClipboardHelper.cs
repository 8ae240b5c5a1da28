namespace HClipboard
{
	/// <summary>
	/// Holds no state, and its constructor does no work.
	/// </summary>
	internal class CadClipboardHelper
	{
		public CadClipboardHelper()
		{
		}
	}
}
