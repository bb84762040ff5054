/*
 * A named tobacco variety, used by blends through TobaccoBlendComposition rows.
 */
namespace Razor_MVC_project.Models.tobacco;

public class TobaccoVariety
{
    public int Id { get; set; }
    public string Name { get; set; } = null!;
    public List<TobaccoBlendComposition> TobaccoBlendCompositions { get; set; } = new();
}
