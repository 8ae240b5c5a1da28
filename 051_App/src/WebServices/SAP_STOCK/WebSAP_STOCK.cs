/*
 * Holds one static native SQLiteManager pointer, which deleteCache releases, and two helpers that
 * write stock-availability queries and responses to the debug output. deleteCache passes the
 * pointer to two Module1 routines, frees it and nulls the field. The two printers walk each header
 * and then its line items, writing one labeled line per field, and touch no shared state.
 */
using WebServices.SAP_STOCK;
using System.Collections.Generic;
using System.Diagnostics;
using DatabaseManagers;

namespace WebServices.SAP_STOCK
{
	internal class WebSAP_STOCK
	{
		/// <summary>
		/// Shared by every instance, and null means no cache is held; only deleteCache in this
		/// class changes it.
		/// </summary>
		private static unsafe SQLiteManager* _cache;

		/// <summary>
		/// Does nothing when no cache is held, so it can be called at any time.
		/// </summary>
		public static unsafe void deleteCache()
		{
			if (_cache != null)
			{
				// Module1.rp gets the pointer while _cache is still set, before the object is
				// released below.
				Module1.rp(_cache);
				SQLiteManager* ptr = _cache;
				if (ptr != null)
				{
					Module1.rk(ptr);
					Module1.@delete((void*)ptr, 40ul);
				}
				// Nulling the field makes a second call take the early exit instead of releasing
				// the same memory twice.
				_cache = null;
			}
		}

		/// <summary>
		/// Prints every query header and its lines; an empty list prints nothing, and each header's
		/// qItemList must be non-null because its Length is read before the loop.
		/// </summary>
		private void debugPrintQueryHeader(List<tStockAvailabilityHeaderQuery> queryList)
		{
			List<tStockAvailabilityHeaderQuery>.Enumerator enumerator = queryList.GetEnumerator();
			
			// MoveNext before the do-while keeps an empty list from reading Current.
			if (enumerator.MoveNext())
			{
				do
				{
					tStockAvailabilityHeaderQuery current = enumerator.Current;
					// Reset for each header, so the printed index is the line's position in its
					// own header, e.g. the first line of the second header prints qItemList[0].
					int itemIndex = 0;
					Debug.WriteLine("qDistributionChannel = " + current.qDistributionChannel);
					Debug.WriteLine("qSalesOrganization = " + current.qSalesOrganization);
					Debug.WriteLine("qSoldTo = " + current.qSoldTo);
					Debug.WriteLine("qItemList = " + current.qItemList.Length);
					tStockAvailabilityLineQuery[] qItemList = current.qItemList;
					// The do-while runs its body before testing, so without this guard an empty
					// array would read index 0 and throw.
					if (0 < qItemList.Length)
					{
						do
						{
							tStockAvailabilityLineQuery item = qItemList[itemIndex];
							Debug.WriteLine("qItemList[" + itemIndex + "]->qIdItem = " + item.qIdItem);
							Debug.WriteLine("qItemList[" + itemIndex + "]->qReference = " + item.qReference);
							Debug.WriteLine("qItemList[" + itemIndex + "]->qSurfaceFinish = " + item.qSurfaceFinish);
							Debug.WriteLine("qItemList[" + itemIndex + "]->qSurfaceFinishExt = " + item.qSurfaceFinishExt);
							Debug.WriteLine("qItemList[" + itemIndex + "]->qSurfaceFinishInt = " + item.qSurfaceFinishInt);
							decimal quantityRequested = item.qQuantityRequested;
							Debug.WriteLine("qItemList[" + itemIndex + "]->qQuantityRequested = " + quantityRequested);
							Debug.WriteLine("qItemList[" + itemIndex + "]->qPackage = " + item.qPackage);
							Debug.WriteLine("qItemList[" + itemIndex + "]->qUnitOfMesure = " + item.qUnitOfMesure);
							Debug.WriteLine("qItemList[" + itemIndex + "]->qItemLength = " + item.qItemLength);
							itemIndex++;
						}
						while (itemIndex < qItemList.Length);
					}
				}
				while (enumerator.MoveNext());
			}
		}

		/// <summary>
		/// Same walk over a response; StockAvailabilityResponseList and each header's ItemList must
		/// be non-null.
		/// </summary>
		private void debugPrintQueryResponse(tStockAvailabilityResponse queryList)
		{
			tStockAvailabilityHeaderResponse[] stockAvailabilityResponseList = queryList.StockAvailabilityResponseList;

			int headerIndex = 0;
			// Guards the body-first loop against an empty header array.
			if (0 < stockAvailabilityResponseList.Length)
			{
				do
				{
					tStockAvailabilityHeaderResponse header = stockAvailabilityResponseList[headerIndex];
					Debug.WriteLine("qDistributionChannel = " + header.DistributionChannel);
					Debug.WriteLine("qSalesOrganization = " + header.SalesOrganization);
					Debug.WriteLine("qSoldTo = " + header.SoldTo);
					Debug.WriteLine("qItemList = " + header.ItemList.Length);
					tStockAvailabilityLineResponse[] itemList = header.ItemList;

					int itemIndex = 0;
					if (0 < itemList.Length)
					{
						do
						{
							tStockAvailabilityLineResponse item = itemList[itemIndex];
							// Labels use the line's IdItem, not its position, so a line with
							// IdItem 10 prints qItemList[10] and duplicate ids print identical
							// labels.
							Debug.WriteLine("qItemList[" + item.IdItem + "]->IdItem = " + item.IdItem);
							Debug.WriteLine("qItemList[" + item.IdItem + "]->Reference = " + item.Reference);
							Debug.WriteLine("qItemList[" + item.IdItem + "]->SurfaceFinish = " + item.SurfaceFinish);
							Debug.WriteLine("qItemList[" + item.IdItem + "]->SurfaceFinishExt = " + item.SurfaceFinishExt);
							Debug.WriteLine("qItemList[" + item.IdItem + "]->SurfaceFinishInt = " + item.SurfaceFinishInt);
							decimal quantityRequested = item.QuantityRequested;
							Debug.WriteLine("qItemList[" + item.IdItem + "]->QuantityRequested = " + quantityRequested);
							Debug.WriteLine("qItemList[" + item.IdItem + "]->Package = " + item.Package);
							Debug.WriteLine("qItemList[" + item.IdItem + "]->UnitOfMesure = " + item.UnitOfMesure);
							Debug.WriteLine("qItemList[" + item.IdItem + "]->ItemLength = " + item.ItemLength);
							Debug.WriteLine("qItemList[" + item.IdItem + "]->ErrorCode = " + item.ErrorCode);
							Debug.WriteLine("qItemList[" + item.IdItem + "]->IsAvailable = " + item.IsAvailable);
							Debug.WriteLine("qItemList[" + item.IdItem + "]->IsError = " + item.IsError);
							itemIndex++;
						}
						while (itemIndex < itemList.Length);
					}
					headerIndex++;
				}
				while (headerIndex < stockAvailabilityResponseList.Length);
			}
		}

		/// <summary>
		/// Static count of minutes, initialised to 60 and shared by every instance.
		/// </summary>
		private static int _cacheDelayMinutes = 60;
	}

}
