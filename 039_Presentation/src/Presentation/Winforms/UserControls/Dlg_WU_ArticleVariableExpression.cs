/*
 * Edits one H_VariableArticleExpressionPtr in a single row: a button that switches between length
 * and piece article, an editable name, an editable value, a picker and a help button. Initialize
 * must run before any click or validation handler fires, because those handlers read or write the
 * stored pointer. The value text maps both ways to the pointer: a leading "$" means IsTakeValue is
 * false and the rest is the expression, otherwise the whole text is the expression with
 * IsTakeValue true. The article-type button and the pointer's Value.DataType are kept in step, and
 * the picker writes expression and filter back together.
 */
using Kernel.dotnet;
using Kernel.dotnet.cli;
using Presentation.Winforms.CustomControls;
using Presentation.Winforms.Properties;
using System;
using System.Windows.Forms;

namespace Presentation.Winforms.UserControls
{
	public partial class Dlg_WU_ArticleVariableExpression : UserControl
	{
		#region data membres

		/// <summary>
		/// Mirrors Value.DataType of the pointer; the ArticleType setter also swaps the button
		/// image.
		/// </summary>
		private eArticleType m_ArticleType;
		private H_VariableArticleExpressionPtr m_ArticleVariable;

		/// <summary>
		/// Kept separately because Button_ArticleType.Enabled also depends on value editability, so
		/// the getter cannot read this back from the button.
		/// </summary>
		private bool m_IsArticleTypeEditable = true;

		#endregion

		public Dlg_WU_ArticleVariableExpression()
		{
			InitializeComponent();
		}

		private void Dlg_WU_ArticleVariableExpression_Load(object sender, EventArgs e)
		{
			EditableLabel_Value.Validated += OnEditableLabel_Value_Validated;
		}

		/// <summary>
		/// Copies the pointer's state into the controls; an empty name or expression leaves the
		/// designer texts ("ArticleID", "MyValue") in place. Example: Expression "Len" with
		/// IsTakeValue false shows "$Len" and disables the help button.
		/// </summary>
		public void Initialize(H_VariableArticleExpressionPtr article_variable_expression)
		{
			m_ArticleVariable = article_variable_expression;

			if (m_ArticleVariable.Name.Length > 0)
			{
				EditableLabel_Name.Text = m_ArticleVariable.Name;
			}

			if (m_ArticleVariable.Expression.Length > 0)
			{
				if (m_ArticleVariable.IsTakeValue)
				{
					EditableLabel_Value.Text = m_ArticleVariable.Expression;
				}
				else
				{
					EditableLabel_Value.Text = "$" + m_ArticleVariable.Expression;
				}
			}

			Button_Information.Enabled = m_ArticleVariable.IsTakeValue;

			// Every data type other than the length article is shown as a piece article.
			if (m_ArticleVariable.Value.DataType == ePermanentData.INT_H_LENGTH_ARTICLE)
			{
				ArticleType = eArticleType.LengthArticle;
			}
			else
			{
				ArticleType = eArticleType.PieceArticle;
			}
		}

