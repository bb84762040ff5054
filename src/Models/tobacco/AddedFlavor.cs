/*
 * A named added flavor, tied to blends through TobaccoAddedFlavor rows.
 */
namespace Razor_MVC_project.Models.tobacco;

public class AddedFlavor
{
    public int Id { get; set; }
    public string Name { get; set; } = null!;
    public List<TobaccoAddedFlavor> TobaccoAddedFlavors { get; set; } = new();
}
