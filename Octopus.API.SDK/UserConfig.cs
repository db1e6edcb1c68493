/*
 * Wraps the user configuration endpoints through one shared instance. Each call builds its URL on
 * Constants.BaseUrl and sends "Token_Type Access_Token" from the given token as Authorization.
 * Save and remove post the UserConfigInfo as JSON and return the reply as ErrorMessage. The list
 * call passes configType as the "type" query value.
 */
using System.Collections.Generic;
using Octopus.API.SDK.Util;
namespace Octopus.API.SDK
{
    public class UserConfig
    {
        /// <summary>
        /// Created when the class is first used. The constructor is not private, so other instances
        /// can still be made.
        /// </summary>
        private static UserConfig _instance = new UserConfig();
        public static UserConfig Instance
        {
            get { return _instance; }
        }
        public ErrorMessage SaveConfig(TokenData token, UserConfigInfo userConfigInfo)
        {
            string url = string.Format("{0}/api/userConfig/saveConfig", Constants.BaseUrl);
            var auth = $"{token.Token_Type} {token.Access_Token}";
            return HttpHelper.Post<UserConfigInfo, ErrorMessage>(url, userConfigInfo, auth);
        }
        public ErrorMessage RemoveConfig(TokenData token, UserConfigInfo userConfigInfo)
        {
            string url = string.Format("{0}/api/userConfig/removeConfig", Constants.BaseUrl);
            var auth = $"{token.Token_Type} {token.Access_Token}";
            return HttpHelper.Post<UserConfigInfo, ErrorMessage>(url, userConfigInfo, auth);
        }
        public ResultModel<List<UserConfigInfo>> GetConfigListByType(TokenData token, int configType)
        {
            string url = string.Format("{0}/api/userConfig/getConfigListByType?type={1}", Constants.BaseUrl, configType);
            var auth = $"{token.Token_Type} {token.Access_Token}";
            return HttpHelper.Get<ResultModel<List<UserConfigInfo>>>(url, auth);
        }
    }
}
