// The namespace that the report wrappers import beside Kernel.dotnet for their context attributes
// (ContextClass, ContextProperty: Kernel.dotnet.ContextAttributes.cs); it declares nothing of its own.
namespace ContextUtils
{
}
