/*
 * Two WinForms controls for editing text in place. EditableLabel is a Label that, once Editable is
 * set and it is clicked or double-clicked, lays a TextBox over itself in the parent's Controls,
 * sized to the text but never smaller than the label. Enter or focus loss commits the box's text,
 * and Escape discards it. EditableLabel_Alternative is a UserControl holding a Label and a
 * TextBox, both docked Fill, whose visibility is swapped by ShowTextBox; its hiding properties
 * copy each value to both children. Both controls turn the label text to the system highlight
 * color on hover while editable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Presentation.Winforms.CustomControls
{
	/*Label qui devient editable lorsqu'on clique dessus*/
	public class EditableLabel : Label
	{
		/// <summary>
		/// Created on the first qualifying click and reused afterwards. It sits in the parent's
		/// Controls only while editing, so a null Parent means no edit is open.
		/// </summary>
		private TextBox _edit;
		/// <summary>
		/// Label color captured on mouse enter and hover, and put back on mouse leave.
		/// </summary>
		private Color defaultColor;
		/// <summary>
		/// Starts false, so the label ignores clicks and hover until Editable is set.
		/// </summary>
		private bool _editable = false;
		private bool _triggerOnDoubleClick;
		/// <summary>
		/// The edit trigger starts on a single Click, and TriggerOnDoubleClick moves it.
		/// </summary>
		public EditableLabel() : base()
		{
			Click += new EventHandler(EditableLabel_Click);
			CausesValidation = true;
		}
		public bool Editable
		{
			get { return _editable; }
			set { _editable = value; }
		}
		public bool TriggerOnDoubleClick
		{
			get { return _triggerOnDoubleClick; }
			set
			{
				_triggerOnDoubleClick = value;
				// Moves the one handler between Click and DoubleClick. Removal with a fresh
				// EventHandler works because delegates for the same target and method compare
				// equal.
				if (_triggerOnDoubleClick)
				{
					Click -= new EventHandler(EditableLabel_Click);
					DoubleClick += new EventHandler(EditableLabel_Click);
				}
				else
				{
					DoubleClick -= new EventHandler(EditableLabel_Click);
					Click += new EventHandler(EditableLabel_Click);
				}
			}
		}
		/// <summary>
		/// Lets the right button open the editor; the middle button never does.
		/// </summary>
		public bool TriggerOnRightClick { get; set; }

		/// <summary>
		/// Committing on focus loss also raises Leave and Validated, so listeners see it as if the
		/// label itself was left. A box that Enter or Escape already removed, which may keep the
		/// focus, has nothing to commit.
		/// </summary>
		private void edit_LostFocus(object sender, EventArgs e)
		{
			if (!_editable || _edit.Parent == null) return;
			updateText();

			OnLeave(e);
			OnValidated(e);
		}

		protected override void OnMouseHover(EventArgs e)
		{
			base.OnMouseHover(e);
			if (!_editable) return;
			// The color is captured again just before it changes, so OnMouseLeave puts back the
			// color shown before the highlight.
			defaultColor = ForeColor;
			ForeColor = SystemColors.Highlight;
		}
		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			if (!_editable) return;
			// Capturing on enter as well means leave restores a valid color even when no hover
			// event fired.
			defaultColor = ForeColor;
		}
		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			if (!_editable) return;
			ForeColor = defaultColor;
			// Forces a repaint so the restored color shows at once.
			Invalidate();
		}
		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			if (!_editable) return;
			// Losing focus on the label itself also goes through updateText, which commits and
			// removes the box.
			updateText();
		}
		private void EditableLabel_Click(object sender, EventArgs e)
		{
			if (!_editable) return;
			// Right clicks count only with TriggerOnRightClick; middle clicks are always ignored.
			MouseEventArgs me = (MouseEventArgs)e;
			if (!TriggerOnRightClick && me.Button == MouseButtons.Right)
				return;
			if (me.Button == MouseButtons.Middle)
				return;
			if (_edit == null)
			{
				// Font, color and location are copied only here, on creation, so later changes to
				// the label do not reach the reused box.
				_edit = new TextBox();
				//permet de modifier le texte dans le label
				//ne resize pas la taille de la textbox
				_edit.Font = Font;
				_edit.ForeColor = ForeColor;

				_edit.KeyDown += new KeyEventHandler(edit_KeyDown);
				_edit.LostFocus += new EventHandler(edit_LostFocus);
				_edit.TextChanged += new EventHandler(_edit_TextChanged);

				_edit.Location = Location;
			}
			// Reapplied on every open so the box never shrinks below the label, even when
			// PreferredSize for short text is smaller.
			_edit.MinimumSize = Size;
			_edit.Text = Text;
			_edit.Visible = true;

			//resize a minimum du texte
			_edit.Size = _edit.PreferredSize;

			//ajout de edit au control parent
			Parent.Controls.Add(_edit);

			//relocalisation de edit en premier child index de parent
			//afin qu'il se place au dessus de tous les autres controls
			Parent.Controls.SetChildIndex(_edit, 0);

			//valeur du texte selectionné
			_edit.Select(0, _edit.Text.Length);
			// Gives the box keyboard focus, so its LostFocus later drives the commit.
			_edit.Select();
		}
		/// <summary>
		/// Runs on every keystroke and refits the box to its text, so it grows or shrinks as the
		/// user types.
		/// </summary>
		private void _edit_TextChanged(object sender, EventArgs e)
		{
			//resize au minimum
			_edit.SuspendLayout();
			_edit.Size = _edit.PreferredSize;
			// Keeps the caret index s and clears any selection: the caret moves to 0 and then back
			// to s.
			int s = _edit.SelectionStart;
			_edit.SelectionLength = 0;
			_edit.SelectionStart = 0;
			_edit.SelectionStart = s;
			// The resize and caret moves apply together when layout resumes.
			_edit.ResumeLayout();
		}
		private void edit_KeyDown(object sender, KeyEventArgs e)
		{
			if (!_editable) return;
			switch (e.KeyCode)
			{
				// Enter commits through updateText; Escape reloads the label's text into the box
				// and hides it, so the edit is lost.
				case Keys.Return:
					updateText();
					break;
				case Keys.Escape:
					_edit.Text = Text;
					HideEditBox();
					break;
			}
		}

		/// <summary>
		/// An empty box is not committed. If the user clears the box and presses Enter, the label
		/// keeps its old text, but the box is still hidden.
		/// </summary>
		private void updateText()
		{
			if (_edit.Text.Length > 0)
				Text = _edit.Text;

			HideEditBox();
		}
		private void HideEditBox()
		{
			_edit.Visible = false;

			// Removing the box sets its Parent to null, which edit_LostFocus checks so it does not
			// commit a second time.
			Parent.Controls.Remove(_edit);
		}
	}


	/// <summary>
	/// Only one child is visible at a time: the label at rest, the text box while editing.
	/// </summary>
	[Designer(typeof(EditableLabel_Alternative_Designer))]
	public class EditableLabel_Alternative : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Shared by every instance; given to both children as their size and returned by
		/// PreferredSize.
		/// </summary>
		private static System.Drawing.Size m_PreferredSize = new System.Drawing.Size(100, 20); // From Label (ctor Default Size)
		private static System.Windows.Forms.Padding m_DefaultMargin = new System.Windows.Forms.Padding(0); // From Label (Default Margin)
		private System.Windows.Forms.Label m_Label;
		private System.Windows.Forms.TextBox m_TextBox;
		private EditionTriggerAction m_TriggerAction;
		private System.Windows.Forms.HorizontalAlignment m_Alignment;
		/// <summary>
		/// Starts true, unlike EditableLabel, so the control can be edited by default.
		/// </summary>
		private bool m_Editable = true;

		/// <summary>
		/// m_Alignment still has its default value Left here, so the label starts with MiddleLeft
		/// and the box with Left.
		/// </summary>
		public EditableLabel_Alternative()
			: base()
		{
			this.SuspendLayout();
			m_Label = new System.Windows.Forms.Label();
			m_TextBox = new System.Windows.Forms.TextBox();
			this.InitializeTextBox();
			this.InitializeLabel();
			this.Controls.Add(m_Label);
			this.Controls.Add(m_TextBox);
			this.ResumeLayout();
		}

		private void InitializeLabel()
		{
			m_Label.SuspendLayout();
			m_Label.Margin = m_DefaultMargin;
			m_Label.ForeColor = System.Windows.Forms.Control.DefaultForeColor;
			m_Label.TextAlign = this.ToContentAlignement(m_Alignment);
			m_Label.CausesValidation = true;
			// The label is not a tab stop, so tabbing lands on the UserControl itself, and
			// OnGotFocus opens the editor.
			m_Label.TabStop = false;
			m_Label.Visible = true;
			m_Label.Size = m_PreferredSize;
			m_Label.Dock = System.Windows.Forms.DockStyle.Fill;

			// MouseClick handles the left and right triggers and DoubleClick the double-click
			// trigger; IsTriggerButton and TriggerAction decide which one reacts.
			m_Label.MouseClick += this.OnLabelClicked;
			m_Label.DoubleClick += this.OnLabelDoubleClicked;
			m_Label.MouseHover += this.OnLabelMouseHover;
			m_Label.MouseLeave += this.OnLabelMouseLeave;
			m_Label.ResumeLayout();
		}

		private void InitializeTextBox()
		{
			m_TextBox.SuspendLayout();
			m_TextBox.Margin = m_DefaultMargin;
			m_TextBox.ForeColor = System.Windows.Forms.Control.DefaultForeColor;
			m_TextBox.TextAlign = m_Alignment;
			m_TextBox.CausesValidation = true;
			m_TextBox.TabStop = false;
			// The box starts hidden; ShowTextBox(true) swaps it in.
			m_TextBox.Visible = false;
			m_TextBox.Size = m_PreferredSize;
			m_TextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			m_TextBox.WordWrap = false;

			// Leaving the box commits its text and goes back to the label.
			m_TextBox.LostFocus += this.OnTextBoxLostFocus;
			m_TextBox.KeyDown += this.OnTextBoxKeyDown;
			m_TextBox.ResumeLayout();
		}

		/**
		 * Properties
		 */
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("Configuration")]
		[System.ComponentModel.DefaultValue(true)]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public bool Editable { get { return m_Editable; } set { m_Editable = value; } }

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("Configuration")]
		[System.ComponentModel.DefaultValue(EditionTriggerAction.LeftClick)]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public EditionTriggerAction TriggerAction { get { return m_TriggerAction; } set { m_TriggerAction = value; } }

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("Configuration")]
		[System.ComponentModel.DefaultValue(System.Windows.Forms.HorizontalAlignment.Left)]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public System.Windows.Forms.HorizontalAlignment TextAlignment
		{
			get { return m_Alignment; }
			set
			{
				m_Alignment = value;
				// Keeps both children aligned: the label gets the matching ContentAlignment, the
				// box gets the value unchanged.
				m_Label.TextAlign = this.ToContentAlignement(m_Alignment);
				m_TextBox.TextAlign = m_Alignment;
			}
		}

		/// <summary>
		/// Each hiding property writes to the base and to both children. Because they hide rather
		/// than override, a caller using a plain Control reference updates only the base.
		/// </summary>
		public new string AccessibleDescription
		{
			get { return base.AccessibleDescription; }
			set
			{
				base.AccessibleDescription = value;
				m_Label.AccessibleDescription = value;
				m_TextBox.AccessibleDescription = value;
			}
		}

		public new string AccessibleName
		{
			get { return base.AccessibleName; }
			set
			{
				base.AccessibleName = value;
				m_Label.AccessibleName = value;
				m_TextBox.AccessibleName = value;
			}
		}

		public new System.Windows.Forms.AccessibleRole AccessibleRole
		{
			get { return base.AccessibleRole; }
			set
			{
				base.AccessibleRole = value;
				m_Label.AccessibleRole = value;
				m_TextBox.AccessibleRole = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("Appearance")]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public new string Text
		{
			get { return base.Text; }
			set
			{
				// Writing all three keeps the label and the box in step; OnTextBoxLostFocus
				// commits through this setter.
				base.Text = value;
				m_Label.Text = value;
				m_TextBox.Text = value;
			}
		}

		public new System.Drawing.Color BackColor
		{
			get { return base.BackColor; }
			set { base.BackColor = value; m_Label.BackColor = value; m_TextBox.BackColor = value; }
		}

		public new System.Drawing.Image BackgroundImage
		{
			get { return base.BackgroundImage; }
			set { base.BackgroundImage = value; m_Label.BackgroundImage = value; m_TextBox.BackgroundImage = value; }
		}

		public new System.Windows.Forms.ImageLayout BackgroundImageLayout
		{
			get { return base.BackgroundImageLayout; }
			set { base.BackgroundImageLayout = value; m_Label.BackgroundImageLayout = value; m_TextBox.BackgroundImageLayout = value; }
		}

		public new System.Windows.Forms.BorderStyle BorderStyle
		{
			get { return base.BorderStyle; }
			set { base.BorderStyle = value; m_Label.BorderStyle = value; m_TextBox.BorderStyle = value; }
		}

		public new System.Windows.Forms.Cursor Cursor
		{
			get { return base.Cursor; }
			set { base.Cursor = value; m_Label.Cursor = value; m_TextBox.Cursor = value; }
		}

		public new System.Drawing.Font Font
		{
			get { return base.Font; }
			set { base.Font = value; m_Label.Font = value; m_TextBox.Font = value; }
		}

		public new System.Drawing.Color ForeColor
		{
			get { return base.ForeColor; }
			set { base.ForeColor = value; m_Label.ForeColor = value; m_TextBox.ForeColor = value; }
		}

		public new System.Windows.Forms.RightToLeft RightToLeft
		{
			get { return base.RightToLeft; }
			set { base.RightToLeft = value; m_Label.RightToLeft = value; m_TextBox.RightToLeft = value; }
		}

		public new bool UseWaitCursor
		{
			get { return base.UseWaitCursor; }
			set { base.UseWaitCursor = value; m_Label.UseWaitCursor = value; m_TextBox.UseWaitCursor = value; }
		}

		public new bool AllowDrop
		{
			get { return base.AllowDrop; }
			set { base.AllowDrop = value; m_Label.AllowDrop = value; m_TextBox.AllowDrop = value; }
		}

		public new System.Windows.Forms.ContextMenuStrip ContextMenuStrip
		{
			get { return base.ContextMenuStrip; }
			set { base.ContextMenuStrip = value; m_Label.ContextMenuStrip = value; m_TextBox.ContextMenuStrip = value; }
		}

		public new bool Enabled
		{
			get { return base.Enabled; }
			set { base.Enabled = value; m_Label.Enabled = value; m_TextBox.Enabled = value; }
		}

		public new System.Windows.Forms.ImeMode ImeMode
		{
			get { return base.ImeMode; }
			set { base.ImeMode = value; m_Label.ImeMode = value; m_TextBox.ImeMode = value; }
		}

		public new object Tag
		{
			get { return base.Tag; }
			set { base.Tag = value; m_Label.Tag = value; m_TextBox.Tag = value; }
		}

		public new bool AutoSize
		{
			get { return base.AutoSize; }
			set { base.AutoSize = value; m_Label.AutoSize = value; m_TextBox.AutoSize = value; }
		}

		public new System.Drawing.Size Size
		{
			get { return base.Size; }
			set { base.Size = value; m_Label.Size = value; m_TextBox.Size = value; }
		}

		public new System.Drawing.Size MinimumSize
		{
			get { return base.MinimumSize; }
			set { base.MinimumSize = value; m_Label.MinimumSize = value; m_TextBox.MinimumSize = value; }
		}

		public new System.Drawing.Size MaximumSize
		{
			get { return base.MaximumSize; }
			set { base.MaximumSize = value; m_Label.MaximumSize = value; m_TextBox.MaximumSize = value; }
		}

		/// <summary>
		/// Always the fixed 100x20 shared size, whatever the content.
		/// </summary>
		protected new System.Drawing.Size PreferredSize { get { return m_PreferredSize; } }

		/// <summary>
		/// Exposes the inner box so callers can set options that are not forwarded.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public System.Windows.Forms.TextBox InnerTextBox { get { return m_TextBox; } }

		/**
		 * Overridden event methods
		 */
		protected override void OnLoad(System.EventArgs e)
		{
			base.OnLoad(e);

			// These values are computed once at load. Later changes to Editable or TriggerAction
			// do not update TabStop or the Selectable style.
			this.TabStop = this.Editable && this.TriggerAction == EditionTriggerAction.LeftClick;
			this.AutoValidate = AutoValidate.EnablePreventFocusChange;
			this.DoubleBuffered = true;
			// Hooks the parent's Click, so Parent must be set by load time.
			this.Parent.Click += this.OnParentClicked;
			this.SetStyle(System.Windows.Forms.ControlStyles.Selectable, this.Editable);
		}

		protected override void OnGotFocus(System.EventArgs e)
		{
			base.OnGotFocus(e);

			// Focus on the control, for example by tabbing, opens the editor with all text
			// selected.
			if (this.Editable)
			{
				this.ShowTextBox(true);
				m_TextBox.Select(0, m_TextBox.Text.Length);
				m_TextBox.Select();
			}
		}

		/**
		 * Events
		 */

		protected void OnParentClicked(object sender, System.EventArgs e)
		{
			// A click on the parent outside this control commits an open edit.
			if (this.Editable && m_TextBox.Visible)
			{
				// Commits the text and switches back to the label.
				this.OnTextBoxLostFocus(m_TextBox, e);
			}
		}

		protected void OnLabelMouseHover(object sender, System.EventArgs e)
		{
			if (this.Editable)
			{
				m_Label.ForeColor = System.Drawing.SystemColors.Highlight;
				this.Invalidate();
			}
		}

		protected void OnLabelMouseLeave(object sender, System.EventArgs e)
		{
			if (this.Editable)
			{
				// Restores the control's ForeColor, which the ForeColor setter also gives to the
				// label.
				m_Label.ForeColor = this.ForeColor;
				this.Invalidate();
			}
		}

		protected void OnLabelClicked(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Covers the LeftClick and RightClick triggers only; double clicks are handled by
			// OnLabelDoubleClicked.
			if (this.Editable && IsTriggerButton(e))
			{
				this.ShowTextBox(true);
				m_TextBox.Select(0, m_TextBox.Text.Length);
				m_TextBox.Select();
			}
		}

		protected void OnLabelDoubleClicked(object sender, System.EventArgs e)
		{
			if (this.Editable && this.TriggerAction == EditionTriggerAction.DoubleClick)
			{
				this.ShowTextBox(true);
				m_TextBox.Select(0, m_TextBox.Text.Length);
				m_TextBox.Select();
			}
		}

		protected void OnTextBoxLostFocus(object sender, System.EventArgs e)
		{
			// Unlike EditableLabel, an empty box is committed, which sets the label text to empty.
			this.Text = m_TextBox.Text;
			this.ShowTextBox(false);
		}

		protected void OnTextBoxKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				// Enter commits and switches back to the label; suppressing the key stops it reaching the
				// text box.
				this.OnTextBoxLostFocus(m_TextBox, e);
				e.Handled = true;
				e.SuppressKeyPress = true;
			}
		}

		/**
		 * Additional Methods
		 */
		private void ShowTextBox(bool shouldShow)
		{
			// The two children have the same dock and size, so toggling their visibility swaps
			// what is shown in the same area.
			m_TextBox.Visible = shouldShow;
			m_Label.Visible = !shouldShow;

			// Validated is raised only when editing ends, after every commit path.
			if (!shouldShow) this.OnValidated(new System.EventArgs());
		}

		private System.Drawing.ContentAlignment ToContentAlignement(System.Windows.Forms.HorizontalAlignment alignment)
		{
			switch (alignment)
			{
				case System.Windows.Forms.HorizontalAlignment.Right: return System.Drawing.ContentAlignment.MiddleRight;
				case System.Windows.Forms.HorizontalAlignment.Center: return System.Drawing.ContentAlignment.MiddleCenter;
				// Left, and any other value, maps to MiddleLeft.
				default: return System.Drawing.ContentAlignment.MiddleLeft;
			}
		}

		/// <summary>
		/// Returns false for every button when TriggerAction is DoubleClick, so a single click
		/// never opens the editor in that mode.
		/// </summary>
		private bool IsTriggerButton(System.Windows.Forms.MouseEventArgs mouseEventArgs)
		{
			return (this.TriggerAction == EditionTriggerAction.LeftClick && mouseEventArgs.Button == System.Windows.Forms.MouseButtons.Left)
					|| (this.TriggerAction == EditionTriggerAction.RightClick && mouseEventArgs.Button == System.Windows.Forms.MouseButtons.Right);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.Name = "EditableLabel_Alternative";
			this.Size = new System.Drawing.Size(100, 20);
			this.ResumeLayout(false);
		}
	}

}
