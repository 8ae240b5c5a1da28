/*
 * Models an infill plate entry whose identity is a list of infill id strings. Two parts relate
 * when their id lists share any string. A raw infill id pointer can also be tested against the
 * list after GetInfillIdString turns it into its string form.
 */
using Ccs;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Velranex
{
	public class HN_PartList_InfillPart : HN_PartList_Part
	{
		string _code;
		string _infillsIds;
		string hashOfPart;
		List<string> infillIds;

		/// <summary>
		/// Copies the id list element by element, so the duplicate can change its own list without
		/// affecting the source.
		/// </summary>
		public HN_PartList_InfillPart(HN_PartList_InfillPart src) : base(src)
		{
			_code = src._code;
			_infillsIds = src._infillsIds;
			hashOfPart = src.hashOfPart;
			infillIds = new List<string>();
			foreach (string s in src.infillIds)
				infillIds.Add(s);
		}

		public override string GetSimpleHashOfPart()
		{
			return hashOfPart;
		}

		public override string GetDetailedHashOfPart()
		{
			return hashOfPart;
		}

		public override HN_PartList_Part Duplicate()
		{
			return new HN_PartList_InfillPart(this);
		}

		public override E_PartListTable GetTypeOfDestinationTable()
		{
			return E_PartListTable.InfillPlate;
		}

		/// <summary>
		/// Scans this part's ids and returns true at the first one found in the other part's list.
		/// An empty list here means unrelated.
		/// </summary>
		public override bool IsPartRelatedToPart(HN_PartList_Part part)
		{
			if (part.GetPartsListDataType() != GetPartsListDataType())
				return false;

			HN_PartList_InfillPart infillPart = part as HN_PartList_InfillPart;
			foreach (string s in infillIds)
			{
				if (infillPart.infillIds.Contains(s))
					return true;
			}

			return false;
		}

		public unsafe bool IsInfillIdRelatedToPart(H_InfillId* infillId)
		{
			return infillIds.Contains(GetInfillIdString(infillId));
		}
		

		public string Code { get { return this._code; } set { this._code = value; } }
		public string InfillsIds { get { return this._infillsIds; } set { this._infillsIds = value; } }

		public override string GetNodeId()
		{
			return "";
		}
	}
}
