// The indexes of texts in two sections of the program's translation file, as the dialogs name them
// (the same indexes that the other dialogs pass to HN_Translation.Get as numbers).

/// <summary>Section "BUTT_TXT": the texts of the common buttons.</summary>
public enum BUTT_TXT
{
    CONST_BTN_OK = 1,
    CONST_BTN_CANCEL = 2,
}

/// <summary>Section "SPREADENFO": the texts of the spreading and enforcement dialogs.</summary>
public enum SPREADENFO
{
    CONST_LBL_TOTAL_WITHOUT_TAXES = 10,
    CONST_LBL_PREVIOUS_TOTAL_PRICE = 11,
    CONST_LBL_TOTAL_PRICE_1 = 12,
    CONST_LBL_DISCOUNT = 13,
    CONST_LBL_DISCOUNTED_PRICE_WT = 14,
    CONST_LBL_ENFORCEMENT = 15,
    CONST_LBL_DISCOUNT_PRICE = 17,
    CONST_DLG_SPREADING_AND_ENFORCEMENT = 24,
    CONST_LBL_BTN_RESET_NUMERO = 37,
    CONST_TXT_FREE_TEXT = 1000,
    CONST_LBL_BTN_RESET_TOOLTIP = 1002,
}
