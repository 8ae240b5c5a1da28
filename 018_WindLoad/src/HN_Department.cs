using System;
using System.Collections.Generic;

namespace WindLoad
{
	/// <summary>
	/// 部情報を管理するクラス
	/// </summary>
	internal class HN_Department : System.IDisposable
	{
		private int m_id;
		private string m_name;
		private string m_code;
		/// <summary>
		/// Sub-districts are of the same type, so a department forms a tree that Dispose walks
		/// recursively.
		/// </summary>
		private List<HN_Department> m_districts;
		/// <summary>
		/// Zones are stored as double but the getters truncate to int, e.g. 2.7 becomes 2.
		/// </summary>
		private double m_zoneWind;
		private double m_zoneSnow;
		private double m_minAltitude;
		private double m_maxAltitude;

		/// <summary>
		/// コンストラクター（引数あり）
		/// </summary>
		/// <param name="id">部ID</param>
		/// <param name="name">部名</param>
		/// <param name="code">部コード</param>
		/// <param name="zoneWind">ゾーン</param>
		/// <param name="zoneSnow">ゾーン(雪)</param>
		/// <param name="minAltitude">標高(最小)</param>
		/// <param name="maxAltitude">標高(最大)</param>
		public HN_Department(
			int id,
			string name,
			string code,
			double zoneWind,
			double zoneSnow,
			double minAltitude,
			double maxAltitude)
		{
			m_id = id;
			m_name = name;
			m_code = code;
			m_zoneWind = zoneWind;
			m_zoneSnow = zoneSnow;
			m_minAltitude = minAltitude;
			m_maxAltitude = maxAltitude;
			m_districts = new List<HN_Department>();
		}

		/// <summary>
		/// コンストラクター（引数あり）
		/// </summary>
		/// <param name="id">部ID</param>
		/// <param name="name">部名</param>
		/// <param name="code">部コード</param>
		/// <param name="zoneWind">ゾーン</param>
		/// <param name="zoneSnow">ゾーン(雪)</param>
		public HN_Department(int id, string name, string code, double zoneWind, double zoneSnow)
		{
			m_id = id;
			m_name = name;
			m_code = code;
			m_zoneWind = zoneWind;
			m_zoneSnow = zoneSnow;
			// Without an altitude range the department spans every altitude from 0 up to 100000.
			m_minAltitude = 0.0;
			m_maxAltitude = 100000.0;
			m_districts = new List<HN_Department>();
		}

		/// <summary>
		/// コンストラクター（引数あり）
		/// </summary>
		/// <param name="id">部ID</param>
		/// <param name="name">部名</param>
		/// <param name="code">部コード</param>
		/// <param name="zoneWind">ゾーン</param>
		/// <param name="minAltitude">標高(最小)</param>
		/// <param name="maxAltitude">標高(最大)</param>
		public HN_Department(int id, string name, string code, double zoneWind, double minAltitude, double maxAltitude)
		{
			m_id = id;
			m_name = name;
			m_code = code;
			m_zoneWind = zoneWind;
			// -1.0 marks no snow zone; GetZoneSnow then returns -1.
			m_zoneSnow = -1.0;
			m_minAltitude = minAltitude;
			m_maxAltitude = maxAltitude;
			m_districts = new List<HN_Department>();
		}

		/// <summary>
		/// コンストラクター（引数あり）
		/// </summary>
		/// <param name="id">部ID</param>
		/// <param name="name">部名</param>
		/// <param name="code">部コード</param>
		/// <param name="zoneWind">ゾーン</param>
		public HN_Department(int id, string name, string code, double zoneWind)
		{
			m_id = id;
			m_name = name;
			m_code = code;
			m_zoneWind = zoneWind;
			m_zoneSnow = -1.0;
			m_minAltitude = 0.0;
			m_maxAltitude = 100000.0;
			m_districts = new List<HN_Department>();
		}

		/// <summary>
		/// Disposes every sub-district, which in turn disposes its own; null entries are skipped.
		/// </summary>
		void Dispose0()
		{
			foreach (HN_Department item in m_districts)
			{
				if (item != null)
				{
					item.Dispose();
				}
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// 管理している部のIDを返す
		/// </summary>
		/// <returns>部ID</returns>
		public int GetId()
		{
			return m_id;
		}

		/// <summary>
		/// ゾーンを返す
		/// </summary>
		/// <returns>ゾーン</returns>
		public int getZone()
		{
			// Same value as GetZoneWind.
			return (int)m_zoneWind;
		}

		/// <summary>
		/// ゾーンを返す
		/// </summary>
		/// <returns>ゾーン</returns>
		public int GetZoneWind()
		{
			return (int)m_zoneWind;
		}

		/// <summary>
		/// ゾーン(雪)を返す
		/// </summary>
		/// <returns>ゾーン</returns>
		public int GetZoneSnow()
		{
			return (int)m_zoneSnow;
		}

		/// <summary>
		/// 部名を返す
		/// </summary>
		/// <returns>部名</returns>
		public string getName()
		{
			return m_name;
		}

		/// <summary>
		/// 部コードを返す
		/// </summary>
		/// <returns>部コード</returns>
		public string getCode()
		{
			return m_code;
		}

		/// <summary>
		/// 地区情報を追加する
		/// </summary>
		/// <param name="district">地区情報</param>
		public void AddDistricts(HN_Department district)
		{
			// No null or duplicate check; a null entry is skipped on Dispose, a duplicate is
			// disposed twice.
			m_districts.Add(district);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// 管理している地区リストを返す
		/// </summary>
		/// <returns>地区情報リスト</returns>
		public List<HN_Department> GetDistrictsList()
		{
			// Returns the live list, so callers that change it change this department's districts.
			return m_districts;
		}

		/// <summary>
		/// 標高(最小)を返す
		/// </summary>
		/// <returns>標高(最小)</returns>
		public double GetMinAltitude()
		{
			return m_minAltitude;
		}

		/// <summary>
		/// 標高(最大)を返す
		/// </summary>
		/// <returns>標高(最大)</returns>
		public double GetMaxAltitude()
		{
			return m_maxAltitude;
		}

		/// <summary>
		/// With disposing false nothing is released, since only the sub-districts are owned.
		/// </summary>
		protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				Dispose0();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}

}
