namespace Kernel.dotnet.SceneGraph
{
	using System;

	public partial class TextureButton
	{
		/// <summary>A button showing texOn when on and texOff when off, starting in state isOn.</summary>
		public TextureButton(Texture texOn, Texture texOff, Action<bool> action, bool isOn) : base(isOn ? texOn : texOff)
		{
			this.texOn = texOn;
			this.texOff = texOff;
			onClick = action;
			IsOn = isOn;
		}
	}
}
