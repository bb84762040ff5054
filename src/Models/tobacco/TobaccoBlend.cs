/*
 * A catalogue blend: its name plus BlendType, Cut and Production strings, which the repository
 * matches exactly against search values such as "available_with_retailer". Each blend points to
 * one brand, blender, manufacturer and collection by id. It is tied through join rows to its
 * tobacco varieties, added flavors, retailer offers, packaging and the user lists that hold it.
 */
using Razor_MVC_project.Models.list;

namespace Razor_MVC_project.Models.tobacco;

public class TobaccoBlend
{
    public int Id { get; set; }
    public string Name { get; set; } = null!;
    public string BlendType { get; set; } = null!;
    public string Cut { get; set; } = null!;
    public string Production { get; set; } = null!;

    public int BrandId { get; set; }
    public Brand Brand { get; set; } = null!;
    public int BlenderId { get; set; }
    public Blender Blender { get; set; } = null!;
    public int ManufacturerId { get; set; }
    public Manufacturer Manufacturer { get; set; } = null!;
    public int CollectionId { get; set; }
    public Collection Collection { get; set; } = null!;

    public List<TobaccoBlendComposition> TobaccoBlendCompositions { get; set; } = new();
    public List<TobaccoAddedFlavor> TobaccoAddedFlavors { get; set; } = new();
    public List<TobaccoRetailer> TobaccoRetailers { get; set; } = new();
    public List<TobaccoPackaging> TobaccoPackaging { get; set; } = new();
    public List<ListTobaccos> ListTobaccos { get; set; } = new();
}
