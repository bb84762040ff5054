/*
 * One retailer offer: a blend in a given packaging, sold by a retailer, with a Link string; the
 * retailer filter matches these rows by retailer name.
 */
namespace Razor_MVC_project.Models.tobacco;

public class TobaccoRetailer
{
    public int Id { get; set; }
    public int TobaccoId { get; set; }
    public TobaccoBlend TobaccoBlend { get; set; } = null!;
    public int RetailerId { get; set; }
    public Retailer Retailer { get; set; } = null!;
    public int PackagingId { get; set; }
    public Packaging Packaging { get; set; } = null!;
    public string Link { get; set; } = null!;
}
