/*
 * Template header: name, icon bytes, group id and a lifecycle status running from New to Obsolete.
 * CurrentVersion is nullable, so a template can have no current version. The three dates are not
 * nullable and stay DateTime.MinValue until set.
 */
using System;

namespace Octopus.Models
{
    public class RuleTemplate
    {
        public int Id { get; set; }
        public string Name { get; set; }

        public string Remark { get; set; }

        public RuleTemplateType Type { get; set; }

        public byte[] Icon { get; set; }

        public int GroupId { get; set; }

        public int? CurrentVersion { get; set; }

        public RuleTemplateStatus Status { get; set; }

        public DateTime DateCreated { get; set; }

        public DateTime DateLastPublished { get; set; }

        public DateTime DateObsoleted { get; set; }
    }

    public enum RuleTemplateStatus
    {
        New = 0,
        Published = 1,
        Maintaining = 2,
        Obsolete = 3
    }

    public enum RuleTemplateType
    {
        Web = 1,
        App = 5
    }
}
