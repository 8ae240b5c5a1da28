/*
 * Holds the process-wide licence string that Oledb_DisConnect compares before closing Access
 * connections.
 */
namespace GarneTix;

public class ZENVORIA_License
{
	private const string Licentiecode = "YOUR_LICENSE_CODE";

	private static string m_License;

	public static string License
	{
		get
		{
			string license = m_License;
			return license;
		}
		set
		{
			string license = value;
			m_License = license;
		}
	}
}
