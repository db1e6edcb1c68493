/*
 * Internal holder for the literal "success" result string.
 */
namespace Octopus.API.SDK
{
    class EntityConstants
    {
        public const string RESULT_SUCCESS = "success";
    }
}
