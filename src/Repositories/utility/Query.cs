namespace Razor_MVC_project.Repositories.utility;

/// <summary>
/// The filters of one blend search; a null or empty filter is not applied.
/// </summary>
public class Query
{
    public string? SearchTermName { get; set; }
    public string? SearchTermBrand { get; set; }
    public string? SearchTermBlender { get; set; }
    public string? ProductionType { get; set; }
    public string[]? TobaccoTypes { get; set; }
    public string[]? FlavorTypes { get; set; }
    public string[]? Retailers { get; set; }
    public string? BlendTypeSearch { get; set; }
    public string? Cut { get; set; }
    public string? CollectionName { get; set; }
    public string? ManufacturerName { get; set; }
    // Ids of blends the caller shows first, so the search leaves them out.
    public int[]? CustomListItems { get; set; }
    public int Offset { get; set; }

    public Query() { }

    public Query(string? searchTermName, string? searchTermBrand, string? searchTermBlender, string? productionType, string[]? tobaccoTypes, string[]? flavorTypes,
        string[]? retailers, string? blendTypeSearch, string? cut, string? collectionName, string? manufacturerName)
    {
        SearchTermName = searchTermName;
        SearchTermBrand = searchTermBrand;
        SearchTermBlender = searchTermBlender;
        ProductionType = productionType;
        TobaccoTypes = tobaccoTypes;
        FlavorTypes = flavorTypes;
        Retailers = retailers;
        BlendTypeSearch = blendTypeSearch;
        Cut = cut;
        CollectionName = collectionName;
        ManufacturerName = manufacturerName;
    }
}
