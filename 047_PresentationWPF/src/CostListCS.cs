using System;
using System.Collections.Generic;

using Kernel.dotnet;

namespace Presentation.WPF
{
    /// <summary>
    ///  This class implements a list of costs which supports adding costs and checking whether an ID contains the other
    /// </summary>
    public class CostListCS
    {

        //List of costs that compose the list
        private List<CostNodeCS> m_costs = null;


        /// <summary>
        /// Inititates a new empty list of costs
        /// </summary>
        public CostListCS()
        {
            m_costs = new List<CostNodeCS>();
        }




        /// <summary>
        /// Gets the costs of the list
        /// </summary>
        public List<CostNodeCS> Costs
        {
            get
            {
                return m_costs;
            }
        }

        /// <summary>
        /// Adds a cost to the list checking that the ID of the added cost is not contained in other cost of the list
        /// </summary>
        /// <param name="costToAdd">Cost to add to the list</param>
        public void Add(CostNodeCS costToAdd)
        {
            // Gets the cost which contains the added one
            CostNodeCS parentCost = m_costs.Find(cost => costToAdd.ID.StartsWith(cost.ID));

            // If we couldn't find a cost which contaiins the added cost,it will be added as a new cost of the list
            // otherwise it will be added to that founded cost
            if (parentCost == null)
            {
                // No top level ID is a prefix of the new one. Order matters: adding "1", "12",
                // "123" nests them, but adding "12" before "1" leaves both at top level, because
                // existing nodes are never moved under a newcomer.
                m_costs.Add(costToAdd);
            }
            else
            {
                // Find takes the first match. An ID equal to an existing one counts as contained
                // and becomes its child.
                Add(costToAdd, parentCost);
            }
        }




        // <summary>
        // Adds recursibely costs
        // </summary>
        private static void Add(CostNodeCS costToAdd, CostNodeCS parentCost)
        {
            // Gets the cost which contains the added one
            CostNodeCS childCost = parentCost.Children.Find(cost => costToAdd.ID.StartsWith(cost.ID));

            // If we couldn't find a cost which contaiins the added cost,it will be added as a new cost of the list
            // otherwise it will be added to that founded cost
            if (childCost == null)
            {
                // The descent stops where no child's ID is a prefix. The cost becomes a direct
                // child of the deepest match, and siblings it prefixes stay where they are.
                parentCost.AddChild(costToAdd);
            }
            else
            {
                Add(costToAdd, childCost);
            }
        }
    }
}
