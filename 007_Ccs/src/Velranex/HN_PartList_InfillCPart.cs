/*
 * Holds a code and infill text for an entry bound for the InfillPlate table. Its detailed hash is
 * the stored hash field, and its node id comes straight from the base class.
 */
using Ccs;
namespace Velranex
{
	public class HN_PartList_InfillCPart : HN_PartList_Part
	{
		string _code;
		string hashOfPart;
		string _infillsIds;

		public override string GetDetailedHashOfPart()
		{
			return hashOfPart;
		}

		public override E_PartListTable GetTypeOfDestinationTable()
		{
			return E_PartListTable.InfillPlate;
		}

		public string Code { get { return _code; } set { _code = value; } }
		public string InfillsIds { get { return _infillsIds; } set { _infillsIds = value; } }

		public override string GetNodeId()
		{
			return base.GetNodeId();
		}
	}
}
