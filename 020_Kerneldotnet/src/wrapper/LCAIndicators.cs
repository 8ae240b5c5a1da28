using System;
using System.Collections.Generic;

namespace Kernel.dotnet.wrapper
{
	public partial class LCAMaterialIndicator
	{
		/// <summary>
		/// The EPD's material indicators (code and value), read from the kernel on first use.
		/// </summary>
		public unsafe List<LCAValue> AllIndicators
		{
			get
			{
				if (_allIndicators == null)
				{
					_allIndicators = new List<LCAValue>();
					int count = Module1.u_cli_epd_lca_material_indicator_count(pointer);
					for (int i = 0; i < count; i++)
					{
						_allIndicators.Add(LCAValue.CreateFrom(new string(Module1.u_cli_epd_lca_material_indicator_name(pointer, i)),
							Module1.u_cli_epd_lca_material_indicator_value(pointer, i)));
					}
				}
				GC.KeepAlive(this);
				return _allIndicators;
			}
		}
	}

	public partial class LCARecyclingIndicator
	{
		/// <summary>
		/// The EPD's recycling indicators (name and value), read from the kernel on first use.
		/// </summary>
		public unsafe List<LCAValue> AllIndicators
		{
			get
			{
				if (_allIndicators == null)
				{
					_allIndicators = new List<LCAValue>();
					int count = Module1.u_cli_epd_lca_recycling_indicator_count(pointer);
					for (int i = 0; i < count; i++)
					{
						_allIndicators.Add(LCAValue.CreateFrom(new string(Module1.u_cli_epd_lca_recycling_indicator_name(pointer, i)),
							Module1.u_cli_epd_lca_recycling_indicator_value(pointer, i)));
					}
				}
				GC.KeepAlive(this);
				return _allIndicators;
			}
		}
	}
}
