using Kernel.dotnet;

/// <summary>
/// Init registers this instance as the kernel's shared interface.
/// </summary>
public class HN_KernelDotNetVelranexInterface : HN_IKernelDotNetVelranexInterface
{
	public static void Init()
	{
		HN_IKernelDotNetVelranexInterface.initializeInterface(new HN_KernelDotNetVelranexInterface());
	}
}
