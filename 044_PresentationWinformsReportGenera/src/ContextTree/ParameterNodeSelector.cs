/*
 * Chooses the WPF template for a tree item from the parameter type reported by an
 * IParameterElement. Each type maps to one template property, set from XAML or code, and an unset
 * property yields null. Other items, and parameter types not listed, fall back to the base
 * selector.
 */
using Kernel.dotnet.ReportGenerator;
using System.Windows;
using System.Windows.Controls;

namespace Presentation.Winforms.ReportGenerator.ContextTree
{
    internal class ParameterNodeSelector : DataTemplateSelector
    {
      public HierarchicalDataTemplate NodeGroup { get; set; }

      public HierarchicalDataTemplate NodeBoolean { get; set; }

      public DataTemplate NodeString { get; set; }

      public DataTemplate NodeInteger { get; set; }

      public DataTemplate NodeReal { get; set; }

      public DataTemplate NodeChoice { get; set; }

      public DataTemplate NodeImage { get; set; }

      public DataTemplate NodeText { get; set; }

      /// <summary>
      /// Group and Boolean use hierarchical templates, so those node kinds can show child items.
      /// </summary>
      public override DataTemplate SelectTemplate(object item,
                                         DependencyObject container)
      {
          // A null item goes straight to the base selector.
          if (item==null)
              return base.SelectTemplate(null, container);

          if (item is IParameterElement element)
          {
              // The type is compared in a fixed order until one matches, e.g. a Choice parameter
              // returns NodeChoice.
              if (element.GetParameterType() == Parameter.eParameterType.Group)
                  return this.NodeGroup;
              else if (element.GetParameterType() == Parameter.eParameterType.Boolean)
                  return this.NodeBoolean;
              else if (element.GetParameterType() == Parameter.eParameterType.String)
                  return this.NodeString;
              else if (element.GetParameterType() == Parameter.eParameterType.Integer)
                  return this.NodeInteger;
              else if (element.GetParameterType() == Parameter.eParameterType.Real)
                  return this.NodeReal;
              else if (element.GetParameterType() == Parameter.eParameterType.Choice)
                  return this.NodeChoice;
              else if (element.GetParameterType() == Parameter.eParameterType.Image)
                  return this.NodeImage;
              else if (element.GetParameterType() == Parameter.eParameterType.Text)
                  return this.NodeText;
          }

          return base.SelectTemplate(item, container);
      }
    }
}
