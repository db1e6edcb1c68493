/*
 * Workflow kinds. The numbers skip 9, and TaskExecuteInfo stores this value as a plain int in
 * WorkFlowType.
 */
namespace Octopus.Models.Task
{
    public enum WorkflowType
    {
        None = 0,
        Customize = 1,
        SinglePage=2,
        UrlList=3,
        ItemListPaged=4,
        ListDetailPaged=5,
        SinglePage2 = 6,
        ItemListPaged2 = 7,
        ListDetailPaged2 = 8,
        Template = 10,
    }
}
