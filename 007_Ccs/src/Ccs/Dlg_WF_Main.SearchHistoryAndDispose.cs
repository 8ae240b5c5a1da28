/*
 * Part of the main ribbon form. It keeps most-recent-first histories of search, from and replace
 * texts, and mirrors each change into the observable collections of a SearchAndReplaceData so the
 * two stay in the same order. It sizes variable-height entries in the database error list box from
 * their text, and during dispose it releases the form's resources before the base form.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;
using Presentation.Winforms.Ccs;
using Presentation.Winforms.Translation;
using SearchAndReplaceData = Presentation.WPF.SearchAndReplace.SearchAndReplaceData;
using System.Runtime.ExceptionServices;

namespace Ccs
{
	public partial class Dlg_WF_Main : DevComponents.DotNetBar.RibbonForm
	{
		/// <summary>
		/// The defaults on a fresh history are match case and whole word turned on and regular
		/// expressions turned off.
		/// </summary>
		private class SearchAndReplaceHistory
		{
			public List<string> Texts;
			public List<string> Froms;
			public List<string> Replaces;
			public bool MatchCase;
			public bool MatchWholeWord;
			public bool UseRegularExpressions;

			public SearchAndReplaceHistory()
			{
				Texts = new List<string>();
				Froms = new List<string>();
				Replaces = new List<string>();
				MatchCase = true;
				MatchWholeWord = true;
				UseRegularExpressions = false;
			}

			/// <summary>
			/// Each current string from data is moved or added to the front of its history list and
			/// of the matching collection in data, and then the three search flags are copied over.
			/// </summary>
			public void Update(ref SearchAndReplaceData data)
			{
				updateList(Texts, data.Text, data.Texts);
				updateList(Froms, data.From, data.Froms);
				updateList(Replaces, data.Replace, data.Replaces);

				MatchCase = data.MatchCase;
				MatchWholeWord = data.MatchWholeWord;
				UseRegularExpressions = data.UseRegularExpressions;
				GC.KeepAlive(this);
			}

			/// <summary>
			/// Both lists must already hold the same items in the same order, because an index
			/// found in the local list is used to move the item in the model collection. Example:
			/// with [a,b,c] and "c", the index is 2 and both become [c,a,b]. A new "d" is inserted
			/// at the front of both, and a text already at index 0 changes nothing.
			/// </summary>
			private void updateList(List<string> listIHMToUpdate, string txt, ObservableCollection<string> listModelToUpdate)
			{
				int indexOfText = listIHMToUpdate.IndexOf(txt, 0);
				if (indexOfText == -1)
				{
					listIHMToUpdate.Insert(0, txt);
					listModelToUpdate.Insert(0, txt);
				}
				else if (indexOfText != 0)
				{
					listModelToUpdate.Move(indexOfText, 0);
					string tmpString = listIHMToUpdate[indexOfText];
					listIHMToUpdate.RemoveAt(indexOfText);
					listIHMToUpdate.Insert(0, tmpString);
				}
				GC.KeepAlive(this);
			}
		}

		private delegate void UpdateDatabaseDelegate();

		/// <summary>
		/// The item height is the sum of the measured heights of its newline-separated lines,
		/// rounded up. Lines of 13.6 each give 40.8 for three lines, so the height is 41. Text
		/// starting with "[StandardList]:" is measured in bold. An index out of range leaves the
		/// height unchanged.
		/// </summary>
		private void listBoxDatabaseError_MeasureItem(object sender, MeasureItemEventArgs e)
		{
			if (e.Index >= 0 && e.Index < listBoxDatabaseError.Items.Count)
			{
				string msg = listBoxDatabaseError.Items[e.Index].ToString();
				string[] numArr = msg.Split(new char[1]
				{
					'\n'
				});
				float totalHeight = 0.0f;
				int index1;
				if (msg.StartsWith("[StandardList]:"))
				{
					Font font = new Font(listBoxDatabaseError.Font, FontStyle.Bold);
					for (int index2 = 0; index2 < numArr.Length; ++index2)
						totalHeight += e.Graphics.MeasureString(numArr[index2], font).Height;
				}
				else
				{
					for (index1 = 0; index1 < numArr.Length; ++index1)
						totalHeight += e.Graphics.MeasureString(numArr[index1], listBoxDatabaseError.Font).Height;
				}
				e.ItemHeight = (int)Math.Ceiling(totalHeight);

				GC.KeepAlive(this);
			}
			else
				GC.KeepAlive(this);
		}

		/// <summary>
		/// ReleaseResources runs first when disposing, and the finally block makes sure the base
		/// RibbonForm is disposed even if it throws.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseResources();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
