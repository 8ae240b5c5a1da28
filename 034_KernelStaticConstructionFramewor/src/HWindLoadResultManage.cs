/*
 * Turns wind and snow load results held by a native serializer into managed arrays and maxima.
 * Initialize reads the manual flag from the serializer, creates empty load lists, allocates the
 * native results block and translates the direction labels. In static non-manual mode each getter
 * first calls Calculate if _calculated is false, then reads _windLoads or _snowLoads. In the other
 * modes, wind loads come from GetH_WindLoad, which reduces zone or manual loads to worst values
 * and writes the first load and its Cpe−Cpi difference into _windAndSnowResults.
 */
using std;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using WindLoad;
using Kernel.dotnet;
using Kernel.dotnet.Translation;
using ClimaticRoofSystem;
using FranceECSnowZone = ClimaticRoofSystem.FranceECSnowZone;

namespace Kernel.StaticConstruction.FrameworkHelper
{
	[StructLayout(LayoutKind.Auto)]
	public partial class HWindLoadResultManage : IDisposable
	{
		/// <summary>
		/// Read by Initialize and GetH_WindLoad through Module1 calls; the result of Module1.nyy on
		/// it decides between the manual and zone branches.
		/// </summary>
		private unsafe H_WindLoadResultSerializer* _HWindLoadResultSerializer;

		private StaticWindLoadData _StaticWindLoadData;

		private unsafe NativeWindLoadData* _WindLoadData;

		private bool _staticMode;

		/// <summary>
		/// False after Initialize; the static non-manual getters call Calculate whenever it is
		/// still false.
		/// </summary>
		private bool _calculated;

		/// <summary>
		/// Cached from Module1.nyy during Initialize; GetH_WindLoad asks the serializer again
		/// instead of reading this field.
		/// </summary>
		private bool _manual;

		/// <summary>
		/// Read only in static non-manual mode, after the Calculate check; getters hand out copies
		/// through ToArray, never the list itself.
		/// </summary>
		private List<double> _windLoads;

		private List<double> _snowLoads;

		/// <summary>
		/// Allocated as 64 bytes in Initialize, overwritten by every GetH_WindLoad call, and handed
		/// to the wrapper built by GetWindAndSnowResults.
		/// </summary>
		private unsafe HWindAndSnowResults* _windAndSnowResults;

		/// <summary>
		/// Direction labels hold placeholder text from Initialize until Translate replaces them.
		/// </summary>
		private string _trLeft;

		private string _trRight;

		private string _trFront;

		private string _trBack;

		/// <summary>
		/// The running maximum starts at zero, so an empty list or all-negative loads give 0.0.
		/// Outside static non-manual mode it scans GetH_WindLoad(), which yields at most one value,
		/// e.g. [1.2] gives 1.2.
		/// </summary>
		public double GetHighestWindLoad()
		{
			double highestLoad = 0.0;
			if (_staticMode && !_manual)
			{
				if (!_calculated)
				{
					Calculate();
				}
				using (List<double>.Enumerator enumerator = _windLoads.GetEnumerator())
				{
					if (enumerator.MoveNext())
					{
						do
						{
							double current = enumerator.Current;
							if (current > highestLoad)
							{
								highestLoad = current;
							}
						}
						while (enumerator.MoveNext());
					}
				}
				GC.KeepAlive(this);
			}
			else
			{
				double[] h_WindLoad = GetH_WindLoad();
				int i = 0;
				int loadCount = h_WindLoad.Length;
				if (loadCount > 0)
				{
					do
					{
						double windLoad = h_WindLoad[i];
						if (windLoad > highestLoad)
						{
							highestLoad = windLoad;
						}
						i++;
					}
					while (i < loadCount);
				}
			}
			return highestLoad;
		}

