// The member of the edited object that the piece article panel's history button calls (ccs-pa):
// the object's information (who made and changed it, when) is the kernel's own window.
public partial class HN_EditedObject
{
    /// <summary>Shows the kernel's information window of the object's native data.</summary>
    public virtual unsafe void EditObjectInfo()
    {
        Module1.EditObjectInfo(GetHPObject());
        System.GC.KeepAlive(this);
    }
}
