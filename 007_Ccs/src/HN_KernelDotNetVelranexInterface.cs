/*
 * Init registers a new instance through HN_IKernelDotNetCcsInterface.initializeInterface.
 */
using Kernel.dotnet;

public class HN_KernelDotNetCcsInterface : HN_IKernelDotNetCcsInterface
{
	public static void Init()
	{
		HN_IKernelDotNetCcsInterface.initializeInterface(new HN_KernelDotNetCcsInterface());
	}
}
