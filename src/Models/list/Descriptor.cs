/*
 * A named, typed descriptor that lists are tagged with through ListDescriptors join rows.
 */
namespace Razor_MVC_project.Models.list;

public class Descriptor
{
    public int Id { get; set; }
    public string Type { get; set; } = null!;
    public string Name { get; set; } = null!;
    public List<ListDescriptors> ListDescriptions { get; set; } = new();
}
