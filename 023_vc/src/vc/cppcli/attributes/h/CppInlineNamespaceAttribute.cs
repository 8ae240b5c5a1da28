/*
 * Repeatable assembly attribute; the name argument is discarded and exists only as metadata.
 */
namespace vc.cppcli.attributes.h
{
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute
    {
        public CppInlineNamespaceAttribute(string name)
        {
        }
    }
}
