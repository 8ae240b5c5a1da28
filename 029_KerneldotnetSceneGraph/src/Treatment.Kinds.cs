namespace Kernel.dotnet.SceneGraph
{
	/// <summary>The machining shapes of a treatment.</summary>
	public enum TreatmentType
	{
		NONE,
		HOLE,
		OBLONG,
		ROUNDEDSQUARE,
		KEYHOLE
	}

	public partial class Treatment
	{
		protected Treatment(TreatmentType type, float depth, float radius)
		{
			Type = type;
			Depth = depth;
			Radius = radius;
		}

		public TreatmentType Type { get; }

		public float Depth { get; }

		public float Radius { get; }
	}

	/// <summary>A round hole drilled along the treatment's local Z.</summary>
	public class Hole : Treatment
	{
		public Hole(float depth, float radius) : base(TreatmentType.HOLE, depth, radius)
		{
		}
	}

	/// <summary>A slot: two half circles InnerLength apart along local X.</summary>
	public class Oblong : Treatment
	{
		public Oblong(float depth, float radius, float innerLength) : base(TreatmentType.OBLONG, depth, radius)
		{
			InnerLength = innerLength;
		}

		public float InnerLength { get; }
	}

	/// <summary>A rectangle of Length by Width with rounded corners.</summary>
	public class RoundedSquare : Treatment
	{
		public RoundedSquare(float depth, float radius, float length, float width) : base(TreatmentType.ROUNDEDSQUARE, depth, radius)
		{
			Length = length;
			Width = width;
		}

		public float Length { get; }

		public float Width { get; }
	}

	/// <summary>A hole with a slot of OblongInnerLength by OblongWidth beside it.</summary>
	public class KeyHole : Treatment
	{
		public KeyHole(float depth, float radius, float oblongInnerLength, float oblongWidth) : base(TreatmentType.KEYHOLE, depth, radius)
		{
			OblongInnerLength = oblongInnerLength;
			OblongWidth = oblongWidth;
		}

		public float OblongInnerLength { get; }

		public float OblongWidth { get; }
	}
}
