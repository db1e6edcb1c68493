/*
 * Base shape for smart results: id, score and an integer type; SmartType skips 1, so ListClick is
 * 3 and NextPageClick is 4.
 */
using System;
using System.Collections.Generic;

namespace Octopus.API.SDK.Entites.Smart
{
    public enum SmartType
    {
        List = 0,
        Content = 2,
        ListClick,
        NextPageClick
    }

    public abstract class SmartModel
    {
        public string ResultId { get; set; }
        public double Score { get; set; }
        public int Type { get; set; }
    }
}
