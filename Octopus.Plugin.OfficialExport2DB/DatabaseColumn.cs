namespace Octopus.Plugin.OfficialExport2DB
{
    /// <summary>
    /// A column of a target table.
    /// </summary>
    public class DatabaseColumn
    {
        public string Name { get; set; }

        public string Type { get; set; }

        public bool IsKey { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
