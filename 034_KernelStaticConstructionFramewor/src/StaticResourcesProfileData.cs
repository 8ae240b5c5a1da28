/*
 * Holds the managed record for one profile: one or more designations, plus section, IX, IY, WX,
 * WY, several other doubles, a material byte and four IX_ fields. The copy constructor duplicates
 * the designation list so copies do not share it. GetDestignation joins the designations into one
 * string, and plain getters and setters expose every other field.
 */
using std;
using System;
using System.Collections.Generic;

namespace Kernel.StaticConstruction.FrameworkHelper
{
	public class StaticResourcesProfileData
	{
		/// <summary>
		/// Null after the parameterless constructor; the other two constructors set it.
		/// </summary>
		private List<string> allDesignations;

		private double section;

		private double IX;

		private double IY;

		private double WX;

		private double WY;

		private double E;

		private double UnitWeigth;

		private double Resistance;

		private double Poisson;

		private byte Material;

		private double IX_0_2500;

		private double IX_2500_3000;

		private double IX_3000_4000;

		private double IX_4000_Inf;

		public StaticResourcesProfileData()
		{
		}

		/// <summary>
		/// The designation list is copied into a new list and all other fields are values, so the
		/// copy shares nothing with the source.
		/// </summary>
		public StaticResourcesProfileData(StaticResourcesProfileData staticResourcesProfileData)
		{
			List<string> allDesignations = staticResourcesProfileData.allDesignations;
			this.allDesignations = new List<string>(allDesignations);
			section = staticResourcesProfileData.section;
			IX = staticResourcesProfileData.IX;
			IY = staticResourcesProfileData.IY;
			WX = staticResourcesProfileData.WX;
			WY = staticResourcesProfileData.WY;
			E = staticResourcesProfileData.E;
			UnitWeigth = staticResourcesProfileData.UnitWeigth;
			Resistance = staticResourcesProfileData.Resistance;
			Poisson = staticResourcesProfileData.Poisson;
			Material = staticResourcesProfileData.Material;
			IX_0_2500 = staticResourcesProfileData.IX_0_2500;
			IX_2500_3000 = staticResourcesProfileData.IX_2500_3000;
			IX_3000_4000 = staticResourcesProfileData.IX_3000_4000;
			IX_4000_Inf = staticResourcesProfileData.IX_4000_Inf;
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Starts with one designation and every numeric field at zero, Material included.
		/// </summary>
		public StaticResourcesProfileData(string designation)
		{
			allDesignations = new List<string>();
			allDesignations.Add(designation);
			section = 0.0;
			IX = 0.0;
			IY = 0.0;
			WX = 0.0;
			WY = 0.0;
			E = 0.0;
			UnitWeigth = 0.0;
			Resistance = 0.0;
			Poisson = 0.0;
			Material = 0;
			IX_0_2500 = 0.0;
			IX_2500_3000 = 0.0;
			IX_3000_4000 = 0.0;
			IX_4000_Inf = 0.0;
		}

		/// <summary>
		/// Returns the live list, so adding to it changes what GetDestignation joins.
		/// </summary>
		public List<string> GetAllDestignations()
		{
			return allDesignations;
		}

		/// <summary>
		/// Joins the designations with " + ", e.g. ["A", "B", "C"] gives "A + B + C" and an empty
		/// list gives "". The separator depends on the current text length, so an empty first entry
		/// drops it: ["", "B"] gives "B".
		/// </summary>
		public string GetDestignation()
		{
			string text = "";
			int designationIndex = 0;
			if (designationIndex < allDesignations.Count)
			{
				do
				{
					text = ((text.Length != 0) ? (text + " + " + allDesignations[designationIndex]) : (text + allDesignations[designationIndex]));
					designationIndex++;
				}
				while (designationIndex < allDesignations.Count);
			}
			GC.KeepAlive(this);
			return text;
		}

		/// <summary>
		/// The getters and setters below pass fields through unchanged, with no range checks.
		/// </summary>
		public double GetSection()
		{
			return section;
		}

		public double GetIx()
		{
			return IX;
		}

		public double GetIy()
		{
			return IY;
		}

		public double GetWx()
		{
			return WX;
		}

		public double GetWy()
		{
			return WY;
		}

		public double GetE()
		{
			return E;
		}

		public double GetUnitWeigth()
		{
			return UnitWeigth;
		}

		public double GetResistance()
		{
			return Resistance;
		}

		public double GetPoisson()
		{
			return Poisson;
		}

		public byte GetMaterial()
		{
			return Material;
		}

		public double GetIX_0_2500()
		{
			return IX_0_2500;
		}

		public double GetIX_2500_3000()
		{
			return IX_2500_3000;
		}

		public double GetIX_3000_4000()
		{
			return IX_3000_4000;
		}

		public double GetIX_4000_Inf()
		{
			return IX_4000_Inf;
		}

		public void SetSection(double section)
		{
			this.section = section;
		}

		public void SetIx(double ix)
		{
			IX = ix;
		}

		public void SetIy(double iy)
		{
			IY = iy;
		}

		public void SetWx(double wx)
		{
			WX = wx;
		}

		public void SetWy(double wy)
		{
			WY = wy;
		}

		public void SetE(double e)
		{
			E = e;
		}

		public void SetUnitWeigth(double unitWeigth)
		{
			UnitWeigth = unitWeigth;
		}

		public void SetResistance(double resistance)
		{
			Resistance = resistance;
		}

		public void SetPoisson(double poisson)
		{
			Poisson = poisson;
		}

		public void SetMaterial(byte material)
		{
			Material = material;
		}

		public void SetIX_0_2500(double ix)
		{
			IX_0_2500 = ix;
		}

		public void SetIX_2500_3000(double ix)
		{
			IX_2500_3000 = ix;
		}

		public void SetIX_3000_4000(double ix)
		{
			IX_3000_4000 = ix;
		}

		public void SetIX_4000_Inf(double ix)
		{
			IX_4000_Inf = ix;
		}
	}
}
