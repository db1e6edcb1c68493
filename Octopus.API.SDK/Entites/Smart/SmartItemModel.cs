/*
 * Describes one field by name, XPath and attribute, with an ordered list of Format operations;
 * each Format is an integer type code plus untyped parameters.
 */
using System;
using System.Collections.Generic;

namespace Octopus.API.SDK.Entites.Smart
{
    public class SmartItemModel
    {
        public string Name { get; set; }
        public string XPath { get; set; }
        public string Attribute { get; set; }
        public List<Format> Operations { get; set; }
    }

    public class Format
    {
        public int FormatType { get; set; }
        public object[] Params { get; set; }
    }
}
