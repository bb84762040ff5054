/*
 * Exercises the blend pages over HTTP: browse paging, searches with "+" and "-" prefixes,
 * collection search, ticked blends, and adding blends to Want or to a custom list with limited
 * room. Results are compared as id arrays that SiteFactory.BlendIds reads from the returned HTML
 * of the seeded catalogue.
 */
using System.Net;

namespace Razor_MVC_project.Tests;

public class BlendPagesTests : IClassFixture<SiteFactory>
{
    private readonly SiteFactory _site;

    public BlendPagesTests(SiteFactory site)
    {
        _site = site;
    }

    /// <summary>
    /// Search answers with a redirect; the helper asserts that, then loads the page at the Location
    /// header and reads its ids.
    /// </summary>
    private async Task<int[]> SearchAsync(HttpClient client, params (string, string)[] fields)
    {
        var response = await client.PostAsync("/TobaccoBlends/Search", SiteFactory.Form(fields));
        Assert.Equal(HttpStatusCode.Redirect, response.StatusCode);
        return SiteFactory.BlendIds(await client.GetStringAsync(response.Headers.Location));
    }

    [Fact]
    public async Task BrowseShowsAvailableBlendsAndMoreContinuesAfterTheOffset()
    {
        var client = _site.Client();
        Assert.Equal(new[] { 1, 2, 3, 4, 6, 8 }, SiteFactory.BlendIds(await client.GetStringAsync("/TobaccoBlends")));
        // Offset 4 skips the first four of the six available blends, leaving 6 and 8; the response
        // is a fragment with no html element.
        var more = await client.GetStringAsync("/TobaccoBlends/MoreTobaccoCards?productionType=available_with_retailer&offset=4");
        Assert.Equal(new[] { 6, 8 }, SiteFactory.BlendIds(more));
        Assert.DoesNotContain("<html", more);
    }

    [Fact]
    public async Task SearchIncludesAndExcludesTypes()
    {
        var client = _site.Client();
        // Requires virginia, excludes latakia and cherry, and keeps only available blends, so 2
        // and 4 drop out of the default six.
        var ids = await SearchAsync(client, ("tobaccoTypes", "+virginia"), ("tobaccoTypes", "-latakia"), ("flavorTypes", "-cherry"), ("productionType", "available_with_retailer"));
        Assert.Equal(new[] { 1, 3, 6, 8 }, ids);
    }

    [Fact]
    public async Task CollectionLinkGivesThatCollectionOfTheBrand()
    {
        var ids = await SearchAsync(_site.Client(), ("collectionName", "Heritage"), ("searchTermBrand", "Old Mill Tobacco Co."));
        Assert.Equal(new[] { 4, 5 }, ids);
    }

    [Fact]
    public async Task TickedBlendsStayOnTop()
    {
        var client = await _site.SignedInClientAsync("ticker");
        // The repository leaves ticked ids out of the search itself, so blend 7 appears once,
        // ahead of the name matches 1 and 2.
        var ids = await SearchAsync(client, ("customListItems", "7"), ("searchTermName", "Harbour"));
        Assert.Equal(new[] { 7, 1, 2 }, ids);
    }

    [Fact]
    public async Task AddToWantOnceAndOnlySignedIn()
    {
        // An anonymous add gets 401 rather than a redirect to login.
        var anonymous = await _site.Client().PostAsync("/TobaccoBlends/AddToDefaultList", SiteFactory.Form(("tobaccoId", "2"), ("listName", "Want")));
        Assert.Equal(HttpStatusCode.Unauthorized, anonymous.StatusCode);

        var client = await _site.SignedInClientAsync("wanter");
        var added = await client.PostAsync("/TobaccoBlends/AddToDefaultList", SiteFactory.Form(("tobaccoId", "2"), ("listName", "Want")));
        Assert.Equal("added", await added.Content.ReadAsStringAsync());
        // Adding the same blend again is refused with 400 and a message, and no duplicate row is
        // made.
        var again = await client.PostAsync("/TobaccoBlends/AddToDefaultList", SiteFactory.Form(("tobaccoId", "2"), ("listName", "Want")));
        Assert.Equal(HttpStatusCode.BadRequest, again.StatusCode);
        Assert.Equal("Contains tobacco already", await again.Content.ReadAsStringAsync());
        // The browse page marks the blend as already on Want with a danger-styled button named
        // after its id.
        Assert.Contains("btn-danger\" name=\"2\" value=\"Want\"", await client.GetStringAsync("/TobaccoBlends"));
        Assert.Equal(new[] { 2 }, SiteFactory.BlendIds(await client.GetStringAsync("/User/Lists/Want")));
    }

    [Fact]
    public async Task AddTickedBlendsToOwnListWithinItsRoom()
    {
        var client = await _site.SignedInClientAsync("collector");
        await SiteFactory.CreateListAsync(client, "Pocket", "unordered", 3);

        // Pocket has room for 3; after 1 and 4 only one place is left, so the request for two more
        // is refused as a whole and neither is added.
        var added = await client.PostAsync("/TobaccoBlends/AddToCustomList", SiteFactory.Form(("tobaccoIds", "1"), ("tobaccoIds", "4"), ("listName", "Pocket")));
        Assert.Equal("added", await added.Content.ReadAsStringAsync());
        var full = await client.PostAsync("/TobaccoBlends/AddToCustomList", SiteFactory.Form(("tobaccoIds", "2"), ("tobaccoIds", "3"), ("listName", "Pocket")));
        Assert.Equal(HttpStatusCode.BadRequest, full.StatusCode);
        Assert.Equal("List does not have room", await full.Content.ReadAsStringAsync());
        Assert.Equal(new[] { 1, 4 }, SiteFactory.BlendIds(await client.GetStringAsync("/User/Lists/Pocket")));
    }
}
