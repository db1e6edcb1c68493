/*
 * Generic counterpart of ExportData: two counts and a DataList of any type.
 */
namespace Octopus.API.SDK
{
    public class ReturnDataInfo<TResult>
    {
        public int Total { get; set; }
        public int CurrentTotal { get; set; }
        public TResult DataList { get; set; }
    }
}
