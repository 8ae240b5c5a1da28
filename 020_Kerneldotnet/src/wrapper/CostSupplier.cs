/*
 * Groups a supplier name with its costs, articles and cost variables. Both constructors create the
 * three lists, so they are never null. The getters hand out the stored list objects, so callers
 * see and modify the same lists. ReleaseComponents walks only the variables, since Cost and
 * CostArticle hold no native pointers.
 */
using System;
using System.Collections.Generic;

namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 124, DefaultLabel = "Cost Supplier")]
    public class CostSupplier
    {
        private string _supplier;

        private List<Cost> _costs;

        private List<CostArticle> _articles;

        private List<CostVariable> _variables;

        [ContextProperty(TranslateID = 125, DefaultLabel = "Supplier")]
        public string Supplier
        {
            get
            {
                return this._supplier;
            }
        }

        [ContextProperty(TranslateID = 126, DefaultLabel = "Costs")]
        public List<Cost> Costs
        {
            get
            {
                return this._costs;
            }
        }

        [ContextProperty(TranslateID = 127, DefaultLabel = "Articles")]
        public List<CostArticle> Articles
        {
            get
            {
                return this._articles;
            }
        }

        [ContextProperty(TranslateID = 89, DefaultLabel = "Variables")]
        public List<CostVariable> Variables
        {
            get
            {
                return this._variables;
            }
        }

        public virtual void ReleaseComponents()
        {
            using (List<CostVariable>.Enumerator enumerator = this._variables.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    // Each variable releases its own Variable members; the list itself is kept.
                    enumerator.Current.ReleaseComponents();
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Chaining to the public constructor creates the lists before the name is set.
        /// </summary>
        internal CostSupplier(string supplier) : this()
        {
            this._supplier = supplier;
        }

        public CostSupplier()
        {
            this._supplier = null;
            this._costs = new List<Cost>();
            this._articles = new List<CostArticle>();
            this._variables = new List<CostVariable>();
        }
    }
}
