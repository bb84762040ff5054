/*
 * A named collection, holding the blends whose CollectionId points to it.
 */
namespace Razor_MVC_project.Models.tobacco;

public class Collection
{
    public int Id { get; set; }
    public string Name { get; set; } = null!;
    public List<TobaccoBlend> Blends { get; set; } = new();
}
