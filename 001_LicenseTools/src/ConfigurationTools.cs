using System;
using System.Configuration;

namespace LicenseTools
{
	/// <summary>
	/// Process-wide wrapper around the executable's own configuration file. If the file cannot be
	/// opened, every getter returns its default and every setter does nothing.
	/// </summary>
	public class ConfigurationTools
	{
		#region Variables

		private static ConfigurationTools _instance = null;

		#endregion

		#region Properties

		private Configuration _config { get; set; }
		public static ConfigurationTools Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new ConfigurationTools();
				}
				return _instance;
			}
		}

		#endregion Properties

		#region Methods

		#region Constructors
		private ConfigurationTools()
		{
			try
			{
				// A failure here is swallowed and leaves _config null, which the accessors check
				// before use.
				_config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
			}
			catch (Exception)
			{ }
		}

		#endregion

		#region Accessors
		/// <summary>
		/// Return the value for the key in the configuration file
		/// </summary>
		/// <param name="key">Key to use</param>
		/// <param name="defaultValue">Default value to return if no value</param>
		/// <returns></returns>
		public bool GetConfigurationKey(string key, bool defaultValue)
		{
			if (_config == null)
				return defaultValue;
			KeyValueConfigurationElement item = _config.AppSettings.Settings[key];
			if (item == null || string.IsNullOrEmpty(item.Value))
				return defaultValue;
			// Any non-empty value other than "0" reads as true, so "1", "true" and "false" all
			// give true.
			return item.Value == "0" ? false : true;
		}
		/// <summary>
		/// Return the value for the key in the configuration file
		/// </summary>
		/// <param name="key">Key to use</param>
		/// <param name="defaultValue">Default value to return if no value</param>
		/// <returns></returns>
		public string GetConfigurationKey(string key, string defaultValue)
		{
			if (_config == null)
				return defaultValue;
			KeyValueConfigurationElement item = _config.AppSettings.Settings[key];
			if (item != null && !string.IsNullOrEmpty(item.Value))
				return item.Value;
			return defaultValue;
		}

		#endregion

		#region Mutators
		/// <summary>
		/// Set the value given by the key
		/// </summary>
		/// <param name="key">Key to be used</param>
		/// <param name="value">Value to be set</param>
		public void SetConfigurationKey(string key, bool value)
		{
			// Stored as "1" or "0", the form the bool getter reads back.
			SetConfigurationKey(key, value ? "1" : "0");
		}
		/// <summary>
		/// Set the value given by the key
		/// </summary>
		/// <param name="key">Key to be used</param>
		/// <param name="value">Value to be set</param>
		public void SetConfigurationKey(string key, string value)
		{
			if (_config == null)
				return;
			// Updates the key in place or adds it. Nothing reaches disk until
			// SaveConfigurationFile is called.
			if (_config.AppSettings.Settings[key] != null)
			{
				_config.AppSettings.Settings[key].Value = value;
			}
			else
			{
				_config.AppSettings.Settings.Add(key, value);
			}
		}
		/// <summary>
		/// Remove the given key
		/// </summary>
		/// <param name="key">Key to remove</param>
		public void RemoveConfigurationKey(string key)
		{
			if (_config == null)
				return;
			_config.AppSettings.Settings.Remove(key);
		}
		/// <summary>
		/// Save the configuration file, all changes made will be lost otherwise
		/// </summary>
		public void SaveConfigurationFile()
		{
			if (_config == null)
				return;
			_config.Save(ConfigurationSaveMode.Full, true);
			// Without the refresh, ConfigurationManager.AppSettings would keep serving the values
			// cached before the save.
			ConfigurationManager.RefreshSection("appSettings");
		}
		/// <summary>
		/// Restore the configuration file from the given file, keeping the current values of its keys
		/// </summary>
		/// <param name="to">File to restore from</param>
		public void RestoreConfigurationFrom(string to)
		{
			ExeConfigurationFileMap configFileMap = new ExeConfigurationFileMap() { ExeConfigFilename = to };
			Configuration config = ConfigurationManager.OpenMappedExeConfiguration(configFileMap, ConfigurationUserLevel.None);
			// Only keys present in both files carry their current value over. Keys missing from
			// the source file are dropped, and keys new in it keep the source's value.
			foreach (string keys in _config.AppSettings.Settings.AllKeys)
			{
				if (config.AppSettings.Settings[keys] != null)
				{
					config.AppSettings.Settings[keys].Value = _config.AppSettings.Settings[keys].Value;
				}
			}
			// Overwrites the running executable's config file, then reopens it so later reads see
			// the merged result.
			config.SaveAs(_config.FilePath, ConfigurationSaveMode.Full, true);
			_config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
		}
		#endregion

		#endregion
	}
}
