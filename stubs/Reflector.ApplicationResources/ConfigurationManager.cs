// Part of the stand-in for the hosted application that Reflector.exe's loader creates (a whole host
// program, not rebuilt here): named configuration sections of string properties, kept in memory
// for the life of the host. Members that no code of the project calls throw NotSupportedException.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Reflector
{
	internal class ConfigurationManager : IConfigurationManager
	{
		private Dictionary<string, IConfiguration> sections = new Dictionary<string, IConfiguration>();

		// The same section object comes back for the same name.
		public IConfiguration this[string name]
		{
			get
			{
				IConfiguration section;
				if (!this.sections.TryGetValue(name, out section))
				{
					section = new Configuration();
					this.sections.Add(name, section);
				}
				return section;
			}
		}

		private class Configuration : IConfiguration
		{
			private Dictionary<string, string> properties = new Dictionary<string, string>();

			public event PropertyChangedEventHandler PropertyChanged
			{
				add { throw new NotSupportedException(); }
				remove { throw new NotSupportedException(); }
			}

			public void Clear()
			{
				throw new NotSupportedException();
			}

			public void ClearProperty(string name)
			{
				throw new NotSupportedException();
			}

			public bool HasProperty(string name)
			{
				return this.properties.ContainsKey(name);
			}

			// An absent property gives null. A null name throws ArgumentNullException (from the dictionary).
			public string GetProperty(string name)
			{
				string value;
				return this.properties.TryGetValue(name, out value) ? value : null;
			}

			public string GetProperty(string name, string defaultValue)
			{
				string value;
				return this.properties.TryGetValue(name, out value) ? value : defaultValue;
			}

			public void SetProperty(string name, string value)
			{
				this.properties[name] = value;
			}

			// A value equal to the default clears the property.
			public void SetProperty(string name, string value, string defaultValue)
			{
				if (value == defaultValue)
				{
					this.properties.Remove(name);
				}
				else
				{
					this.properties[name] = value;
				}
			}
		}
	}
}
