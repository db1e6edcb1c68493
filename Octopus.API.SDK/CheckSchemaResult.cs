/*
 * Response payload of DataDuoDuo.CheckSchema: a pass/fail flag plus a data package.
 */
namespace Octopus.API.SDK
{
    public class CheckSchemaResult
    {
        public bool CheckResult { get; set; }
        public DataPackageEntity DataPackage { get; set; }
    }
}
