/*
 * Kinds of input control a ControlParameters entry can declare; Input is the default (zero) value.
 */
namespace Octopus.Models
{
    public enum ControlType
    {
        Input,
        MultiInput,
        Dropdown,
        CheckBoxList,
        TimePicker,
        DateTimePicker,
        CheckBox
    }
}
