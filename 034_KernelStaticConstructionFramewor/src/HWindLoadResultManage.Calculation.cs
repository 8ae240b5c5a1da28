using System;
using System.Collections.Generic;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper;
using ClimaticRoofSystem;
using WindLoad;
using FranceECSnowZone = ClimaticRoofSystem.FranceECSnowZone;

namespace Kernel.StaticConstruction.FrameworkHelper
{
	/// <summary>
	/// The other half of HWindLoadResultManage: it reads the wind module's result text and, when
	/// static wind load data is given, works out the wind and snow loads of the shape's roof planes
	/// with the French Eurocode climatic roof system.
	/// </summary>
	public partial class HWindLoadResultManage
	{
		private string _results;

		/// <summary>
		/// Reads the result (or settings) text of the wind module; the loads come from it.
		/// </summary>
		public unsafe HWindLoadResultManage(string results)
		{
			_results = results ?? "";
			_staticMode = false;
			_HWindLoadResultSerializer = (H_WindLoadResultSerializer*)API.@new(720uL);
			Initialize();
		}

		/// <summary>
		/// Static mode: the loads are calculated for the shape and zones given in data.
		/// </summary>
		public HWindLoadResultManage(string results, StaticWindLoadData data)
			: this(results)
		{
			_StaticWindLoadData = data;
			_staticMode = data != null;
		}

		/// <summary>
		/// Building width of the text, in metres.
		/// </summary>
		public double GetWidthBuilding()
		{
			return H_WindLoadResultSerializerWrapper.GetDoubleValueByCode(_results, WindLoadResultSections.WIDTH);
		}

		/// <summary>
		/// Building height of the text, in metres.
		/// </summary>
		public double GetHeightBuilding()
		{
			return H_WindLoadResultSerializerWrapper.GetDoubleValueByCode(_results, WindLoadResultSections.HEIGHT);
		}

		/// <summary>
		/// The largest snow value entered by hand, 0.0 when there is none.
		/// </summary>
		private unsafe double GetManualSnowLoad()
		{
			double max = 0.0;
			for (int i = 0; i < (int)NativeSerializer.GetSnowValueCount(_HWindLoadResultSerializer); i++)
			{
				max = Math.Max(max, NativeSerializer.GetSnowValue(_HWindLoadResultSerializer, i));
			}
			GC.KeepAlive(this);
			return max;
		}

		/// <summary>
		/// The zone loads of one elevation as the wind module stored them in its results.
		/// </summary>
		private unsafe List<LoadAndCpeCpiValues> GetHZoneLoadResults(E_ELEVATION_NAME elevation)
		{
			List<LoadAndCpeCpiValues> list = new List<LoadAndCpeCpiValues>();
			int count = WindLoadResultZones.Count(_HWindLoadResultSerializer, (int)elevation);
			for (int i = 0; i < count; i++)
			{
				double cpe = 0.0, cpi = 0.0;
				double load = WindLoadResultZones.Load(_HWindLoadResultSerializer, (int)elevation, i, ref cpe, ref cpi);
				list.Add(new LoadAndCpeCpiValues(load, cpe, cpi));
			}
			GC.KeepAlive(this);
			return list;
		}

