/*
 * A two-state image label whose texture follows its state: texOn when on, texOff when off. doClick
 * passes the state from before the click to the callback and then flips it, which swaps the
 * texture. The single-texture constructor uses one texture for both states, so toggling never
 * changes the image.
 */
namespace Kernel.dotnet.SceneGraph
{
	using System;

	using System.Runtime.InteropServices;

	public partial class TextureButton : ImageLabel
	{
		private bool isOn;

		private Action<bool> onClick;

		private Texture texOn;

		private Texture texOff;

		public TextureButton(Texture texOn, Texture texOff, Action<bool> action) : this(texOn, texOff, action, false)
		{
		}

		public TextureButton(Texture tex, Action<bool> action)
			: this(tex, tex, action, false)
		{
		}

		public void doClick()
		{
			// onClick must not be null. If the callback throws, the state is not flipped.
			onClick(IsOn);
			IsOn = !IsOn;
		}

		public bool IsOn
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return isOn;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				isOn = value;
				Texture tex;
				if (value)
				{
					tex = texOn;
				}
				else
				{
					tex = texOff;
				}
				SetTexture(tex);
			}
		}
	}
}
