/*
 * An availability flag for template versions, plus a three-way data source type.
 */
namespace Octopus.Models
{
    public enum RuleTemplateVersionStatus
    {
        NotAvailable = 0,
        Available = 1
    }

    public enum SourceType
    {
        Local = 0,
        Server = 1,
        ServerAndNotExported = 2
    }
}