		/// <summary>
		/// Wind on the roof planes of the shape in five slots (90 and 270 degrees for both wind
		/// types, 0 degrees), snow in three (90, 270 and 0 degrees); shapes without a roof plane get
		/// the wall pressure alone. Each slot holds the worst value over the planes. A failed
		/// calculation leaves both lists empty.
		/// </summary>
		private unsafe void Calculate()
		{
			_calculated = true;
			_windLoads.Clear();
			_snowLoads.Clear();
			StaticWindLoadData data = _StaticWindLoadData;

			ClimaticRoofFranceECSystemWrapper rs = new ClimaticRoofFranceECSystemWrapper(false);
			rs.SetAltitude(H_WindLoadResultSerializerWrapper.GetDoubleValueByCode(_results, "AltitudeVALUE") * 1000);
			rs.SetTerrainCategoryWind(IdToTerrainCategory((int)H_WindLoadResultSerializerWrapper.GetDoubleValueByCode(_results, "TerrainCatVALUE")));
			rs.SetZoneWind(IdToWindZone(data.zoneWind));
			FranceECSnowZone snowZone = default(FranceECSnowZone);
			bool hasSnow = TryIdToSnowZone(data.zoneSnow, &snowZone);
			rs.SetZoneSnow(snowZone);
			rs.SetLengthBuildinig(data.length);

			// Roof planes by their horizontal depth and rise. Veranda and sloped facade stand on a
			// wall of height2; the panes' rises start at the ground.
			List<int> planes = new List<int>();
			double highest;
			switch (data.shape)
			{
			case ShapeType.OnePane:
				rs.AddRoofPlane(1, data.depth1, data.height1);
				planes.Add(1);
				highest = data.height1;
				break;
			case ShapeType.TwoPanes:
				rs.AddRoofPlane(1, data.depth1, data.height1);
				rs.AddRoofPlane(2, data.depth2, data.height2);
				planes.Add(1);
				planes.Add(2);
				highest = Math.Max(data.height1, data.height2);
				break;
			case ShapeType.Veranda:
			case ShapeType.SloppedFacade:
				rs.AddRoofPlane(1, data.depth1, data.height1);
				planes.Add(1);
				highest = data.height1 + data.height2;
				break;
			default:
				// A wall: the roof plane only carries the depth the calculation asks for.
				rs.AddRoofPlane(1, Math.Max(data.depth1, 1.0), 0.0);
				highest = Math.Max(data.height1, data.height2);
				break;
			}
			rs.SetHeightBuildinig(highest);

			if (!rs.Calculate())
			{
				GC.KeepAlive(this);
				return;
			}
			if (planes.Count == 0)
			{
				_windLoads.Add(rs.GetResultsWindowPressure(WindDirection.Direction0));
				GC.KeepAlive(this);
				return;
			}

			WindDirection[] windSlots = { WindDirection.WD_NINETY, WindDirection.WD_TWO_HUNDRED_SEVENTY, WindDirection.WD_ZERO, WindDirection.WD_NINETY, WindDirection.WD_TWO_HUNDRED_SEVENTY };
			int[] windTypes = { 0, 0, -1, 1, 1 };
			for (int slot = 0; slot < windSlots.Length; slot++)
			{
				List<LoadAndCpeCpiValues> values = new List<LoadAndCpeCpiValues>();
				foreach (int plane in planes)
				{
					for (int type = 0; type < rs.GetResultsWindTypesSize(windSlots[slot]); type++)
					{
						if (windTypes[slot] >= 0 && type != windTypes[slot])
							continue;
						for (int zone = 0; zone < rs.GetResultsWindZonesSize(windSlots[slot], type, plane); zone++)
						{
							byte face = 0;
							double cpe = 0, cpi = 0, v1 = 0, v2 = 0, v3 = 0, mcpi = 0;
							double load = rs.GetResultsWind(windSlots[slot], type, plane, zone, ref face, ref cpe, ref cpi, ref v1, ref v2, ref v3, ref mcpi);
							values.Add(new LoadAndCpeCpiValues(load, cpe, cpi));
						}
					}
				}
				_windLoads.Add(GetWorstValue(values).Load);
			}

			if (hasSnow)
			{
				WindDirection[] snowSlots = { WindDirection.WD_NINETY, WindDirection.WD_TWO_HUNDRED_SEVENTY, WindDirection.WD_ZERO };
				foreach (WindDirection direction in snowSlots)
				{
					List<LoadAndCpeCpiValues> values = new List<LoadAndCpeCpiValues>();
					foreach (int plane in planes)
					{
						for (int type = 0; type < rs.GetResultsSnowTypesSize(direction); type++)
						{
							for (int zone = 0; zone < rs.GetResultsSnowZonesSize(direction, type, plane); zone++)
							{
								byte face = 0;
								double v1 = 0;
								values.Add(new LoadAndCpeCpiValues(rs.GetResultsSnow(direction, type, plane, zone, ref face, ref v1), 0.0, 0.0));
							}
						}
					}
					_snowLoads.Add(GetWorstValue(values).Load);
				}
			}
			GC.KeepAlive(this);
		}

		private unsafe void ReleaseNative()
		{
			if (_HWindLoadResultSerializer != null)
			{
				NativeSerializer.Destruct(_HWindLoadResultSerializer);
				API.delete(_HWindLoadResultSerializer, 720uL);
				_HWindLoadResultSerializer = null;
			}
			if (_windAndSnowResults != null)
			{
				Module1.nyc(_windAndSnowResults);
				API.delete(_windAndSnowResults, 64uL);
				_windAndSnowResults = null;
			}
			GC.KeepAlive(this);
		}
	}
}