		/// <summary>
		/// Uses the same start-at-zero maximum over _snowLoads in static non-manual mode; in every
		/// other case, non-static mode included, it returns GetManualSnowLoad directly.
		/// </summary>
		public double GetHighestSnowLoad()
		{
			double result;
			double snowLoad;
			if (_staticMode && !_manual)
			{
				if (!_calculated)
				{
					Calculate();
				}
				result = 0.0;
				using (List<double>.Enumerator enumerator = _snowLoads.GetEnumerator())
				{
					if (enumerator.MoveNext())
					{
						while (true)
						{
							snowLoad = enumerator.Current;
							if (snowLoad > result)
							{
								result = snowLoad;
							}
							if (!enumerator.MoveNext())
							{
								break;
							}
						}
					}
				}
				GC.KeepAlive(this);
			}
			else
			{
				result = GetManualSnowLoad();
			}
			return result;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsManual()
		{
			return _manual;
		}

		/// <summary>
		/// Static non-manual mode returns a copy of _windLoads; otherwise it returns the
		/// non-directional GetH_WindLoad result, which holds one worst value or nothing.
		/// </summary>
		public double[] GetWindLoads()
		{
			double[] result;
			if (_staticMode && !_manual)
			{
				if (!_calculated)
				{
					Calculate();
				}
				result = _windLoads.ToArray();
				GC.KeepAlive(this);
			}
			else
			{
				GC.KeepAlive(this);
				result = GetH_WindLoad(false);
			}
			return result;
		}

		/// <summary>
		/// Static manual mode repeats the manual snow load three times, e.g. 0.45 gives [0.45,
		/// 0.45, 0.45]; static calculated mode copies _snowLoads; non-static mode returns an empty
		/// array, whereas GetHighestSnowLoad still answers with the manual load there.
		/// </summary>
		public double[] GetSnowLoads()
		{
			double[] result = null;
			checked
			{
				double manualSnowLoad = default(double);
				if (_staticMode)
				{
					if (_manual)
					{
						manualSnowLoad = GetManualSnowLoad();
						double[] array = new double[3];
						array[0] = manualSnowLoad;
						array[1] = manualSnowLoad;
						array[2] = manualSnowLoad;
						result = array;
					}
					else
					{
						if (!_calculated)
						{
							Calculate();
						}
						result = _snowLoads.ToArray();
						GC.KeepAlive(this);
					}
				}
				else
				{
					GC.KeepAlive(this);
					result = new double[0];
				}
				return result;
			}
		}

		/// <summary>
		/// If the field is null, the wrapper allocates its own block; the block's values change
		/// only when GetH_WindLoad runs.
		/// </summary>
		public unsafe StaticWindAndSnowResults GetWindAndSnowResults()
		{
			return new StaticWindAndSnowResults(_windAndSnowResults);
		}

		/// <summary>
		/// Must run before any getter, because it creates the lists they read. If Module1.@new
		/// returns null the results pointer stays null; if Module1.nyb throws, the raw 64 bytes are
		/// freed before the exception is rethrown.
		/// </summary>
		private unsafe void Initialize()
		{
			_calculated = false;
			_manual = Module1.nyy(_HWindLoadResultSerializer);
			_windLoads = new List<double>();
			_snowLoads = new List<double>();
			HWindAndSnowResults* ptr = (HWindAndSnowResults*)Module1.@new(64uL);
			checked
			{
				try
				{
					_windAndSnowResults = ((ptr != null) ? Module1.nyb(ptr) : null);
				}
				catch
				{
					Module1.delete(ptr, 64uL);
					throw;
				}
				// Placeholder labels are set first, so Translate always has a current text to pass
				// along with each id.
				_trLeft = "__Left";
				_trRight = "__Right";
				_trFront = "__Front";
				_trBack = "__Back";
				Translate();
			}
		}

		/// <summary>
		/// Replaces each label with what h_Translate.Get returns for its id (150–153) and its
		/// current text.
		/// </summary>
		private void Translate()
		{
			Kernel.dotnet.Translation.Translation h_Translate = new Presentation.Winforms.Translation.H_Translate("STT_CSR");
			_trLeft = h_Translate.Get(150, _trLeft);
			_trRight = h_Translate.Get(151, _trRight);
			_trFront = h_Translate.Get(152, _trFront);
			_trBack = h_Translate.Get(153, _trBack);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Fills five direction slots. In zone mode (not manual, nyv zero), slots 0 and 3 take
		/// elevation 2, slots 1 and 4 take elevation 4, and slot 2 takes elevation 8. With worst
		/// loads 0.8, 1.2 and 0.5, the directional result is [0.8, 1.2, 0.5, 0.8, 1.2] and the
		/// plain result is [1.2]. In manual mode each serializer load gets zero Cpe and Cpi, and
		/// the worst one fills all five slots or the single slot. Any other state leaves the array
		/// empty.
		/// </summary>
		private unsafe double[] GetH_WindLoad([MarshalAs(UnmanagedType.U1)] bool directionOriented)
		{
			List<LoadAndCpeCpiValues> list = new List<LoadAndCpeCpiValues>(5);
			LoadAndCpeCpiValues[] array = new LoadAndCpeCpiValues[0];
			// Five null placeholders let the slots be assigned by index below; every slot is set
			// before the list is read.
			list.Add(null);
			list.Add(null);
			list.Add(null);
			list.Add(null);
			list.Add(null);
			if (!Module1.nyy(_HWindLoadResultSerializer) && Module1.nyv(_HWindLoadResultSerializer) == 0)
			{
				List<LoadAndCpeCpiValues> hZoneLoadResults = GetHZoneLoadResults((E_ELEVATION_NAME)2);
				list[0] = GetWorstValue(hZoneLoadResults);
				list[3] = list[0];
				List<LoadAndCpeCpiValues> hZoneLoadResults2 = GetHZoneLoadResults((E_ELEVATION_NAME)4);
				list[1] = GetWorstValue(hZoneLoadResults2);
				list[4] = list[1];
				List<LoadAndCpeCpiValues> hZoneLoadResults3 = GetHZoneLoadResults((E_ELEVATION_NAME)8);
				list[2] = GetWorstValue(hZoneLoadResults3);
				if (directionOriented)
				{
					array = list.ToArray();
				}
				else
				{
					array = new LoadAndCpeCpiValues[1]
					{
						GetWorstValue(list)
					};
				}
			}
			else if (Module1.nyy(_HWindLoadResultSerializer))
			{
				int manualLoadCount = Module1.nyu(_HWindLoadResultSerializer);
				List<LoadAndCpeCpiValues> list2 = new List<LoadAndCpeCpiValues>();
				int loadIndex = 0;
				if (loadIndex < manualLoadCount)
				{
					do
					{
						double load = Module1.nyt(_HWindLoadResultSerializer, loadIndex);
						list2.Add(new LoadAndCpeCpiValues(load, 0.0, 0.0));
						loadIndex++;
					}
					while (loadIndex < manualLoadCount);
				}
				LoadAndCpeCpiValues worstValue2 = GetWorstValue(list2);
				if (directionOriented)
				{
					array = new LoadAndCpeCpiValues[5]
					{
						worstValue2,
						worstValue2,
						worstValue2,
						worstValue2,
						worstValue2
					};
				}
				else
				{
					array = new LoadAndCpeCpiValues[1]
					{
						worstValue2
					};
				}
			}
			// Only a non-empty result updates the load and Cpe−Cpi in the native block; the value
			// set through nye is reset to 0.0 in every case.
			if (array.Length > 0)
			{
				Module1.nyd(_windAndSnowResults, array[0].Load);
				LoadAndCpeCpiValues loadAndCpeCpiValues = array[0];
				Module1.nyf(_windAndSnowResults, loadAndCpeCpiValues.Cpe - loadAndCpeCpiValues.Cpi);
			}
			Module1.nye(_windAndSnowResults, 0.0);
			int valueCount = array.Length;
			double[] array2 = new double[valueCount];
			int valueIndex = 0;
			if (valueIndex < valueCount)
			{
				do
				{
					array2[valueIndex] = array[valueIndex].Load;
					valueIndex++;
				}
				while (valueIndex < array.Length);
			}
			GC.KeepAlive(this);
			return array2;
		}

		private double[] GetH_WindLoad()
		{
			return GetH_WindLoad(false);
		}

		/// <summary>
		/// One pass tracks the smallest and the largest Load. A non-empty list first sets sentinel
		/// loads on the objects passed in, so the first element replaces both. An empty list leaves
		/// min and max untouched. The winners are the list's own objects, not copies.
		/// </summary>
		private void GetMinMax(List<LoadAndCpeCpiValues> list, ref LoadAndCpeCpiValues min, ref LoadAndCpeCpiValues max)
		{
			if (list.Count != 0)
			{
				min.Load = double.MaxValue;
				max.Load = double.MinValue;
			}
			using (List<LoadAndCpeCpiValues>.Enumerator enumerator = list.GetEnumerator())
			{
				if (enumerator.MoveNext())
				{
					do
					{
						LoadAndCpeCpiValues current = enumerator.Current;
						double load = current.Load;
						if (load > max.Load)
						{
							max = current;
						}
						if (load < min.Load)
						{
							min = current;
						}
					}
					while (enumerator.MoveNext());
				}
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Worst means the highest Load, taken from GetMinMax's max. An empty list, such as manual
		/// mode with no loads, yields a fresh value with all three fields at 0.0.
		/// </summary>
		private LoadAndCpeCpiValues GetWorstValue(List<LoadAndCpeCpiValues> values)
		{
			LoadAndCpeCpiValues min = null;
			LoadAndCpeCpiValues max = null;
			checked
			{
				min = new LoadAndCpeCpiValues(0.0, 0.0, 0.0);
				max = new LoadAndCpeCpiValues(0.0, 0.0, 0.0);
				GetMinMax(values, ref min, ref max);
				return max;
			}
		}

		/// <summary>
		/// Ids 0–4 map to the same enum value; any other id falls back to 0.
		/// </summary>
		private FranceECWindTerrainCategory IdToTerrainCategory(int id)
		{
			int result;
			switch (id)
			{
			default:
				result = 0;
				break;
			case 0:
				result = 0;
				break;
			case 1:
				result = 1;
				break;
			case 2:
				result = 2;
				break;
			case 3:
				result = 3;
				break;
			case 4:
				result = 4;
				break;
			}
			return (FranceECWindTerrainCategory)result;
		}

		/// <summary>
		/// Ids are 1-based: 1–8 map to values 0–7 (id 3 gives 2), and anything else, 0 included,
		/// becomes 0.
		/// </summary>
		private FranceECWindZone IdToWindZone(int id)
		{
			int result;
			switch (id - 1)
			{
			case 0:
				result = 0;
				break;
			case 1:
				result = 1;
				break;
			case 2:
				result = 2;
				break;
			case 3:
				result = 3;
				break;
			case 4:
				result = 4;
				break;
			case 5:
				result = 5;
				break;
			case 6:
				result = 6;
				break;
			case 7:
				result = 7;
				break;
			default:
				result = 0;
				break;
			}
			return (FranceECWindZone)result;
		}

		/// <summary>
		/// Uses the same 1-based mapping as IdToWindZone, written as an int through the pointer. An
		/// unknown id returns false and leaves *outZone unwritten instead of defaulting.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private unsafe bool TryIdToSnowZone(int id, FranceECSnowZone* outZone)
		{
			bool result;
			switch (id - 1)
			{
			case 0:
				*(int*)outZone = 0;
				result = true;
				break;
			case 1:
				*(int*)outZone = 1;
				result = true;
				break;
			case 2:
				*(int*)outZone = 2;
				result = true;
				break;
			case 3:
				*(int*)outZone = 3;
				result = true;
				break;
			case 4:
				*(int*)outZone = 4;
				result = true;
				break;
			case 5:
				*(int*)outZone = 5;
				result = true;
				break;
			case 6:
				*(int*)outZone = 6;
				result = true;
				break;
			case 7:
				*(int*)outZone = 7;
				result = true;
				break;
			default:
				result = false;
				break;
			}
			return result;
		}

		/// <summary>
		/// Native memory is released only on the disposing path; a call with false does nothing.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				ReleaseNative();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Holds one load with its Cpe and Cpi coefficients; GetH_WindLoad writes Cpe minus Cpi to
		/// the native block.
		/// </summary>
		private class LoadAndCpeCpiValues
		{
			public double Load;

			public double Cpe;

			public double Cpi;

			public LoadAndCpeCpiValues(double load, double cpe, double cpi)
			{
				Load = load;
				Cpe = cpe;
				Cpi = cpi;
			}
		}
	}
}
