/*
 * Models a frame row of the parts list, bound for the Frames table. Duplicate copies the name,
 * infill text and stored hash into a new part, and two frames count as related when their names
 * match.
 */
using Ccs;
namespace Velranex
{
	public class HN_PartList_FramePart : HN_PartList_Part
	{
		string _name;
		string _infillsIds;
		string hashOfPart;

		public HN_PartList_FramePart() : base(piece_type.FRAME)
		{
		}

		public HN_PartList_FramePart(HN_PartList_FramePart src) : base(src)
		{
			_name = src._name;
			_infillsIds = src._infillsIds;
			hashOfPart = src.hashOfPart;
		}

		public override string GetDetailedHashOfPart()
		{
			return hashOfPart;
		}

		public override HN_PartList_Part Duplicate()
		{
			return new HN_PartList_FramePart(this);
		}

		public override E_PartListTable GetTypeOfDestinationTable()
		{
			return E_PartListTable.Frames;
		}

		/// <summary>
		/// A part of another data type is unrelated. After that check the cast is taken to succeed,
		/// and equal names mean related, including both names being null.
		/// </summary>
		public override bool IsPartRelatedToPart(HN_PartList_Part part)
		{
			if (part.GetPartsListDataType() != GetPartsListDataType())
				return false;

			return (part as HN_PartList_FramePart)._name == _name;
		}

		public string Name { get { return this._name; } set { this._name = value; } }
		public string Infills { get { return this._infillsIds; } set { this._infillsIds = value; } }
	}
}
