/*
 * Models an article sold by length, sent to a table chosen per part. TryAcumulatePart merges parts
 * that match on article, description, length within 0.001, finish, availability and table; it sums
 * quantity and price and joins differing allocation texts with newlines. IsPartRelatedToPart
 * matches parts with the same article and table that share a piece id, while IsEqual compares
 * every field. The Allocations property turns those newlines into spaces.
 */
using Ccs;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Velranex
{
	public class HN_PartList_LengthArticlePart : HN_PartList_Part
	{
		string _article;
		string _description;
		double _length;
		int _quantity;
		double _price;
		/// <summary>
		/// Read only by GetPrice. When this is false, the displayed price is empty even if _price
		/// holds a sum.
		/// </summary>
		bool _isPriceExists;
		string _surfaceFinish;
		string _availability;
		string _allocations;

		/// <summary>
		/// Returns the raw allocation text with its newline separators still in it, unlike the
		/// Allocations property.
		/// </summary>
		private string AllocationsWithNewLineSeparator() {
			return _allocations;
		}

		string hashOfPart;
		List<string> lengthPieceIds;
		E_PartListTable partsListTable;

		public HN_PartList_LengthArticlePart() : base(piece_type.LENGTH)
		{
			lengthPieceIds = new List<string>();
		}

		public HN_PartList_LengthArticlePart(HN_PartList_LengthArticlePart src) : base(src)
		{
			_isPriceExists = src._isPriceExists;
			_article = src._article;
			_description = src._description;
			_length = src._length;
			_quantity = src._quantity;
			_price = src._price;
			_surfaceFinish = src._surfaceFinish;
			_availability = src._availability;
			_allocations = src._allocations;
			hashOfPart = src.hashOfPart;
			partsListTable = src.partsListTable;
			lengthPieceIds = new List<string>();
			foreach (string s in src.lengthPieceIds)
				lengthPieceIds.Add(s);
		}

		public override HN_PartList_Part Duplicate()
		{
			return new HN_PartList_LengthArticlePart(this);
		}

		/// <summary>
		/// The data type check comes first because the cast below relies on it.
		/// </summary>
		public override bool TryAcumulatePart(HN_PartList_Part partToAcumulate)
		{
			if (partToAcumulate.GetPartsListDataType() != GetPartsListDataType())
				return false;

			HN_PartList_LengthArticlePart part = (HN_PartList_LengthArticlePart)partToAcumulate;

			if (_article != part._article)
				return false;

			if (_description != part._description)
				return false;

			if (!LengthEqual(_length, part._length, 0.001))
				return false;

			if (_surfaceFinish != part._surfaceFinish)
				return false;

			if (_availability != part._availability)
				return false;

			if (partsListTable != part.partsListTable)
				return false;

			// Example: quantities 2 and 3 with prices 10.00 and 15.00 leave this part at 5 and
			// 25.00, and the other part is left unchanged.
			_quantity = part._quantity + _quantity;
			_price = part._price + _price;

			// Empty or whitespace allocations take the other part's text. Differing text is
			// appended after a newline, and identical text is kept once. Only the whole string is
			// compared, so "A" merged with "B" gives "A\nB", and "B" merged again gives "A\nB\nB".
			if (string.IsNullOrWhiteSpace(_allocations))
				_allocations = part._allocations;
			else if (_allocations.Equals(part._allocations) == false)
			{
				_allocations = _allocations + "\n" + part._allocations;
			}

			return true;
		}

		/// <summary>
		/// Joins the data type, the table and the article with "::". For example, type 1, table 0
		/// and article X give "1::0::X". Description, length and finish are not part of this key.
		/// </summary>
		public override string GetSimpleHashOfPart()
		{
			int tableType = (int)partsListTable;
			int type = (int)GetPartsListDataType();
			string idArticlo = _article;

			return type.ToString() + "::" + tableType.ToString() + "::" + idArticlo;
		}

		public override string GetDetailedHashOfPart()
		{
			return hashOfPart;
		}

		public override E_PartListTable GetTypeOfDestinationTable()
		{
			return partsListTable;
		}

		/// <summary>
		/// Requires the same data type, article and destination table, then returns true at the
		/// first piece id that both parts hold.
		/// </summary>
		public override bool IsPartRelatedToPart(HN_PartList_Part part)
		{
			if (part.GetPartsListDataType() != GetPartsListDataType())
				return false;

			HN_PartList_LengthArticlePart lenArtPart = part as HN_PartList_LengthArticlePart;

			if (lenArtPart._article != _article)
				return false;

			if (!(lenArtPart.GetTypeOfDestinationTable() == GetTypeOfDestinationTable()))
				return false;

			foreach (string s in lengthPieceIds)
			{
				if (lenArtPart.lengthPieceIds.Contains(s))
					return true;
			}

			return false;
		}

		/// <summary>
		/// Length and price must match within 0.001 and the other fields must match exactly. The
		/// piece id lists must also be in the same order, so ids a,b against b,a are unequal.
		/// </summary>
		public override bool IsEqual(HN_PartList_Part part)
		{
			if (part.GetPartsListDataType() != GetPartsListDataType())
				return false;

			HN_PartList_LengthArticlePart lenArtPart = part as HN_PartList_LengthArticlePart;

			if (!LengthEqual(_length, lenArtPart._length, 0.001))
				return false;
			if (!LengthEqual(_price, lenArtPart._price, 0.001))
				return false;
			if (_article == lenArtPart._article && _description == lenArtPart._description && _quantity == lenArtPart._quantity &&
				_surfaceFinish == lenArtPart._surfaceFinish && _availability == lenArtPart._availability &&
				_allocations == lenArtPart._allocations && hashOfPart == lenArtPart.hashOfPart && lengthPieceIds.Count == lenArtPart.lengthPieceIds.Count &&
				partsListTable == lenArtPart.partsListTable)
			{
				if (lengthPieceIds.Count > 0)
				{
					for (int i = 0; i < lengthPieceIds.Count; i++)
					{
						if (lengthPieceIds[i] != lenArtPart.lengthPieceIds[i])
							return false;
					}
				}

				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// Uses a strict comparison. For example, 1000.0 and 1000.0005 are equal within 0.001,
		/// while 1000.0 and 1000.002 are not.
		/// </summary>
		static bool LengthEqual(double a, double b, double tolerance)
		{
			return Math.Abs(a - b) < tolerance;
		}

		/// <summary>
		/// The price with two decimals, or empty when the article has none.
		/// </summary>
		string GetPrice()
		{
			return _isPriceExists ? _price.ToString("0.00") : "";
		}

		public string Article { get { return this._article; } set { this._article = value; } }
		public string Description { get { return this._description; } set { this._description = value; } }
		public double Length { get { return this._length; } set { this._length = value; } }
		public int Quantity { get { return this._quantity; } set { this._quantity = value; } }
		public string Price { get { return GetPrice(); } }
		public string SurfaceFinish { get { return this._surfaceFinish; } set { this._surfaceFinish = value; } }
		public string Availability { get { return this._availability; } set { this._availability = value; } }
		/// <summary>
		/// The getter replaces the newline separators added by TryAcumulatePart with spaces, and
		/// returns an empty string for null or empty text. The setter stores text unchanged.
		/// </summary>
		public string Allocations {
			get {
				if (string.IsNullOrEmpty(_allocations))
					return "";
				else
					return _allocations.Replace("\n", " ");
			}
			set { this._allocations = value; }
		}
	}
}
