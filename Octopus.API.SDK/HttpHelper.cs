/*
 * Sends HTTP requests to the API with HttpWebRequest and turns the replies into typed objects.
 * Every path ends in the string-returning RESTFullRequest, except PostForToken, which repeats its
 * request and error handling for the token endpoint. The Post, Put, Get and Delete overloads only
 * build the body and the Authorization value, then deserialize the reply text. The body is
 * form-encoded through BuildFormParamater or serialized to JSON. The Authorization value is either
 * passed in or built from a TokenData as "Token_Type Access_Token". Failures reach callers as
 * AccessException, InternetException or a plain Exception, never as WebException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using Newtonsoft.Json;
using System.Text;
using Octopus.API.SDK.Util;
using System.Net.Sockets;
using Octopus.Common;

namespace Octopus.API.SDK
{
    internal class HttpHelper
    {
        /// <summary>
        /// bodyContent is written only for POST and PUT, through StreamWriter.Write(object), so a
        /// non-string is sent as its ToString text, in UTF-8.
        /// </summary>
        public static string RESTFullRequest(RequestType method, string url, object bodyContent, string authorization, string contentType = null)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);

            request.Method = method.ToString();
            // A caller that passes no content type gets a form-encoded body.
            request.ContentType = string.IsNullOrEmpty(contentType) ? "application/x-www-form-urlencoded" : contentType;
            request.Accept = "application/json";
            request.Timeout = REQUEST_TIMEOUT_MSEC;
            // Redirects are not followed; a 3xx reply is never chased to its target.
            request.AllowAutoRedirect = false;
            if (!string.IsNullOrEmpty(authorization))
            {
                // The value is sent as given, for example "bearer abc123" from the TokenData
                // overloads.
                request.Headers.Add("Authorization", authorization);
            }

            WebResponse response = null;
            string responseText = null;
            try
            {
                if (method == RequestType.POST || method == RequestType.PUT)
                {
                    using (StreamWriter writer = new StreamWriter(request.GetRequestStream()))
                    {
                        writer.Write(bodyContent);
                    }
                }
                // GetResponse throws WebException for error status codes, so those replies are
                // handled only in the catch block below.
                response = request.GetResponse();
                if (response != null)
                {
                    var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8);
                    responseText = reader.ReadToEnd();
                    reader.Close();
                }
            }
            catch (WebException ex)
            {
                // Any non-empty error body is parsed as TokenData and thrown as AccessException,
                // with Error_Description as the message and Error as the code. So the 5xx check
                // below runs only when the error body is empty.
                if (ex.Response != null)
                {
                    using (StreamReader sr = new StreamReader(ex.Response.GetResponseStream()))
                    {
                        responseText = sr.ReadToEnd();
                    }
                    if (!string.IsNullOrEmpty(responseText))
                    {
                        var error = Json2.Instance.ToObject<TokenData>(responseText);
                        throw new AccessException(error.Error_Description, error.Error);
                    }
                    var res = (HttpWebResponse)ex.Response;
                    // An empty 5xx body gives a message with the status name appended, e.g.
                    // "server_errorInternalServerError" for 500.
                    if (res != null && ((int)res.StatusCode) >= 500)
                    {
                        throw new Exception("server_error" + res.StatusCode);
                    }
                }
                // Reached for transport failures and for 4xx replies with an empty body. A socket
                // failure reports its SocketError name, such as "ConnectionRefused". Otherwise the
                // WebException status name is used, e.g. "Timeout", or "ProtocolError" for an
                // empty 404.
                var socket = ex.InnerException as SocketException;
                if (socket != null)
                {
                    throw new InternetException(socket.SocketErrorCode.ToString());
                }
                throw new InternetException(ex.Status.ToString());
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                request = null;
                response = null;
            }

            return responseText;
        }

        /// <summary>
        /// Form-encodes paramsDic and posts it with no Authorization header, returning the parsed
        /// TokenData. An empty success body throws Exception("server_error"). Error handling
        /// matches RESTFullRequest, except that the 5xx message carries no status name.
        /// </summary>
        public static TokenData PostForToken(string url, Dictionary<string, string> paramsDic)
        {
            string requestText = BuildFormParamater(paramsDic);
            var request = (HttpWebRequest)WebRequest.Create(url);

            request.Method = RequestType.POST.ToString();
            request.ContentType = "application/x-www-form-urlencoded";
            request.Accept = "application/json";
            request.Timeout = REQUEST_TIMEOUT_MSEC;
            request.AllowAutoRedirect = false;

            string responseText = null;
            try
            {
                using (StreamWriter writer = new StreamWriter(request.GetRequestStream()))
                {
                    writer.Write(requestText);
                }
                using (WebResponse response = request.GetResponse())
                {
                    using (var responseStream = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                    {
                        responseText = responseStream.ReadToEnd();
                    }

                    if (string.IsNullOrEmpty(responseText))
                    {
                        throw new Exception("server_error");
                    }

                    return Json2.Instance.ToObject<TokenData>(responseText);
                }
            }
            catch (WebException ex)
            {
                if (ex.Response != null)
                {
                    using (StreamReader sr = new StreamReader(ex.Response.GetResponseStream()))
                    {
                        responseText = sr.ReadToEnd();
                    }
                    if (!string.IsNullOrEmpty(responseText))
                    {
                        var error = Json2.Instance.ToObject<TokenData>(responseText);
                        throw new AccessException(error.Error_Description, error.Error);
                    }
                    var res = (HttpWebResponse)ex.Response;
                    if (res != null && ((int)res.StatusCode) >= 500)
                    {
                        throw new Exception("server_error");
                    }
                }
                var socket = ex.InnerException as SocketException;
                if (socket != null)
                {
                    throw new InternetException(socket.SocketErrorCode.ToString());
                }
                throw new InternetException(ex.Status.ToString());
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                request = null;
            }
        }

        public static TResult Post<TResult>(string url, IEnumerable<KeyValuePair<string, string>> nameValueCollection, string authorization) where TResult : class, new()
        {
            string param = BuildFormParamater(nameValueCollection);
            return Post<TResult>(url, param, authorization, "application/x-www-form-urlencoded");
        }

        /// <summary>
        /// token must not be null, since it is dereferenced to build "Token_Type Access_Token".
        /// </summary>
        public static TResult Post<TResult>(string url, IEnumerable<KeyValuePair<string, string>> nameValueCollection, TokenData token) where TResult : class, new()
        {
            var auth = $"{token.Token_Type} {token.Access_Token}";
            string param = BuildFormParamater(nameValueCollection);
            return Post<TResult>(url, param, auth, "application/x-www-form-urlencoded");
        }

        /// <summary>
        /// The only PUT path; it uses the same form encoding as the Post overloads.
        /// </summary>
        public static TResult Put<TResult>(string url, IEnumerable<KeyValuePair<string, string>> nameValueCollection, string authorization) where TResult : class, new()
        {
            string param = BuildFormParamater(nameValueCollection);
            return RESTFullRequest<TResult>(RequestType.PUT, url, param, authorization, "application/x-www-form-urlencoded");
        }

        /// <summary>
        /// Serializes with Newtonsoft's JsonConvert, while the two-type-parameter Post overloads
        /// serialize with Json2.
        /// </summary>
        public static TResult Post<TResult>(string url, string authorization, object objToJson) where TResult : class, new()
        {
            var param = ObjToJson(objToJson);
            return RESTFullRequest<TResult>(RequestType.POST, url, param, authorization, "application/json");
        }

        public static TResult Post<TResult>(string url, string param, string authorization, string contentType) where TResult : class, new()
        {
            return RESTFullRequest<TResult>(RequestType.POST, url, param, authorization, contentType);
        }

        public static TResult Post<TResult>(string url, string param, TokenData token) where TResult : class, new()
        {
            var auth = $"{token.Token_Type} {token.Access_Token}";
            return RESTFullRequest<TResult>(RequestType.POST, url, param, auth, "application/x-www-form-urlencoded");
        }

        /// <summary>
        /// Sends no body. An empty reply gives null; any other reply is parsed with
        /// JsonSerialization rather than Json2, as in the Get overloads.
        /// </summary>
        public static T Delete<T>(string url, string authorization) where T : class, new()
        {
            var result = RESTFullRequest(RequestType.DELETE, url, null, authorization);

            if (string.IsNullOrEmpty(result))
            {
                return default(T);
            }

            return Octopus.Common.JsonSerialization.Instance.DeserializeObject<T>(result);
        }

        /// <summary>
        /// Shared by the Post and Put overloads. An empty reply gives null, the default of a class
        /// type; anything else is parsed with Json2.
        /// </summary>
        public static TResult RESTFullRequest<TResult>(RequestType method, string url, string param, string authorization, string contentType) where TResult : class, new()
        {
            string result = RESTFullRequest(method, url, param, authorization, contentType);
            if (string.IsNullOrEmpty(result))
            {
                return default(TResult);
            }
            return Json2.Instance.ToObject<TResult>(result);
        }

        public static TResult Post<TSource, TResult>(string url, TSource param, string authorization, string contentType) where TSource : class, new() where TResult : class, new()
        {
            string reqParam = Json2.Instance.ToJson(param);
            return Post<TResult>(url, reqParam, authorization, contentType);
        }

        public static TResult Post<TSource, TResult>(string url, TSource param, string authorization) where TSource : class, new() where TResult : class, new()
        {
            string reqParam = Json2.Instance.ToJson(param);
            return Post<TResult>(url, reqParam, authorization, "application/json");
        }

        public static T Get<T>(string url, string authorization) where T : class, new()
        {
            var result = RESTFullRequest(RequestType.GET, url, null, authorization);
            if (string.IsNullOrEmpty(result))
            {
                return default(T);
            }

            return Octopus.Common.JsonSerialization.Instance.DeserializeObject<T>(result);
        }
        /// <summary>
        /// Sends no Authorization header.
        /// </summary>
        public static T Get<T>(string url) where T : class, new()
        {
            var result = RESTFullRequest(RequestType.GET, url, null, null);
            if (string.IsNullOrEmpty(result))
            {
                return default(T);
            }

            return Octopus.Common.JsonSerialization.Instance.DeserializeObject<T>(result);
        }

        public static T Get<T>(string url, TokenData token) where T : class, new()
        {
            var auth = $"{token.Token_Type} {token.Access_Token}";
            var result = RESTFullRequest(RequestType.GET, url, null, auth);
            if (string.IsNullOrEmpty(result))
            {
                return default(T);
            }

            return JsonSerialization.Instance.DeserializeObject<T>(result);
        }

        /// <summary>
        /// Percent-encodes with Uri.EscapeDataString, then writes spaces as "+" as form encoding
        /// expects, so "a b&amp;c" becomes "a+b%26c". Null or empty gives an empty string, so a
        /// null value still yields "key=".
        /// </summary>
        private static string Encode(string data)
        {
            if (string.IsNullOrEmpty(data))
            {
                return string.Empty;
            }
            return Uri.EscapeDataString(data).Replace("%20", "+");
        }

        /// <summary>
        /// Joins encoded pairs with "&amp;" in enumeration order, keeping duplicate keys: [("q","a
        /// b"),("n","1")] gives "q=a+b&amp;n=1". A null collection gives an empty body.
        /// </summary>
        private static string BuildFormParamater(IEnumerable<KeyValuePair<string, string>> nameValueCollection)
        {
            if (nameValueCollection == null)
            {
                return string.Empty;
            }
            var queryString = new StringBuilder();
            foreach (KeyValuePair<string, string> entry in nameValueCollection)
            {
                if (queryString.Length > 0)
                {
                    queryString.Append('&');
                }
                queryString.Append(Encode(entry.Key));
                queryString.Append('=');
                queryString.Append(Encode(entry.Value));
            }
            return queryString.ToString();
        }

        /// <summary>
        /// 将对象序列化为JSON字符串
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string ObjToJson(object obj)
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(obj);
        }


        /// <summary>
        /// 120000 ms, two minutes, set as the Timeout of every request built here. It is a mutable
        /// static field shared by all calls.
        /// </summary>
        private static int REQUEST_TIMEOUT_MSEC = 120000;
    }
}
