/*
 * Client calls for the data package and file backup endpoints under Constants.BaseUrl. Each method
 * builds its URL and a credential string of the form "Token_Type Access_Token" from a TokenData
 * obtained earlier. It then sends either a GET or a POST of a small wrapper object through
 * HttpHelper and returns the typed response. The methods share no state and can be called in any
 * order. A null token throws a NullReferenceException while the credential string is built.
 */
using System.Collections.Generic;

namespace Octopus.API.SDK
{
    public class DataDuoDuo
    {
        /// <summary>
        /// 上传数据包内容 API
        /// </summary>
        /// <param name="token">账户认证通过后获取的令牌</param>
        /// <param name="taskID">任务ID</param>
        /// <param name="dataPackageEntity">数据包对象</param>
        /// <param name="listDataSchemaEntity">数据结构对象</param>
        public ErrorMessage AddDataPackage(TokenData token, string taskID, DataPackageEntity dataPackageEntity,
            List<DataSchemaEntity> listDataSchemaEntity)
        {
            // The task ID goes into the path as given, so taskID "abc" yields
            // ".../api/ddd/dataPackage/abc"; a null taskID is formatted as empty, leaving
            // ".../dataPackage/".
            string url = string.Format("{0}/api/ddd/dataPackage/{1}", Constants.BaseUrl, taskID);
            AddDataPackage addData = new AddDataPackage
            {
                DataPackage = dataPackageEntity,
                DataSchemas = listDataSchemaEntity
            };
            // For example, Token_Type "bearer" and Access_Token "xyz" give "bearer xyz".
            string access = string.Format("{0} {1}", token.Token_Type, token.Access_Token);

            return HttpHelper.Post<AddDataPackage, ErrorMessage>(url, addData, access);
        }
        /// <summary>
        /// 获取支持的数据分类列表
        /// </summary>
        public ResultModel<List<DataPackageCategoryEntity>> LoadDpkgCategory(TokenData token)
        {
            string uri = string.Format("{0}/api/ddd/categories", Constants.BaseUrl);
            string access = string.Format("{0} {1}", token.Token_Type, token.Access_Token);
            return HttpHelper.Get<ResultModel<List<DataPackageCategoryEntity>>>(uri, access);
        }
        /// <summary>
        /// 检测数据包与当前任务的结构冲突情况
        /// </summary>
        public ResultModel<CheckSchemaResult> CheckSchema(
            TokenData token,
            List<DataSchemaEntity> schema)
        {
            // This URL carries no task ID, unlike AddDataPackage's.
            string url = string.Format("{0}/api/ddd/CheckSchema", Constants.BaseUrl);
            // The list is wrapped so that the body has a DataSchemas property rather than being a
            // bare array.
            DataSchemaList addData = new DataSchemaList { DataSchemas = schema };
            string access = string.Format("{0} {1}", token.Token_Type, token.Access_Token);

            return HttpHelper.Post<DataSchemaList, ResultModel<CheckSchemaResult>>(url, addData, access);
        }
        /// <summary>
        /// 批量上传文件
        /// </summary>
        /// <param name="token">账户认证通过后获取的令牌</param>
        /// <param name="taskID">任务ID</param>
        /// <param name="files">文件列表</param>
        public ErrorMessage UploadFileBatch(TokenData token, string taskID, List<FileInfoEntity> files)
        {
            // Here the task ID travels in the body as BackupData.TaskId, not in the URL.
            string url = string.Format("{0}/api/BackupData", Constants.BaseUrl);
            BackupData addData = new BackupData { TaskId = taskID, FileList = files };
            string access = string.Format("{0} {1}", token.Token_Type, token.Access_Token);

            return HttpHelper.Post<BackupData, ErrorMessage>(url, addData, access);
        }
    }

    /// <summary>
    /// Body shape posted by UploadFileBatch.
    /// </summary>
    public class BackupData
    {
        public string TaskId { get; set; }

        public List<FileInfoEntity> FileList { get; set; }
    }
}
