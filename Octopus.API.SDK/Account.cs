/*
 * Wraps the account and user endpoints of the remote API as synchronous calls. Each method builds
 * a URL under Constants.BaseUrl and joins the token's type and access token with one space into a
 * credential string. It hands both to HttpHelper and returns the deserialized reply. Apart from
 * the shared instance no state is kept between calls, and the logon report is static, so it needs
 * no instance.
 */
using Octopus.Models.Account;
using System;

namespace Octopus.API.SDK
{
    public class Account
    {
        /// <summary>
        /// This is created when the type initializes, so the null check in the getter only matters
        /// if the field is later cleared.
        /// </summary>
        private static Account _instance = new Account();
        public static Account Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new Account();
                }
                return Account._instance;
            }
        }

        public ResultModel<ShortAccountInfo> GetAccount(TokenData token)
        {
            var url = string.Format("{0}/api/account/getAccount", Constants.BaseUrl);
            // With Token_Type "Bearer" and Access_Token "abc" this gives "Bearer abc". Every
            // method in these files builds the credential the same way.
            string accessToken = string.Format("{0} {1}", token.Token_Type, token.Access_Token);
            var result = new ResultModel<ShortAccountInfo>();
            result = HttpHelper.Get<ResultModel<ShortAccountInfo>>(url, accessToken);
            return result;
        }

        /// <summary>
        /// 利用加速器加速下载资源时的最大线程数      
        /// </summary>
        /// <param name="token"></param>
        /// <param name="concurrency"></param>
        /// <returns></returns>
        public ErrorMessage SetMaxCloudConcurrency(TokenData token, int concurrency)
        {
            // The value travels only in the query string, so 8 gives
            // ".../api/user/concurrency?concurrency=8". GetMaxCloudConcurrency reads it back from
            // the same path without a query.
            var url = string.Format("{0}/api/user/concurrency?concurrency={1}", Constants.BaseUrl, concurrency);
            string accessToken = string.Format("{0} {1}", token.Token_Type, token.Access_Token);
            return HttpHelper.Post<ErrorMessage>(url, null, accessToken);
        }

        /// <summary>
        /// 获取最大线程数
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        public ResultModel<int> GetMaxCloudConcurrency(TokenData token)
        {
            var url = string.Format("{0}/api/user/concurrency", Constants.BaseUrl);
            string accessToken = string.Format("{0} {1}", token.Token_Type, token.Access_Token);
            return HttpHelper.Get<ResultModel<int>>(url, accessToken);
        }

        /// <summary>
        /// 获取可用的加速节点最大数量
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        public ResultModel<int> GetLargestCloudNodes(TokenData token)
        {
            var url = string.Format("{0}/api/account/getLargestCloudNodes", Constants.BaseUrl);
            string accessToken = string.Format("{0} {1}", token.Token_Type, token.Access_Token);
            return HttpHelper.Get<ResultModel<int>>(url, accessToken);
        }

        /// <summary>
        /// 上报用户曾经成功登录Octopus
        /// </summary>
        public static void ReportUserLogOn(TokenData token, string version, string launchId, string mac_addr, string os, string localRegion, string timeZone)
        {
            var url = string.Format("{0}/api/user/logonRecord", Constants.BaseUrl);
            string accessToken = string.Format("{0} {1}", token.Token_Type, token.Access_Token);
            // The three values become a LogOnReportEntity that is passed with the request. The
            // HttpHelper result is dropped, so the caller never sees the server's reply.
            HttpHelper.Post<ErrorMessage>(url, accessToken, new LogOnReportEntity()
            {
                CultureInfo = localRegion, 
                LaunchId = launchId, 
                MacAddress = mac_addr,
                TimeZone = timeZone,
                UserOS = os,
                Version = version
            });
        }
    }
}
