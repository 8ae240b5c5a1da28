using Kernel.dotnet;

namespace Kernel.dotnet.wrapper
{
	[ContextClass(TranslateID = 581, DefaultLabel = "Rod Part")]
	public partial class RodPart : RodPartHandle
	{
		public unsafe RodPart(H_RodPart* t) : base(t) { }
		private JobItem _jobItem;
		private ArticleEndLeft _leftAngle;
		private ArticleEndRight _rightAngle;
		private LengthPart _lengthPart;

		/// <summary>
		/// Quantity of the RodPart
		/// </summary>
		[ContextProperty(TranslateID = 64, DefaultLabel = "Quantity")]
		public unsafe new int Quantity
		{
			get
			{
				// A ushort widens to int without loss, so the quantity is always between 0 and
				// 65535.
				ushort retVal = Module1.u_cli_rod_part_get_quantity(pointer);
				return retVal;
			}
		}

		/// <summary>
		///  External cutting length of the RodPart
		/// </summary> 
		[ContextProperty(TranslateID = 582, DefaultLabel = "External Cutting Length")]
		public unsafe double ExternalCuttingLength => Module1.u_cli_rod_part_get_external_cutting_length(pointer);

		/// <summary>
		/// Internal cutting length of the RodPart
		/// </summary> 
		[ContextProperty(TranslateID = 583, DefaultLabel = "Internal Cutting length")]
		public unsafe double InternalCuttingLength => Module1.u_cli_rod_part_get_internal_cutting_length(pointer);

		/// <summary>
		/// Length before cut of the RodPart
		/// </summary>
		[ContextProperty(TranslateID = 584, DefaultLabel = "Length Before Cut")]
		public unsafe double LengthBeforeCut => Module1.u_cli_rod_part_get_length_before_cut(pointer);

		/// <summary>
		/// Length after cut of the RodPart
		/// </summary>
		[ContextProperty(TranslateID = 585, DefaultLabel = "Length After Cut")]
		public unsafe double LengthAfterCut => Module1.u_cli_rod_part_get_length_after_cut(pointer);

		/// <summary>
		/// Count before cut of the RodPart
		/// </summary>
		[ContextProperty(TranslateID = 586, DefaultLabel = "Count Before Cut")]
		public unsafe int CountBeforeCut => Module1.u_cli_rod_part_get_count_before_cut(pointer);

		/// <summary>
		/// Count after cut of the RodPart
		/// </summary>
		[ContextProperty(TranslateID = 587, DefaultLabel = "Count After Cut")]
		public unsafe int CountAfterCut => Module1.u_cli_rod_part_get_count_after_cut(pointer);

		/// <summary>
		/// Piece count of the RodPart
		/// </summary>
		[ContextProperty(TranslateID = 588, DefaultLabel = "Piece Count")]
		public unsafe int PieceCount => Module1.u_cli_rod_part_get_piece_count(pointer);

		/// <summary>
		/// Job Item of the RodPart
		/// </summary>
		[ContextProperty(TranslateID = 589, DefaultLabel = "Job Item")]
		public unsafe JobItem JobItem {
			get {
				// Child wrappers are created on first access and reused on later reads.
				if (_jobItem == null) {
					_jobItem = new JobItem(Module1.u_cli_rod_part_get_job_item(pointer));
				}
				return _jobItem;
			}
		}

		/// <summary>
		/// Left Angle of the RodPart
		/// </summary>
		[ContextProperty(TranslateID = 591, DefaultLabel = "Left Angle")]
		public unsafe ArticleEndLeft LeftAngle {
			get {
				if (_leftAngle == null) {
					_leftAngle = new ArticleEndLeft(Module1.u_cli_rod_part_get_left_angle(pointer));
				}
				return _leftAngle;
			}
		}

		/// <summary>
		/// Right Angle of the RodPart
		/// </summary>
		[ContextProperty(TranslateID = 592, DefaultLabel = "Right Angle")]
		public unsafe ArticleEndRight RightAngle {
			get {
				if (_rightAngle == null) {
					_rightAngle = new ArticleEndRight(Module1.u_cli_rod_part_get_right_angle(pointer));
				}
				return _rightAngle;
			}
		}

		/// <summary>
		/// Number of the RodPart
		/// </summary>
		[ContextProperty(TranslateID = 14, DefaultLabel = "Number")]
		public unsafe int Number => Module1.u_cli_rod_part_get_number(pointer);

		/// <summary>
		/// Length part of the RodPart
		/// </summary>
		[ContextProperty(TranslateID = 593, DefaultLabel = "Length part")]
		public unsafe LengthPart LengthPart {
			get {
				if( _lengthPart == null) {
					_lengthPart = new LengthPart(Module1.u_cli_rod_part_get_length_part(pointer));
				}
					
				return _lengthPart;
			}
		}

		/// <summary>
		/// Returns an empty list of frame positions
		/// </summary>
		[ContextProperty(TranslateID = 1116, DefaultLabel = "Localization")]
		public System.Collections.Generic.List<FramePosition> FramePositions => new System.Collections.Generic.List<FramePosition>();

		/// <summary>
		/// Returns the LengthPart as a FramePosition
		/// </summary>
		/// <returns>A wrapper for FramePosition</returns>
		[ContextProperty(TranslateID = 1328, DefaultLabel = "Frame position")]
		public unsafe FramePosition FrameLocation {
			get{
				// A new FramePosition is created on every read, so callers never share an
				// instance.
				return new FramePosition(Module1.u_cli_rod_part_get_length_part_on_frame_location(pointer));
			}
		}
	}
}
