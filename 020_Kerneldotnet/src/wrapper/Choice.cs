/*
 * Plain managed record of an ID, a description, an alternate description and that description's
 * language; it holds no native pointer. CreateFrom sets all four fields, and the properties only
 * read them back, since no member changes them afterwards.
 */
using Kernel.dotnet;

namespace Kernel.dotnet.wrapper
{
	[ContextClass(TranslateID = 875, DefaultLabel = "Choice")]
	public class Choice
	{
		private int _id;

		private string _description;

		private string _alphaDescription;

		private eLanguageCode _alphaLanguage;

		[ContextProperty(TranslateID = 129, DefaultLabel = "ID")]
		public int ID
		{
			get
			{
				return _id;
			}
		}

		[ContextProperty(TranslateID = 43, DefaultLabel = "Description")]
		public string Description
		{
			get
			{
				return _description;
			}
		}

		[ContextProperty(TranslateID = 980, DefaultLabel = "Alpha Description")]
		public string AlphaDescription
		{
			get
			{
				return _alphaDescription;
			}
		}

		[ContextProperty(TranslateID = 1033, DefaultLabel = "Alpha Language")]
		public eLanguageCode AlphaLanguage
		{
			get
			{
				return _alphaLanguage;
			}
		}

		/// <summary>
		/// Values are stored exactly as given, with no null or range checks.
		/// </summary>
		public static Choice CreateFrom(int id, string description, string alphaDescription, eLanguageCode alphaLanguage)
		{
			return new Choice
			{
				_id = id,
				_description = description,
				_alphaDescription = alphaDescription,
				_alphaLanguage = alphaLanguage
			};
		}
	}
}
