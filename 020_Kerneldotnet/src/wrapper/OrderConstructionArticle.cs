/*
 * Wraps a native construction article with width, height, quantity and prices, all read live from
 * the native side. Unit prices are rounded to the system currency's decimal count, and totals
 * multiply the quantity by that rounded price.
 */
using System;
using static Module1;

namespace Kernel.dotnet.wrapper
{
  [ContextClass(TranslateID = 513, DefaultLabel = "Order Construction Article")]
  public class OrderConstructionArticle : OrderArticle
  {

    [ContextProperty(TranslateID = 65, DefaultLabel = "Width")]
    public unsafe double Width => H_OrderConstructionArticle_getWidth(OrderConstructionArticlePointer());

    [ContextProperty(TranslateID = 112, DefaultLabel = "Height")]
    public unsafe double Height => H_OrderConstructionArticle_getHeight(OrderConstructionArticlePointer());

    [ContextProperty(TranslateID = 64, DefaultLabel = "Quantity")]
    public unsafe int Quantity => HP_OrderArticle_getQuantity((HP_OrderArticle*)pointer); 

    /// <summary>
    /// For quantity 3 and a rounded unit price of 10.5, the total is 31.5.
    /// </summary>
    [ContextProperty(TranslateID = 514, DefaultLabel = "Total Gross Price")]
    public double TotalGrossPrice => Quantity * UnitGrossPrice; 

    /// <summary>
    /// Reads the unit price through the permanent order article type and rounds it with
    /// Math.Round's default midpoint-to-even rule.
    /// </summary>
    [ContextProperty(TranslateID = 515, DefaultLabel = "Unit Gross Price")]
    public unsafe double UnitGrossPrice => Math.Round(HP_Util_Price2Double(HP_OrderArticle_getPrice((HP_OrderArticle*)pointer, (int)ARTICLE_PRICES_T.UNIT_PRICE)), H_Util_getSystemCurrency().ToPointer()->decimalCount); 

    [ContextProperty(TranslateID = 516, DefaultLabel = "Total Net Price")]
    public double TotalNetPrice => Quantity * UnitNetPrice; 

    [ContextProperty(TranslateID = 517, DefaultLabel = "Unit Net Price")]
    public unsafe double UnitNetPrice => Math.Round(HP_Util_Price2Double(HP_OrderArticle_getPrice((HP_OrderArticle*)pointer, (int)ARTICLE_PRICES_T.UNIT_NET_PRICE)), H_Util_getSystemCurrency().ToPointer()->decimalCount); 

    public unsafe OrderConstructionArticle(H_OrderArticle* t) : base(t) { }

    /// <summary>
    /// Reinterprets the base handle as the construction-article type for the width and height
    /// getters.
    /// </summary>
    private unsafe H_OrderConstructionArticle* OrderConstructionArticlePointer()
    {
      return (H_OrderConstructionArticle*)pointer;
    }
  }
}
