/*
 * Adds a typed Data payload to ErrorMessage's error fields and IsSuccess.
 */
namespace Octopus.API.SDK
{
    public class ResultModel<TResult> : ErrorMessage
    {
        public TResult Data { get; set; }
    }
}
