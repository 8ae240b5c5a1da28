using std;
using System.Windows.Forms;
using AI;
using AI.stdext;
using DevComponents.DotNetBar;
using kernel;
using boost;

public partial class HN_SolarProtection : HN_EditedObject
{

}
