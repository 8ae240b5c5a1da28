/*
 * Common base for each row of the job-item option list. It holds the row type, the parent list, an
 * enabled flag, a tooltip, and the name label and value box that subclasses create. Each
 * Create...InTableLayoutPanel helper builds one Windows Forms control with a fixed look. It sets a
 * tab index only when the control is a tab stop, adds it to the given panel at the given column
 * and row, and returns it so the caller can keep it or attach handlers. UpdateConstruction gets
 * the edited construction from the parent list's manager and runs its update. The virtual hooks
 * are empty, so each subclass overrides only what it uses.
 */
using System;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using MelneRen;
using DevComponents.DotNetBar;
using Kernel.StaticConstruction.FrameworkHelper;
using _3DfwkEditor;
using Presentation.StaticConstruction;
using static HN_JobItemOptionRowList;
using Ccs;

public class HN_JobItemOptionRowBase : IDisposable
{
    /// <summary>
    /// Null when a subclass passes no list. UpdateConstruction dereferences it, so it must be set
    /// by then.
    /// </summary>
    private HN_JobItemOptionRowList m_pParentList;
    private JobItemOptionRowType m_Type;
    private bool m_bIsEnabled;
    protected System.Windows.Forms.Label m_NameLbl;
    protected System.Windows.Forms.TextBox m_ValueTextBox;
    protected System.Windows.Forms.ToolTip m_toolTip1;
    protected System.Windows.Forms.TableLayoutPanel m_pTableLayoutPanel;

    /// <summary>
    /// Each row gets its own ToolTip. The row is enabled until IsEnabled is set.
    /// </summary>
    public HN_JobItemOptionRowBase(JobItemOptionRowType Type, HN_JobItemOptionRowList ParentList)
    {
        m_pParentList = ParentList;
        m_Type = Type;
        m_bIsEnabled = true;
        m_toolTip1 = new System.Windows.Forms.ToolTip();
    }

    public System.Windows.Forms.TextBox ValueTextBox
    {
        get
        {
            return m_ValueTextBox;
        }
    }

    public HN_JobItemOptionRowList ParentList
    {
        get
        {
            return m_pParentList;
        }
        set
        {
            m_pParentList = value;
        }
    }

    public JobItemOptionRowType Type
    {
        get
        {
            return m_Type;
        }
        set
        {
            m_Type = value;
        }
    }

