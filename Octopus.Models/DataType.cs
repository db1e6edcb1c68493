/*
 * Value types a ControlParameters entry can declare; String is the default (zero) value.
 */
namespace Octopus.Models
{
    public enum DataType
    {
        String,
        Decimal,
        DateTime,
        Unspecified
    }
}
