/*
 * Resolves ITobaccoRepository from a fresh DI scope on the shared SiteFactory host and compares
 * the ids of the returned blends with expected arrays. Because the comparison uses arrays, both
 * membership and order are checked. Search wraps the steps of opening a scope, resolving the
 * repository, running the query and projecting the ids. Each call disposes its scope when it
 * finishes. The expected ids encode the seeded catalogue: which blends have retailers, types,
 * flavors, brands and collections.
 */
using Microsoft.Extensions.DependencyInjection;
using Razor_MVC_project.Repositories.interfaces;
using Razor_MVC_project.Repositories.utility;

namespace Razor_MVC_project.Tests;

/// <summary>The search filters over the seeded catalogue (blend ids 1 to 8).</summary>
public class TobaccoRepositoryTests : IClassFixture<SiteFactory>
{
    private readonly SiteFactory _site;

    public TobaccoRepositoryTests(SiteFactory site)
    {
        _site = site;
    }

    private int[] Search(Query query)
    {
        // Resolving inside a scope lets scoped dependencies be created and disposed on each call
        // instead of living on the root provider.
        using var scope = _site.Services.CreateScope();
        var repository = scope.ServiceProvider.GetRequiredService<ITobaccoRepository>();
        // ToArray runs the query before the scope is disposed; returning the lazy sequence would
        // enumerate it after disposal.
        return repository.GetSpecificTobaccos(query).Select(t => t.Id).ToArray();
    }

    [Fact]
    public void DefaultIsTheBlendsAvailableWithARetailer()
    {
        using var scope = _site.Services.CreateScope();
        var blends = scope.ServiceProvider.GetRequiredService<ITobaccoRepository>().GetDefaultTobaccos().ToList();
        // Blends 5 and 7 have no retailer and are left out, and every blend returned must have its
        // Brand loaded.
        Assert.Equal(new[] { 1, 2, 3, 4, 6, 8 }, blends.Select(t => t.Id));
        Assert.All(blends, t => Assert.NotNull(t.Brand));
    }

    [Fact]
    public void TypesAndFlavorsIncludeWithPlusAndExcludeWithMinus()
    {
        // Several + entries must all match, so only 4 and 6 carry both burley and virginia. A -
        // entry removes any blend with that type or flavor.
        Assert.Equal(new[] { 4, 6 }, Search(new Query { TobaccoTypes = new[] { "+burley", "+virginia" } }));
        Assert.Equal(new[] { 1, 3, 4, 6, 8 }, Search(new Query { TobaccoTypes = new[] { "+virginia", "-latakia" } }));
        Assert.Equal(new[] { 5 }, Search(new Query { FlavorTypes = new[] { "+vanilla", "-cherry" } }));
    }

    [Fact]
    public void RetailersMustAllSellTheBlend()
    {
        // A blend must be stocked by every listed retailer, not just one of them.
        Assert.Equal(new[] { 1, 8 }, Search(new Query { Retailers = new[] { "Pipe Shop One", "Leaf Market" } }));
    }

    [Fact]
    public void TermsMatchPartsOfNamesAndCollections()
    {
        // "Sea" is a fragment, so the match is on substrings rather than whole words.
        Assert.Equal(new[] { 1, 2 }, Search(new Query { SearchTermName = "Sea" }));
        // Brand and blender terms combine, so a blend must match both.
        Assert.Equal(new[] { 7, 8 }, Search(new Query { SearchTermBrand = "Crown", SearchTermBlender = "Ada" }));
        Assert.Equal(new[] { 2 }, Search(new Query { BlendTypeSearch = "English", ProductionType = "available_with_retailer" }));
        Assert.Equal(new[] { 7, 8 }, Search(new Query { ManufacturerName = "Unknown" }));
    }

    [Fact]
    public void OffsetSkipsAndTickedBlendsAreLeftOut()
    {
        // Offset 3 skips the first three ids in order, 1 to 3.
        Assert.Equal(new[] { 4, 5, 6, 7, 8 }, Search(new Query { Offset = 3 }));
        // Ids in CustomListItems are excluded from the results.
        Assert.Equal(new[] { 2, 4, 5, 6, 7 }, Search(new Query { CustomListItems = new[] { 1, 3, 8 } }));
    }

    [Fact]
    public void CollectionSearchKeepsToTheBrand()
    {
        using var scope = _site.Services.CreateScope();
        var repository = scope.ServiceProvider.GetRequiredService<ITobaccoRepository>();
        // This overload filters by collection name within the given brand: Heritage under Old Mill
        // Tobacco Co. gives blends 4 and 5.
        Assert.Equal(new[] { 4, 5 }, repository.GetSpecificTobaccos("Heritage", "Old Mill Tobacco Co.").Select(t => t.Id));
        Assert.Equal(new[] { 3 }, repository.GetSpecificTobaccos("none", "Harbour Leaf").Select(t => t.Id));
    }
}
