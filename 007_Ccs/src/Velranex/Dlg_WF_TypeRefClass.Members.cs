// The module's TypeRef dialog (Module1.ShowTypeRefClass) names this window without its namespace.
global using Dlg_WF_TypeRefClass = Velranex.Dlg_WF_TypeRefClass;

using System;
using DevComponents.AdvTree;

// The half of the TypeRef class window that its caller (Module1.ShowTypeRefClass: object type in,
// the reference's classes in, the checked classes out) uses: the constructor, the list of the
// object type's classes and the classes that the reference holds.
namespace Velranex
{
    public partial class Dlg_WF_TypeRefClass
    {
        public Dlg_WF_TypeRefClass()
        {
            InitializeComponent();
        }

        /// <summary>The reference's classes: set, they check the list; read, they are the checked ones.</summary>
        public unsafe NativeTypeInfo* TypeClass
        {
            get
            {
                if (typeClass != null)
                {
                    foreach (Node node in tv_list.Nodes)
                        NativeMethods.SetTypeClass(typeClass, ((HN_TypeClass)node.Tag).num, node.Checked);
                }
                return typeClass;
            }
            set
            {
                typeClass = value;
                UpdateChecked();
            }
        }

        /// <summary>One node per class that the kernel knows for the object type.</summary>
        private void FillTypeClasses()
        {
            tv_list.Nodes.Clear();
            int count = NativeMethods.TypeClassCount(m_eObjectType);
            for (int i = 0; i < count; i++)
            {
                HN_TypeClass typeClassItem = new HN_TypeClass(NativeMethods.TypeClassNumber(m_eObjectType, i), NativeMethods.TypeClassText(m_eObjectType, i));
                Node node = new Node(typeClassItem.text);
                node.CheckBoxVisible = true;
                node.Tag = typeClassItem;
                tv_list.Nodes.Add(node);
            }
            UpdateChecked();
        }

        private unsafe bool isTypeClass(int typeClassNumber)
        {
            return typeClass != null && NativeMethods.IsTypeClass(typeClass, typeClassNumber);
        }
    }
}
