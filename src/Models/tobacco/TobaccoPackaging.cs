/*
 * Join row stating that one blend (TobaccoId) comes in one packaging kind (PackagingId).
 */
namespace Razor_MVC_project.Models.tobacco;

public class TobaccoPackaging
{
    public int Id { get; set; }
    public int TobaccoId { get; set; }
    public TobaccoBlend TobaccoBlend { get; set; } = null!;
    public int PackagingId { get; set; }
    public Packaging Packaging { get; set; } = null!;
}
