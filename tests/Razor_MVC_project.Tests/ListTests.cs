/*
 * Tests user lists over HTTP, and each test signs in its own users so that tests sharing the site
 * do not clash. The tests cover the length, uniqueness and count limits on new lists, deletion,
 * searching one's own and others' Want lists, reordering and removal in an ordered list, votes,
 * and which lists the public index shows. A separate class puts a hundred lists straight into the
 * database and checks that public search still finds a later one.
 */
using System.Net;
using System.Text.RegularExpressions;
using Microsoft.Extensions.DependencyInjection;
using Razor_MVC_project.Data;
using Razor_MVC_project.Models.list;

namespace Razor_MVC_project.Tests;

public class ListTests : IClassFixture<SiteFactory>
{
    private readonly SiteFactory _site;

    public ListTests(SiteFactory site)
    {
        _site = site;
    }

    /// <summary>
    /// Reads the list id from the "ListId: n" text on the list page; int.Parse throws if that text
    /// is missing, which fails the test.
    /// </summary>
    private static async Task<int> ListIdAsync(HttpClient client, string url) =>
        int.Parse(Regex.Match(await client.GetStringAsync(url), "ListId: (\\d+)").Groups[1].Value);

    [Fact]
    public async Task CreateListIsCheckedShownAndDeleted()
    {
        var client = await _site.SignedInClientAsync("creator");
        var created = await SiteFactory.CreateListAsync(client, "Evening smokes", "unordered", 5);
        // A successful create redirects to /User, which links the new list with its name
        // URL-encoded.
        Assert.Equal("/User", created.Headers.Location?.OriginalString);
        Assert.Contains("href=\"/User/Lists/Evening%20smokes\"", await client.GetStringAsync("/User"));

        // Length 2 is below the accepted range of 3 to 10, so the response carries the error.
        var tooShort = await (await SiteFactory.CreateListAsync(client, "Short", "unordered", 2)).Content.ReadAsStringAsync();
        Assert.Contains("list needs to be between 3 and 10 in length", tooShort);
        var repeated = await (await SiteFactory.CreateListAsync(client, "Evening smokes", "unordered", 5)).Content.ReadAsStringAsync();
        Assert.Contains("Name must be unique", repeated);
        // With Want, Have and Evening smokes already there, these four make seven, the most
        // allowed, so the next create is refused.
        for (var i = 1; i <= 4; i++)
        {
            await SiteFactory.CreateListAsync(client, $"List {i}", "unordered", 3);
        }
        var eighth = await (await SiteFactory.CreateListAsync(client, "One too many", "unordered", 3)).Content.ReadAsStringAsync();
        Assert.Contains("You are only allowed 7 lists", eighth);

        // Default lists cannot be deleted: Want gives 400, while a user-made list gives 200.
        Assert.Equal(HttpStatusCode.BadRequest, (await client.PostAsync("/User/DeleteList", SiteFactory.Form(("ListName", "Want")))).StatusCode);
        Assert.Equal(HttpStatusCode.OK, (await client.PostAsync("/User/DeleteList", SiteFactory.Form(("ListName", "Evening smokes")))).StatusCode);
        var lists = await client.GetStringAsync("/User");
        Assert.DoesNotContain("Evening smokes", lists);
        Assert.Contains("href=\"/User/Lists/Want\"", lists);
    }

    [Fact]
    public async Task OwnWantListSearchKeepsMatchingBlends()
    {
        var client = await _site.SignedInClientAsync("searcher");
        foreach (var id in new[] { "1", "2", "4" })
        {
            await client.PostAsync("/TobaccoBlends/AddToDefaultList", SiteFactory.Form(("tobaccoId", id), ("listName", "Want")));
        }
        // Searches the user's own Want list holding 1, 2 and 4; 2 fails the variety choices,
        // leaving 1 and 4.
        var search = await client.PostAsync("/User/Lists/Search", SiteFactory.Form(("listName", "Want"), ("tobaccoTypes", "+virginia"), ("tobaccoTypes", "-latakia")));
        Assert.Equal(HttpStatusCode.Redirect, search.StatusCode);
        var page = await client.GetStringAsync(search.Headers.Location);
        Assert.Equal(new[] { 1, 4 }, SiteFactory.BlendIds(page));
        Assert.Contains("value=\"-latakia\" style=\"accent-color: red\" checked", page);
    }

