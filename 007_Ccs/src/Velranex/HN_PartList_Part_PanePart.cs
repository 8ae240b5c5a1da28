/*
 * Defines a comparable pairing of a number with display text, then a glass pane part that uses it
 * for width and height. Panes merge when description, composition, width and height all match;
 * quantities are summed and differing infill texts are joined with newlines. GetListOfValues hands
 * the glass table its column keys and display values, and two panes relate when their stored
 * hashes match.
 */
using Ccs;
using System;
using System.Collections.Generic;

namespace Velranex
{
	/// <summary>
	/// Ordering uses the number alone, while Equals needs both number and text to match. So 10 with
	/// text "10 mm" and 10 with text "1 cm" compare as 0 yet are not equal.
	/// </summary>
	public class HN_StringWithDoubleValueComparable : IComparable
	{
		double _value;
		string _text;

		public HN_StringWithDoubleValueComparable(HN_StringWithDoubleValueComparable src)
		{
			_value = src._value;
			_text = src._text;
		}

		public HN_StringWithDoubleValueComparable(double value, string text)
		{
			_value = value;
			_text = text;
		}

		public virtual int CompareTo(object toCompare)
		{
			HN_StringWithDoubleValueComparable another = toCompare as HN_StringWithDoubleValueComparable;
			double otherValue = another._value;

			if (_value < otherValue)
				return -1;
			else if (_value == otherValue)
				return 0;
			else
				return 1;
		}

		public override string ToString()
		{
			return _text;
		}

		/// <summary>
		/// A null argument, or one of another type, is unequal.
		/// </summary>
		public override bool Equals(object o)
		{
			HN_StringWithDoubleValueComparable another = o as HN_StringWithDoubleValueComparable;

			if (another == null)
				return false;

			return (another._value == _value && another._text == _text);
		}
	}

	public class HN_PartList_PanePart : HN_PartList_Part
	{
		string _Description;
		string _Composition;
		int _Quantity;
		HN_StringWithDoubleValueComparable _Width;
		HN_StringWithDoubleValueComparable _Height;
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

		public HN_PartList_PanePart() : base(piece_type.PANE)
		{
		}

		public HN_PartList_PanePart(HN_PartList_PanePart src) : base(src)
		{
			_Description = src._Description;
			_Composition = src._Composition;
			_Quantity = src._Quantity;
			_Width = src._Width;
			_Height = src._Height;
			_infillsIds = src._infillsIds;
			hashOfPart = src.hashOfPart;
		}

		/// <summary>
		/// Width and height are compared through the comparable's Equals, so both number and text
		/// must match. Example: panes with quantities 1 and 2 and infills "A" and "B" become
		/// quantity 3 with "A\nB"; equal infill texts are kept once.
		/// </summary>
		public override bool TryAcumulatePart(HN_PartList_Part partToAcumulate)
		{
			if (partToAcumulate.GetPartsListDataType() != GetPartsListDataType())
				return false;

			HN_PartList_PanePart part = (HN_PartList_PanePart)partToAcumulate;

			if (_Description != part._Description)
				return false;

			if (_Composition != part._Composition)
				return false;

			if (_Width.Equals(part._Width) == false)
				return false;

			if (_Height.Equals(part._Height) == false)
				return false;

			_Quantity = part._Quantity + _Quantity;
			if (_infillsIds.Equals(part._infillsIds) == false)
			{
				_infillsIds = _infillsIds + "\n" + part._infillsIds;
			}

			return true;
		}

		public override HN_PartList_Part Duplicate()
		{
			return new HN_PartList_PanePart(this);
		}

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
			return E_PartListTable.Glasses;
		}

		/// <summary>
		/// Yields six pairs in the order Description, Composition, Quantity, Width, Height,
		/// Infills. Each first item matches a column key of the Glasses table. Width and height
		/// appear as their text, not their number, and the infill text keeps its newlines here.
		/// </summary>
		public override List<Tuple<string, string>> GetListOfValues()
		{
			List<Tuple<string, string>> columnNameValueList = new List<Tuple<string, string>>();

			string infills = _infillsIds;
			HN_StringWithDoubleValueComparable altura = _Height;
			HN_StringWithDoubleValueComparable anchura = _Width;
			string cantidad = _Quantity.ToString();
			string composicion = _Composition;
			string descripcion = _Description;

			columnNameValueList.Add(new Tuple<string, string>("Description", descripcion));
			columnNameValueList.Add(new Tuple<string, string>("Composition", composicion));
			columnNameValueList.Add(new Tuple<string, string>("Quantity", cantidad));
			columnNameValueList.Add(new Tuple<string, string>("Width", anchura.ToString()));
			columnNameValueList.Add(new Tuple<string, string>("Height", altura.ToString()));
			columnNameValueList.Add(new Tuple<string, string>("Infills", infills));

			return columnNameValueList;
		}

		/// <summary>
		/// Compares the stored detailed hashes, so two panes relate only when both hashes are equal
		/// strings or both are null.
		/// </summary>
		public override bool IsPartRelatedToPart(HN_PartList_Part part)
		{
			if (part.GetPartsListDataType() != GetPartsListDataType())
				return false;

			return part.GetDetailedHashOfPart() == GetDetailedHashOfPart();
		}

		public string Description { get { return this._Description; } set { this._Description = value; } }
		public string Composition { get { return this._Composition; } set { this._Composition = value; } }
		/// <summary>
		/// Read-only here: within this class, _Quantity changes only in the copy constructor and in
		/// TryAcumulatePart.
		/// </summary>
		public string Quantity { get { return this._Quantity.ToString(); } }
		public HN_StringWithDoubleValueComparable Width { get { return this._Width; } set { this._Width = value; } }
		public HN_StringWithDoubleValueComparable Height { get { return this._Height; } set { this._Height = value; } }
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
