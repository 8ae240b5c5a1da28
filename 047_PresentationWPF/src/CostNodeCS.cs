using System;
using System.Collections.Generic;
using System.ComponentModel;

using Kernel.dotnet;

namespace Presentation.WPF
{
    /// <summary>
    /// Represents a node of a kernel cost to show a treeview component in a WPF
    /// </summary>
    public class CostNodeCS : INotifyPropertyChanged
    {
        //Attributes 
        private HN_CostPtr m_cost;
        private List<CostNodeCS> m_children;
        private CostNodeCS m_parent;
        private bool m_isSelected;
        private bool m_isExpanded;
        /// <summary>
        /// Nullable so a tree check box can show a mixed state. It starts as false, not null.
        /// </summary>
        private bool? m_isChecked;

        //When this gets activated, a "m_isChecked" change in function of its children will fire "NotifyItemCheckedEvent"
        internal bool DoesNotifyItemCheckedChanged { get; set; }

        //Event fired when the item is checked if "DoesNotifyItemCheckedChanged" is set to true
        internal event EventHandler NotifyItemCheckedEvent;

        /// <summary>
        /// Occurs when an attribute of the class has changed       
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;        

        /// <summary>
        /// Creates a new cost node
        /// </summary>
        /// <param name="cost">Cost of the node</param>
        public CostNodeCS(HN_CostPtr cost)
        {
            m_cost = cost;
            m_children = new List<CostNodeCS>();
            m_parent = null;
            m_isSelected = false;
            m_isExpanded = false;
            m_isChecked = false;

            //Notify only the user actions
            DoesNotifyItemCheckedChanged = true;
        }

        /// <summary>
        /// Component's children
        /// </summary>
        public List<CostNodeCS> Children
        {
            get
            {
                return m_children;
            }
            // The value is ignored. Children always returns the list made in the constructor and
            // grows only through AddChild.
            set 
            {

            }
        }

        /// <summary>
        /// Gets the cost associated to node
        /// </summary>
        public HN_CostPtr Cost
        {
            get
            {
                return m_cost;
            }
            set
            {

            }
        }

        /// <summary>
        /// Name of the cost
        /// </summary>
        public string Name
        {
            get
            {
                // Read from the cost on every call, so the cost given to the constructor must not
                // be null.
                return m_cost.Name;
            }
            set
            {

            }
        }


        /// <summary>
        /// Gets the ID of the cost
        /// </summary>
        public string ID
        {
            get
            {
                return m_cost.ID;
            }
            set
            {

            }
        }

        /// <summary>
        /// Parent of the component
        /// </summary>
        public CostNodeCS Parent
        {
            get
            {
                return m_parent;
            }
            set
            {
                // Refusing itself stops IsExpanded from recursing on its own node.
                if (value != this)
                    m_parent = value;
            }
        }

        /// <summary>
        /// Gets or sets whether the node is selected
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return m_isSelected;
            }

            set
            {
                if (m_isSelected != value)
                {
                    m_isSelected = value;

                    if (PropertyChanged != null)
                        PropertyChanged(this, new PropertyChangedEventArgs("IsSelected"));
                }
            }
        }

        /// <summary>
        /// Gets or sets whether the node is expanded
        /// </summary>
        public bool IsExpanded
        {
            get
            {
                return m_isExpanded;
            }

            set
            {
                // The walk up below sits outside this check, so setting true again still expands
                // every ancestor. Setting false never collapses them. The walk ends at the root,
                // whose parent is null.
                if (m_isExpanded != value)
                {
                    m_isExpanded = value;

                    if (PropertyChanged != null)
                        PropertyChanged(this, new PropertyChangedEventArgs("IsExpanded"));
                }

                // Expand all the way up to the root.
                if (m_isExpanded && m_parent != null)
                    m_parent.IsExpanded = true;
            }
        }

        /// <summary>
        /// Gets or sets whether the node is checked
        /// </summary>
        public bool? IsChecked
        {
            get
            {
                return m_isChecked;
            }

            set
            {
                // Lifted comparison: null, false and true are all distinct, so a change from null
                // to false also notifies.
                if (m_isChecked != value)
                {
                    m_isChecked = value;
                    if (PropertyChanged != null)
                        PropertyChanged(this, new PropertyChangedEventArgs("IsChecked"));

                    // With DoesNotifyItemCheckedChanged off, code can set the state while bindings
                    // still get PropertyChanged. The event is raised with null arguments.
                    if(DoesNotifyItemCheckedChanged)
                        if (NotifyItemCheckedEvent != null)
                            NotifyItemCheckedEvent(this, null);                    
                }
            }
        }


        /// <summary>
        /// Adds a child node to node
        /// </summary>
        /// <param name="cost">Child to add</param>
        public void AddChild(CostNodeCS cost)
        {
            if (cost != this)
            {
                m_children.Add(cost);
                // Sets the back link that IsExpanded uses to reach the root.
                cost.Parent = this;
            }
        }
    }
}
