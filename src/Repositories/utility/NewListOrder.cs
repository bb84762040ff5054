namespace Razor_MVC_project.Repositories.utility;

/// <summary>
/// The new place of one ListTobaccos row, posted by the ordered list view.
/// </summary>
public class NewListOrder
{
    public int Id { get; set; }
    public int Order { get; set; }
}
