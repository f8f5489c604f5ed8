/*
 * Integration tests that run the portal host in memory and drive the cards actions over HTTP.
 * Start gives each test its own host and its own temporary database file, then inserts the Cards
 * rows. Post sends JSON to /CmsCard/{action} and signs in through the X-Cms-Account and
 * X-Cms-Roles headers. Overview and Ids read the "records" array from the CardsOverview response.
 * Ids flattens that array to a comma-separated string of ids, which the assertions compare.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using QuaraNo.Orm.Entities;
using Xunit;

namespace QuaraNo.Cms.Portal.Cards.Tests;

public class CmsCardControllerTests
{
    // Account 7 has notifications 1 (1h old), 3 (2h old, valid till tomorrow) and 2 (3h old, quantity 0) open;
    // 4 is account 8's, 5 is declined, 6 removed and 7 expired.
    const String Cards = """
        INSERT INTO cms_cards (id, title, message, action_path, quantity, date_valid_till) VALUES
            (1, 'One', 'First', '/one', 1, NULL), (2, 'Two', 'Second', '/two', 0, NULL),
            (3, 'Three', 'Third', '/three', NULL, datetime('now', '+1 day')), (4, 'Old', 'Gone', '/old', 1, datetime('now', '-1 day'));
        INSERT INTO cms_cards_notification (id, fk_cms_cards, fk_cms_account, date_created, date_declined, date_removed) VALUES
            (1, 1, 7, datetime('now', '-1 hours'), NULL, NULL), (2, 2, 7, datetime('now', '-3 hours'), NULL, NULL),
            (3, 3, 7, datetime('now', '-2 hours'), NULL, NULL), (4, 1, 8, datetime('now'), NULL, NULL),
            (5, 1, 7, datetime('now'), datetime('now'), NULL), (6, 1, 7, datetime('now'), NULL, datetime('now')),
            (7, 4, 7, datetime('now'), NULL, NULL);
        """;

    /// <summary>
    /// A fresh temporary file per call keeps tests from seeing each other's declines. Reading
    /// factory.Services builds the host, which runs Program and creates the tables from cards.sql,
    /// so the seed insert only works after that.
    /// </summary>
    static HttpClient Start(String? setting = null, String? value = null)
    {
        var factory = new WebApplicationFactory<Program>().WithWebHostBuilder(builder =>
        {
            builder.UseSetting("ConnectionStrings:cms", $"Data Source={Path.GetTempFileName()}");
            if (setting != null) builder.UseSetting(setting, value);
        });
        factory.Services.GetRequiredService<EntityDatabase>().Execute(Cards);
        return factory.CreateClient();
    }

    /// <summary>
    /// Defaults sign the request in as account 7 with the User role, so a test changes only the
    /// header it means to break.
    /// </summary>
    static Task<HttpResponseMessage> Post(HttpClient client, String action, Object body, String? account = "7", String roles = "User")
    {
        var request = new HttpRequestMessage(HttpMethod.Post, $"/CmsCard/{action}") { Content = JsonContent.Create(body) };
        request.Headers.Add("X-Cms-Account", account);
        request.Headers.Add("X-Cms-Roles", roles);
        return client.SendAsync(request);
    }

    static async Task<JsonElement> Overview(HttpClient client, Int32 offset = 0, Int32 limit = 10, String account = "7")
    {
        var response = await Post(client, "CardsOverview", new { offset, limit }, account);
        return (await response.Content.ReadFromJsonAsync<JsonElement>()).GetProperty("records");
    }

    static async Task<String> Ids(HttpClient client, Int32 offset = 0, Int32 limit = 10, String account = "7") =>
        String.Join(",", (await Overview(client, offset, limit, account)).EnumerateArray().Select(card => card.GetProperty("id").GetUInt32()));

    [Fact]
    public async Task OverviewGivesTheAccountsOpenCardsNewestFirstInTheSliceAsked()
    {
        var client = Start();
        // Record names are camelCased, since the view model goes through the MVC Json result.
        var first = (await Overview(client))[0];
        Assert.Equal("""{"id":1,"title":"One","message":"First","actionPath":"/one"}""", first.GetRawText());
        // Newest date_created first: 1 (1h), 3 (2h), 2 (3h); with offset 1 and limit 2 the first
        // record is skipped, leaving 3 and 2.
        Assert.Equal("1,3,2", await Ids(client));
        Assert.Equal("3,2", await Ids(client, offset: 1, limit: 2));
    }

    [Fact]
    public async Task DeclineSucceedsAndTheCardIsGone()
    {
        var client = Start();
        var response = await Post(client, "CardDecline", new { id = 3 });
        Assert.Equal("""{"succes":true}""", await response.Content.ReadAsStringAsync());
        // Declining sets date_declined on notification 3, so the overview's DateDeclined IS NULL
        // filter drops it.
        Assert.Equal("1,2", await Ids(client));
    }

    [Fact]
    public async Task DeclineWithoutIdOrOfAnotherAccountsCardIsRefused()
    {
        var client = Start();
        // Neither an empty body nor notification 4, which belongs to account 8, matches an open
        // notification of account 7, and both must give 400.
        Assert.Equal(HttpStatusCode.BadRequest, (await Post(client, "CardDecline", new { })).StatusCode);
        Assert.Equal(HttpStatusCode.BadRequest, (await Post(client, "CardDecline", new { id = 4 })).StatusCode);
        // Account 8 still sees notification 4, so the refused request changed nothing.
        Assert.Equal("4", await Ids(client, account: "8"));
    }

    [Fact]
    public async Task RequestsWithoutAccountOrRoleAreRefused()
    {
        var client = Start();
        // Without an account id the session filter answers 401. With account 7 but an empty role
        // string, the roles parse to None and the role filter answers 403.
        Assert.Equal(HttpStatusCode.Unauthorized, (await Post(client, "CardsOverview", new { limit = 10 }, account: null)).StatusCode);
        Assert.Equal(HttpStatusCode.Forbidden, (await Post(client, "CardsOverview", new { limit = 10 }, roles: "")).StatusCode);
    }

    [Theory]
    [InlineData("cms:cards_disabled", "true", "")]
    [InlineData("cms:cards_show_empty", "false", "1,3")]
    public async Task SettingsHideCards(String setting, String value, String ids)
    {
        Assert.Equal(ids, await Ids(Start(setting, value)));
    }
}
