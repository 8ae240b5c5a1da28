/*
 * Context view of a native surface finish, including the two sides of a dual-color finish. Minimum
 * surfaces and prices are read on each access through chained Module1 accessors. External and
 * Internal are built lazily: for a dual-color finish they wrap the two native sides, swapped when
 * _switchInternalExternal is set, and otherwise both return this object. The RetrieveSurfaceFinish
 * overloads forward to a three-argument overload, passing false for the options they omit.
 */
using Kernel.dotnet;
using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet.wrapper
{
	[ContextClass(TranslateID = 71, DefaultLabel = "Surface Finish")]
	public partial class SurfaceFinish : NativeSurfaceFinish
	{
		public unsafe SurfaceFinish(HM_SurfaceFinish* t) : base(t) { }
		/// <summary>
		/// Caches for External and Internal. Once set they are never recomputed, so a later change
		/// to the swap flag does not affect them.
		/// </summary>
		private SurfaceFinish _external;

		private SurfaceFinish _internal;

		private string _calculationVariable;

		private string _calculationVariableMechanical;

		private bool _switchInternalExternal;

		private bool _isOnlyOneSurface;

		[ContextProperty(TranslateID = 796, DefaultLabel = "Is Untreated?")]
		public unsafe bool IsUntreated
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// Uses ordinary string equality, so the match against the system ID is exact and
				// case-sensitive.
				bool result = ID == "SYS/Untreated";
				GC.KeepAlive(this);
				return result;
			}
		}

		[ContextProperty(TranslateID = 991, DefaultLabel = "Is color swapped?")]
		public unsafe bool IsColorSwapped
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return _switchInternalExternal;
			}
		}

		[ContextProperty(TranslateID = 1004, DefaultLabel = "Is only one surface?")]
		public unsafe bool IsOnlyOneSurface
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return _isOnlyOneSurface;
			}
		}

		[ContextProperty(TranslateID = 421, DefaultLabel = "Calculation Variable")]
		public string CalculationVariable
		{
			get
			{
				return _calculationVariable;
			}
		}

		[ContextProperty(TranslateID = 800, DefaultLabel = "Calculation Variable Mechanical")]
		public string CalculationVariableMechanical
		{
			get
			{
				return _calculationVariableMechanical;
			}
		}

		[ContextProperty(TranslateID = 802, DefaultLabel = "Surface Minimum (m²)")]
		public unsafe double SurfaceMinimum
		{
			get
			{
				// The result of Module1.vsh is cast to H_SurfacePrice before Module1.wwp is
				// applied. The mechanical variant gets its argument from Module1.vsi without a
				// cast.
				double result = Module1.wwp((H_SurfacePrice*)Module1.vsh(pointer));
				GC.KeepAlive(this);
				return result;
			}
		}

		[ContextProperty(TranslateID = 804, DefaultLabel = "Mechanical Surface Minimum (m²)")]
		public unsafe double MechanicalSurfaceMinimum
		{
			get
			{
				double result = Module1.wwp(Module1.vsi(pointer));
				GC.KeepAlive(this);
				return result;
			}
		}

		[ContextProperty(TranslateID = 806, DefaultLabel = "Foil Price Per m²")]
		public unsafe double FoilPrice
		{
			get
			{
				// Foil and rolling prices apply the same Module1.vvr to different sub-objects,
				// taken from Module1.wwr and Module1.wws.
				double result = Module1.vvr(Module1.wwr(pointer));
				GC.KeepAlive(this);
				return result;
			}
		}

		[ContextProperty(TranslateID = 807, DefaultLabel = "Rolling Price Per ml")]
		public unsafe double RollingPrice
		{
			get
			{
				double result = Module1.vvr(Module1.wws(pointer));
				GC.KeepAlive(this);
				return result;
			}
		}

		[ContextProperty(TranslateID = 51, DefaultLabel = "Type")]
		public unsafe SurfaceType Type
		{
			get
			{
				uint surfaceType = Module1.wwq(pointer);
				GC.KeepAlive(this);
				// The uint is cast to SurfaceType without a check, so values with no named member
				// pass through.
				return (SurfaceType)surfaceType;
			}
		}

		[ContextProperty(TranslateID = 478, DefaultLabel = "External")]
		public unsafe SurfaceFinish External
		{
			get
			{
				// With the swap flag false, External wraps the pointer from Module1.wwu and
				// Internal the one from Module1.wwv; with the flag true, the two are exchanged.
				if (_external == null)
				{
					if (IsDualColor)
					{
						HM_SurfaceFinish* ptr = ((!_switchInternalExternal) ? Module1.wwu(pointer) : Module1.wwv(pointer));
						// The side wrapper is a new SurfaceFinish whose own swap flag and caches
						// start at their defaults.
						_external = new SurfaceFinish(ptr);
					}
					else
					{
						// A single-color finish is its own external and internal side, so both
						// properties return the same reference.
						_external = this;
					}
				}
				return _external;
			}
		}

		[ContextProperty(TranslateID = 477, DefaultLabel = "Internal")]
		public unsafe SurfaceFinish Internal
		{
			get
			{
				if (_internal == null)
				{
					if (IsDualColor)
					{
						HM_SurfaceFinish* ptr = ((!_switchInternalExternal) ? Module1.wwv(pointer) : Module1.wwu(pointer));
						_internal = new SurfaceFinish(ptr);
					}
					else
					{
						_internal = this;
					}
				}
				return _internal;
			}
		}

		public unsafe static SurfaceFinish RetrieveSurfaceFinish(DbIdHandle* surfaceFinishId, [MarshalAs(UnmanagedType.U1)] bool switchInternalExternal)
		{
			// Both overloads pass false as the third argument, and the one-argument form also
			// passes false for the swap.
			return RetrieveSurfaceFinish(surfaceFinishId, switchInternalExternal, false);
		}

		public unsafe static SurfaceFinish RetrieveSurfaceFinish(DbIdHandle* surfaceFinishId)
		{
			return RetrieveSurfaceFinish(surfaceFinishId, false, false);
		}
	}
}
