/*
 * Wraps a native beam load case and exposes only its integer ID, which is read through Module1.uzp
 * on each access.
 */
using Kernel.dotnet;
using System;

namespace Kernel.dotnet.wrapper
{
	[ContextClass(TranslateID = 874, DefaultLabel = "Beam Load Case")]
	public class BeamLoadCase : NativeBeamLoadCase
	{
		public unsafe BeamLoadCase(H_BeamLoadCase* t) : base(t) { }
		[ContextProperty(TranslateID = 129, DefaultLabel = "ID")]
		public unsafe int ID
		{
			get
			{
				int result = Module1.uzp(pointer);
				GC.KeepAlive(this);
				return result;
			}
		}
	}
}
