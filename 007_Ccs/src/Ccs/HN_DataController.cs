using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Kernel.dotnet.Database;

#pragma warning disable CS0169 //Field never used.
#pragma warning disable CS0414 //Field assigned but value never used.
namespace Ccs
{
	/// <summary>
	/// Links, removes and moves job objects between groups, phases and the job, holding database
	/// locks while a group is rewritten.
	/// </summary>
	partial class HN_DataController
	{
		/// <summary>
		/// Returns false only when a group being linked cannot be locked or already contains the
		/// destination group, so linking would nest it inside itself. In both cases the destination
		/// group is closed first. When the destination lock fails, this still returns true.
		/// </summary>
		private static bool Lock(List<HN_EditedObject> items, HN_Group group, HN_PtObjectList locked)
		{
			// Set locking for the Destination Group
			if (group.LockDB(4116, locked) == E_DB_ACCESS.E_DB_ACCESS_OK)
			{

				// Check the Source Group for circular dependancy; if the passed group is contained in the source group
				// this would create a circular dependancy, which is not allowed

				foreach (HN_EditedObject item in items)
				{
					if (item.TypeObject == CCS_pt_type.E_GRP)
					{
						if (item.LockDBGroup(2100, locked) != E_DB_ACCESS.E_DB_ACCESS_OK)
						{
							group.CloseCCSObject();
							return false;
						}

						// The check is recursive, so a destination nested at any depth inside the
						// moved group is refused.
						if (item.Contains(group, true))
						{
							HN_Translation translationHN = new HN_Translation("HN_MANAGER");
							MessageBox.Show(
								translationHN.Get(41, "__Circular dependencies cannot be created!"),
								translationHN.Get(42, "__Process aborted"),
								MessageBoxButtons.OK,
								MessageBoxIcon.Hand);
							group.CloseCCSObject();
							return false;
						}
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Deletes the links from the source group and saves it in one open/save/close cycle. When
		/// the group cannot be opened for writing, nothing is removed and nothing is reported.
		/// </summary>
		public static void Remove(List<HN_EditedObject> items, HN_Group sourceGroup)
		{
			// If no actual objects are passed, pass silently.
			if (items.Count == 0)
			{
				return;
			}

			// Source Group needs to be completely updated during operation.
			// Thus we lock the source group to read and write. If it can't
			// Lock source group to read and write, we cannot remove the items
			if (sourceGroup.OpenCCSObjectFromDB(true) == E_DB_ACCESS.E_DB_ACCESS_OK)
			{
				sourceGroup.ReadPropertyFromCCSObject();

				foreach (HN_EditedObject item in items)
				{
					// This will delete the Link to the Item in the Group
					sourceGroup.DeleteLinkInGroup(item);
				}
				// Save the Group to DB
				sourceGroup.InternalSave();

				// Unlock the CCS
				sourceGroup.CloseCCSObject();
			}
		}

		/// <summary>
		/// Returns only the items the destination group actually accepted; an empty list means
		/// nothing was linked.
		/// </summary>
		public static List<HN_EditedObject> CreateLink(List<HN_EditedObject> items, HN_Group destGroup, int index)
		{

			HN_PtObjectList pLocked = null;
			int i;

			List<HN_EditedObject> toReturn = new List<HN_EditedObject>();

			if (items.Count == 0)
			{
				return toReturn;
			}

			// Lock the Destination group for writing mode and check whether the operation is desired.
			using (pLocked = new HN_PtObjectList())
			{

				if (!Lock(items, destGroup, pLocked))
				{
					Module1.UnlockDB(pLocked);
					return toReturn;
				}

				// Open Destination group
				if (destGroup.OpenCCSObjectFromDB(true) != E_DB_ACCESS.E_DB_ACCESS_OK)
				{
					// The lock taken in Lock must be released on this early exit too; the normal
					// path releases it after closing the group.
					Module1.UnlockDB(pLocked);
					return toReturn;
				}

				// First read new information from database.
				destGroup.ReadPropertyFromCCSObject();

				// An out-of-range index, including -1, means append at the end. With 4 children,
				// index 9 becomes 4.
				if (index < 0 || index > destGroup.Count())
					index = destGroup.Count();

				//START Change visualization in view
				//we have to do the add in Reverse order
				// because CHLST_Insert addes all element with the same index so if fe. we insert socket and window in the same
				//case  and we insert 1 foam before socket:
				//insert at 1 * foam     index to insert = 1;
				//insert at 2   socket   index to insert = 1;
				//insert at 3   window   index to insert = 1;
				//result <--> window socket foam
				//
				//THE REVERSE WAY
				//insert at window next index
				// at nothing  foam     index to insert = 1;
				// at nothing  socket   index to insert = 1;
				// at 1        window   index to insert = 1;
				//result-->is the same NICE
				i = items.Count;

				// Walks the items from last to first so repeated inserts at the same index keep
				// their original order.
				if (i != 0)
				{
					do
					{
						--i;
						if (destGroup.InsertAt(items[i], index, ""))
							toReturn.Add(items[i]);
					} while (i != 0);
				}

				destGroup.InternalSave();
				destGroup.CloseCCSObject();

				// Unlock DB group
				Module1.UnlockDB(pLocked);
			}

			return toReturn;
		}

		/// <summary>
		/// Moves items and phases to a phase, or to the job level when destPhase is null. The index
		/// is clamped first, then adjusted as each object is taken out.
		/// </summary>
		public static void Move(List<HN_EditedObject> items, HN_Job sourceJob, HN_Phase destPhase, int index)
		{

			int count;
			HN_EditedObject current;
			HN_Item item;

			List<HN_Item> itemsOfPhaseToMove;

			if (destPhase != null)
			{
				if (index < 0 || index > destPhase.Count)
					index = destPhase.Count;
			}
			else
			{
				if (index < 0 || index > sourceJob.GetLastChildIndex())
					index = sourceJob.GetLastChildIndex();
			}

			// Works from the last selected object backwards so repeated appends at the same index
			// keep the selection order.
			for (count = items.Count - 1; count >= 0; count--)
			{
				current = items[count];

				// Check for plain item.
				if (current.TypeObject == CCS_pt_type.E_ITM)
				{
					item = current as HN_Item;
					if (item != null)
					{
						HN_Phase source = item.Phase;
						if (source != null)
						{
							// Item has a parent
							if (source == destPhase && sourceJob.JobItemList.IndexOf(item) - sourceJob.JobItemList.IndexOf(source) < index)
								--index;

							source.Extract(item);
						}
						else
						{
							//SourceJob;

							if (destPhase == null && sourceJob.GetChildIndex(item) < index)
								--index;

							sourceJob.Extract(item);
						}

						if (destPhase != null)
						{
							// insert Item in new phase
							destPhase.Append(item, index);
						}
						else
						{
							// insert Item Job
							sourceJob.Append(item, index);
						}
					}

					// Check for Phase object.
				}
				else if (current.TypeObject == CCS_pt_type.E_PHA)
				{
					HN_Phase phase = current as HN_Phase;
					if (phase != null)
					{
						if (sourceJob.GetChildIndex(phase) < index)
							--index;

						//Collect child items of phase.
						itemsOfPhaseToMove = new List<HN_Item>();

						// Child items are matched by PhaseId across the whole job list. They are
						// collected before the phase is extracted and are appended to it again
						// afterwards.
						foreach (HN_EditedObject obj in sourceJob.JobItemList)
						{
							//A1639 M2024
							if (obj.TypeObject == CCS_pt_type.E_ITM)
							{
								HN_Item item2 = (HN_Item)obj;
								if (item2.PhaseId == phase.PhaseId)
								{
									itemsOfPhaseToMove.Add(item2);
								}
							}
						}


						sourceJob.Extract(phase);

						sourceJob.Append(phase, index);

						// The children are re-appended at 0, 1, 2 and so on, in the order they had
						// in the job list.
						int insertAt = 0;

						//Insert all child items of phase in new phase again.
						foreach (HN_Item movedItem in itemsOfPhaseToMove)
						{
							int ind = insertAt++;
							phase.Append(movedItem, ind);

							// extract of item and inserting appends the item on the end of the item list (item gets active), which is not desired for inserting
							// with append the list will be inserted in correct order!
						}
					}
				}

			}
		}
	}
}
#pragma warning restore CS0414 //Field assigned but value never used.
#pragma warning restore CS0169 //Field never used.
