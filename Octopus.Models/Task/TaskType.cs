/*
 * Task source kinds. Web 1 and App 5 share values with RuleTemplateType, and ALL is -1.
 */
namespace Octopus.Models.Task
{
    public enum TaskType
    {
        ALL = -1,
        Web = 1,
        Txt = 2,
        Excel = 3,
        Pdf = 4,
        App = 5
    }
}
