/*
 * Tells a property grid to edit values of this type through a modal dialog instead of a dropdown.
 */
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

public class ObjectInformationTypeEditor : UITypeEditor
{
    public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
    {
        return UITypeEditorEditStyle.Modal;
    }
}
