/*
 * Static helpers that look up items by ID with a depth-first recursive search. They search either
 * the HM_Group tree of construction groups or a WPF TreeViewItem hierarchy whose headers are
 * UC_TreeViewTemplateItem controls. Each search walks the children in order and checks a child
 * before descending into it. It returns the first match, so with duplicate IDs the earliest in
 * that order wins. A miss anywhere returns null rather than throwing.
 */
using System;
using Kernel.dotnet.ConstructionPicker;
using System.Windows.Controls;
using Presentation.WPF.ConstructionPicker.UserControls;
using System.Windows;

namespace Presentation.WPF.ConstructionPicker.Classes
{
    public class ListViewSearchItem
    {
        public string NameObject { get; set; }
        public string PropositionObject { get; set; }
        public string DescriptionObject { get; set; }

    }

    class ToolsUtilities
    {
        /// <summary>
        /// Checks the constructions of each child group of master, then recurses into that child's
        /// subgroups before moving on to the next sibling. Constructions held directly by master
        /// itself are never examined; only those in its descendant groups are.
        /// </summary>
        public static HM_Construction getConstructionById(string id, HM_Group master)
        {
            HM_Construction result = null;
            foreach (HM_Group g in master.Groups)
            {
                foreach (HM_Construction c in g.Constructions)
                {
                    if (c.ID == id)
                    {
                        return c;
                    }
                }
                if (g.Groups.Count > 0 && result == null) { result = getConstructionById(id, g); }
                if (result != null) { return result; }
            }
            return result;
        }

        /// <summary>
        /// Same walk as getConstructionById, but returns the group whose Constructions list holds
        /// the match, that is, the construction's direct owner.
        /// </summary>
        public static HM_Group getGroupByConstructionId(string idCtr, HM_Group master)
        {
            HM_Group result = null;
            foreach (HM_Group g in master.Groups)
            {
                foreach (HM_Construction c in g.Constructions)
                {
                    if (c.ID == idCtr)
                    {
                        return g;
                    }
                }
                if (g.Groups.Count > 0 && result == null) { result = getGroupByConstructionId(idCtr, g); }
                if (result != null) { return result; }
            }
            return result;
        }

        /// <summary>
        /// Returns the item whose direct child's header carries idNode, or master itself when
        /// master's own header matches. Every header reached must be a UC_TreeViewTemplateItem,
        /// otherwise the cast throws InvalidCastException.
        /// </summary>
        public static TreeViewItem getParentNodeById(string idNode, TreeViewItem master)
        {
            TreeViewItem result = null;
            if (((UC_TreeViewTemplateItem)master.Header).ID.Equals(idNode))
            {
                return master;
            }
            foreach (TreeViewItem g in master.Items)
            {

                if (((UC_TreeViewTemplateItem)g.Header).ID.Equals(idNode))
                {
                    return master;
                }

                if (g.Items.Count > 0 && result == null) { result = getParentNodeById(idNode, g); }
                if (result != null) { return result; }
            }
            return result;
        }

        /// <summary>
        /// Same walk as getParentNodeById, but returns the matching item itself instead of its
        /// parent.
        /// </summary>
        public static TreeViewItem getNodeById(string idNode, TreeViewItem master)
        {
            TreeViewItem result = null;
            if (((UC_TreeViewTemplateItem)master.Header).ID.Equals(idNode))
            {
                return master;
            }
            foreach (TreeViewItem g in master.Items)
            {

                if (((UC_TreeViewTemplateItem)g.Header).ID.Equals(idNode))
                {
                    return g;
                }

                if (g.Items.Count > 0 && result == null) { result = getNodeById(idNode, g); }
                if (result != null) { return result; }
            }
            return result;
        }

        /// <summary>
        /// Unlike the construction lookups, this one compares master's own ID first, so master is
        /// returned when it is the wanted group.
        /// </summary>
        public static HM_Group getGroupById(string idNode, HM_Group master)
        {
            HM_Group result = null;
            //Comparaison
            if (idNode == master.ID)
            {
                return master;
            }
            foreach (HM_Group g in master.Groups)
            {
                string idtvi = g.ID;
                if (idtvi == idNode)
                {
                    return g;
                }
                if (g.Groups.Count > 0 && result == null) { result = getGroupById(idNode, g); }
                if (result != null) { return result; }
            }
            return result;
        }
    }
}