    [Fact]
    public async Task OrderedListKeepsItsOrderThroughReorderAndRemove()
    {
        var client = await _site.SignedInClientAsync("orderer");
        await SiteFactory.CreateListAsync(client, "Ranking", "ordered", 5);
        // Blends are sent as 3, 1, 8, and the ordered list keeps the order they were sent in, not
        // id order.
        await client.PostAsync("/TobaccoBlends/AddToCustomList", SiteFactory.Form(("tobaccoIds", "3"), ("tobaccoIds", "1"), ("tobaccoIds", "8"), ("listName", "Ranking")));
        var page = await client.GetStringAsync("/User/Lists/Ranking");
        Assert.Equal(new[] { 3, 1, 8 }, SiteFactory.BlendIds(page));
        // The data-id values, in page order, are the ids that the reorder and remove requests
        // take; items[0] is the entry for blend 3.
        var items = Regex.Matches(page, "data-id=\"(\\d+)\"").Select(m => m.Groups[1].Value).ToArray();

        // Moves the entry for blend 8 to position 1 and shifts the others down, giving 8, 3, 1.
        var reorder = await client.PostAsync("/User/ReorderItems", SiteFactory.Form(
            ("newOrderProperties[0].Id", items[2]), ("newOrderProperties[0].Order", "1"),
            ("newOrderProperties[1].Id", items[0]), ("newOrderProperties[1].Order", "2"),
            ("newOrderProperties[2].Id", items[1]), ("newOrderProperties[2].Order", "3")));
        Assert.Equal(HttpStatusCode.OK, reorder.StatusCode);
        Assert.Equal(new[] { 8, 3, 1 }, SiteFactory.BlendIds(await client.GetStringAsync("/User/Lists/Ranking")));
        // Another user's reorder of the same entry must have no effect, so that user still sees 8,
        // 3, 1 on the owner's list.
        var intruder = await _site.SignedInClientAsync("intruder");
        await intruder.PostAsync("/User/ReorderItems", SiteFactory.Form(("newOrderProperties[0].Id", items[2]), ("newOrderProperties[0].Order", "3")));
        Assert.Equal(new[] { 8, 3, 1 }, SiteFactory.BlendIds(await intruder.GetStringAsync("/user/accounts/orderer@test.example/lists/Ranking")));

        // Removing blend 8's entry and then adding 6 gives 3, 1, 6, and the stored Order values
        // are renumbered to 1, 2, 3 with no gap.
        await client.PostAsync("/User/RemoveItems", SiteFactory.Form(("ListName", "Ranking"), ("removedItems", items[2])));
        await client.PostAsync("/TobaccoBlends/AddToCustomList", SiteFactory.Form(("tobaccoIds", "6"), ("listName", "Ranking")));
        Assert.Equal(new[] { 3, 1, 6 }, SiteFactory.BlendIds(await client.GetStringAsync("/User/Lists/Ranking")));
        using var scope = _site.Services.CreateScope();
        var orders = scope.ServiceProvider.GetRequiredService<ApplicationDbContext>().ListTobaccos
            .Where(item => item.List.Name == "Ranking").OrderBy(item => item.Order).Select(item => item.Order).ToArray();
        Assert.Equal(new int?[] { 1, 2, 3 }, orders);
    }

    [Fact]
    public async Task OtherUsersListCountsLikesAndDislikes()
    {
        var owner = await _site.SignedInClientAsync("owner");
        await SiteFactory.CreateListAsync(owner, "Shared", "unordered", 5);
        await owner.PostAsync("/TobaccoBlends/AddToCustomList", SiteFactory.Form(("tobaccoIds", "2"), ("listName", "Shared")));
        var visitor = await _site.SignedInClientAsync("visitor");
        const string url = "/user/accounts/owner@test.example/lists/Shared";
        // The vote actions take the numeric list id rather than owner and name, so the visitor
        // reads it from the page first.
        var listId = (await ListIdAsync(visitor, url)).ToString();

        async Task<string> Post(string action) => await (await visitor.PostAsync($"/User/{action}", SiteFactory.Form(("ListId", listId)))).Content.ReadAsStringAsync();
        // Votes toggle: a second like removes the like, and voting the other way replaces the
        // vote, so after these five posts one dislike stands.
        Assert.Equal("liked", await Post("LikeList"));
        Assert.Contains("1 likes, 0 dislikes", await visitor.GetStringAsync(url));
        Assert.Equal("unliked", await Post("LikeList"));
        Assert.Equal("disliked", await Post("DislikeList"));
        Assert.Equal("so now you like it?", await Post("LikeList"));
        Assert.Equal("so now you dislike it?", await Post("DislikeList"));
        Assert.Contains("0 likes, 1 dislikes", await visitor.GetStringAsync(url));
    }

    [Fact]
    public async Task OtherUsersWantListIsSearchable()
    {
        var owner = await _site.SignedInClientAsync("wantowner");
        await owner.PostAsync("/TobaccoBlends/AddToDefaultList", SiteFactory.Form(("tobaccoId", "4"), ("listName", "Want")));
        await owner.PostAsync("/TobaccoBlends/AddToDefaultList", SiteFactory.Form(("tobaccoId", "7"), ("listName", "Want")));
        // An anonymous visitor may search another user's Want list.
        var visitor = _site.Client();
        // Of the owner's blends 4 and 7, only 4 carries the cherry flavor.
        var search = await visitor.PostAsync("/user/accounts/wantowner@test.example/lists/Want/Search", SiteFactory.Form(("flavorTypes", "+cherry")));
        var page = await visitor.GetStringAsync(search.Headers.Location);
        Assert.Equal(new[] { 4 }, SiteFactory.BlendIds(page));
        // The search form posts back to the same owner's list, with the user name URL-encoded.
        Assert.Contains("action=\"/user/accounts/wantowner%40test.example/lists/Want/Search\"", page);
    }

