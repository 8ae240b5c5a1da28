/*
 * A PropertyGrid in which forward Tab moves to the next editable entry and skips read-only ones.
 * It reads the grid view's private allGridEntries list and each entry's IsValueEditable property
 * by reflection. It takes Controls[2] to be that view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

public class IPAPropertyGrid : PropertyGrid
{
    protected override bool ProcessTabKey(bool forward)
    {
        var view = this.Controls[2];
        var propertiesField = view.GetType().GetField("allGridEntries",
            System.Reflection.BindingFlags.NonPublic |
            System.Reflection.BindingFlags.Instance);
        var properties = (propertiesField.GetValue(view) as System.Collections.IEnumerable).Cast<GridItem>().ToList();
        var index = properties.IndexOf(this.SelectedGridItem);

        // Backward Tab, and Tab on the last entry, go to the default handling.
        if (forward && index < properties.Count - 1)
        {
            // 다음 대상이 편집할 수 없는 대상이라면 건너뛴다.
            var nextItem = properties[index + 1];
            while(true)
            {
                if ((bool)nextItem.GetType().GetProperty("IsValueEditable").GetValue(nextItem))
                {
                    nextItem.Select();
                    return true;
                }

                // The first pass checks properties[index + 1] twice; if no later entry is
                // editable, the default handling runs.
                index += 1;
                if (index >= properties.Count)
                {
                    break;
                }
                nextItem = properties[index];
            }
        }
        return base.ProcessTabKey(forward);
    }
}
