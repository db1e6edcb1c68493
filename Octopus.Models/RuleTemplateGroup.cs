/*
 * Template category. Its type adds All (0) to the Web 1 and App 5 values that RuleTemplateType
 * uses.
 */
using System;

namespace Octopus.Models
{
    public class RuleTemplateGroup
    {
        public int Id { get; set; }
        public string Name { get; set; }

        public byte[] Icon { get; set; }

        public RuleTemplateGroupType Type { get; set; }

        public string Remark { get; set; }
    }

    public enum RuleTemplateGroupType
    {
        All = 0,
        Web = 1,
        App = 5
    }
}