		#region properties

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("Configuration")]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.DefaultValue(eArticleType.LengthArticle)]
		public eArticleType ArticleType
		{
			get { return m_ArticleType; }
			set
			{
				m_ArticleType = value;

				if (m_ArticleType == eArticleType.LengthArticle)
				{
					Button_ArticleType.BackgroundImage = Resources.LengtArticle_16;
				}
				else
				{
					Button_ArticleType.BackgroundImage = Resources.PieceArticle_16;
				}
			}
		}


		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("Configuration")]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.DefaultValue(true)]
		public bool IsNameEditable
		{
			get { return EditableLabel_Name.Editable; }
			set { EditableLabel_Name.Editable = value; }
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("Configuration")]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.DefaultValue(true)]
		public bool IsValueEditable
		{
			get { return EditableLabel_Value.Editable; }
			set
			{
				EditableLabel_Value.Editable = value;
				Button_Picker.Enabled = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("Configuration")]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.DefaultValue(true)]
		public bool IsArticleTypeEditable
		{
			get { return m_IsArticleTypeEditable; }
			set
			{
				m_IsArticleTypeEditable = value;
				// Reads the current value editability, so set IsValueEditable first; changing it
				// afterwards does not update this button.
				Button_ArticleType.Enabled = EditableLabel_Value.Editable && value;
			}
		}

		[System.ComponentModel.Category("Appearance")]
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "0xFFFFFF")]
		[System.ComponentModel.Browsable(true)]
		public System.Drawing.Color PickerButtonColor
		{
			get => Button_Picker.BackColor;
			set
			{
				Button_Picker.BackColor = value;
				Button_Picker.ForeColor = value;

			}
		}

		[System.ComponentModel.Category("Appearance")]
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "0xFFFFFF")]
		[System.ComponentModel.Browsable(true)]
		public System.Drawing.Color InformationButtonColor
		{
			get => Button_Information.BackColor;
			set
			{
				Button_Information.BackColor = value;
				Button_Information.ForeColor = value;
			}
		}


		[System.ComponentModel.Category("Appearance")]
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "0xFFFFFF")]
		[System.ComponentModel.Browsable(true)]
		public System.Drawing.Color ArticleTypeButtonColor
		{
			get => Button_ArticleType.BackColor;
			set
			{
				Button_ArticleType.BackColor = value;
				Button_ArticleType.ForeColor = value;
			}
		}

		#endregion
		#region private

		/// <summary>
		/// Opens the picker seeded with the current expression and filter for the current data
		/// type; only when it returns true are both edited values written back, and the result
		/// always counts as a take-value, so it is shown without a "$".
		/// </summary>
		private void Button_Picker_Click(object sender, EventArgs e)
		{
			string filter = m_ArticleVariable.Value.Filter;
			string contextValue = m_ArticleVariable.Expression;

			if (H_DbIdPtr.PickerWithFilter(m_ArticleVariable.Value.DataType,
				ref contextValue, ref filter, true))
			{
				m_ArticleVariable.Expression = contextValue;
				m_ArticleVariable.Value.Filter = filter;
				m_ArticleVariable.IsTakeValue = true;

				EditableLabel_Value.Text = contextValue;
				Button_Information.Enabled = true;
			}
		}

		private void Button_Information_Click(object sender, EventArgs e)
		{
			m_ArticleVariable.ShowHelp(this.Handle);
		}

		/// <summary>
		/// Toggles the type, updating both the button image and the pointer's DataType, so a later
		/// Initialize reads the same type back.
		/// </summary>
		private void Button_ArticleType_Click(object sender, EventArgs e)
		{
			if (ArticleType == eArticleType.LengthArticle)
			{
				ArticleType = eArticleType.PieceArticle;

				m_ArticleVariable.Value.DataType = ePermanentData.INT_H_PIECE_ARTICLE;
			}
			else
			{
				ArticleType = eArticleType.LengthArticle;
				m_ArticleVariable.Value.DataType = ePermanentData.INT_H_LENGTH_ARTICLE;
			}
		}

		private void EditableLabel_Name_Validated(object sender, EventArgs e)
		{
			m_ArticleVariable.Name = EditableLabel_Name.Text.Trim();
		}

		/// <summary>
		/// Subscribed in the Load handler. An empty or all-space text changes nothing. Example:
		/// "$Len" stores Expression "Len" with IsTakeValue false and disables help; "Len" stores
		/// "Len" with IsTakeValue true and enables it.
		/// </summary>
		private void OnEditableLabel_Value_Validated(object sender, EventArgs e)
		{
			string expression = EditableLabel_Value.Text.Trim();

			if (expression.Length > 0)
			{
				bool isValue = expression.StartsWith("$");

				Button_Information.Enabled = !isValue;
				// Re-enables the picker to match value editability.
				Button_Picker.Enabled = EditableLabel_Value.Editable;

				m_ArticleVariable.IsTakeValue = !isValue;

				if (isValue)
				{
					m_ArticleVariable.Expression = expression.Remove(0, 1);
				}
				else
				{
					m_ArticleVariable.Expression = expression;
				}
			}
		}

		#endregion
	}
}
