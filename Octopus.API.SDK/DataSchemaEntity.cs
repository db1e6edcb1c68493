/*
 * One schema field: an identifier, a display name and an integer type code.
 */
namespace Octopus.API.SDK
{
    public class DataSchemaEntity
    {
        public string FieldId { get; set; }
        public string FieldName { get; set; }
        public int FieldType { get; set; }
    }
}
