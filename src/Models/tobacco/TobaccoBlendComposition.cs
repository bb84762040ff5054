/*
 * Join row that gives one blend (TobaccoId) one tobacco variety (TobaccoTypeId); the repository's
 * variety filters search these rows.
 */
namespace Razor_MVC_project.Models.tobacco;

public class TobaccoBlendComposition
{
    public int Id { get; set; }
    public int TobaccoId { get; set; }
    public TobaccoBlend TobaccoBlend { get; set; } = null!;
    public int TobaccoTypeId { get; set; }
    public TobaccoVariety TobaccoVariety { get; set; } = null!;
}
