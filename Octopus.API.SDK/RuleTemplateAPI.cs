/*
 * Reads rule templates, their groups and their versions from the remote API, and reads or creates
 * a task's template mapping. Each method formats a URL under Constants.BaseUrl, builds the "type
 * token" credential and calls HttpHelper, returning the deserialized result. Paged lists arrive
 * wrapped in ReturnDataInfo. GetTaskTemplateMapping and GenerateTemplateTask share one mapping
 * path, one reading it with GET and the other posting to it.
 */
using Octopus.Models;
using System.Collections.Generic;

namespace Octopus.API.SDK
{
    public class RuleTemplateAPI
    {
        /// <summary>
        /// This is created on first access by the ?? in Instance rather than when the type
        /// initializes.
        /// </summary>
        private static RuleTemplateAPI _instance;
        public static RuleTemplateAPI Instance
        {
            get
            {
                return _instance ?? (_instance = new RuleTemplateAPI());
            }
        }

        public ResultModel<ReturnDataInfo<List<RuleTemplateGroup>>> GetRuleTemplateGroupsPaged(TokenData token, bool isApp, int pageIndex, int pageSize)
        {
            // string.Format renders the bool as "True" or "False", so pageIndex 1, pageSize 20 and
            // isApp true give "list?pageIndex=1&pageSize=20&isApp=True".
            string result = string.Format("{0}/api/RuleTemplateGroup/list?pageIndex={1}&pageSize={2}&isApp={3}", Constants.BaseUrl, pageIndex, pageSize, isApp);
            string str = string.Format("{0} {1}", token.Token_Type, token.Access_Token);
            return HttpHelper.Get<ResultModel<ReturnDataInfo<List<RuleTemplateGroup>>>>(result, str);
        }

        public ResultModel<ReturnDataInfo<List<RuleTemplate>>> GetRuleTemplatePagedByGroup(TokenData token, int pageIndex, int pageSize, int groupId)
        {
            // Placeholder {3} (groupId) goes into the path while {1} and {2} go into the query.
            // groupId 7, page 1 and size 20 give
            // "/api/taskGroups/7/RuleTemplates?pageIndex=1&pageSize=20".
            string result = string.Format("{0}/api/taskGroups/{3}/RuleTemplates?pageIndex={1}&pageSize={2}", Constants.BaseUrl, pageIndex, pageSize, groupId);
            string str = string.Format("{0} {1}", token.Token_Type, token.Access_Token);
            return HttpHelper.Get<ResultModel<ReturnDataInfo<List<RuleTemplate>>>>(result, str);
        }

        public ResultModel<RuleTemplateVersion> GetLastestRuleTemplateVersionByTemplate(TokenData token, int templateId)
        {
            string result = string.Format("{0}/api/RuleTemplates/{1}/version", Constants.BaseUrl, templateId);
            string str = string.Format("{0} {1}", token.Token_Type, token.Access_Token);
            return HttpHelper.Get<ResultModel<RuleTemplateVersion>>(result, str);
        }

        public ResultModel<RuleTemplateVersion> GetLastestRuleTemplateVersionBasicByTemplate(TokenData token, int templateId)
        {
            // This matches GetLastestRuleTemplateVersionByTemplate except for the "versionbasic"
            // path, and both deserialize into RuleTemplateVersion.
            string result = string.Format("{0}/api/RuleTemplates/{1}/versionbasic", Constants.BaseUrl, templateId);
            string str = string.Format("{0} {1}", token.Token_Type, token.Access_Token);
            return HttpHelper.Get<ResultModel<RuleTemplateVersion>>(result, str);
        }

        public ResultModel<RuleTemplateVersion> GetTemplateVersion(TokenData token, int versionId)
        {
            // Looks up a version by its own id, unlike the two methods above, which take a
            // template id.
            string result = string.Format("{0}/api/ruleTemplateVersions/{1}", Constants.BaseUrl, versionId);
            string str = string.Format("{0} {1}", token.Token_Type, token.Access_Token);
            return HttpHelper.Get<ResultModel<RuleTemplateVersion>>(result, str);
        }

        public ErrorMessage GenerateTemplateTask(TokenData token, TaskTemplateMapping mapping)
        {
            // The task id in the path comes from the mapping itself, and the whole mapping is also
            // passed to HttpHelper with the request.
            string result = string.Format("{0}/api/tasks/{1}/templateMapping", Constants.BaseUrl, mapping.TaskId);
            string str = string.Format("{0} {1}", token.Token_Type, token.Access_Token);
            return HttpHelper.Post<ErrorMessage>(result, str, mapping);
        }

        public ResultModel<TaskTemplateMapping> GetTaskTemplateMapping(TokenData token, string taskId)
        {
            string result = string.Format("{0}/api/tasks/{1}/templateMapping", Constants.BaseUrl, taskId);
            string str = string.Format("{0} {1}", token.Token_Type, token.Access_Token);
            return HttpHelper.Get<ResultModel<TaskTemplateMapping>>(result, str);
        }

        public ResultModel<RuleTemplate> GetTemplate(TokenData token, int templateId)
        {
            string result = string.Format("{0}/api/ruleTemplates/{1}", Constants.BaseUrl, templateId);
            string str = string.Format("{0} {1}", token.Token_Type, token.Access_Token);
            return HttpHelper.Get<ResultModel<RuleTemplate>>(result, str);
        }
    }
}
