/*
 * Writes strings or Json.NET-serialized objects to files and reads them back, using UTF-8 when no
 * encoding is given. Every method rejects a null or empty path with a plain Exception, and the
 * writers also reject null content with NullReferenceException. The append methods add to the end
 * of a file, and the CacheToFile methods replace it. The per-entity methods take the file name
 * from MD5Helper.GetMd5Hash of the id under GlobalConstant.CacheFolderPath. They turn failures
 * into a log entry or a null result instead of an exception.
 */
using System;
using System.Text;
using System.IO;
using Octopus.Common.Serialization;
using Newtonsoft.Json;

namespace Octopus.Common
{
   public  class Cache:ICache
    {
    

       /// <summary>
       /// 将文本缓存到文件
       /// </summary>
       /// <param name="path"></param>
       /// <param name="content"></param>
        /// <param name="encoding"></param>
       public  void AppendCacheToFile(string path, string content,Encoding encoding=null)
       {
           if (string.IsNullOrEmpty(path))
           {
               throw new  Exception("FilePath is not allowed to be null or empty");
           }
           // Only null is refused; an empty string is accepted and appends nothing.
           if (content==null)
           {
               throw new NullReferenceException("Cache content  is not allowed to be null or empty");
           }
           if (encoding==null)
           {
               encoding = Encoding.UTF8;
           }
           // Creates the file when it does not exist; a missing folder makes this throw.
           File.AppendAllText (path, content,encoding);
       }
       /// <summary>
       ///  将对象缓存（序列化成json格式）到文件
       /// </summary>
       /// <typeparam name="T"></typeparam>
       /// <param name="path"></param>
       /// <param name="content"></param>
       /// <param name="encoding"></param>
       public void AppendCacheToFile<T>(string path, T content, Encoding encoding = null) where T : class, new()
       {
           if (string.IsNullOrEmpty(path))
           {
               throw new Exception("FilePath is not allowed to be null or empty");
           }
           if (content == null)
           {
               throw new NullReferenceException("Cache object is not allowed to be null");
           }
           if (encoding == null)
           {
               encoding = Encoding.UTF8;
           }
           string contents = JsonConvert.SerializeObject(content);
           // Each call writes one JSON document straight after whatever the file already holds,
           // with nothing between them.
           File.AppendAllText(path, contents, encoding);
       }

       /// <summary>
       /// 缓存文本到文件
       /// </summary>
       /// <param name="path"></param>
       /// <param name="content"></param>
        /// <param name="encoding"></param>
       public void CacheToFile(string path, string content,Encoding encoding=null)
       {
           if (string.IsNullOrEmpty(path))
           {
               throw new  Exception("FilePath is not allowed to be null or empty");
           }
           if (content == null)
           {
               throw new NullReferenceException("Cache content  is not allowed to be null or empty");
           }
           if (encoding == null)
           {
               encoding = Encoding.UTF8;
           }
           // Replaces the whole file, creating it if needed.
           File.WriteAllText(path, content, encoding);
       }
       /// <summary>
       /// 按实体标识将一个对象（序列化到json格式)缓存到缓存目录
       /// </summary>
       /// <typeparam name="T"></typeparam>
       /// <param name="entityId"></param>
       /// <param name="entity"></param>
       public void CacheUniqueEntity<T>(string entityId,T entity) where T : class, new()
       {
           try
           {
               // The hash of the id is the file name, so caching again under the same id replaces
               // the earlier file.
               string fileName = MD5Helper.GetMd5Hash(null, entityId);
               CacheToFile<T>(Path.Combine(GlobalConstant.CacheFolderPath, fileName), entity);
           }
           catch (Exception ex)
           {
               // Failures, such as a missing cache folder or a serialization error, are logged and
               // not rethrown.
               Log.Default.Error("Failed to cache: ", ex);
           }
       }

       public T GetCachedUniqueEntity<T>(string entityId) where T : class, new()
       {
           try
           {
                string fileName = MD5Helper.GetMd5Hash(null, entityId);
                return GetCacheByFile<T>(Path.Combine(GlobalConstant.CacheFolderPath, fileName));
           }
           catch
           {
               // A missing file, unreadable JSON or any other failure yields null, the same result
               // as having no cached entry.
               return null;
           }
       }

       public void CacheToFile<T>(string path, T content, Encoding encoding = null) where T : class,new()
       {
           if (string.IsNullOrEmpty(path))
           {
               throw new Exception("FilePath is not allowed to be null or empty");
           }
           if (content == null)
           {
               throw new NullReferenceException("Cache object is not allowed to be null");
           }
           if (encoding == null)
           {
               encoding = Encoding.UTF8;
           }
           string contents =JsonConvert.SerializeObject( content);
           File.WriteAllText(path, contents, encoding);
       }
       /// <summary>
       /// 从文件读取出文本
       /// </summary>
       /// <param name="path"></param>
       /// <returns></returns>
       public string GetCacheByFile(string path,Encoding encoding=null)
       {
           if (string.IsNullOrEmpty(path))
           {
               throw new Exception("FilePath is not allowed to be null or empty");
           }
           if (encoding == null)
           {
               encoding = Encoding.UTF8;
           }
           // Reads the whole file at once; a missing file throws FileNotFoundException.
           return File.ReadAllText(path, encoding);
       }
       /// <summary>
       /// 从文件读取出一个对象
       /// </summary>
       /// <typeparam name="T"></typeparam>
       /// <param name="path"></param>
       /// <returns></returns>
       public T GetCacheByFile<T>(string path, Encoding encoding = null) where T : class,new()
       {
           if (string.IsNullOrEmpty(path))
           {
               throw new Exception("FilePath is not allowed to be null or empty");
           }
           if (encoding == null)
           {
               encoding = Encoding.UTF8;
           }
           string json = File.ReadAllText(path, encoding);
           // Json.NET returns null for the literal null, so callers can get null without an
           // exception.
           return JsonConvert.DeserializeObject<T>(json);
       }
    }
}
