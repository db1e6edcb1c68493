/*
 * Adds a Data payload to ErrorMessage; TResult must be a class with a parameterless constructor.
 */
namespace Octopus.API.SDK
{
    public class ResultModel<TResult> : ErrorMessage
        where TResult : class,new()
    {
        public TResult Data { get; set; }
    }
}
