/*
 * Asks the remote API for a notice matching the given client version. It uses the same eagerly
 * created instance and "type token" credential pattern as the other SDK wrappers.
 */
using Octopus.Models.Account;

namespace Octopus.API.SDK
{
    public class OctopusNotice
    {
        private static OctopusNotice _instance = new OctopusNotice();
        public static OctopusNotice Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new OctopusNotice();
                }
                return OctopusNotice._instance;
            }
        }

        public ResultModel<OctopusNoticeEntity> CheckNotice(TokenData token, string version)
        {
            // For version "2.1" the URL ends in "CheckNotice?version=2.1".
            var url = string.Format("{0}/api/OctopusNotice/CheckNotice?version={1}", Constants.BaseUrl, version);
            string accessToken = string.Format("{0} {1}", token.Token_Type, token.Access_Token);
            return HttpHelper.Get<ResultModel<OctopusNoticeEntity>>(url, accessToken);
        }
    }
}
