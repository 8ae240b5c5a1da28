/*
 * Models an article counted by pieces, sent to a table chosen per part. Parts merge when table,
 * description, article, finish and availability match; quantity and total price are summed and
 * differing infill texts are joined with newlines. GetListOfValues supplies display pairs keyed
 * like the columns of the piece accessory and fittings tables, and parts relate by article alone.
 */
using Ccs;
using System;
using System.Collections.Generic;

namespace Velranex
{
	public class HN_PartList_PieceArticlePart : HN_PartList_Part
	{
		string _article;
		string _description;
		int _quantity;
		string _surfaceFinish;
		double _price;
		string _availability;
		string _infillsIds;
		/// <summary>
		/// Returns the raw infill text with its newline separators still in it, unlike the Infills
		/// property.
		/// </summary>
		private string InfillsIdsWithNewLineSeparator()
		{
			return _infillsIds;
		}
		string hashOfPart;
		E_PartListTable partsListTable;

		public HN_PartList_PieceArticlePart() : base(piece_type.PIECE)
		{
		}

		/// <summary>
		/// The total price with two decimals.
		/// </summary>
		string GetPrice()
		{
			return _price.ToString("0.00");
		}

		public HN_PartList_PieceArticlePart(HN_PartList_PieceArticlePart src) : base(src)
		{
			_article = src._article;
			_description = src._description;
			_surfaceFinish = src._surfaceFinish;
			_availability = src._availability;
			_quantity = src._quantity;
			_price = src._price;
			_infillsIds = src._infillsIds;
			partsListTable = src.partsListTable;
			hashOfPart = src.hashOfPart;
		}

		/// <summary>
		/// The type check comes first so the cast below is valid. Unlike the length article, no
		/// length is compared. Example: 4 pieces at 8.00 and 6 pieces at 12.00 merge into 10 pieces
		/// at 20.00.
		/// </summary>
		public override bool TryAcumulatePart(HN_PartList_Part partToAcumulate)
		{
			if (partToAcumulate.GetPartsListDataType() != GetPartsListDataType())
				return false;

			HN_PartList_PieceArticlePart part = (HN_PartList_PieceArticlePart)partToAcumulate;

			if (partsListTable != part.partsListTable)
				return false;

			if (_description != part._description)
				return false;

			if (_article != part._article)
				return false;

			if (_surfaceFinish != part._surfaceFinish)
				return false;

			if (_availability != part._availability)
				return false;

			if (_surfaceFinish != part._surfaceFinish)
				return false;

			if (_availability != part._availability)
				return false;

			_quantity = part._quantity + _quantity;
			_price = part._price + _price;
			// Infill texts are compared whole. "A" merged with "B" gives "A\nB", and merging "B"
			// again yields "A\nB\nB", because the joined text no longer equals "B".
			if (!_infillsIds.Equals(part._infillsIds))
			{
				_infillsIds = _infillsIds + "\n" + part._infillsIds;
			}

			return true;
		}

		public override HN_PartList_Part Duplicate()
		{
			return new HN_PartList_PieceArticlePart(this);
		}

		/// <summary>
		/// The simple hash and the detailed hash are the same stored value here.
		/// </summary>
		public override string GetSimpleHashOfPart()
		{
			return hashOfPart;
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
		/// Returns seven pairs whose first items are the column keys Article, Description,
		/// Quantity, SurfaceFinish, TotalPrice, Availability and Infills. The price is formatted
		/// with two decimals by GetPrice.
		/// </summary>
		public override List<Tuple<string, string>> GetListOfValues()
		{
			List<Tuple<string, string>> columnNameValueList = new List<Tuple<string, string>>();

			string infills = _infillsIds;
			string disponibilidad = _availability;
			string precio = GetPrice();
			string acabado = _surfaceFinish;
			int cantidad = _quantity;
			string descripcion = _description;
			string articulo = _article;

			columnNameValueList.Add(new Tuple<string, string>("Article", articulo));
			columnNameValueList.Add(new Tuple<string, string>("Description", descripcion));
			columnNameValueList.Add(new Tuple<string, string>("Quantity", cantidad.ToString()));
			columnNameValueList.Add(new Tuple<string, string>("SurfaceFinish", acabado));
			columnNameValueList.Add(new Tuple<string, string>("TotalPrice", precio));
			columnNameValueList.Add(new Tuple<string, string>("Availability", disponibilidad));
			columnNameValueList.Add(new Tuple<string, string>("Infills", infills));

			return columnNameValueList;
		}

		/// <summary>
		/// Parts of the same data type with equal articles are related, whatever their table or
		/// finish.
		/// </summary>
		public override bool IsPartRelatedToPart(HN_PartList_Part part)
		{
			if (part.GetPartsListDataType() != GetPartsListDataType())
				return false;

			return (part as HN_PartList_PieceArticlePart)._article == _article;
		}

		public string Article { get { return this._article; } set { this._article = value; } }
		public string Description { get { return this._description; } set { this._description = value; } }
		public int Quantity { get { return this._quantity; } set { this._quantity = value; } }
		public string SurfaceFinish { get { return this._surfaceFinish; } set { this._surfaceFinish = value; } }
		public string TotalPrice { get { return this.GetPrice(); } }
		public string Availability { get { return this._availability; } set { this._availability = value; } }
		/// <summary>
		/// The getter replaces the newline separators added by TryAcumulatePart with spaces, and
		/// returns an empty string for null or empty text.
		/// </summary>
		public string Infills {
			get {
				if (string.IsNullOrEmpty(_infillsIds))
					return "";
				else
					return _infillsIds.Replace("\n", " ");
			}
			set { this._infillsIds = value; }
		}
	}
}
