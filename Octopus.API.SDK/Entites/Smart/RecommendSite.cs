/*
 * Holds a name and value pair with an integer position.
 */
namespace Octopus.API.SDK.Entites.Smart
{
    public class RecommendSite
    {
        public int Position { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
