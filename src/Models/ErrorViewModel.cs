/*
 * Carries the request id to the error view; ShowRequestId is false when it is null or empty.
 */
namespace Razor_MVC_project.Models;

public class ErrorViewModel
{
    public string? RequestId { get; set; }

    public bool ShowRequestId => !string.IsNullOrEmpty(RequestId);
}
