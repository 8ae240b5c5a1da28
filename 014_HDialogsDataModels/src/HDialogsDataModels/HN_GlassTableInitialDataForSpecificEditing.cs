/*
 * Holds the settings for editing one specific glass entry in the dialog. These are a flag that
 * allows the supplier to be changed and one message string for each override field. Every member
 * is a plain stored value. There is no validation, and unlike the other models here, no
 * PropertyChanged event is raised. The empty constructor leaves the flag false and every message
 * null, so a caller has to set each message it intends to show.
 */
namespace HDialogsDataModels
{
    public class HN_GlassTableInitialDataForSpecificEditing : BRANEREN_GlassTableInitialDataForSpecificEditing
    {
        /// <summary>
        /// Nothing is initialised here. The field initialisers below supply every default.
        /// </summary>
        public HN_GlassTableInitialDataForSpecificEditing()
        {
        }

        /// <summary>
        /// Defaults to false, so changing the supplier is disallowed unless a caller sets this.
        /// </summary>
        private bool _modifySupplierAllowed = false;
        public bool ModifySupplierAllowed
        {
            set { this._modifySupplierAllowed = value; }
            get { return this._modifySupplierAllowed; }
        }

        /// <summary>
        /// Each message property below follows the same pattern: a private field starting as null,
        /// and accessors that store and return the string exactly as given. Empty strings are kept
        /// as they are, so callers cannot tell an empty message from a deliberately blank one
        /// unless they check for it.
        /// </summary>
        private string _messageFor_GLASS_OVERRIDE_PRICE_TYPE = null;
        /// <summary>
        /// Setting this property raises no notification. A bound view will not refresh after
        /// construction unless it reads the value again.
        /// </summary>
        public string MessageFor_GLASS_OVERRIDE_PRICE_TYPE
        {
            get { return this._messageFor_GLASS_OVERRIDE_PRICE_TYPE; }
            set { this._messageFor_GLASS_OVERRIDE_PRICE_TYPE = value; }
        }

        private string _messageFor_GLASS_OVERRIDE_GLASS_FORME = null;
        public string MessageFor_GLASS_OVERRIDE_GLASS_FORME
        {
            get { return this._messageFor_GLASS_OVERRIDE_GLASS_FORME; }
            set { this._messageFor_GLASS_OVERRIDE_GLASS_FORME = value; }
        }

        private string _messageFor_GLASS_OVERRIDE_CURRENCY = null;
        public string MessageFor_GLASS_OVERRIDE_CURRENCY
        {
            get { return this._messageFor_GLASS_OVERRIDE_CURRENCY; }
            set { this._messageFor_GLASS_OVERRIDE_CURRENCY = value; }
        }

        private string _messageFor_GLASS_OVERRIDE_PRICE_M2 = null;
        public string MessageFor_GLASS_OVERRIDE_PRICE_M2
        {
            get { return this._messageFor_GLASS_OVERRIDE_PRICE_M2; }
            set { this._messageFor_GLASS_OVERRIDE_PRICE_M2 = value; }
        }

        /// <summary>
        /// Like the other messages, this is unrelated to the ModifySupplierAllowed flag. No member
        /// checks another.
        /// </summary>
        private string _messageFor_GLASS_OVERRIDE_COMPR_PRICE = null;
        public string MessageFor_GLASS_OVERRIDE_COMPR_PRICE
        {
            get { return this._messageFor_GLASS_OVERRIDE_COMPR_PRICE; }
            set { this._messageFor_GLASS_OVERRIDE_COMPR_PRICE = value; }
        }

        private string _messageFor_GLASS_OVERRIDE_SUPP_ADDRESSE = null;
        public string MessageFor_GLASS_OVERRIDE_SUPP_ADDRESSE
        {
            get { return this._messageFor_GLASS_OVERRIDE_SUPP_ADDRESSE; }
            set { this._messageFor_GLASS_OVERRIDE_SUPP_ADDRESSE = value; }
        }

        private string _messageFor_GLASS_OVERRIDE_VAR_COST = null;
        public string MessageFor_GLASS_OVERRIDE_VAR_COST
        {
            get { return this._messageFor_GLASS_OVERRIDE_VAR_COST; }
            set { this._messageFor_GLASS_OVERRIDE_VAR_COST = value; }
        }

        private string _messageFor_GLASS_OVERRIDE_VAR_SURCHARGE = null;
        public string MessageFor_GLASS_OVERRIDE_VAR_SURCHARGE
        {
            get { return this._messageFor_GLASS_OVERRIDE_VAR_SURCHARGE; }
            set { this._messageFor_GLASS_OVERRIDE_VAR_SURCHARGE = value; }
        }

        private string _messageFor_GLASS_OVERRIDE_VAR_SURFACE = null;
        public string MessageFor_GLASS_OVERRIDE_VAR_SURFACE
        {
            get { return this._messageFor_GLASS_OVERRIDE_VAR_SURFACE; }
            set { this._messageFor_GLASS_OVERRIDE_VAR_SURFACE = value; }
        }

        private string _messageFor_GLASS_OVERRIDE_VAR_PERIFERY = null;
        public string MessageFor_GLASS_OVERRIDE_VAR_PERIFERY
        {
            get { return this._messageFor_GLASS_OVERRIDE_VAR_PERIFERY; }
            set { this._messageFor_GLASS_OVERRIDE_VAR_PERIFERY = value; }
        }

        private string _messageFor_GLASS_OVERRIDE_VAR_WEIGHT = null;
        public string MessageFor_GLASS_OVERRIDE_VAR_WEIGHT
        {
            get { return this._messageFor_GLASS_OVERRIDE_VAR_WEIGHT; }
            set { this._messageFor_GLASS_OVERRIDE_VAR_WEIGHT = value; }
        }

        private string _messageFor_GLASS_OVERRIDE_VAR_SURCHARGE_SURFACE = null;
        public string MessageFor_GLASS_OVERRIDE_VAR_SURCHARGE_SURFACE
        {
            get { return this._messageFor_GLASS_OVERRIDE_VAR_SURCHARGE_SURFACE; }
            set { this._messageFor_GLASS_OVERRIDE_VAR_SURCHARGE_SURFACE = value; }
        }

        private string _messageFor_GLASS_OVERRIDE_VAR_SURCHARGE_RATIO = null;
        public string MessageFor_GLASS_OVERRIDE_VAR_SURCHARGE_RATIO
        {
            get { return this._messageFor_GLASS_OVERRIDE_VAR_SURCHARGE_RATIO; }
            set { this._messageFor_GLASS_OVERRIDE_VAR_SURCHARGE_RATIO = value; }
        }

        private string _messageFor_GLASS_OVERRIDE_SURCHARGE_SURFACE = null;
        public string MessageFor_GLASS_OVERRIDE_SURCHARGE_SURFACE
        {
            get { return this._messageFor_GLASS_OVERRIDE_SURCHARGE_SURFACE; }
            set { this._messageFor_GLASS_OVERRIDE_SURCHARGE_SURFACE = value; }
        }

        /// <summary>
        /// This is the last of the message pairs. Adding a new override message means adding
        /// another field and property pair in the same form.
        /// </summary>
        private string _messageFor_GLASS_OVERRIDE_SURCHARGE_RATIO = null;
        public string MessageFor_GLASS_OVERRIDE_SURCHARGE_RATIO
        {
            get { return this._messageFor_GLASS_OVERRIDE_SURCHARGE_RATIO; }
            set { this._messageFor_GLASS_OVERRIDE_SURCHARGE_RATIO = value; }
        }
    }
}
