/*
 * Sends real HTTP requests through the shared SiteFactory host and checks the home pages, the
 * sitemap, the blend details page, a missing-blend 404 and an account route. xUnit builds one
 * SiteFactory for the class through IClassFixture and passes it to the constructor, so every test
 * here runs against the same site and data. Each test asks the factory for a client. All checks
 * are substring matches, so they depend on exact markup, attribute order and quoting.
 */
using System.Net;

namespace Razor_MVC_project.Tests;

public class SiteTests : IClassFixture<SiteFactory>
{
    private readonly SiteFactory _site;

    public SiteTests(SiteFactory site)
    {
        _site = site;
    }

    [Fact]
    public async Task HomePagesAnswer()
    {
        var client = _site.Client();
        var home = await client.GetStringAsync("/");
        // Option values are matched verbatim, including the space in "added flavors", so a change
        // to casing or escaping of option values fails this test.
        Assert.Contains("<option value=\"added flavors\">", home);
        Assert.Contains("<option value=\"latakia\">", home);
        Assert.Contains("yoodbye", await client.GetStringAsync("/Home/NewPage"));
        Assert.Contains("Request ID", await client.GetStringAsync("/Home/Error"));
        // These pages are checked only for a 200 status, not for content.
        foreach (var page in new[] { "/Home/Privacy", "/Home/Contactme", "/Home/DooDaa" })
        {
            // GetAsync does not throw on a non-success status the way GetStringAsync does, so the
            // code is asserted explicitly.
            Assert.Equal(HttpStatusCode.OK, (await client.GetAsync(page)).StatusCode);
        }
    }

    [Fact]
    public async Task SitemapListsEveryBlend()
    {
        // GetAsync is used here so both the status and the body can be checked.
        var response = await _site.Client().GetAsync("/sitemap.xml");
        var xml = await response.Content.ReadAsStringAsync();
        Assert.Equal(HttpStatusCode.OK, response.StatusCode);
        // Details URLs join the blend name, with underscores for spaces, to its id; ids 1 and 8
        // are the ends of the seeded range.
        Assert.Contains("/TobaccoBlends/Details/Harbour_Flake_1</loc>", xml);
        Assert.Contains("/TobaccoBlends/Details/Crown_Rum_Flake_8</loc>", xml);
        Assert.Contains("/TobaccoLists</loc>", xml);
    }

    [Fact]
    public async Task DetailsShowTheBlend()
    {
        // The client is not signed in, which the final assertion relies on.
        var page = await _site.Client().GetStringAsync("/TobaccoBlends/Details/Mill_Cherry_4");
        Assert.Contains("Mill Cherry - (Old Mill Tobacco Co.) pipe tobacco", page);
        Assert.Contains("value=\"Heritage\" name=\"collectionName\"", page);
        Assert.Contains("value=\"+cherry\"", page);
        Assert.Contains("href=\"https://pipeshop.example/mill-cherry\"", page);
        Assert.Contains("src=\"/photos/nopipe.jpg\"", page);
        // No Want/Have buttons for a visitor who is not signed in.
        Assert.DoesNotContain("value=\"Want\"", page);
    }

    [Fact]
    public async Task DetailsOfAMissingBlendIsNotFound()
    {
        // An id that is not in the catalogue must give 404 rather than an error page.
        var response = await _site.Client().GetAsync("/TobaccoBlends/Details/No_Such_Blend_999");
        Assert.Equal(HttpStatusCode.NotFound, response.StatusCode);
    }

    [Fact]
    public async Task AccountAnswersItsName()
    {
        // The route returns the name segment as the whole response body.
        Assert.Equal("pipeman", await _site.Client().GetStringAsync("/user/accounts/pipeman"));
    }
}
