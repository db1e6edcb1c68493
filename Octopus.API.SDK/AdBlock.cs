/*
 * Fetches ad-block rule data from the remote API through a shared instance that is created on
 * first use. Both methods send the caller's current rule version as a query parameter and
 * deserialize the reply as a CommonRule result.
 */
namespace Octopus.API.SDK
{
    public class AdBlock
    {
        /// <summary>
        /// This stays null until the Instance getter first runs, which creates it on demand.
        /// </summary>
        private static AdBlock _instance;
        public static AdBlock Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new AdBlock();
                }
                return AdBlock._instance;
            }
        }

        /// <summary>
        /// 获取最新的Common规则
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        public ResultModel<CommonRule> GetCommonRule(TokenData token, int currentVersion)
        {
            var url = string.Format("{0}/api/adBlock/getCommonRule?currentVersion={1}", Constants.BaseUrl, currentVersion);
            string accessToken = string.Format("{0} {1}", token.Token_Type, token.Access_Token);
            return HttpHelper.Get<ResultModel<CommonRule>>(url, accessToken);
        }

        /// <summary>
        /// 获取最新的过滤规则
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        public ResultModel<CommonRule> GetFilterRule(TokenData token, int currentVersion)
        {
            // Only the endpoint path differs from GetCommonRule: currentVersion 3 yields
            // ".../api/adBlock/GetFilterRuleFile?currentVersion=3".
            var url = string.Format("{0}/api/adBlock/GetFilterRuleFile?currentVersion={1}", Constants.BaseUrl, currentVersion);
            string accessToken = string.Format("{0} {1}", token.Token_Type, token.Access_Token);
            return HttpHelper.Get<ResultModel<CommonRule>>(url, accessToken);
        }
    }
}
