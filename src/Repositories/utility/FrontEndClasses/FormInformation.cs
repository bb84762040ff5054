/*
 * Holds the search form's choices behind get-only properties; the name-like choices come as
 * HashSets, so each value appears only once, while varieties and flavors come as arrays.
 */
namespace Razor_MVC_project.Repositories.utility.FrontEndClasses;

/// <summary>
/// The choices a list's search form offers, taken from the blends on that list.
/// </summary>
public class FormInformation
{
    public HashSet<string> BlendTypes { get; }
    public HashSet<string> Cuts { get; }
    public HashSet<string> Names { get; }
    public HashSet<string> Brands { get; }
    public HashSet<string> Blenders { get; }
    public string[] TobaccoVarieties { get; }
    public string[] AddedFlavors { get; }
    /// <summary>
    /// Retailers is the only choice that may be null, so code listing it has to check for null
    /// first.
    /// </summary>
    public string[]? Retailers { get; }

    public FormInformation(HashSet<string> blendTypes, HashSet<string> cuts, HashSet<string> names, HashSet<string> brands, HashSet<string> blenders,
        string[] tobaccoVarieties, string[] addedFlavors, string[]? retailers)
    {
        BlendTypes = blendTypes;
        Cuts = cuts;
        Names = names;
        Brands = brands;
        Blenders = blenders;
        TobaccoVarieties = tobaccoVarieties;
        AddedFlavors = addedFlavors;
        Retailers = retailers;
    }
}
