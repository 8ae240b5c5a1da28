/*
 * Stores translations keyed by code, each holding a name, a numeric id and a group. SetTranslation
 * replaces any existing entry for the code, so the last call wins. When a code is unknown,
 * GetTranslation returns the caller's default and GetTranslationData returns null. Entries exposes
 * the stored values for enumeration.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace WindLoad
{
	public class TranslationData
	{
		public int TransID;

		public string TransGroup;

		public string Name;

		public void Clear()
		{
			this.TransID = -1;
			this.TransGroup = "";
			this.Name = "";
		}
	}

	public class HN_Translator : IDisposable
	{
		private Dictionary<string, TranslationData> m_translations;

		public HN_Translator()
		{
			this.m_translations = new Dictionary<string, TranslationData>();
		}

		private void DisposeTranslations()
		{
			IDisposable disposable = this.m_translations as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
		}

		public void SetTranslation(string code, string name, int iID, string sGroup)
		{
			// Removing the old entry first lets Add run without throwing on a duplicate code.
			if (this.m_translations.ContainsKey(code))
			{
				this.m_translations.Remove(code);
			}
			TranslationData translationData = new TranslationData();
			translationData.TransID = iID;
			translationData.TransGroup = sGroup;
			translationData.Name = name;
			this.m_translations.Add(code, translationData);
		}

		public string GetTranslation(string code, string default_str)
		{
			TranslationData translationData = null;
			bool found = this.m_translations.TryGetValue(code, out translationData);
			string result;
			if (found)
			{
				result = translationData.Name;
			}
			else
			{
				result = default_str;
			}
			return result;
		}

		internal IEnumerable<TranslationData> Entries
		{
			// Returns the dictionary's live value collection, so later SetTranslation calls show
			// up in it, and changing the dictionary while enumerating it throws.
			get { return this.m_translations.Values; }
		}

		public TranslationData GetTranslationData(string code)
		{
			TranslationData translationData = null;
			return this.m_translations.TryGetValue(code, out translationData) ? translationData : null;
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				this.DisposeTranslations();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
