/*
 * List item whose text depends on State. For example, ID "A1" and Description "Button" as an
 * Article give "A1 - Button"; other states show only the description.
 */
using Presentation.Winforms.Wizard.WU_JOB;

namespace Presentation.Winforms.Forms
{
	public class TrimsItem
	{
		public string ID { get; set; }


		public string Description { get; set; }


		public override string ToString()
		{
			if (State == eState.Article)
				return $"{ID} - {Description}";
			else
				return Description;
		}
		/// <summary>
		/// New items are Articles unless State is set.
		/// </summary>
		public TrimsItem.eState State { get; set; } = TrimsItem.eState.Article;


		public enum eState
		{
			None,
			Article,
			Inherited
		}
	}
}
