/*
 * Defines an internal CppInlineNamespaceAttribute once in each of seven namespaces: aa, ac, k, l,
 * q, z and ab. Each can be applied only to an assembly, any number of times, and takes a namespace
 * name through its primary constructor.
 */
using System;
#nullable disable
namespace vc.cppcli.attributes.aa
{
  /// <summary>
  /// AllowMultiple lets one assembly carry several instances, one for each name passed in.
  /// </summary>
  [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
  internal class CppInlineNamespaceAttribute(string namespaceName) : Attribute
  {
  }
}
namespace vc.cppcli.attributes.ac
{
  [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
  internal class CppInlineNamespaceAttribute(string namespaceName) : Attribute
  {
  }
}
namespace vc.cppcli.attributes.k
{
  [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
  internal class CppInlineNamespaceAttribute(string namespaceName) : Attribute
  {
  }
}
namespace vc.cppcli.attributes.l
{
  [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
  internal class CppInlineNamespaceAttribute(string namespaceName) : Attribute
  {
  }
}
namespace vc.cppcli.attributes.q
{
  [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
  internal class CppInlineNamespaceAttribute(string namespaceName) : Attribute
  {
  }
}
namespace vc.cppcli.attributes.z
{
  [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
  internal class CppInlineNamespaceAttribute(string namespaceName) : Attribute
  {
  }
}
namespace vc.cppcli.attributes.ab
{
  [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
  internal class CppInlineNamespaceAttribute(string namespaceName) : Attribute
  {
  }
}
