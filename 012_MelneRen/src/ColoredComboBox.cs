/*
 * A drop-down-list combo box that owner-draws each item on its own background color and turns its
 * own back color to the selected item's color. Colors live in ItemColors, matched to Items by
 * index. Both InitializeItems overloads clear the two lists, refill them in step and then restore
 * the earlier selection by matching its display text. Items past the end of ItemColors are drawn
 * on the back color captured at construction.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

public class ColoredComboBox : ComboBox
{
    /// <summary>
    /// Back color read in the constructor, before any selection recolors the control; used for
    /// items with no color and when nothing is selected.
    /// </summary>
    private Color _defaultBackColor;

    /// <summary>
    /// Pairs an item value with its background color for InitializeItems.
    /// </summary>
    public struct ItemData
    {
        public ItemData(Object value, Color color)
        {
            this.value = value;
            this.color = color;
        }

        public object value;
        public Color color;
    }

    /// <summary>
    /// Supplies the value and color pairs that InitializeItems(IDescriptor) loads in order.
    /// </summary>
    public interface IDescriptor
    {
        ItemData[] ItemsData { get; }
    }

    public class Descriptor : IDescriptor
    {
        ItemData[] _data;

        public Descriptor(ItemData[] data)
        {
            _data = data;
        }

        public ItemData[] ItemsData { get => _data; }
    }

    /// <summary>
    /// Matched to Items only by index; AddItemColor appends a color without adding an item, so the
    /// caller keeps both lists the same length.
    /// </summary>
    public List<Color> ItemColors { get; set; } = new List<Color>();

    public ColoredComboBox()
    {
        this._defaultBackColor = BackColor;
        this.DrawItem += new DrawItemEventHandler(OnDrawItem);
        this.SelectedIndexChanged += new EventHandler(OnSelectedIndexChanged);
        // OwnerDrawFixed is what makes DrawItem fire, so OnDrawItem paints every item.
        this.DrawMode = DrawMode.OwnerDrawFixed;
        this.DropDownStyle = ComboBoxStyle.DropDownList;
    }

    private void OnSelectedIndexChanged(object sender, EventArgs e)
    {
        int index = SelectedIndex;

        // For example, with 5 items and 3 colors, selecting index 4 restores the default back
        // color.
        if (index >= 0 && index < ItemColors.Count)
        {
            this.BackColor = ItemColors[index];
        }
        else
        {
            this.BackColor = _defaultBackColor;
        }
    }

    public void AddItemColor(Color backgroundColor)
    {
        ItemColors.Add(backgroundColor);
    }

    void DrawItemImpl(Object item, Color backgroundColor, DrawItemEventArgs e)
    {
        e.Graphics.FillRectangle(new SolidBrush(backgroundColor), e.Bounds);
        e.Graphics.DrawString(item.ToString(), this.Font, new SolidBrush(this.ForeColor), e.Bounds);
    }

    private void OnDrawItem(object sender, DrawItemEventArgs e)
    {
        int index = e.Index;

        // e.Index is -1 when there is no item to draw, and Items[index] would throw.
        if (index < 0 || index >= this.Items.Count)
        {
            return;
        }

        if (index < ItemColors.Count)
        {
            DrawItemImpl(this.Items[index], ItemColors[index], e);
        }
        else
        {
            DrawItemImpl(this.Items[index], _defaultBackColor, e);
        }

        this.DropDownWidth = Width - 20;
    }

    public void InitializeItems(IDescriptor descriptor)
    {
        // Captured before Clear, which drops the current selection.
        var item = SelectedItem;

        Items.Clear();
        ItemColors.Clear();

        foreach (var data in descriptor.ItemsData)
        {
            Items.Add(data.value);
            ItemColors.Add(data.color);
        }

        // If the old item's text no longer exists, or nothing was selected, the first item is
        // selected.
        SafeSetSelectedItem(item);
    }

    public void InitializeItems(List<object> itemList)
    {
        var item = SelectedItem;

        Items.Clear();
        ItemColors.Clear();

        foreach (var obj in itemList)
        {
            // Only ItemData entries carry a color; any other object gets SystemColors.Window so
            // ItemColors stays as long as Items.
            if (obj.GetType() == typeof(ItemData))
            {
                ItemData data = (ItemData)obj;
                Items.Add(data.value);
                ItemColors.Add(data.color);
            }
            else
            {
                Items.Add(obj);
                ItemColors.Add(SystemColors.Window);
            }
        }

        SafeSetSelectedItem(item);
    }

    public bool SafeSetSelectedIndex(int index)
    {
        // An out-of-range index, including -1 from FindStringExact when no text matches, selects
        // the first item, if there is one, and returns false.
        if (index < 0 || index >= Items.Count)
        {
            SelectedIndex = Items.Count > 0 ? 0 : -1;
            return false;
        }
        else
        {
            SelectedIndex = index;
            return true;
        }
    }

    /// <summary>
    /// A null item selects the first item (or none if the list is empty) and returns false.
    /// </summary>
    public bool SafeSetSelectedItem(Object item)
    {
        if (item == null)
        {
            SelectedIndex = Items.Count > 0 ? 0 : -1;
            return false;
        }

        // Matching is by ToString text, so if two items share a text the first one is selected.
        return SafeSetSelectedIndex(FindStringExact(item.ToString()));
    }
}
