/*
 * Join row that tags one TobaccoList with one Descriptor by their ids, forming a many-to-many
 * link.
 */
namespace Razor_MVC_project.Models.list;

public class ListDescriptors
{
    public int Id { get; set; }
    public int ListId { get; set; }
    public TobaccoList List { get; set; } = null!;
    public int DescriptorId { get; set; }
    public Descriptor Descriptor { get; set; } = null!;
}
