namespace Octopus.Common
{
	using System.Xml;

	/// <summary>
	/// Serialization
	/// </summary>
	public interface ISerialization
	{
		/// <summary>
		/// Serialize object
		/// </summary>
		/// <param name="value">object instance</param>
		/// <returns>Serialize result</returns>
		string SerializeObject(object value);

		/// <summary>
		/// Serialize XmlNode
		/// </summary>
		/// <param name="node">XmlNode instance</param>
		/// <returns>Serialize result</returns>
		string SerializeXmlNode(XmlNode node);

		/// <summary>
		/// Deserialize object
		/// </summary>
		/// <param name="value">string value</param>
		/// <returns>object instance</returns>
		object DeserializeObject(string value);

		/// <summary>
		/// Deserialize object
		/// </summary>
		/// <typeparam name="T">object type</typeparam>
		/// <param name="value">string value</param>
		/// <returns>object instance</returns>
		T DeserializeObject<T>(string value);

		/// <summary>
		/// Deserialize XmlNode
		/// </summary>
		/// <param name="value">string value</param>
		/// <returns>XmlNode instance</returns>
		XmlNode DeserializeXmlNode(string value);
	}
}
