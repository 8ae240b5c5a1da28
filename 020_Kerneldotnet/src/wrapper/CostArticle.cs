/*
 * Read-only record of one cost article, exposed through seven getters carrying ContextProperty
 * labels. No native pointer or Release is involved.
 */
using System;

namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 117, DefaultLabel = "Cost Article")]
    public class CostArticle
    {
        private CostArticleType _type;

        private bool _isEmpty;

        private double _need;

        private double _surcharge;

        /// <summary>
        /// Percentages and their absolute counterparts are held as separate fields; nothing here
        /// derives one from the other.
        /// </summary>
        private double _discountPercentage;

        /// <summary>
        /// Exposed as NeedWithDiscount.
        /// </summary>
        private double _needDiscount;

        private double _marginPercentage;

        private double _margin;

        [ContextProperty(TranslateID = 51, DefaultLabel = "Type")]
        public CostArticleType Type
        {
            get
            {
                return this._type;
            }
        }

        [ContextProperty(TranslateID = 118, DefaultLabel = "Need")]
        public double Need
        {
            get
            {
                return this._need;
            }
        }

        [ContextProperty(TranslateID = 119, DefaultLabel = "Surcharge")]
        public double Surcharge
        {
            get
            {
                return this._surcharge;
            }
        }

        [ContextProperty(TranslateID = 120, DefaultLabel = "Discount (%)")]
        public double DiscountPercentage
        {
            get
            {
                return this._discountPercentage;
            }
        }

        [ContextProperty(TranslateID = 121, DefaultLabel = "Need with discount")]
        public double NeedWithDiscount
        {
            get
            {
                return this._needDiscount;
            }
        }

        [ContextProperty(TranslateID = 122, DefaultLabel = "Margin (%)")]
        public double MarginPercentage
        {
            get
            {
                return this._marginPercentage;
            }
        }

        /// <summary>
        /// Translation ID 114 matches the Margin labels in ConstructionArticlePart and
        /// CostVariable.
        /// </summary>
        [ContextProperty(TranslateID = 114, DefaultLabel = "Margin")]
        public double Margin
        {
            get
            {
                return this._margin;
            }
        }

        /// <summary>
        /// With this constructor all numeric fields stay 0 and Type holds the enum's zero value.
        /// </summary>
        public CostArticle()
        { }
    }
}
