namespace Octopus.Common
{
    public class Template : ITemplate
    {
        public Template()
        {
        }
    }
}
