/*
 * Header control for a tree node. ID is a plain property that ToolsUtilities compares to find
 * nodes. Description reads and writes the FolderName text directly, so neither is a bindable
 * dependency property.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Presentation.WPF.ConstructionPicker.UserControls
{
    /// <summary>
    /// Logique d'interaction pour UC_TreeViewTemplateItem.xaml
    /// </summary>
    public partial class UC_TreeViewTemplateItem : UserControl
    {
        //Att
        public  String Description { get { return FolderName.Text; } set { FolderName.Text = value; } }
        public  String ID { get; set; }

        //Constructor
        public UC_TreeViewTemplateItem(String id, String desc)
        {
            InitializeComponent();
            ID = id;
            FolderName.Text = desc;
        }
    }
}
