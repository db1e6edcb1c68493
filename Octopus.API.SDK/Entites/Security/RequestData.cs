/*
 * Concrete RequestEncryption whose SecurityData override is a plain auto-property.
 */
using Octopus.Security;

namespace Octopus.API.SDK.Entites.Security
{
    public class RequestData : RequestEncryption
    {
        public override string SecurityData
        {
            get;
            set;
        }
    }
}
