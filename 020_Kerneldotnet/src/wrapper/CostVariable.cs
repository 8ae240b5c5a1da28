/*
 * Describes one named cost variable as seven Variable slots: gross, net, coefficient, margin,
 * margin value, discount and discount value. The getters return the slots directly and may return
 * null. ReleaseComponents calls Release on each non-null slot in declaration order and is reached
 * from CostSupplier.ReleaseComponents.
 */
using System;

namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 861, DefaultLabel = "Cost Variable")]
    public class CostVariable
    {
        private string _name;

        /// <summary>
        /// Any slot may stay null; ReleaseComponents and callers of the getters must allow for
        /// that.
        /// </summary>
        private Variable _gross;

        private Variable _net;

        private Variable _coefficient;

        private Variable _margin;

        private Variable _marginValue;

        private Variable _discount;

        private Variable _discountValue;

        [ContextProperty(TranslateID = 52, DefaultLabel = "Name")]
        public string Name
        {
            get
            {
                return this._name;
            }
        }

        [ContextProperty(TranslateID = 862, DefaultLabel = "Gross")]
        public Variable Gross
        {
            get
            {
                return this._gross;
            }
        }

        [ContextProperty(TranslateID = 863, DefaultLabel = "Net")]
        public Variable Net
        {
            get
            {
                return this._net;
            }
        }

        [ContextProperty(TranslateID = 46, DefaultLabel = "Coefficient")]
        public Variable Coefficient
        {
            get
            {
                return this._coefficient;
            }
        }

        [ContextProperty(TranslateID = 114, DefaultLabel = "Margin")]
        public Variable Margin
        {
            get
            {
                return this._margin;
            }
        }

        [ContextProperty(TranslateID = 864, DefaultLabel = "Margin Value")]
        public Variable MarginValue
        {
            get
            {
                return this._marginValue;
            }
        }

        [ContextProperty(TranslateID = 113, DefaultLabel = "Discount")]
        public Variable Discount
        {
            get
            {
                return this._discount;
            }
        }

        /// <summary>
        /// DiscountValue and MarginValue are separate slots from Discount and Margin; nothing here
        /// links them.
        /// </summary>
        [ContextProperty(TranslateID = 865, DefaultLabel = "Discount Value")]
        public Variable DiscountValue
        {
            get
            {
                return this._discountValue;
            }
        }

        public virtual void ReleaseComponents()
        {
            // Each null check lets a partially filled variable be released without error.
            if (this._gross != null)
            {
                this._gross.Release();
            }
            if (this._net != null)
            {
                this._net.Release();
            }
            if (this._coefficient != null)
            {
                this._coefficient.Release();
            }
            if (this._margin != null)
            {
                this._margin.Release();
            }
            if (this._marginValue != null)
            {
                this._marginValue.Release();
            }
            if (this._discount != null)
            {
                this._discount.Release();
            }
            if (this._discountValue != null)
            {
                this._discountValue.Release();
            }
            // Slots keep their references after Release, so the getters still return those
            // Variable objects afterwards.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Leaves the name and all seven slots null, so ReleaseComponents then does nothing.
        /// </summary>
        public CostVariable()
        { }
    }
}
