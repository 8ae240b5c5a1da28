/*
 * Exposes a native order handle as a context class. Addresses and article lists are fetched from
 * the native side on first read and cached in fields. Prices, weights, counts and the type are
 * read live on every access. ReleaseComponents releases only the wrappers that the cache getters
 * have created. It leaves the order's own handle alone.
 */
using System;
using System.Collections.Generic;
using static Module1;

namespace Kernel.dotnet.wrapper
{
  [ContextClass(TranslateID = 490, DefaultLabel = "Order")]
  public partial class Order : IEntryPoint
  {
    /// <summary>
    /// Set once by the constructor; every property and cache getter reads the native order through
    /// it.
    /// </summary>
    private unsafe H_OrderNew* pointer;
    private Address _supplierAddress;
    private Address _deliveryAddress;
    /// <summary>
    /// Stays false until DeliveryAddress has been read once; ReleaseComponents uses it to decide
    /// whether the delivery address wrapper is released.
    /// </summary>
    private bool _isDeliveryAddressStored;
    private List<OrderPieceArticle> _fittingsArticles;
    private List<OrderPieceArticle> _pieceArticles;
    private List<OrderPieceArticle> _addPieceArticles;
    private List<OrderLengthArticle> _lengthArticles;
    private List<OrderLengthArticle> _addLengthArticles;
    private List<OrderLengthArticle> _profiles;
    private List<OrderVulcanizedFrameArticle> _vulcanizedFrames;
    private List<OrderFixedGlazingArticle> _fixedGlazings;
    private List<OrderMetalSheetArticle> _metalSheets;
    private List<OrderConstructionArticle> _construction_article;
    private List<OrderOrigin> _origins;
    private List<Order> _subOrders;

    /// <summary>
    /// Looks up the supplier address by its id on first read and keeps it; ReleaseComponents
    /// releases it if it was loaded.
    /// </summary>
    [ContextProperty(TranslateID = 395, DefaultLabel = "Supplier Address")]public unsafe Address SupplierAddress {get {if (_supplierAddress == null) _supplierAddress = Address.GetAddressByID((DbIdHandle*)H_OrderNew_getSupplierAddressId(pointer)); return _supplierAddress; } }

    [ContextProperty(TranslateID = 491, DefaultLabel = "Delivery Address")]
    public unsafe Address DeliveryAddress {
      get {
        // The first read tries the address record by id. If no record is found, it builds an
        // Address from the delivery address held in the order itself.
        if (_deliveryAddress == null) {
          bool addressExists;
          _deliveryAddress = Address.GetAddressByID((DbIdHandle*)H_OrderNew_getDelivryAddressId(pointer));
          // Records whether the id lookup succeeded, so only an address found by id counts as
          // stored.
          _isDeliveryAddressStored = (addressExists = _deliveryAddress != null) ? true : false;
          if (!addressExists) _deliveryAddress = new Address(H_OrderNew_getDeliveryAddress(pointer));
        }
        return _deliveryAddress; }
    }

    [ContextProperty(TranslateID = 492, DefaultLabel = "Is Delivery address stored?")]
    public bool IsDeliveryAddressStored => _isDeliveryAddressStored; 

    [ContextProperty(TranslateID = 493, DefaultLabel = "Fittings Articles")]
    public List<OrderPieceArticle> FittingsArticles {
      // Like every article list below, the list is filled on first read through the shared helper,
      // which writes into the field passed by ref.
      get {return getPieceArticles(ref _fittingsArticles, H_ResultType.FITTINGS); }
    }

    [ContextProperty(TranslateID = 228, DefaultLabel = "Piece Articles")]public List<OrderPieceArticle> PieceArticles {get {return getPieceArticles(ref _pieceArticles, H_ResultType.PIECE_ARTICLE_RESULT); } }

    [ContextProperty(TranslateID = 494, DefaultLabel = "Additional Piece Articles")]public List<OrderPieceArticle> AddPieceArticles {get {return getPieceArticles(ref _addPieceArticles, H_ResultType.ADDITIONAL_PIECE_ARTICLE_RESULT); } }

    [ContextProperty(TranslateID = 495, DefaultLabel = "Length Articles")]
    public List<OrderLengthArticle> LengthArticles {
      get {return getLengthArticles(ref _lengthArticles, H_ResultType.LENGTH_ARTICLE_RESULT); }
    }

    [ContextProperty(TranslateID = 496, DefaultLabel = "Additional Length Articles")]
    public List<OrderLengthArticle> AddLengthArticles {
      get { return getLengthArticles(ref _addLengthArticles, H_ResultType.ADDITIONAL_LENGTH_ARTICLE_RESULT); }
    }

    [ContextProperty(TranslateID = 497, DefaultLabel = "Profiles")]public List<OrderLengthArticle> Profiles {get {return getLengthArticles(ref _profiles, H_ResultType.PROFILES); } }

    /// <summary>
    /// Casts the native type integer to the enum; the value is not cached, so each read goes to the
    /// native side.
    /// </summary>
    [ContextProperty(TranslateID = 914, DefaultLabel = "Order type")]public unsafe OrderType OrderType => (OrderType)H_OrderNew_getType(pointer); 

    [ContextProperty(TranslateID = 915, DefaultLabel = "Order split type")]public unsafe OrderSplitType OrderSplitType => (OrderSplitType)H_OrderNew_getType(pointer); 

    /// <summary>
    /// The price kind is chosen by passing the enum value as an int index to the single native
    /// price getter.
    /// </summary>
    [ContextProperty(TranslateID = 418, DefaultLabel = "Gross Price")]public unsafe double GrossPrice => H_OrderNew_getPrice(pointer, (int)ORDER_PRICES_T.GROSS_PRICE); 

