namespace MelneRen
{
    public class CcsColoredComboWithTextField : System.Windows.Forms.UserControl
    {
    }
}
