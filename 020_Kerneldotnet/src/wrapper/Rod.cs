using System.Collections.Generic;
using Kernel.dotnet;

namespace Kernel.dotnet.wrapper
{
	[ContextClass(TranslateID = 577, DefaultLabel = "Rod")]
	public partial class Rod : RodHandle
	{
		public unsafe Rod(NativeRod* t) : base(t) { }
		private unsafe H_LengthArticleSet* _lengthArticleSet;
		private ImageDrawing _drawing;
		List<RodPart> _rodsParts;

		/// <summary>
		/// Quantity of the Rod
		/// </summary>
		[ContextProperty(TranslateID = 64, DefaultLabel = "Quantity")]
		public unsafe new int Quantity
		{
			get
			{
				// The native count is unsigned and is cast to int for reporting.
				uint retVal = Module1.u_cli_rod_get_quantity(pointer);
				return (int)retVal;
			}
		}

		/// <summary>
		/// Rest length of the Rod
		/// </summary>
		[ContextProperty(TranslateID = 578, DefaultLabel = "Rest Length")]
		public unsafe double RestLength => Module1.u_cli_rod_get_rest_length(pointer);

		/// <summary>
		/// Rest length of the Rod on the other machine
		/// </summary>
		[ContextProperty (TranslateID = 1076, DefaultLabel = "Rest Length on other machine")]
		public unsafe double RestLengthOtherMachine => Module1.u_cli_rod_get_rest_length_other_machine(pointer);

		/// <summary>
		/// Total length of the Rod
		/// </summary>
		[ContextProperty(TranslateID = 579, DefaultLabel = "Total Length")]
		public unsafe double TotalLength => Module1.u_cli_rod_get_total_length(pointer);

		/// <summary>
		/// Number of the Rod
		/// </summary>
		[ContextProperty(TranslateID = 14, DefaultLabel = "Number")]
		public unsafe double Number => Module1.u_cli_rod_get_number(pointer);

		/// <summary>
		/// Release the components
		/// </summary>
		public override void Release()
		{
			// Drawing and rod part wrappers are released before the native rod is freed.
			ReleaseComponents();
			base.Release();
		}

		/// <summary>
		/// Release the references
		/// </summary>
		public void ReleaseComponents()
		{
			// Only components that were actually created are released.
			if (_drawing != null)
			{
				_drawing.Release();
			}

			// Each rod part frees its own native block through RodPartHandle.Release.
			if (_rodsParts != null) { foreach (RodPart rodsPart in _rodsParts) { rodsPart.Release(); } }
		}
	}
}
