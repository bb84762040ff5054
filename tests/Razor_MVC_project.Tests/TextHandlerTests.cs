/*
 * Tests TextHandler's checkbox markup directly and, through a separate host, how the details page
 * serves blend photos depending on their size. GenerateCheckboxes is called with a null
 * dependency, so it must build its markup from its arguments alone. The photo test points a
 * derived host at a temporary web root filled with generated JPEGs, so the files on disk decide
 * the result.
 */
using Microsoft.AspNetCore.Hosting;
using Razor_MVC_project.Logic;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;

namespace Razor_MVC_project.Tests;

public class TextHandlerTests : IClassFixture<SiteFactory>
{
    private readonly SiteFactory _site;

    public TextHandlerTests(SiteFactory site)
    {
        _site = site;
    }

    [Fact]
    public void CheckboxesKeepTheChosenIncludeOrExclude()
    {
        // Selected values carry a + or - prefix. The matching checkbox keeps that prefix as its
        // value and is ticked, green for include and red for exclude.
        var html = new TextHandler(null!).GenerateCheckboxes("tobaccoTypes", new[] { "virginia", "latakia", "burley", "Unknown" }, new[] { "+virginia", "-latakia" });
        Assert.Contains("value=\"+virginia\" style=\"accent-color: green\" checked", html);
        Assert.Contains("value=\"-latakia\" style=\"accent-color: red\" checked", html);
        // An unselected option has a bare value and no checked attribute, which leaves a double
        // space before />.
        Assert.Contains("value=\"burley\"  />", html);
        Assert.DoesNotContain("Unknown", html);
        // The clear button's class is "Clear" followed by the group name.
        Assert.Contains("<button class=\"CleartobaccoTypes\">", html);
    }

    [Fact]
    public async Task DetailsPhotoIsShrunkButNeverEnlarged()
    {
        var webRoot = Directory.CreateTempSubdirectory().FullName;
        // Photos go under photos/brand/blend/package/blend.jpg. The two sizes fall on either side
        // of the resize threshold: 800×800 must be embedded inline, and 100×100 must be linked as
        // is.
        SaveBlankJpeg(Path.Combine(webRoot, "photos", "Harbour Leaf", "Harbour Flake", "2oz Tin", "Harbour Flake.jpg"), 800, 800);
        SaveBlankJpeg(Path.Combine(webRoot, "photos", "Harbour Leaf", "Harbour Mixture", "Pouch", "Harbour Mixture.jpg"), 100, 100);
        // WithWebHostBuilder makes a separate host, disposed by using, so the shared fixture keeps
        // its own web root.
        using var site = _site.WithWebHostBuilder(builder => builder.UseWebRoot(webRoot));
        var client = site.CreateClient();

        var large = await client.GetStringAsync("/TobaccoBlends/Details/Harbour_Flake_1");
        Assert.Contains("<img src=\"data:image/jpeg;base64,", large);
        var small = await client.GetStringAsync("/TobaccoBlends/Details/Harbour_Mixture_2");
        Assert.Contains("<img src=\"/photos/Harbour Leaf/Harbour Mixture/Pouch/Harbour Mixture.jpg\"", small);
        Directory.Delete(webRoot, true);
    }

    private static void SaveBlankJpeg(string path, int width, int height)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(path)!);
        // Only the dimensions matter; the pixels are left at their defaults.
        using var image = new Image<Rgb24>(width, height);
        image.SaveAsJpeg(path);
    }
}
