/*
 * Category ID and display name pair, as listed by LoadDpkgCategory.
 */
namespace Octopus.API.SDK
{
    public class DataPackageCategoryEntity
    {
        public string CategoryId { get; set; }
        public string CategoryName { get; set; }
    }
}
