using Kernel.dotnet;
using System.Collections.Generic;

namespace Kernel.dotnet.wrapper
{
	/// <summary>
	/// Wraps a native EPD pointer. Every list and indicator is fetched from the kernel on first
	/// access and then cached for the life of this wrapper.
	/// </summary>
	[ContextClass(TranslateID = 143, DefaultLabel = "EPD")]
	public class EPD : NativePointerHolder
	{
		public unsafe EPD(H_EPD_Collection* t) : base(t) { }
		#region Fields

		/// <summary>
		/// Null means not fetched yet. Each field is filled once by its getter and never refreshed,
		/// so later kernel changes are not seen.
		/// </summary>
		private List<Material> _sashAndFrames;
		private List<Material> _gaskets;
		private List<Material> _infills;
		private List<Material> _accessories;
		private List<Material> _all;
		private LCAMaterialIndicator _lcaMaterialIndicator;
		private LCARecyclingIndicator _lcaRecyclingIndicator;

		#endregion

		#region Getters & Setters

		/// <summary>
		/// The list of the Materials associated with the EPD's SashAndFrames
		/// </summary>
		[ContextProperty(TranslateID = 144, DefaultLabel = "Sash and frames")]
		public unsafe List<Material> SashAndFrames
		{
			get
			{
				if (_sashAndFrames == null)
				{
					// Converts the native list into managed Material wrappers in one call.
					// Repeated reads return the same list instance.
					_sashAndFrames = Module1.u_cli_to_material_list(Module1.u_cli_epd_get_sash_and_frames(pointer));
				}

				return _sashAndFrames;
			}
		}

		/// <summary>
		/// The list of the Materials associated with the EPD's Gaskets
		/// </summary>
		[ContextProperty(TranslateID = 145, DefaultLabel = "Gaskets")]
		public unsafe List<Material> Gaskets
		{
			get
			{
				if (_gaskets == null)
				{
					_gaskets = Module1.u_cli_to_material_list(Module1.u_cli_epd_get_gaskets(pointer));
				}

				return _gaskets;
			}
		}

		/// <summary>
		/// The list of the Materials associated with the EPD's Infills
		/// </summary>
		[ContextProperty(TranslateID = 105, DefaultLabel = "Infills")]
		public unsafe List<Material> Infills
		{
			get
			{
				if (_infills == null)
				{
					_infills = Module1.u_cli_to_material_list(Module1.u_cli_epd_get_infills(pointer));
				}

				return _infills;
			}
		}

		/// <summary>
		/// The list of the Materials associated with the EPD's Accessories
		/// </summary>
		[ContextProperty(TranslateID = 146, DefaultLabel = "Accessories")]
		public unsafe List<Material> Accessories
		{
			get
			{
				if (_accessories == null)
				{
					_accessories = Module1.u_cli_to_material_list(Module1.u_cli_epd_get_accessories(pointer));
				}

				return _accessories;
			}
		}

		/// <summary>
		/// The list of all the Materials contained in this EPD
		/// </summary>
		[ContextProperty(TranslateID = 147, DefaultLabel = "All")]
		public unsafe List<Material> All
		{
			get
			{
				if (_all == null)
				{
					// All is fetched from the kernel on its own, not built by joining the four
					// category lists.
					_all = Module1.u_cli_to_material_list(Module1.u_cli_epd_get_all(pointer));
				}

				return _all;
			}
		}

		/// <summary>
		/// The LCA materials indicator associated to the EPD
		/// </summary>
		[ContextProperty(TranslateID = 148, DefaultLabel = "LCA Material Indicator")]
		public unsafe LCAMaterialIndicator LCAMaterialIndicator
		{
			get
			{
				if (_lcaMaterialIndicator == null)
				{
					// Both indicator wrappers are built over this EPD's own pointer, so they read
					// from the EPD object itself.
					_lcaMaterialIndicator = new LCAMaterialIndicator(pointer);
				}

				return _lcaMaterialIndicator;
			}
		}

		/// <summary>
		/// The LCA Recycling Indicator associated to the EPD
		/// </summary>
		[ContextProperty(TranslateID = 149, DefaultLabel = "LCA Recycling Indicator")]
		public unsafe LCARecyclingIndicator LCARecyclingIndicator
		{
			get
			{
				if (_lcaRecyclingIndicator == null)
				{
					_lcaRecyclingIndicator = new LCARecyclingIndicator(pointer);
				}

				return _lcaRecyclingIndicator;
			}
		}

		#endregion
	}
}
