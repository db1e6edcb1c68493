using System;
using Octopus.API.SDK;

namespace Octopus.DataExporter.Library.Model
{
    /// <summary>
    /// Token拓展类
    /// </summary>
    public class TokenExtend
    {
        /// <summary>
        /// 令牌
        /// </summary>
        public TokenData Token { get; set; }

        /// <summary>
        /// 颁发时间
        /// </summary>
        public DateTime Issued { get; set; }

        /// <summary>
        /// 到期时间
        /// </summary>
        public DateTime Expires { get; set; }
       
    }
}
