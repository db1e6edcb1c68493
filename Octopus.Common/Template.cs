/*
 * An empty Template class and the empty ITemplate interface it implements.
 */
namespace Octopus.Common
{
    public class Template : ITemplate
    {
        public Template()
        {
        }
    }

    public interface ITemplate
    {
    }
}
