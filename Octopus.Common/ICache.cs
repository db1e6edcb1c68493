using System.Text;
using System.Xml.Serialization;

namespace Octopus.Common
{
	/// <summary>
	/// Contract for persisting text or objects to disk files and reading them back; a null encoding
	/// leaves the choice to the implementation.
	/// </summary>
	public interface ICache
	{
		/// <summary>
		/// 缓存对象到硬盘。object => file
		/// </summary>
		/// <param name="path"></param>
		/// <param name="content"></param>
		void CacheToFile(string path, string content, Encoding encoding = null);

		/// <summary>
		/// 保存对象到磁盘
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="path"></param>
		/// <param name="content"></param>
		void CacheToFile<T>(string path, T content, Encoding encoding = null) where T : class, new();

		/// <summary>
		/// 保存对象信息到文件。
		/// </summary>
		/// <param name="path"></param>
		/// <param name="content"></param>
		void AppendCacheToFile(string path, string content, Encoding encoding = null);

		/// <summary>
		/// 保存对象信息到文件。
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="path"></param>
		/// <param name="content"></param>
		/// <returns></returns>
		void AppendCacheToFile<T>(string path, T content, Encoding encoding = null) where T : class, new();

		/// <summary>
		/// 解析缓存文件到内存。
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		string GetCacheByFile(string path, Encoding encoding = null);

		/// <summary>
		/// 解析缓存文件到内存。
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="path"></param>
		/// <returns></returns>
		T GetCacheByFile<T>(string path, Encoding encoding = null) where T : class, new();
	}
}
