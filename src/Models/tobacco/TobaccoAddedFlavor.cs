/*
 * Join row that gives one blend (TobaccoId) one added flavor (FlavorId); the repository's flavor
 * filters test these rows.
 */
namespace Razor_MVC_project.Models.tobacco;

public class TobaccoAddedFlavor
{
    public int Id { get; set; }
    public int TobaccoId { get; set; }
    public TobaccoBlend TobaccoBlend { get; set; } = null!;
    public int FlavorId { get; set; }
    public AddedFlavor AddedFlavor { get; set; } = null!;
}
