/*
 * Exposes an EPD collection's recycling indicator values as named double properties. Each getter
 * passes a fixed indicator name to getLCA, which scans AllIndicators and returns the matching
 * entry's value, or 0 when no entry matches.
 */
using System.Collections.Generic;

namespace Kernel.dotnet.wrapper
{
	[ContextClass(TranslateID = 380, DefaultLabel = "LCA Recylcing Indicator")]
	public partial class LCARecyclingIndicator : NativePointerHolder
	{
		public unsafe LCARecyclingIndicator(H_EPD_Collection* t) : base(t) { }
		List<LCAValue> _allIndicators;

		[ContextProperty(TranslateID = 381, DefaultLabel = "GGA")]
		public double SeparatelyCollectedWaste
		{
			get
			{
				return getLCA("Getrennt gesammelt Abfalltyp");
			}
		}
		
		[ContextProperty(TranslateID = 382, DefaultLabel = "GBG")]
		public double MixedConstructionWasteCollected
		{
			get
			{
				return getLCA("Als gemischter Bauabfall gesammelt");
			}
		}

		[ContextProperty(TranslateID = 383, DefaultLabel = "ZWV")]
		public double ReuseShare
		{
			get
			{
				return getLCA("Zur Wiederverwendung");
			}
		}

		[ContextProperty(TranslateID = 384, DefaultLabel = "ZRD")]
		public double RecyclingShare
		{
			get
			{
				return getLCA("Zum Recycling (D)");
			}
		}

		[ContextProperty(TranslateID = 385, DefaultLabel = "ZERGC3")]
		public double EnergyRecoveryShare
		{
			get
			{
				return getLCA("Zur Energierückgewinnung (C3)");
			}
		}

		[ContextProperty(TranslateID = 386, DefaultLabel = "ZDC4")]
		public double LandfillShare
		{
			get
			{
				return getLCA("Zur Deponierung (C4)");
			}
		}

		[ContextProperty(TranslateID = 387, DefaultLabel = "ZTVC4")]
		public double ThermalRecoveryShare
		{
			get
			{
				return getLCA("Zur thermischen Verwertung (C4)");
			}
		}

		/// <summary>
		/// Returns the Value of the first entry in AllIndicators whose Name equals the given name,
		/// so if names repeat, list order decides. String == is ordinal and case-sensitive, so a
		/// name that differs only in case, spacing or accents does not match.
		/// </summary>
		private double getLCA(string name)
		{
			foreach (LCAValue lcaValue in AllIndicators)
			{
				if (lcaValue.Name == name)
				{
					return lcaValue.Value;
				}
			}

			// The fallback is reached when no entry matches or the list is empty, so the caller
			// gets the same 0 as for an indicator actually valued at 0.
			return 0;
		}
	}
}
