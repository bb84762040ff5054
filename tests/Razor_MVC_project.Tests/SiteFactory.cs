using System.Net;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using Razor_MVC_project.Models.user;

namespace Razor_MVC_project.Tests;

/// <summary>
/// The real site over its own SQLite file, made and seeded by Program.cs on first use.
/// </summary>
public class SiteFactory : WebApplicationFactory<Program>
{
    public string DatabasePath { get; } = Path.Combine(Path.GetTempPath(), $"tobacco-test-{Guid.NewGuid():N}.db");

    protected override void ConfigureWebHost(IWebHostBuilder builder)
    {
        builder.UseSetting("ConnectionStrings:DefaultConnection", $"Data Source={DatabasePath}");
    }

    public HttpClient Client() => CreateClient(new WebApplicationFactoryClientOptions { AllowAutoRedirect = false });

    /// <summary>
    /// A new confirmed account, made through the site's user manager so it has Want and Have,
    /// and a client signed in to it through the Identity login page.
    /// </summary>
    public async Task<HttpClient> SignedInClientAsync(string name)
    {
        using (var scope = Services.CreateScope())
        {
            var users = scope.ServiceProvider.GetRequiredService<UserManager<ApplicationUser>>();
            var user = new ApplicationUser { UserName = $"{name}@test.example", Email = $"{name}@test.example", EmailConfirmed = true };
            var result = await users.CreateAsync(user, "Passw0rd!");
            Assert.True(result.Succeeded, string.Join(", ", result.Errors.Select(e => e.Description)));
        }
        var client = Client();
        var response = await PostFormAsync(client, "/Identity/Account/Login", new()
        {
            ["Input.Email"] = $"{name}@test.example",
            ["Input.Password"] = "Passw0rd!",
        });
        Assert.Equal(HttpStatusCode.Redirect, response.StatusCode);
        return client;
    }

    /// <summary>Posts a form with the antiforgery token that the page at the same address hands out.</summary>
    public static async Task<HttpResponseMessage> PostFormAsync(HttpClient client, string url, Dictionary<string, string> fields)
    {
        var page = await client.GetStringAsync(url);
        fields["__RequestVerificationToken"] = Regex.Match(page, "name=\"__RequestVerificationToken\" type=\"hidden\" value=\"([^\"]+)\"").Groups[1].Value;
        return await client.PostAsync(url, new FormUrlEncodedContent(fields));
    }

    /// <summary>Creates a list through the site's Create page.</summary>
    public static Task<HttpResponseMessage> CreateListAsync(HttpClient client, string name, string type, int length, bool privacy = false, string? firstDescriptor = null)
    {
        var fields = new Dictionary<string, string>
        {
            ["Name"] = name,
            ["Type"] = type,
            ["Length"] = length.ToString(),
            ["Privacy"] = privacy.ToString(),
            ["Description"] = $"about {name}",
        };
        if (firstDescriptor != null)
        {
            fields["firstDescriptor"] = firstDescriptor;
        }
        return PostFormAsync(client, "/User/Lists/Create", fields);
    }

    public static FormUrlEncodedContent Form(params (string, string)[] fields) =>
        new(fields.Select(f => KeyValuePair.Create(f.Item1, f.Item2)));

    /// <summary>The blend ids that a page links to, in page order.</summary>
    public static int[] BlendIds(string page) =>
        Regex.Matches(page, "href=\"/TobaccoBlends/Details/[^\"]*_(\\d+)\"").Select(m => int.Parse(m.Groups[1].Value)).ToArray();

    protected override void Dispose(bool disposing)
    {
        base.Dispose(disposing);
        Microsoft.Data.Sqlite.SqliteConnection.ClearAllPools();
        File.Delete(DatabasePath);
    }
}