    public bool IsEnabled
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            return m_bIsEnabled;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            m_bIsEnabled = value;
        }
    }

    // Add an option row to the window,
    // the parameter is the TableLayoutPanel of the winform that will contain the option list.
    public virtual void AddToTableLayoutPanel(TableLayoutPanel MyTableLayoutPanel)
    {
        // Only records the panel. The separator row's override also sets this field before adding
        // its own control.
        m_pTableLayoutPanel = MyTableLayoutPanel;
    }

    public virtual void DoGetInformation()
    {
    }

    public virtual void GetInformation(object sender, EventArgs e)
    {
    }

    public virtual void DisableHelpIfEmpty()
    {
    }

    /// <summary>
    /// The manager's current edited object must be an HN_Construction or null; anything else makes
    /// the cast throw. When it is null, nothing happens. PartialExecutionDone is cleared before
    /// every update.
    /// </summary>
    public void UpdateConstruction()
    {
        HN_Construction construction = (HN_Construction)m_pParentList.Manager.CurrentEditedObject;
        if (construction != null)
        {
            construction.PartialExecutionDone = false;
            construction.UpdateConstruction();
        }
        GC.KeepAlive(this);
    }

    /// <summary>
    /// With AutoSize off and Dock set to Fill, the cell decides the label's size. The text sits at
    /// the left, centered vertically, in window colors.
    /// </summary>
    public System.Windows.Forms.Label CreateLabelInTableLayoutPanel(TableLayoutPanel MyTableLayoutPanel, int Col, int Row, string @string, [MarshalAs(UnmanagedType.U1)] bool TabStop, int TabIndex)
    {
        System.Windows.Forms.Label label = new System.Windows.Forms.Label();
        label.AutoSize = false;
        label.TextAlign = ContentAlignment.MiddleLeft;
        label.Dock = DockStyle.Fill;
        label.BackColor = SystemColors.Window;
        label.ForeColor = SystemColors.WindowText;
        label.Text = @string;
        label.TabStop = TabStop;
        // When the control is not a tab stop, TabIndex keeps its default; every helper below does
        // the same.
        if (TabStop)
        {
            label.TabIndex = TabIndex;
        }
        MyTableLayoutPanel.Controls.Add(label, Col, Row);
        GC.KeepAlive(this);
        return label;
    }

    /// <summary>
    /// The group box gets no caption and is anchored on all four sides, so it stretches with its
    /// cell.
    /// </summary>
    public System.Windows.Forms.GroupBox CreateRadioButtonGroup(TableLayoutPanel MyTableLayoutPanel, int Col, int Row, [MarshalAs(UnmanagedType.U1)] bool TabStop, int TabIndex)
    {
        System.Windows.Forms.GroupBox groupBox = new System.Windows.Forms.GroupBox();
        groupBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        groupBox.TabStop = TabStop;
        groupBox.BackColor = SystemColors.Window;
        if (TabStop)
        {
            groupBox.TabIndex = TabIndex;
        }
        MyTableLayoutPanel.Controls.Add(groupBox, Col, Row);
        GC.KeepAlive(this);
        return groupBox;
    }

    /// <summary>
    /// Anchored on all four sides so it fills the cell width, and it starts with the given text.
    /// </summary>
    public System.Windows.Forms.TextBox CreateTextBoxInTableLayoutPanel(TableLayoutPanel MyTableLayoutPanel, int Col, int Row, string @string, [MarshalAs(UnmanagedType.U1)] bool TabStop, int TabIndex)
    {
        System.Windows.Forms.TextBox textBox = new System.Windows.Forms.TextBox();
        textBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        textBox.Text = @string;
        textBox.TabStop = TabStop;
        textBox.BackColor = SystemColors.Window;
        if (TabStop)
        {
            textBox.TabIndex = TabIndex;
        }
        MyTableLayoutPanel.Controls.Add(textBox, Col, Row);
        GC.KeepAlive(this);
        return textBox;
    }

    /// <summary>
    /// Items are owner-drawn at a fixed height of 14 and styled by the DotNetBar style manager. The
    /// disabled and focus colors are set to the window color, so those states keep the same
    /// background. Screen readers see the control as a push button.
    /// </summary>
    public MelneRen.CcsComboBox CreateComboBoxInTableLayoutPanel(TableLayoutPanel MyTableLayoutPanel, int Col, int Row, [MarshalAs(UnmanagedType.U1)] bool TabStop, int TabIndex)
    {
        MelneRen.CcsComboBox comboBox = new MelneRen.CcsComboBox();
        comboBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        comboBox.TabStop = TabStop;
        comboBox.FormattingEnabled = true;
        comboBox.DrawMode = DrawMode.OwnerDrawFixed;
        comboBox.DisabledBackColor = SystemColors.Window;
        comboBox.ItemHeight = 14;
        comboBox.FocusHighlightColor = SystemColors.Window;
        comboBox.BackColor = SystemColors.Window;
        comboBox.ForeColor = SystemColors.WindowText;
        comboBox.AccessibleRole = AccessibleRole.PushButton;
        comboBox.Style = eDotNetBarStyle.StyleManagerControlled;
        if (TabStop)
        {
            comboBox.TabIndex = TabIndex;
        }
        MyTableLayoutPanel.Controls.Add(comboBox, Col, Row);
        GC.KeepAlive(this);
        return comboBox;
    }

    /// <summary>
    /// Uses the same settings as CreateComboBoxInTableLayoutPanel for the colored combo type.
    /// Change both together so the two looks stay in step.
    /// </summary>
    public MelneRen.VelranexColoredComboBox CreateColoredComboBoxInTableLayoutPanel(TableLayoutPanel MyTableLayoutPanel, int Col, int Row, [MarshalAs(UnmanagedType.U1)] bool TabStop, int TabIndex)
    {
        MelneRen.VelranexColoredComboBox comboBox = new MelneRen.VelranexColoredComboBox();
        comboBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        comboBox.TabStop = TabStop;
        comboBox.FormattingEnabled = true;
        comboBox.DrawMode = DrawMode.OwnerDrawFixed;
        comboBox.DisabledBackColor = SystemColors.Window;
        comboBox.ItemHeight = 14;
        comboBox.FocusHighlightColor = SystemColors.Window;
        comboBox.BackColor = SystemColors.Window;
        comboBox.ForeColor = SystemColors.WindowText;
        comboBox.AccessibleRole = AccessibleRole.PushButton;
        comboBox.Style = eDotNetBarStyle.StyleManagerControlled;
        if (TabStop)
        {
            comboBox.TabIndex = TabIndex;
        }
        MyTableLayoutPanel.Controls.Add(comboBox, Col, Row);
        GC.KeepAlive(this);
        return comboBox;
    }

    /// <summary>
    /// An image takes precedence over text: when Img is not null, the string is ignored. The button
    /// is flat, borderless, transparent and sized 21 by 20. Anchored top, bottom and left, it
    /// stretches only vertically.
    /// </summary>
    public System.Windows.Forms.Button CreateButtonInTableLayoutPanel(TableLayoutPanel MyTableLayoutPanel, int Col, int Row, string @string, Image Img, [MarshalAs(UnmanagedType.U1)] bool TabStop, int TabIndex)
    {
        System.Windows.Forms.Button button = new System.Windows.Forms.Button();
        button.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
        if (Img != null)
        {
            button.Image = Img;
        }
        else
        {
            button.Text = @string;
        }
        button.Size = new Size(21, 20);
        button.BackColor = Color.Transparent;
        button.FlatStyle = FlatStyle.Flat;
        button.FlatAppearance.BorderSize = 0;
        button.TabStop = TabStop;
        if (TabStop)
        {
            button.TabIndex = TabIndex;
        }
        button.AccessibleRole = AccessibleRole.PushButton;
        MyTableLayoutPanel.Controls.Add(button, Col, Row);
        GC.KeepAlive(this);
        return button;
    }

    /// <summary>
    /// Anchored on all sides, so the cell rather than the 20 by 20 starting size sets its final
    /// size.
    /// </summary>
    public System.Windows.Forms.RadioButton CreateRadioButtonInTableLayoutPanel(TableLayoutPanel MyTableLayoutPanel, int Col, int Row, string @string, [MarshalAs(UnmanagedType.U1)] bool TabStop, int TabIndex)
    {
        System.Windows.Forms.RadioButton radioButton = new System.Windows.Forms.RadioButton();
        radioButton.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        radioButton.Text = @string;
        radioButton.Size = new Size(20, 20);
        radioButton.TabStop = TabStop;
        if (TabStop)
        {
            radioButton.TabIndex = TabIndex;
        }
        MyTableLayoutPanel.Controls.Add(radioButton, Col, Row);
        GC.KeepAlive(this);
        return radioButton;
    }

    /// <summary>
    /// Appearance.Button makes the check box a flat, borderless toggle that shows the image and
    /// stays pressed while checked. It has no text.
    /// </summary>
    public System.Windows.Forms.CheckBox CreateCheckBoxInTableLayoutPanel(TableLayoutPanel MyTableLayoutPanel, int Col, int Row, Image img, [MarshalAs(UnmanagedType.U1)] bool TabStop, int TabIndex)
    {
        System.Windows.Forms.CheckBox checkBox = new System.Windows.Forms.CheckBox();
        checkBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        checkBox.Image = img;
        checkBox.Size = new Size(20, 20);
        checkBox.BackColor = Color.Transparent;
        checkBox.TabStop = TabStop;
        checkBox.FlatStyle = FlatStyle.Flat;
        checkBox.FlatAppearance.BorderSize = 0;
        if (TabStop)
        {
            checkBox.TabIndex = TabIndex;
        }
        checkBox.Appearance = Appearance.Button;
        checkBox.AccessibleRole = AccessibleRole.PushButton;
        MyTableLayoutPanel.Controls.Add(checkBox, Col, Row);
        GC.KeepAlive(this);
        return checkBox;
    }

    /// <summary>
    /// Empty here. Each subclass shown overrides it and calls the base.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
