/*
 * Edits a property of type Expression in two columns: the left box edits its text and the
 * read-only right box shows its value, both data-bound to the Expression object. When the
 * Expression raises PropertyChanged, the control assigns the same Expression back through the
 * property setter so the target object is notified. The value column is painted in the value box's
 * back color.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

public class EvaluatedStringPropertyEditorControl : PropertyValueEditorControl
{
    private System.ComponentModel.IContainer components;
    public TextBox inputTextBox;
    public TextBox valueTextBox;
    private TableLayoutPanel tableLayoutPanel;
    private Brush _valueCellBrush;

    public EvaluatedStringPropertyEditorControl()
    {
        InitializeComponent();
        // Created after InitializeComponent so the brush takes the designer's Silver back color.
        _valueCellBrush = new SolidBrush(valueTextBox.BackColor);
        tableLayoutPanel.CellPaint += new TableLayoutCellPaintEventHandler(OnTableLayoutPanel_CellPaint);
    }

    public override void OnTargetSet()
    {
        // The property must hold an Expression or the cast throws.
        Expression expression = (Expression)Property.GetValue(TargetObject);
        // Clearing drops every earlier subscriber, so retargeting leaves a single handler
        // attached.
        expression.ClearPropertyChanged();
        expression.PropertyChanged += new PropertyChangedEventHandler(OnExpressionChanged);
        // Cleared first because adding a second binding for the same property throws an
        // ArgumentException.
        inputTextBox.DataBindings.Clear();
        valueTextBox.DataBindings.Clear();
        inputTextBox.DataBindings.Add("Text", expression, "Text");
        valueTextBox.DataBindings.Add("Text", expression, "Value");
    }

    private void OnExpressionChanged(object sender, System.EventArgs e)
    {
        Expression expression = (Expression)Property.GetValue(TargetObject);
        // Writes back the same instance, so the target's setter runs with an unchanged reference.
        Property.SetValue(TargetObject, expression);
    }

    private void OnTableLayoutPanel_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
    {
        // Column 1 holds valueTextBox.
        if (e.Column == 1)
        {
            e.Graphics.FillRectangle(_valueCellBrush, e.CellBounds);
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.inputTextBox = new System.Windows.Forms.TextBox();
        this.valueTextBox = new System.Windows.Forms.TextBox();
        this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
        this.tableLayoutPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // inputTextBox
        // 
        this.inputTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.inputTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.inputTextBox.Location = new System.Drawing.Point(0, 2);
        this.inputTextBox.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
        this.inputTextBox.Name = "inputTextBox";
        this.inputTextBox.Size = new System.Drawing.Size(140, 13);
        this.inputTextBox.TabIndex = 0;
        // 
        // valueTextBox
        // 
        this.valueTextBox.BackColor = System.Drawing.Color.Silver;
        this.valueTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.valueTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.valueTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        this.valueTextBox.Location = new System.Drawing.Point(140, 2);
        this.valueTextBox.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
        this.valueTextBox.Name = "valueTextBox";
        this.valueTextBox.ReadOnly = true;
        this.valueTextBox.Size = new System.Drawing.Size(60, 13);
        this.valueTextBox.TabIndex = 1;
        // 
        // tableLayoutPanel
        // 
        this.tableLayoutPanel.ColumnCount = 2;
        this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
        this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
        this.tableLayoutPanel.Controls.Add(this.valueTextBox, 1, 0);
        this.tableLayoutPanel.Controls.Add(this.inputTextBox, 0, 0);
        this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
        this.tableLayoutPanel.Name = "tableLayoutPanel";
        this.tableLayoutPanel.RowCount = 1;
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tableLayoutPanel.Size = new System.Drawing.Size(200, 17);
        this.tableLayoutPanel.TabIndex = 2;
        // 
        // EvaluatedStringPropertyEditorControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.tableLayoutPanel);
        this.Name = "EvaluatedStringPropertyEditorControl";
        this.Size = new System.Drawing.Size(200, 17);
        this.tableLayoutPanel.ResumeLayout(false);
        this.tableLayoutPanel.PerformLayout();
        this.ResumeLayout(false);
    }
}