    [ContextProperty(TranslateID = 505, DefaultLabel = "Net Price")]public unsafe double NetPrice => H_OrderNew_getPrice(pointer, (int)ORDER_PRICES_T.NET_PRICE); 

    [ContextProperty(TranslateID = 506, DefaultLabel = "Profile Weight")]public unsafe double ProfileWeight => H_OrderNew_getProfileWeight(pointer); 

    [ContextProperty(TranslateID = 507, DefaultLabel = "Total Weight")]public unsafe double TotalWeight => H_OrderNew_getTotalWeight(pointer); 

    [ContextProperty(TranslateID = 508, DefaultLabel = "Bars Count")]public unsafe int BarsCount => H_OrderNew_getNumberOfBars(pointer); 

    [ContextProperty(TranslateID = 509, DefaultLabel = "Lines Count")]public unsafe int LinesCount => H_OrderNew_getLinesCount(pointer); 

    /// <summary>
    /// Asks for the creation date three times, once each for year, month and day, so the time of
    /// day is always midnight; out-of-range parts make the DateTime constructor throw.
    /// </summary>
    [ContextProperty(TranslateID = 510, DefaultLabel = "Creation Date")]public unsafe DateTime CreationDate => new DateTime(*H_DateTime_getYear(H_OrderNew_getCreationDate(pointer)), *H_DateTime_getMonth(H_OrderNew_getCreationDate(pointer)), *H_DateTime_getDay(H_OrderNew_getCreationDate(pointer))); 

    [ContextProperty(TranslateID = 1337, DefaultLabel = "Setup cost surcharge")]public unsafe double SetupCostSurcharge => H_OrderNew_getSetupCostSurcharge(H_OrderNew_getCosts(pointer)); 

    [ContextProperty(TranslateID = 1338, DefaultLabel = "Additional price weight")]
    public unsafe double AdditionalPriceWeight => H_OrderNew_getWeightSetupCostSurcharge(H_OrderNew_getWeightCosts(pointer)) * H_OrderNew_getAdditionalPricePerWeight(H_OrderNew_getCosts(pointer)); 

    /// <summary>
    /// A null list means its getter was never read, so no wrappers exist to release.
    /// </summary>
    private void destroyPieceArticles(List<OrderPieceArticle> list)
    {
      // Destroy all pieces in list
      if (list != null)
        foreach (OrderPieceArticle item in list) item.Release();
    }
    private void destroyLengthArticles(List<OrderLengthArticle> list)
    {
      // Destroy all lengths in list
      if (list != null)
        foreach (OrderLengthArticle item in list) item.Release();
    }

    /// <summary>
    /// Fills the cache field with the order's articles of one result type on the first read.
    /// </summary>
    private unsafe List<OrderPieceArticle> getPieceArticles(ref List<OrderPieceArticle> list, H_ResultType type)
    {
      // Null marks "not loaded yet". The count is fetched once, and each index from 0 to count−1
      // is wrapped, so a count of 3 gives articles 0, 1 and 2. An empty result still leaves a
      // non-null list, so it is not fetched again.
      if (list == null)
      {
        list = new List<OrderPieceArticle>();
        int count = H_OrderNew_getArticleCount(pointer, type);
        for (int i = 0; i < count; i++) list.Add(new OrderPieceArticle(H_OrderNew_getArticle(pointer, type, i)));
      }
      return list;
    }

    /// <summary>
    /// Same loading as getPieceArticles, but it wraps each entry as a length article.
    /// </summary>
    private unsafe List<OrderLengthArticle> getLengthArticles(ref List<OrderLengthArticle> list, H_ResultType type)
    {
      if (list == null)
      {
        list = new List<OrderLengthArticle>();
        int count = H_OrderNew_getArticleCount(pointer, type);
        for (int i = 0; i < count; i++) list.Add(new OrderLengthArticle(H_OrderNew_getArticle(pointer, type, i)));
      }
      return list;
    }

    public unsafe Order(H_OrderNew* p)
    {
        // Every cache field starts as null, so each property loads on its first read; the handle
        // is stored last.
        pointer = (H_OrderNew*)0;
        _supplierAddress = null;
        _deliveryAddress = null;
        _isDeliveryAddressStored = false;
        _fittingsArticles = null;
        _pieceArticles = null;
        _addPieceArticles = null;
        _lengthArticles = null;
        _addLengthArticles = null;
        _profiles = null;
        _vulcanizedFrames = null;
        _fixedGlazings = null;
        _metalSheets = null;
        _construction_article = null;
        _origins = null;
        _subOrders = null;
        pointer = p;
    }

    /// <summary>
    /// Releases the cached address and article wrappers. Fixed glazings, sub-orders and metal
    /// sheets get ReleaseComponents rather than Release.
    /// </summary>
    public virtual void ReleaseComponents()
    {
      _supplierAddress?.Release();
      // An address built from the order's own data is not released here.
      if (_isDeliveryAddressStored)
        _deliveryAddress?.Release();
      destroyLengthArticles(_lengthArticles);
      destroyLengthArticles(_addLengthArticles);
      destroyLengthArticles(_profiles);
      destroyPieceArticles(_fittingsArticles);
      destroyPieceArticles(_pieceArticles);
      destroyPieceArticles(_addPieceArticles);
      if (_fixedGlazings != null)
        foreach (OrderFixedGlazingArticle i in _fixedGlazings) i.ReleaseComponents();
      if (_subOrders != null)
        foreach (Order subOrder in _subOrders) subOrder.ReleaseComponents();
      if (_metalSheets != null)
        foreach (OrderMetalSheetArticle sc in _metalSheets) sc.ReleaseComponents();
    }
  }
}