    [Fact]
    public async Task PublicListsLeaveOutDefaultPrivateEmptyAndOwnLists()
    {
        var sharer = await _site.SignedInClientAsync("sharer");
        await sharer.PostAsync("/TobaccoBlends/AddToDefaultList", SiteFactory.Form(("tobaccoId", "1"), ("listName", "Want")));
        // Sets up one list of each kind the index must hide (the default Want list, a private list
        // and an empty list), so only Public flakes should show.
        await SiteFactory.CreateListAsync(sharer, "Public flakes", "unordered", 5, firstDescriptor: "1");
        await SiteFactory.CreateListAsync(sharer, "Secret", "unordered", 5, privacy: true);
        await SiteFactory.CreateListAsync(sharer, "Empty", "unordered", 5);
        await sharer.PostAsync("/TobaccoBlends/AddToCustomList", SiteFactory.Form(("tobaccoIds", "1"), ("listName", "Public flakes")));
        await sharer.PostAsync("/TobaccoBlends/AddToCustomList", SiteFactory.Form(("tobaccoIds", "1"), ("listName", "Secret")));

        // Collects the names of sharer's lists linked from a page; the pattern ignores other
        // users' lists.
        string[] Names(string page) => Regex.Matches(page, "accounts/sharer%40test.example/lists/[^\"]+\">([^<]+)</a>").Select(m => m.Groups[1].Value).ToArray();
        var visitor = _site.Client();
        var index = await visitor.GetStringAsync("/TobaccoLists");
        Assert.Equal(new[] { "Public flakes" }, Names(index));
        Assert.DoesNotContain("value=\"Secret\"", index);
        // The signed-in owner sees none of their own lists on the index.
        Assert.Empty(Names(await sharer.GetStringAsync("/TobaccoLists")));

        // The query-string search filters by list name, user name and descriptor id, and any
        // mismatch leaves nothing.
        Assert.Equal(new[] { "Public flakes" }, Names(await visitor.GetStringAsync("/TobaccoLists?search=true&listName=flakes&userName=sharer&listDescriptor=1")));
        Assert.Empty(Names(await visitor.GetStringAsync("/TobaccoLists?search=true&userName=nobody")));
        Assert.Empty(Names(await visitor.GetStringAsync("/TobaccoLists?search=true&listDescriptor=2")));
        var search = await visitor.PostAsync("/TobaccoLists/Search", SiteFactory.Form(("listName", "Public")));
        // The POST search redirects to the GET index with the fields in the query string; search
        // appears as "True", the .NET text of a bool.
        Assert.Equal("/TobaccoLists?search=True&listName=Public", search.Headers.Location?.OriginalString);
    }
}

/// <summary>
/// xUnit makes one fixture instance per test class, so this class gets its own SiteFactory for the
/// hundred extra lists.
/// </summary>
public class PublicListSearchTests : IClassFixture<SiteFactory>
{
    private readonly SiteFactory _site;

    public PublicListSearchTests(SiteFactory site)
    {
        _site = site;
    }

    [Fact]
    public async Task SearchReachesListsPastTheFirstHundred()
    {
        // Signing in first makes the bulk user exist, so its id can be read from Users below.
        await _site.SignedInClientAsync("bulk");
        using (var scope = _site.Services.CreateScope())
        {
            var db = scope.ServiceProvider.GetRequiredService<ApplicationDbContext>();
            var bulkId = db.Users.Single(u => u.UserName == "bulk@test.example").Id;
            // Adds 100 non-empty lists with Privacy left false straight through the context, each
            // holding blend 2, before the searched list exists.
            for (var i = 0; i < 100; i++)
            {
                db.TobaccoLists.Add(new TobaccoList { UserId = bulkId, Name = $"Bulk {i}", Length = 3, ListTobaccos = { new ListTobaccos { TobaccoId = 2 } } });
            }
            await db.SaveChangesAsync();
        }
        var late = await _site.SignedInClientAsync("late");
        await SiteFactory.CreateListAsync(late, "Late find", "unordered", 3);
        await late.PostAsync("/TobaccoBlends/AddToCustomList", SiteFactory.Form(("tobaccoIds", "1"), ("listName", "Late find")));
        // The searched list comes after the hundred bulk lists, so it is found only if the search
        // looks past the first hundred.
        Assert.Contains(">Late find</a>", await _site.Client().GetStringAsync("/TobaccoLists?search=true&listName=Late"));
    }
}
