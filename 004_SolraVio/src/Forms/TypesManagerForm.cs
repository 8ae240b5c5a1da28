using Kernel.dotnet.Framework;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SolraVio.Forms
{
	/// <summary>
	/// Form the manager elementTypes
	/// </summary>
	public class TypesManagerForm : UserControl
	{
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="mainForm">main form hosting this</param>
		/// <param name="aType">the element type to manage</param>
		public TypesManagerForm(MainForm mainForm, ElementTypeEnum aType)
		{
			// Only builds the empty layout.
			InitializeComponent();
		}

		/// <summary>
		/// desotry the component
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components stays null unless components are added to it; base.Dispose must run in
			// either case.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		void InitializeComponent()
		{
			SuspendLayout();
			// 
			// TypesManagerForm
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Name = "TypesManagerForm";
			Size = new System.Drawing.Size(691, 599);
			ResumeLayout(false);
		}
	}
}
