/*
 * Hosts a ColoredComboBox as a property value editor and keeps its selection and EditValue in
 * step. It is filled either from a ready list of items or from an IDescriptor type that it
 * instantiates. A change of selection writes the selected item into EditValue, and a new EditValue
 * selects the item with the same text.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;

public class ColoredComboBoxPropertyEditorControl : PropertyValueEditorControl
{
    private System.ComponentModel.IContainer components;
    private ColoredComboBox comboBox;

    public ColoredComboBoxPropertyEditorControl()
    {
        InitializeComponent();
    }

    public ColoredComboBoxPropertyEditorControl(List<object> itemList)
    {
        InitializeComponent();
        comboBox.InitializeItems(itemList);
        // Subscribed only after InitializeItems, so the initial fill does not write EditValue.
        comboBox.SelectedIndexChanged += new EventHandler(this.OnComboBoxSelectedIndexChanged);
    }

    public ColoredComboBoxPropertyEditorControl(Type descriptorType)
    {
        InitializeComponent();
        // descriptorType needs a parameterless constructor and must implement IDescriptor, or this
        // throws.
        ColoredComboBox.IDescriptor descriptor = (ColoredComboBox.IDescriptor)Activator.CreateInstance(descriptorType);
        comboBox.InitializeItems(descriptor);
        comboBox.SelectedIndexChanged += new EventHandler(this.OnComboBoxSelectedIndexChanged);
    }

    private void OnComboBoxSelectedIndexChanged(object sender, EventArgs e)
    {
        // With no items, SelectedItem is null and EditValue is left alone.
        if (comboBox.Items.Count > 0)
        {
            EditValue = comboBox.SelectedItem;
        }
    }

    protected override void OnEditValueChanged(object value)
    {
        // If no item has this text, the first item is selected, and the base is told the selected
        // item, not the value passed in.
        comboBox.SafeSetSelectedIndex(comboBox.FindStringExact(value.ToString()));
        base.OnEditValueChanged(comboBox.SelectedItem);
    }

    public ColoredComboBox ComboBoxControl
    {
        get => comboBox;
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColoredComboBoxPropertyEditorControl));
        comboBox = new ColoredComboBox();
        SuspendLayout();
        // 
        // comboBox
        // 
        comboBox.Dock = DockStyle.Fill;
        comboBox.DrawMode = DrawMode.OwnerDrawFixed;
        comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        comboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
        comboBox.FormattingEnabled = true;
        comboBox.ItemColors = (System.Collections.Generic.List<System.Drawing.Color>)resources.GetObject("comboBox.ItemColors");
        comboBox.Location = new System.Drawing.Point(0, 0);
        comboBox.Margin = new Padding(4, 4, 4, 4);
        comboBox.Name = "comboBox";
        comboBox.Size = new System.Drawing.Size(63, 23);
        comboBox.TabIndex = 0;
        // 
        // ColoredComboBoxPropertyEditorControl
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(comboBox);
        Margin = new Padding(4, 4, 4, 4);
        Name = "ColoredComboBoxPropertyEditorControl";
        Size = new System.Drawing.Size(63, 25);
        ResumeLayout(false);
    }
}
