/*
 * Outcome of a list operation: a success flag and a message, both fixed at construction.
 */
namespace Razor_MVC_project.Repositories.utility;

public class OperationResult
{
    public bool Success { get; }
    public string Message { get; }

    public OperationResult(bool success, string message)
    {
        Success = success;
        Message = message;
    }
}
