/*
 * Exposes a native H_EPD_Collection as 150 read-only double properties, 25 indicator groups of six
 * module values each, every one tagged with ContextProperty metadata. Each getter passes a fixed
 * key string to getLCA. getLCA scans AllIndicators for the first LCAValue whose Name equals that
 * key and returns its Value, or 0.0 when no entry matches. Nothing is cached or written, so every
 * property read repeats the scan and sees whatever AllIndicators yields at that moment. The native
 * pointer itself is kept by the NativePointerHolder base.
 */
using System.Collections.Generic;

namespace Kernel.dotnet.wrapper
{
	[ContextClass(TranslateID = 148, DefaultLabel = "LCA Material Indicator")]
	public partial class LCAMaterialIndicator : NativePointerHolder
	{
		/// <summary>
		/// The H_EPD_Collection pointer goes straight to the NativePointerHolder base and the
		/// constructor does nothing else. No indicator data is read when the object is built; every
		/// value is fetched later, on each property read, through getLCA.
		/// </summary>
		public unsafe LCAMaterialIndicator(H_EPD_Collection* t) : base(t) { }
		private List<LCAValue> _allIndicators;

		/// <summary>
		/// Every group below has six getters in the fixed order D, C4, C3, C2, A4, A1-A3. Each
		/// getter's TranslateID is 230 plus six times the group's position plus the getter's
		/// position within the group. This first group, at position 0, takes IDs 230 to 235 for the
		/// keys SM_D through SM_A1-3.
		/// </summary>
		[ContextProperty(TranslateID = 230, DefaultLabel = "[D] Use of secondary materials [kg]")]
		public double SM_D
		{
			get
			{
				// For the five single-module getters the key equals the property name. A
				// misspelled key is not detected anywhere; it just finds no entry, and getLCA
				// returns 0.0.
				return getLCA("SM_D");
			}
		}
		[ContextProperty(TranslateID = 231, DefaultLabel = "[C4] Use of secondary materials [kg]")]
		public double SM_C4
		{
			get
			{
				return getLCA("SM_C4");
			}
		}
		[ContextProperty(TranslateID = 232, DefaultLabel = "[C3] Use of secondary materials [kg]")]
		public double SM_C3
		{
			get
			{
				return getLCA("SM_C3");
			}
		}
		[ContextProperty(TranslateID = 233, DefaultLabel = "[C2] Use of secondary materials [kg]")]
		public double SM_C2
		{
			get
			{
				return getLCA("SM_C2");
			}
		}
		[ContextProperty(TranslateID = 234, DefaultLabel = "[A4] Use of secondary materials [kg]")]
		public double SM_A4
		{
			get
			{
				return getLCA("SM_A4");
			}
		}
		[ContextProperty(TranslateID = 235, DefaultLabel = "[A1-A3] Use of secondary materials [kg]")]
		public double SM_A1_A3
		{
			get
			{
				// Here the key differs from the property name. Every A1_A3 property looks up its
				// prefix followed by A1-3, with a hyphen and no second A. So SM_A1_A3 asks for
				// SM_A1-3, and an entry stored under SM_A1_A3 would never be found.
				return getLCA("SM_A1-3");
			}
		}
		/// <summary>
		/// At position 1 this group's IDs run 236 to 241 (230 + 6). RSF is matched as a whole
		/// string, so an RSF_D entry never satisfies NRSF_D further down, and the reverse is also
		/// true.
		/// </summary>
		[ContextProperty(TranslateID = 236, DefaultLabel = "[D] Renewable alternative fuels [MJ]")]
		public double RSF_D
		{
			get
			{
				return getLCA("RSF_D");
			}
		}
		[ContextProperty(TranslateID = 237, DefaultLabel = "[C4] Renewable alternative fuels [MJ]")]
		public double RSF_C4
		{
			get
			{
				return getLCA("RSF_C4");
			}
		}
		[ContextProperty(TranslateID = 238, DefaultLabel = "[C3] Renewable alternative fuels [MJ]")]
		public double RSF_C3
		{
			get
			{
				return getLCA("RSF_C3");
			}
		}
		[ContextProperty(TranslateID = 239, DefaultLabel = "[C2] Renewable alternative fuels [MJ]")]
		public double RSF_C2
		{
			get
			{
				return getLCA("RSF_C2");
			}
		}
		[ContextProperty(TranslateID = 240, DefaultLabel = "[A4] Renewable alternative fuels [MJ]")]
		public double RSF_A4
		{
			get
			{
				return getLCA("RSF_A4");
			}
		}
		[ContextProperty(TranslateID = 241, DefaultLabel = "[A1-A3] Renewable secondary fuels [MJ]")]
		public double RSF_A1_A3
		{
			get
			{
				return getLCA("RSF_A1-3");
			}
		}
		/// <summary>
		/// At position 2 the IDs run 242 to 247 (230 + 12). Only the string literal decides what is
		/// read. Renaming a property leaves its lookup unchanged, but editing the literal redirects
		/// it to another entry.
		/// </summary>
		[ContextProperty(TranslateID = 242, DefaultLabel = "[D] Total renewable primary energy [MJ]")]
		public double PERT_D
		{
			get
			{
				return getLCA("PERT_D");
			}
		}
		[ContextProperty(TranslateID = 243, DefaultLabel = "[C4] Total renewable primary energy [MJ]")]
		public double PERT_C4
		{
			get
			{
				return getLCA("PERT_C4");
			}
		}
		[ContextProperty(TranslateID = 244, DefaultLabel = "[C3] Total renewable primary energy [MJ]")]
		public double PERT_C3
		{
			get
			{
				return getLCA("PERT_C3");
			}
		}
		[ContextProperty(TranslateID = 245, DefaultLabel = "[C2] Total renewable primary energy [MJ]")]
		public double PERT_C2
		{
			get
			{
				return getLCA("PERT_C2");
			}
		}
		[ContextProperty(TranslateID = 246, DefaultLabel = "[A4] Total renewable primary energy [MJ]")]
		public double PERT_A4
		{
			get
			{
				return getLCA("PERT_A4");
			}
		}
		[ContextProperty(TranslateID = 247, DefaultLabel = "[A1-A3] Total renewable primary energy [MJ]")]
		public double PERT_A1_A3
		{
			get
			{
				return getLCA("PERT_A1-3");
			}
		}
		/// <summary>
		/// At position 3 the IDs run 248 to 253. The numbering is consecutive across group
		/// boundaries: 253 here is followed directly by 254 in the next group, so no unused ID lies
		/// between groups.
		/// </summary>
		[ContextProperty(TranslateID = 248, DefaultLabel = "[D] Renewable primary energy to the material use [MJ]")]
		public double PERM_D
		{
			get
			{
				return getLCA("PERM_D");
			}
		}
		[ContextProperty(TranslateID = 249, DefaultLabel = "[C4] Renewable primary energy to the material use [MJ]")]
		public double PERM_C4
		{
			get
			{
				return getLCA("PERM_C4");
			}
		}
		[ContextProperty(TranslateID = 250, DefaultLabel = "[C3] Renewable primary energy to the material use [MJ]")]
		public double PERM_C3
		{
			get
			{
				return getLCA("PERM_C3");
			}
		}
		[ContextProperty(TranslateID = 251, DefaultLabel = "[C2] Renewable primary energy to the material use [MJ]")]
		public double PERM_C2
		{
			get
			{
				return getLCA("PERM_C2");
			}
		}
		[ContextProperty(TranslateID = 252, DefaultLabel = "[A4] Renewable primary energy to the material use [MJ]")]
		public double PERM_A4
		{
			get
			{
				return getLCA("PERM_A4");
			}
		}
		[ContextProperty(TranslateID = 253, DefaultLabel = "[A1-A3] Renewable primary energy to the material use [MJ]")]
		public double PERM_A1_A3
		{
			get
			{
				return getLCA("PERM_A1-3");
			}
		}
		/// <summary>
		/// At position 4 the IDs run 254 to 259. PERT, PERM and PERE differ only in their last
		/// letter, but because the comparison covers the whole key, PERE_C3 reads only an entry
		/// named exactly PERE_C3.
		/// </summary>
		[ContextProperty(TranslateID = 254, DefaultLabel = "[D] Renewable primary energy as an energy source [MJ]")]
		public double PERE_D
		{
			get
			{
				return getLCA("PERE_D");
			}
		}
		[ContextProperty(TranslateID = 255, DefaultLabel = "[C4] Renewable primary energy as an energy source [MJ]")]
		public double PERE_C4
		{
			get
			{
				return getLCA("PERE_C4");
			}
		}
		[ContextProperty(TranslateID = 256, DefaultLabel = "[C3] Renewable primary energy as an energy source [MJ]")]
		public double PERE_C3
		{
			get
			{
				return getLCA("PERE_C3");
			}
		}
		[ContextProperty(TranslateID = 257, DefaultLabel = "[C2] Renewable primary energy as an energy source [MJ]")]
		public double PERE_C2
		{
			get
			{
				return getLCA("PERE_C2");
			}
		}
		[ContextProperty(TranslateID = 258, DefaultLabel = "[A4] Renewable primary energy as an energy source [MJ]")]
		public double PERE_A4
		{
			get
			{
				return getLCA("PERE_A4");
			}
		}
		[ContextProperty(TranslateID = 259, DefaultLabel = "[A1-A3] Renewable primary energy as an energy source [MJ]")]
		public double PERE_A1_A3
		{
			get
			{
				return getLCA("PERE_A1-3");
			}
		}
		/// <summary>
		/// At position 5 the IDs run 260 to 265 (230 + 30). The three C modules always appear in
		/// descending order C4, C3, C2, and no group has a getter for any other C module. An entry
		/// keyed with _C1, for example, is never read.
		/// </summary>
		[ContextProperty(TranslateID = 260, DefaultLabel = "[D] Total non-renewable primary energy [MJ]")]
		public double PENRT_D
		{
			get
			{
				return getLCA("PENRT_D");
			}
		}
		[ContextProperty(TranslateID = 261, DefaultLabel = "[C4] Total non-renewable primary energy [MJ]")]
		public double PENRT_C4
		{
			get
			{
				return getLCA("PENRT_C4");
			}
		}
		[ContextProperty(TranslateID = 262, DefaultLabel = "[C3] Total non-renewable primary energy [MJ]")]
		public double PENRT_C3
		{
			get
			{
				return getLCA("PENRT_C3");
			}
		}
		[ContextProperty(TranslateID = 263, DefaultLabel = "[C2] Total non-renewable primary energy [MJ]")]
		public double PENRT_C2
		{
			get
			{
				return getLCA("PENRT_C2");
			}
		}
		[ContextProperty(TranslateID = 264, DefaultLabel = "[A4] Total non-renewable primary energy [MJ]")]
		public double PENRT_A4
		{
			get
			{
				return getLCA("PENRT_A4");
			}
		}
		[ContextProperty(TranslateID = 265, DefaultLabel = "[A1-A3] Total non-renewable primary energy [MJ]")]
		public double PENRT_A1_A3
		{
			get
			{
				return getLCA("PENRT_A1-3");
			}
		}
		/// <summary>
		/// At position 6 the IDs run 266 to 271. Each getter reads exactly one key. PENRM_A1_A3
		/// returns the single PENRM_A1-3 entry; it does not add up separate A1, A2 or A3 entries.
		/// </summary>
		[ContextProperty(TranslateID = 266, DefaultLabel = "[D] Non-renewable primary energy for material use [MJ]")]
		public double PENRM_D
		{
			get
			{
				return getLCA("PENRM_D");
			}
		}
		[ContextProperty(TranslateID = 267, DefaultLabel = "[C4] Non-renewable primary energy for material use [MJ]")]
		public double PENRM_C4
		{
			get
			{
				return getLCA("PENRM_C4");
			}
		}
		[ContextProperty(TranslateID = 268, DefaultLabel = "[C3] Non-renewable primary energy for material use [MJ]")]
		public double PENRM_C3
		{
			get
			{
				return getLCA("PENRM_C3");
			}
		}
		[ContextProperty(TranslateID = 269, DefaultLabel = "[C2] Non-renewable primary energy for material use [MJ]")]
		public double PENRM_C2
		{
			get
			{
				return getLCA("PENRM_C2");
			}
		}
		[ContextProperty(TranslateID = 270, DefaultLabel = "[A4] Non-renewable primary energy for material use [MJ]")]
		public double PENRM_A4
		{
			get
			{
				return getLCA("PENRM_A4");
			}
		}
		[ContextProperty(TranslateID = 271, DefaultLabel = "[A1-A3] Non-renewable primary energy for material use [MJ]")]
		public double PENRM_A1_A3
		{
			get
			{
				return getLCA("PENRM_A1-3");
			}
		}
		/// <summary>
		/// At position 7 the IDs run 272 to 277 (230 + 42). PENRT, PENRM and PENRE share the PENR
		/// stem, and only an exact full-key match selects among them.
		/// </summary>
		[ContextProperty(TranslateID = 272, DefaultLabel = "[D] Non-renewable primary energy as an energy source [MJ]")]
		public double PENRE_D
		{
			get
			{
				return getLCA("PENRE_D");
			}
		}
		[ContextProperty(TranslateID = 273, DefaultLabel = "[C4] Non-renewable primary energy as an energy source [MJ]")]
		public double PENRE_C4
		{
			get
			{
				return getLCA("PENRE_C4");
			}
		}
		[ContextProperty(TranslateID = 274, DefaultLabel = "[C3] Non-renewable primary energy as an energy source [MJ]")]
		public double PENRE_C3
		{
			get
			{
				return getLCA("PENRE_C3");
			}
		}
		[ContextProperty(TranslateID = 275, DefaultLabel = "[C2] Non-renewable primary energy as an energy source [MJ]")]
		public double PENRE_C2
		{
			get
			{
				return getLCA("PENRE_C2");
			}
		}
		[ContextProperty(TranslateID = 276, DefaultLabel = "[A4] Non-renewable primary energy as an energy source [MJ]")]
		public double PENRE_A4
		{
			get
			{
				return getLCA("PENRE_A4");
			}
		}
		[ContextProperty(TranslateID = 277, DefaultLabel = "[A1-A3] Non-renewable primary energy as an energy source [MJ]")]
		public double PENRE_A1_A3
		{
			get
			{
				return getLCA("PENRE_A1-3");
			}
		}
		/// <summary>
		/// At position 8 the IDs run 278 to 283. Example: if AllIndicators holds only RSF_A4 = 5.0,
		/// then NRSF_A4 returns 0.0, because the whole-string comparison never treats RSF_A4 as
		/// matching NRSF_A4.
		/// </summary>
		[ContextProperty(TranslateID = 278, DefaultLabel = "[D] Non-renewable secondary fuels [MJ]")]
		public double NRSF_D
		{
			get
			{
				return getLCA("NRSF_D");
			}
		}
		[ContextProperty(TranslateID = 279, DefaultLabel = "[C4] Non-renewable secondary fuels [MJ]")]
		public double NRSF_C4
		{
			get
			{
				return getLCA("NRSF_C4");
			}
		}
		[ContextProperty(TranslateID = 280, DefaultLabel = "[C3] Non-renewable secondary fuels [MJ]")]
		public double NRSF_C3
		{
			get
			{
				return getLCA("NRSF_C3");
			}
		}
		[ContextProperty(TranslateID = 281, DefaultLabel = "[C2] Non-renewable secondary fuels [MJ]")]
		public double NRSF_C2
		{
			get
			{
				return getLCA("NRSF_C2");
			}
		}
		[ContextProperty(TranslateID = 282, DefaultLabel = "[A4] Non-renewable secondary fuels [MJ]")]
		public double NRSF_A4
		{
			get
			{
				return getLCA("NRSF_A4");
			}
		}
		[ContextProperty(TranslateID = 283, DefaultLabel = "[A1-A3] Non-renewable secondary fuels [MJ]")]
		public double NRSF_A1_A3
		{
			get
			{
				return getLCA("NRSF_A1-3");
			}
		}
		/// <summary>
		/// At position 9 the IDs run 284 to 289 (230 + 54). Example: with AllIndicators holding
		/// FW_A4 = 3.0 and nothing else, FW_A4 returns 3.0 and the other five FW getters return
		/// 0.0.
		/// </summary>
		[ContextProperty(TranslateID = 284, DefaultLabel = "[D] Use of freshwater resources [m²]")]
		public double FW_D
		{
			get
			{
				return getLCA("FW_D");
			}
		}
		[ContextProperty(TranslateID = 285, DefaultLabel = "[C4] Use of freshwater resources [m²]")]
		public double FW_C4
		{
			get
			{
				return getLCA("FW_C4");
			}
		}
		[ContextProperty(TranslateID = 286, DefaultLabel = "[C3] Use of freshwater resources [m²]")]
		public double FW_C3
		{
			get
			{
				return getLCA("FW_C3");
			}
		}
		[ContextProperty(TranslateID = 287, DefaultLabel = "[C2] Use of freshwater resources [m²]")]
		public double FW_C2
		{
			get
			{
				return getLCA("FW_C2");
			}
		}
		[ContextProperty(TranslateID = 288, DefaultLabel = "[A4] Use of freshwater resources [m²]")]
		public double FW_A4
		{
			get
			{
				return getLCA("FW_A4");
			}
		}
		[ContextProperty(TranslateID = 289, DefaultLabel = "[A1-A3] Use of freshwater resources [m²]")]
		public double FW_A1_A3
		{
			get
			{
				return getLCA("FW_A1-3");
			}
		}
		/// <summary>
		/// At position 10 the IDs run 290 to 295. No property here has a setter. The only way these
		/// values change is through a change in what AllIndicators yields.
		/// </summary>
		[ContextProperty(TranslateID = 290, DefaultLabel = "[D] Discarded radioactive waste [kg]")]
		public double RWD_D
		{
			get
			{
				return getLCA("RWD_D");
			}
		}
		[ContextProperty(TranslateID = 291, DefaultLabel = "[C4] Discarded radioactive waste [kg]")]
		public double RWD_C4
		{
			get
			{
				return getLCA("RWD_C4");
			}
		}
		[ContextProperty(TranslateID = 292, DefaultLabel = "[C3] Discarded radioactive waste [kg]")]
		public double RWD_C3
		{
			get
			{
				return getLCA("RWD_C3");
			}
		}
		[ContextProperty(TranslateID = 293, DefaultLabel = "[C2] Discarded radioactive waste [kg]")]
		public double RWD_C2
		{
			get
			{
				return getLCA("RWD_C2");
			}
		}
		[ContextProperty(TranslateID = 294, DefaultLabel = "[A4] Discarded radioactive waste [kg]")]
		public double RWD_A4
		{
			get
			{
				return getLCA("RWD_A4");
			}
		}
		[ContextProperty(TranslateID = 295, DefaultLabel = "[A1-A3] Discarded radioactive waste [kg]")]
		public double RWD_A1_A3
		{
			get
			{
				return getLCA("RWD_A1-3");
			}
		}
		/// <summary>
		/// At position 11 the IDs run 296 to 301. HWD_D and NHWD_D are different whole strings, so
		/// the HWD group at position 14 never picks up an NHWD entry, and the reverse also holds.
		/// </summary>
		[ContextProperty(TranslateID = 296, DefaultLabel = "[D] Discarded non-hazardous waste [kg]")]
		public double NHWD_D
		{
			get
			{
				return getLCA("NHWD_D");
			}
		}
		[ContextProperty(TranslateID = 297, DefaultLabel = "[C4] Discarded non-hazardous waste [kg]")]
		public double NHWD_C4
		{
			get
			{
				return getLCA("NHWD_C4");
			}
		}
		[ContextProperty(TranslateID = 298, DefaultLabel = "[C3] Discarded non-hazardous waste [kg]")]
		public double NHWD_C3
		{
			get
			{
				return getLCA("NHWD_C3");
			}
		}
		[ContextProperty(TranslateID = 299, DefaultLabel = "[C2] Discarded non-hazardous waste [kg]")]
		public double NHWD_C2
		{
			get
			{
				return getLCA("NHWD_C2");
			}
		}
		[ContextProperty(TranslateID = 300, DefaultLabel = "[A4] Discarded non-hazardous waste [kg]")]
		public double NHWD_A4
		{
			get
			{
				return getLCA("NHWD_A4");
			}
		}
		[ContextProperty(TranslateID = 301, DefaultLabel = "[A1-A3] Discarded non-hazardous waste [kg]")]
		public double NHWD_A1_A3
		{
			get
			{
				return getLCA("NHWD_A1-3");
			}
		}
		/// <summary>
		/// At position 12 the IDs run 302 to 307 (230 + 72). Each MFR read, like every read in this
		/// class, walks AllIndicators from its first entry. The order of the entries affects only
		/// which duplicate wins, not whether a key is found.
		/// </summary>
		[ContextProperty(TranslateID = 302, DefaultLabel = "[D] Materials for recycling [kg]")]
		public double MFR_D
		{
			get
			{
				return getLCA("MFR_D");
			}
		}
		[ContextProperty(TranslateID = 303, DefaultLabel = "[C4] Materials for recycling [kg]")]
		public double MFR_C4
		{
			get
			{
				return getLCA("MFR_C4");
			}
		}
		[ContextProperty(TranslateID = 304, DefaultLabel = "[C3] Materials for recycling [kg]")]
		public double MFR_C3
		{
			get
			{
				return getLCA("MFR_C3");
			}
		}
		[ContextProperty(TranslateID = 305, DefaultLabel = "[C2] Materials for recycling [kg]")]
		public double MFR_C2
		{
			get
			{
				return getLCA("MFR_C2");
			}
		}
		[ContextProperty(TranslateID = 306, DefaultLabel = "[A4] Materials for recycling [kg]")]
		public double MFR_A4
		{
			get
			{
				return getLCA("MFR_A4");
			}
		}
		[ContextProperty(TranslateID = 307, DefaultLabel = "[A1-A3] Materials for recycling [kg]")]
		public double MFR_A1_A3
		{
			get
			{
				return getLCA("MFR_A1-3");
			}
		}
		/// <summary>
		/// At position 13 the IDs run 308 to 313. MER and MFR share their first letter only; the
		/// keys MER_C2 and MFR_C2 look up separate entries.
		/// </summary>
		[ContextProperty(TranslateID = 308, DefaultLabel = "[D] Materials for the energy recovery [kg]")]
		public double MER_D
		{
			get
			{
				return getLCA("MER_D");
			}
		}
		[ContextProperty(TranslateID = 309, DefaultLabel = "[C4] Materials for the energy recovery [kg]")]
		public double MER_C4
		{
			get
			{
				return getLCA("MER_C4");
			}
		}
		[ContextProperty(TranslateID = 310, DefaultLabel = "[C3] Materials for the energy recovery [kg]")]
		public double MER_C3
		{
			get
			{
				return getLCA("MER_C3");
			}
		}
		[ContextProperty(TranslateID = 311, DefaultLabel = "[C2] Materials for the energy recovery [kg]")]
		public double MER_C2
		{
			get
			{
				return getLCA("MER_C2");
			}
		}
		[ContextProperty(TranslateID = 312, DefaultLabel = "[A4] Materials for the energy recovery [kg]")]
		public double MER_A4
		{
			get
			{
				return getLCA("MER_A4");
			}
		}
		[ContextProperty(TranslateID = 313, DefaultLabel = "[A1-A3] Materials for the energy recovery [kg]")]
		public double MER_A1_A3
		{
			get
			{
				return getLCA("MER_A1-3");
			}
		}
		/// <summary>
		/// At position 14 the IDs run 314 to 319 (230 + 84), which is 18 above the NHWD group at
		/// 296, as three groups of six apart.
		/// </summary>
		[ContextProperty(TranslateID = 314, DefaultLabel = "[D] Hazardous waste for landfill [kg]")]
		public double HWD_D
		{
			get
			{
				return getLCA("HWD_D");
			}
		}
		[ContextProperty(TranslateID = 315, DefaultLabel = "[C4] Hazardous waste for landfill [kg]")]
		public double HWD_C4
		{
			get
			{
				return getLCA("HWD_C4");
			}
		}
		[ContextProperty(TranslateID = 316, DefaultLabel = "[C3] Hazardous waste for landfill [kg]")]
		public double HWD_C3
		{
			get
			{
				return getLCA("HWD_C3");
			}
		}
		[ContextProperty(TranslateID = 317, DefaultLabel = "[C2] Hazardous waste for landfill [kg]")]
		public double HWD_C2
		{
			get
			{
				return getLCA("HWD_C2");
			}
		}
		[ContextProperty(TranslateID = 318, DefaultLabel = "[A4] Hazardous waste for landfill [kg]")]
		public double HWD_A4
		{
			get
			{
				return getLCA("HWD_A4");
			}
		}
		[ContextProperty(TranslateID = 319, DefaultLabel = "[A1-A3] Hazardous waste for landfill [kg]")]
		public double HWD_A1_A3
		{
			get
			{
				return getLCA("HWD_A1-3");
			}
		}
		/// <summary>
		/// At position 15 the IDs run 320 to 325. EET here and EEE in the next group differ only in
		/// their third letter. Copying a getter between the two groups without changing its literal
		/// would read the other group's entry.
		/// </summary>
		[ContextProperty(TranslateID = 320, DefaultLabel = "[D] Exported thermal energy [MJ]")]
		public double EET_D
		{
			get
			{
				return getLCA("EET_D");
			}
		}
		[ContextProperty(TranslateID = 321, DefaultLabel = "[C4] Exported thermal energy [MJ]")]
		public double EET_C4
		{
			get
			{
				return getLCA("EET_C4");
			}
		}
		[ContextProperty(TranslateID = 322, DefaultLabel = "[C3] Exported thermal energy [MJ]")]
		public double EET_C3
		{
			get
			{
				return getLCA("EET_C3");
			}
		}
		[ContextProperty(TranslateID = 323, DefaultLabel = "[C2] Exported thermal energy [MJ]")]
		public double EET_C2
		{
			get
			{
				return getLCA("EET_C2");
			}
		}
		[ContextProperty(TranslateID = 324, DefaultLabel = "[A4] Exported thermal energy [MJ]")]
		public double EET_A4
		{
			get
			{
				return getLCA("EET_A4");
			}
		}
		[ContextProperty(TranslateID = 325, DefaultLabel = "[A1-A3] Exported thermal energy [MJ]")]
		public double EET_A1_A3
		{
			get
			{
				return getLCA("EET_A1-3");
			}
		}
		/// <summary>
		/// At position 16 the IDs run 326 to 331 (230 + 96). The A1_A3 getter at the end of this
		/// group reads EEE_A1-3, following the same hyphenated key form as every other group.
		/// </summary>
		[ContextProperty(TranslateID = 326, DefaultLabel = "[D] Exported electrical energy [MJ]")]
		public double EEE_D
		{
			get
			{
				return getLCA("EEE_D");
			}
		}
		[ContextProperty(TranslateID = 327, DefaultLabel = "[C4] Exported electrical energy [MJ]")]
		public double EEE_C4
		{
			get
			{
				return getLCA("EEE_C4");
			}
		}
		[ContextProperty(TranslateID = 328, DefaultLabel = "[C3] Exported electrical energy [MJ]")]
		public double EEE_C3
		{
			get
			{
				return getLCA("EEE_C3");
			}
		}
		[ContextProperty(TranslateID = 329, DefaultLabel = "[C2] Exported electrical energy [MJ]")]
		public double EEE_C2
		{
			get
			{
				return getLCA("EEE_C2");
			}
		}
		[ContextProperty(TranslateID = 330, DefaultLabel = "[A4] Exported electrical energy [MJ]")]
		public double EEE_A4
		{
			get
			{
				return getLCA("EEE_A4");
			}
		}
		[ContextProperty(TranslateID = 331, DefaultLabel = "[A1-A3] Exported electrical energy [MJ]")]
		public double EEE_A1_A3
		{
			get
			{
				return getLCA("EEE_A1-3");
			}
		}
		/// <summary>
		/// At position 17 the IDs run 332 to 337. Reading all six CRU properties performs six
		/// separate scans of AllIndicators, one per getter.
		/// </summary>
		[ContextProperty(TranslateID = 332, DefaultLabel = "[D] Components for reuse [kg]")]
		public double CRU_D
		{
			get
			{
				return getLCA("CRU_D");
			}
		}
		[ContextProperty(TranslateID = 333, DefaultLabel = "[C4] Components for reuse [kg]")]
		public double CRU_C4
		{
			get
			{
				return getLCA("CRU_C4");
			}
		}
		[ContextProperty(TranslateID = 334, DefaultLabel = "[C3] Components for reuse [kg]")]
		public double CRU_C3
		{
			get
			{
				return getLCA("CRU_C3");
			}
		}
		[ContextProperty(TranslateID = 335, DefaultLabel = "[C2] Components for reuse [kg]")]
		public double CRU_C2
		{
			get
			{
				return getLCA("CRU_C2");
			}
		}
		[ContextProperty(TranslateID = 336, DefaultLabel = "[A4] Components for reuse [kg]")]
		public double CRU_A4
		{
			get
			{
				return getLCA("CRU_A4");
			}
		}
		[ContextProperty(TranslateID = 337, DefaultLabel = "[A1-A3] Components for reuse [kg]")]
		public double CRU_A1_A3
		{
			get
			{
				return getLCA("CRU_A1-3");
			}
		}
		/// <summary>
		/// At position 18 the IDs run 338 to 343 (230 + 108). All values are returned as double
		/// exactly as stored in the matching LCAValue. No getter scales, rounds or converts units.
		/// </summary>
		[ContextProperty(TranslateID = 338, DefaultLabel = "[D] Forming potential for tropospheric ozone [kg ethene-eq.]")]
		public double POCP_D
		{
			get
			{
				return getLCA("POCP_D");
			}
		}
		[ContextProperty(TranslateID = 339, DefaultLabel = "[C4] Forming potential for tropospheric ozone [kg ethene-eq.]")]
		public double POCP_C4
		{
			get
			{
				return getLCA("POCP_C4");
			}
		}
		[ContextProperty(TranslateID = 340, DefaultLabel = "[C3] Forming potential for tropospheric ozone [kg ethene-eq.]")]
		public double POCP_C3
		{
			get
			{
				return getLCA("POCP_C3");
			}
		}
		[ContextProperty(TranslateID = 341, DefaultLabel = "[C2] Forming potential for tropospheric ozone [kg ethene-eq.]")]
		public double POCP_C2
		{
			get
			{
				return getLCA("POCP_C2");
			}
		}
		[ContextProperty(TranslateID = 342, DefaultLabel = "[A4] Forming potential for tropospheric ozone [kg ethene-eq.]")]
		public double POCP_A4
		{
			get
			{
				return getLCA("POCP_A4");
			}
		}
		[ContextProperty(TranslateID = 343, DefaultLabel = "[A1-A3] Forming potential for tropospheric ozone [kg ethene-eq.]")]
		public double POCP_A1_A3
		{
			get
			{
				return getLCA("POCP_A1-3");
			}
		}
		/// <summary>
		/// At position 19 the IDs run 344 to 349. Example: if AllIndicators holds ODP_D = 2.0
		/// followed by a second ODP_D = 4.0, ODP_D returns 2.0, because getLCA stops at the first
		/// match.
		/// </summary>
		[ContextProperty(TranslateID = 344, DefaultLabel = "[D] Depleting the stratospheric ozone layer [kg CFC11 eq.]")]
		public double ODP_D
		{
			get
			{
				return getLCA("ODP_D");
			}
		}
		[ContextProperty(TranslateID = 345, DefaultLabel = "[C4] Depleting the stratospheric ozone layer [kg CFC11 eq.]")]
		public double ODP_C4
		{
			get
			{
				return getLCA("ODP_C4");
			}
		}
		[ContextProperty(TranslateID = 346, DefaultLabel = "[C3] Depleting the stratospheric ozone layer [kg CFC11 eq.]")]
		public double ODP_C3
		{
			get
			{
				return getLCA("ODP_C3");
			}
		}
		[ContextProperty(TranslateID = 347, DefaultLabel = "[C2] Depleting the stratospheric ozone layer [kg CFC11 eq.]")]
		public double ODP_C2
		{
			get
			{
				return getLCA("ODP_C2");
			}
		}
		[ContextProperty(TranslateID = 348, DefaultLabel = "[A4] Depleting the stratospheric ozone layer [kg CFC11 eq.]")]
		public double ODP_A4
		{
			get
			{
				return getLCA("ODP_A4");
			}
		}
		[ContextProperty(TranslateID = 349, DefaultLabel = "[A1-A3] Depleting the stratospheric ozone layer [kg CFC11 eq.]")]
		public double ODP_A1_A3
		{
			get
			{
				return getLCA("ODP_A1-3");
			}
		}
		/// <summary>
		/// At position 20 the IDs run 350 to 355, from 230 + 6 × 20 = 350. GWP_A1_A3 at 355 reads
		/// the key GWP_A1-3.
		/// </summary>
		[ContextProperty(TranslateID = 350, DefaultLabel = "[D] Global warming potential [kg CO2 eq.]")]
		public double GWP_D
		{
			get
			{
				return getLCA("GWP_D");
			}
		}
		[ContextProperty(TranslateID = 351, DefaultLabel = "[C4] Global warming potential [kg CO2 eq.]")]
		public double GWP_C4
		{
			get
			{
				return getLCA("GWP_C4");
			}
		}
		[ContextProperty(TranslateID = 352, DefaultLabel = "[C3] Global warming potential [kg CO2 eq.]")]
		public double GWP_C3
		{
			get
			{
				return getLCA("GWP_C3");
			}
		}
		[ContextProperty(TranslateID = 353, DefaultLabel = "[C2] Global warming potential [kg CO2 eq.]")]
		public double GWP_C2
		{
			get
			{
				return getLCA("GWP_C2");
			}
		}
		[ContextProperty(TranslateID = 354, DefaultLabel = "[A4] Global warming potential [kg CO2 eq.]")]
		public double GWP_A4
		{
			get
			{
				return getLCA("GWP_A4");
			}
		}
		[ContextProperty(TranslateID = 355, DefaultLabel = "[A1-A3] Global warming potential [kg CO2 eq.]")]
		public double GWP_A1_A3
		{
			get
			{
				return getLCA("GWP_A1-3");
			}
		}
		/// <summary>
		/// At position 21 the IDs run 356 to 361. An entry whose Name uses different letter case,
		/// such as ep_d, is not matched by EP_D, because the string comparison is case-sensitive.
		/// </summary>
		[ContextProperty(TranslateID = 356, DefaultLabel = "[D] Eutrophication [kg(PO 4) -. Eq]")]
		public double EP_D
		{
			get
			{
				return getLCA("EP_D");
			}
		}
		[ContextProperty(TranslateID = 357, DefaultLabel = "[C4] Eutrophication [kg(PO 4) -. Eq]")]
		public double EP_C4
		{
			get
			{
				return getLCA("EP_C4");
			}
		}
		[ContextProperty(TranslateID = 358, DefaultLabel = "[C3] Eutrophication [kg(PO 4) -. Eq]")]
		public double EP_C3
		{
			get
			{
				return getLCA("EP_C3");
			}
		}
		[ContextProperty(TranslateID = 359, DefaultLabel = "[C2] Eutrophication [kg(PO 4) -. Eq]")]
		public double EP_C2
		{
			get
			{
				return getLCA("EP_C2");
			}
		}
		[ContextProperty(TranslateID = 360, DefaultLabel = "[A4] Eutrophication [kg(PO 4) -. Eq]")]
		public double EP_A4
		{
			get
			{
				return getLCA("EP_A4");
			}
		}
		[ContextProperty(TranslateID = 361, DefaultLabel = "[A1-A3] Eutrophication [kg(PO 4) -. Eq]")]
		public double EP_A1_A3
		{
			get
			{
				return getLCA("EP_A1-3");
			}
		}
		/// <summary>
		/// At position 22 the IDs run 362 to 367 (230 + 132). AP_C2 and similar getters return 0.0
		/// both when the AP_C2 entry is missing and when it is present with value zero.
		/// </summary>
		[ContextProperty(TranslateID = 362, DefaultLabel = "[D] Acidification potential of soil and water [kg SO2-eq.]")]
		public double AP_D
		{
			get
			{
				return getLCA("AP_D");
			}
		}
		[ContextProperty(TranslateID = 363, DefaultLabel = "[C4] Acidification potential of soil and water [kg SO2-eq.]")]
		public double AP_C4
		{
			get
			{
				return getLCA("AP_C4");
			}
		}
		[ContextProperty(TranslateID = 364, DefaultLabel = "[C3] Acidification potential of soil and water [kg SO2-eq.]")]
		public double AP_C3
		{
			get
			{
				return getLCA("AP_C3");
			}
		}
		[ContextProperty(TranslateID = 365, DefaultLabel = "[C2] Acidification potential of soil and water [kg SO2-eq.]")]
		public double AP_C2
		{
			get
			{
				return getLCA("AP_C2");
			}
		}
		[ContextProperty(TranslateID = 366, DefaultLabel = "[A4] Acidification potential of soil and water [kg SO2-eq.]")]
		public double AP_A4
		{
			get
			{
				return getLCA("AP_A4");
			}
		}
		[ContextProperty(TranslateID = 367, DefaultLabel = "[A1-A3] Acidification potential of soil and water [kg SO2-eq.]")]
		public double AP_A1_A3
		{
			get
			{
				return getLCA("AP_A1-3");
			}
		}
		/// <summary>
		/// At position 23 the IDs run 368 to 373. ADPF and ADPE differ only in their last letter,
		/// and each of their twelve getters reads its own exact key.
		/// </summary>
		[ContextProperty(TranslateID = 368, DefaultLabel = "[D] Potential for the abiotic degradation of fossil fuels [MJ]")]
		public double ADPF_D
		{
			get
			{
				return getLCA("ADPF_D");
			}
		}
		[ContextProperty(TranslateID = 369, DefaultLabel = "[C4] Potential for the abiotic degradation of fossil fuels [MJ]")]
		public double ADPF_C4
		{
			get
			{
				return getLCA("ADPF_C4");
			}
		}
		[ContextProperty(TranslateID = 370, DefaultLabel = "[C3] Potential for the abiotic degradation of fossil fuels [MJ]")]
		public double ADPF_C3
		{
			get
			{
				return getLCA("ADPF_C3");
			}
		}
		[ContextProperty(TranslateID = 371, DefaultLabel = "[C2] Potential for the abiotic degradation of fossil fuels [MJ]")]
		public double ADPF_C2
		{
			get
			{
				return getLCA("ADPF_C2");
			}
		}
		[ContextProperty(TranslateID = 372, DefaultLabel = "[A4] Potential for the abiotic degradation of fossil fuels [MJ]")]
		public double ADPF_A4
		{
			get
			{
				return getLCA("ADPF_A4");
			}
		}
		[ContextProperty(TranslateID = 373, DefaultLabel = "[A1-A3] Potential for the abiotic degradation of fossil fuels")]
		public double ADPF_A1_A3
		{
			get
			{
				return getLCA("ADPF_A1-3");
			}
		}
		/// <summary>
		/// The last group, at position 24, runs 374 to 379. Twenty-five groups of six give 150
		/// properties, and 379 = 230 + 149 is the final TranslateID.
		/// </summary>
		[ContextProperty(TranslateID = 374, DefaultLabel = "[D] Potential for the abiotic degradation of non-fossil resources [kg Sb eq.]")]
		public double ADPE_D
		{
			get
			{
				return getLCA("ADPE_D");
			}
		}
		[ContextProperty(TranslateID = 375, DefaultLabel = "[C4] Potential for the abiotic degradation of non-fossil resources [kg Sb eq.]")]
		public double ADPE_C4
		{
			get
			{
				return getLCA("ADPE_C4");
			}
		}
		[ContextProperty(TranslateID = 376, DefaultLabel = "[C3] Potential for the abiotic degradation of non-fossil resources [kg Sb eq.]")]
		public double ADPE_C3
		{
			get
			{
				return getLCA("ADPE_C3");
			}
		}
		[ContextProperty(TranslateID = 377, DefaultLabel = "[C2] Potential for the abiotic degradation of non-fossil resources [kg Sb eq.]")]
		public double ADPE_C2
		{
			get
			{
				return getLCA("ADPE_C2");
			}
		}
		[ContextProperty(TranslateID = 378, DefaultLabel = "[A4] Potential for the abiotic degradation of non-fossil resources [kg Sb eq.]")]
		public double ADPE_A4
		{
			get
			{
				return getLCA("ADPE_A4");
			}
		}
		[ContextProperty(TranslateID = 379, DefaultLabel = "[A1-A3] Potential for the abiotic degradation of non-fossil resources [kg Sb eq.]")]
		public double ADPE_A1_A3
		{
			get
			{
				return getLCA("ADPE_A1-3");
			}
		}

		/// <summary>
		/// Resolves one key by linear search: it walks AllIndicators from the start, compares each
		/// entry's Name to the key and returns the Value of the first hit. With n entries, one
		/// property read costs up to n comparisons. Example: with entries GWP_D = 1.5 then GWP_A1-3
		/// = 12.0, GWP_A1_A3 skips the first entry and returns 12.0.
		/// </summary>
		private double getLCA(string name)
		{
			// AllIndicators is enumerated afresh on every call. This method therefore works on
			// whatever that member yields at read time and keeps no result between calls.
			foreach (LCAValue indicator in AllIndicators)
			{
				// String == is an ordinal, case-sensitive comparison, so GWP_A1_A3 or gwp_d do not
				// match GWP_A1-3 or GWP_D. An entry whose Name is null just fails to match.
				if (indicator.Name == name)
				{
					// Returning on the first match means that when two entries share a Name, the
					// earlier one wins and the later one is never read.
					return indicator.Value;
				}
			}
			// Reached when the sequence is empty or holds no entry with this Name. The caller then
			// gets 0.0, which cannot be told apart from a stored value of zero.
			return 0.0;
		}
	}
}
