using System;
using System.Collections.Specialized;

namespace Octopus.Common
{
	/// <summary>
	/// ISetting
	/// </summary>
	public interface ISetting : IDisposable
	{
		/// <summary>
		/// Delete key
		/// </summary>
		/// <param name="section">section</param>
		/// <param name="key">key</param>
		void DeleteKey(string section, string key);

		/// <summary>
		/// Delete section
		/// </summary>
		/// <param name="section">section</param>
		void DeleteSection(string section);

		/// <summary>  
		/// Read a string value  
		/// </summary>  
		/// <param name="section">section</param>  
		/// <param name="key">key</param>  
		/// <param name="defValue">default string value</param>  
		/// <returns>string value</returns>  
		string ReadString(string section, string key, string defValue);

		/// <summary>  
		/// Read boolean value  
		/// </summary>  
		/// <param name="section">section</param>  
		/// <param name="key">key</param>  
		/// <param name="defValue">deflut boolean value</param>  
		/// <returns>boolean value</returns>  
		bool ReadBool(string section, string key, bool defValue);

		/// <summary>  
		/// Read integer value  
		/// </summary>  
		/// <param name="section">section</param>  
		/// <param name="key">key</param>  
		/// <param name="defValue">deflut integer value</param>  
		/// <returns>integer value</returns>  
		int ReadInteger(string section, string key, int defValue);

		/// <summary>
		/// Read section
		/// </summary>
		/// <param name="section">section</param>
		/// <returns>StringCollection</returns>
		StringCollection ReadSection(string section);

		/// <summary>
		/// Read all setting sections
		/// </summary>
		/// <returns>all setting sections</returns>
		StringCollection ReadSections();

		/// <summary>
		/// Read section values
		/// </summary>
		/// <param name="section">section</param>
		/// <returns>section values</returns>
		NameValueCollection ReadSectionValues(string section);

		/// <summary>
		/// Value exists
		/// </summary>
		/// <param name="section">section</param>
		/// <param name="key">key</param>
		/// <returns>bool</returns>
		bool ValueExists(string section, string key);

		/// <summary>
		/// Write a string parameter  
		/// </summary>  
		/// <param name="section">section</param>  
		/// <param name="key">key</param>  
		/// <param name="value">string value</param>           
		void WriteString(string section, string key, string value);

		/// <summary>  
		/// Write a boolean value  
		/// </summary>  
		/// <param name="section">section</param>  
		/// <param name="key">key</param>  
		/// <param name="value">boolean value</param>           
		void WriteBool(string section, string key, bool value);

		/// <summary>  
		/// Write a integer value  
		/// </summary>  
		/// <param name="section">section</param>  
		/// <param name="key">key</param>  
		/// <param name="value">integer value</param>           
		void WriteInteger(string section, string key, int value);

		/// <summary>  
		/// Update setting file data  
		/// </summary>  
		void UpdateFile();
	}
}
