/*
 * Init installs a new instance of this WireframeInterfClass subclass into syrotecInterface.
 */
using Framework3D.SyrotecInterface;
using Framework3D.Static3D;
using Framework3D.VirtualDatabase;

public class HN_WireframeInheritedInterfCom : WireframeInterfClass
{
	public static void Init()
	{
		syrotecInterface = new HN_WireframeInheritedInterfCom();
	}
}
