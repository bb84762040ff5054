/*
 * Runs the whole sign-up path against the hosted site. A local SMTP listener catches the
 * confirmation mail, and login is refused until the mail's link is visited, then succeeds. Finally
 * the new account is checked to own exactly the two default lists.
 */
using System.Net;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Hosting;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Razor_MVC_project.Data;

namespace Razor_MVC_project.Tests;

public class AccountTests : IClassFixture<SiteFactory>
{
    private readonly SiteFactory _site;

    public AccountTests(SiteFactory site)
    {
        _site = site;
    }

    [Fact]
    public async Task RegisterConfirmByMailThenLogIn()
    {
        using var smtp = new SmtpListener();
        // Overrides the Smtp:Port setting with the listener's port for this derived site only.
        using var site = _site.WithWebHostBuilder(builder => builder.UseSetting("Smtp:Port", smtp.Port.ToString()));
        var client = site.CreateClient();
        // Waiting for the mail starts before registering, so a message sent during the request is
        // not missed.
        var mail = smtp.ReceiveAsync();
        var registered = await SiteFactory.PostFormAsync(client, "/Identity/Account/Register", new()
        {
            ["Input.Email"] = "newcomer@test.example",
            ["Input.Password"] = "Passw0rd!",
            ["Input.ConfirmPassword"] = "Passw0rd!",
        });
        Assert.Contains("Register confirmation", await registered.Content.ReadAsStringAsync());

        var text = await mail;
        Assert.Contains("To: newcomer@test.example", text);
        var refused = await SiteFactory.PostFormAsync(client, "/Identity/Account/Login", new()
        {
            ["Input.Email"] = "newcomer@test.example",
            ["Input.Password"] = "Passw0rd!",
        });
        Assert.Contains("Invalid login attempt", await refused.Content.ReadAsStringAsync());

        // The body is quoted-printable: undo its soft line breaks and escapes.
        var body = Regex.Replace(Regex.Replace(text, "=\r?\n", ""), "=([0-9A-F]{2})", m => ((char)Convert.ToByte(m.Groups[1].Value, 16)).ToString());
        // The link sits in a single-quoted href and is HTML-encoded, so entities such as &amp;
        // must be decoded before it is requested.
        var link = WebUtility.HtmlDecode(Regex.Match(body, "href='([^']+)'").Groups[1].Value);
        Assert.Contains("Thank you for confirming your email", await client.GetStringAsync(link));

        // This client does not follow redirects, so the login's redirect status can be asserted
        // instead of followed.
        var signedIn = site.CreateClient(new() { AllowAutoRedirect = false });
        var login = await SiteFactory.PostFormAsync(signedIn, "/Identity/Account/Login", new()
        {
            ["Input.Email"] = "newcomer@test.example",
            ["Input.Password"] = "Passw0rd!",
        });
        Assert.Equal(HttpStatusCode.Redirect, login.StatusCode);
        Assert.Contains(">newcomer@test.example</a>", await signedIn.GetStringAsync("/"));

        using var scope = site.Services.CreateScope();
        var context = scope.ServiceProvider.GetRequiredService<ApplicationDbContext>();
        // Reads the database directly to check that registration created exactly "Have" and
        // "Want", sorted by name.
        var lists = await context.TobaccoLists.Where(l => l.User!.Email == "newcomer@test.example").Select(l => l.Name).OrderBy(n => n).ToListAsync();
        Assert.Equal(new[] { "Have", "Want" }, lists);
    }
}
