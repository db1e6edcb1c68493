/*
 * Numbers the supported database kinds from one, so zero matches no member.
 */
namespace Octopus.Plugin.OfficialExport2DB
{
    public enum DatabaseType
    {
        SqlServer = 1,
        MySql = 2,
        Oracle = 3,
        Access = 4
    }
}
