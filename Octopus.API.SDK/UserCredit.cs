/*
 * Calls the user credit endpoints. Each puts its values in the query of a URL on
 * Constants.BaseUrl, sends "Token_Type Access_Token" as Authorization, and returns the reply as
 * ResultModel<int>. The class holds no state, so any instance behaves the same.
 */
using System;
using Octopus.API.SDK.Util;
namespace Octopus.API.SDK
{
    public class UserCredit
    {
        /// <summary>
        /// 扣款
        /// </summary>
        /// <param name="token"></param>
        /// <param name="credit"></param>
        /// <param name="description"></param>
        /// <returns></returns>
        public ResultModel<int> Pay(TokenData token, int credit, string description)
        {
            // description is percent-escaped, and null leaves "description=" empty. For credit 10
            // and "a b" the query is "?amount=10&description=a%20b".
            string url = string.Format("{0}/api/userCredit/pay?amount={1}&description={2}", Constants.BaseUrl, credit, description == null ? null : Uri.EscapeDataString(description));
            var auth = $"{token.Token_Type} {token.Access_Token}";
            // The null collection makes the form body empty, so everything travels in the query
            // string.
            return HttpHelper.Post<ResultModel<int>>(url, null, auth);
        }
        /// <summary>
        /// 获取账户余额，以及会员级别
        /// </summary>
        /// <param name="token"></param>
        /// <returns>返回的integer值为账户余额。如果userCredit 为-1 ，代表此账户是会员账户。</returns>
        public ResultModel<int> GetBalance(TokenData token)
        {
            string url = string.Format("{0}/api/userCredit/getBalance", Constants.BaseUrl);
            var auth = $"{token.Token_Type} {token.Access_Token}";
            return HttpHelper.Get<ResultModel<int>>(url, auth);
        }
        /// <summary>
        /// 本地任务导出计算价格
        /// </summary>
        /// <param name="token"></param>
        /// <param name="dataCount"></param>
        /// <returns></returns>
        public ResultModel<int> CalculateLocalPayment(TokenData token, int dataCount)
        {
            // dataCount becomes the "count" query value. GetLocalDataPrice returns the per-item
            // price, with no count.
            string url = string.Format("{0}/api/userCredit/calculateLocalPayment?count={1}", Constants.BaseUrl, dataCount);
            var auth = $"{token.Token_Type} {token.Access_Token}";
            return HttpHelper.Get<ResultModel<int>>(url, auth);
        }
        /// <summary>
        /// 获取单条本地数据的价格
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        public ResultModel<int> GetLocalDataPrice(TokenData token)
        {
            string url = string.Format("{0}/api/userCredit/getLocalDataPrice", Constants.BaseUrl);
            var auth = $"{token.Token_Type} {token.Access_Token}";
            return HttpHelper.Get<ResultModel<int>>(url, auth);
        }
    }
}
