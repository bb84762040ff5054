/*
 * A named retailer, tied to blends through TobaccoRetailer offer rows.
 */
namespace Razor_MVC_project.Models.tobacco;

public class Retailer
{
    public int Id { get; set; }
    public string Name { get; set; } = null!;
    public List<TobaccoRetailer> TobaccoRetailers { get; set; } = new();
}
