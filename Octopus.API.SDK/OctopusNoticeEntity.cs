/*
 * A published notice with an integer message id, type, title, content, notice URL and publish
 * date.
 */
using System;

namespace Octopus.API.SDK
{
    public class OctopusNoticeEntity
    {
        public string Content { get; set; }
        public int MessageId { get; set; }
        public string NoticeType { get; set; }
        public string NoticeUrl { get; set; }
        public DateTime PublishDate { get; set; }
        public string Title { get; set; }
    }
}
