/*
 * HTTP methods a request can be sent with.
 */
namespace Octopus.API.SDK.Util
{
    public enum RequestType
    {
        GET,
        POST,
        PUT,
        DELETE
    }
}
