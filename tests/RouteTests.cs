/*
 * Drives the web app end to end: xUnit builds a fresh instance for each test, so the constructor
 * reseeds PostgreSQL first, then GET requests go through hosts derived from the shared factory
 * fixture and their bodies are compared with exact JSON strings. On swaps the connection string
 * for a host, and Get checks the status before returning the body. The seed makes Id order, Date
 * order and entry-to-match links all differ, so the assertions can tell sorting and filtering
 * apart.
 */
using System.Net;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Xunit;
using QuadeTra.Domain.Klasse;

namespace QuadeTra.Tests;

/// <summary>
/// Runs Program.cs, in Development as WebApplicationFactory does, on the database priravia_test
/// (db/setup priravia_test), filled anew for each test.
/// </summary>
public class RouteTests : IClassFixture<WebApplicationFactory<Program>>
{
    const string TestDatabase = "Host=localhost;Database=priravia_test;Username=postgres;Password=postgres";
    /// <summary>
    /// Port 1 on localhost, so opening a connection fails and every route takes its error path.
    /// </summary>
    const string ClosedPort = "Host=localhost;Port=1;Database=priravia_test;Username=postgres;Password=postgres";
    /// <summary>
    /// Names follow camelCase with only the first letter lowered, so Aantal_Namen becomes
    /// aantal_Namen; dagdeel_2 is false because the seed never sets it.
    /// </summary>
    const string KoppelJson = """{"id":1,"naam":"Koppel","type":"Zoet","kleur":"#1e90ff","max":30,"aantal_Namen":2,"dagdeel_1":true,"dagdeel_2":false,"dagdeel_3":true}""";
    /// <summary>
    /// updated_at is Gemaakt plus one day, 2026-01-03.
    /// </summary>
    const string NajaarJson = """{"id":1,"naam":"Najaar","categorieItem":""" + KoppelJson + ""","zichtbaarheid":true,"date":"2026-10-01T08:00:00Z","created_at":"2026-01-02T03:04:05Z","updated_at":"2026-01-03T03:04:05Z"}""";
    const string VoorjaarJson = """{"id":2,"naam":"Voorjaar","categorieItem":""" + KoppelJson + ""","zichtbaarheid":false,"date":"2026-04-01T08:00:00Z","created_at":"2026-01-02T03:04:05Z","updated_at":"2026-01-02T03:04:05Z"}""";
    /// <summary>
    /// Utc kind makes these values serialize with the trailing Z the JSON constants expect.
    /// </summary>
    static readonly DateTime Gemaakt = new(2026, 1, 2, 3, 4, 5, DateTimeKind.Utc);

    readonly WebApplicationFactory<Program> factory;
    /// <summary>
    /// Host pointed at the test database; factory itself stays unmodified so On can derive other
    /// hosts from it.
    /// </summary>
    readonly WebApplicationFactory<Program> api;

    public RouteTests(WebApplicationFactory<Program> factory)
    {
        this.factory = factory;
        api = On(TestDatabase);
        using var scope = api.Services.CreateScope();
        var context = scope.ServiceProvider.GetRequiredService<PriraViaContext>();
        // RESTART IDENTITY resets the sequences so the seeded rows get Ids 1 and 2 again in every
        // test; without it the literal Ids in the JSON would drift. "Categorie" is quoted because
        // PostgreSQL folds unquoted names to lower case.
        context.Database.ExecuteSqlRaw("TRUNCATE wedstrijds, inschrijvings, \"Categorie\" RESTART IDENTITY");
        // One instance shared by both matches, so a single category row with Id 1 is inserted.
        var categorie = new Categorie { Naam = "Koppel", Type = "Zoet", Kleur = "#1e90ff", Max = 30, Aantal_Namen = 2, Dagdeel_1 = true, Dagdeel_3 = true };
        // Added later date first, so that Id order is not Date order.
        var najaar = new Wedstrijd { Naam = "Najaar", Categorie = categorie, Zichtbaarheid = true, Date = new(2026, 10, 1, 8, 0, 0, DateTimeKind.Utc), Created_at = Gemaakt, Updated_at = Gemaakt.AddDays(1) };
        var voorjaar = new Wedstrijd { Naam = "Voorjaar", Categorie = categorie, Date = new(2026, 4, 1, 8, 0, 0, DateTimeKind.Utc), Created_at = Gemaakt, Updated_at = Gemaakt };
        context.wedstrijds.Add(najaar);
        // Committing najaar on its own fixes its Id 1 before voorjaar is inserted.
        context.SaveChanges();
        context.wedstrijds.Add(voorjaar);
        // The entry of voorjaar (Id 2) gets Id 1, and the entry with Id 2 belongs to najaar.
        context.inschrijvings.AddRange(
            new Inschrijving { Wedstrijd_Id = 2, Uuid_Id = Guid.Parse("00000000-0000-0000-0000-00000000000a"), Stek = 3, Uuid_Id_Two = Guid.Parse("00000000-0000-0000-0000-00000000000b"), Stek_Two = 4, Created_At = Gemaakt, Updated_At = Gemaakt.AddDays(1) },
            new Inschrijving { Wedstrijd_Id = 1, Uuid_Id = Guid.Parse("00000000-0000-0000-0000-00000000000c"), Stek = 7, Created_At = Gemaakt, Updated_At = Gemaakt });
        // Inserts voorjaar as Id 2 together with the entries, whose Wedstrijd_Id values are plain
        // ints naming those Ids directly.
        context.SaveChanges();
    }

    /// <summary>
    /// Returns a new host whose configuration overrides the connection string key; the fixture is
    /// left untouched.
    /// </summary>
    WebApplicationFactory<Program> On(string connectionString) =>
        factory.WithWebHostBuilder(builder => builder.UseSetting("ConnectionStrings:DefaultConnection", connectionString));

    /// <summary>
    /// Uses a new client per call and asserts the status before reading, so a wrong status fails
    /// here rather than in a body comparison.
    /// </summary>
    static async Task<string> Get(WebApplicationFactory<Program> host, string route, HttpStatusCode status = HttpStatusCode.OK)
    {
        var response = await host.CreateClient().GetAsync(route);
        Assert.Equal(status, response.StatusCode);
        return await response.Content.ReadAsStringAsync();
    }

    [Fact]
    public async Task Wedstrijden_All_returns_every_match_by_date_with_its_category()
    {
        var body = await Get(api, "/Wedstrijden/All");

        // Voorjaar (Id 2, April) precedes Najaar (Id 1, October), so the list must be ordered by
        // Date, not Id.
        Assert.Equal("[" + VoorjaarJson + "," + NajaarJson + "]", body);
    }

    [Fact]
    public async Task Wedstrijden_ById_returns_just_that_match_or_an_empty_list()
    {
        Assert.Equal("[" + NajaarJson + "]", await Get(api, "/Wedstrijden/ById/1"));
        // An unknown Id still answers 200, with an empty array rather than a not-found status.
        Assert.Equal("[]", await Get(api, "/Wedstrijden/ById/99"));
    }

    [Fact]
    public async Task Inschrijvingen_All_returns_every_entry_with_unused_pairs_as_null()
    {
        // Pairs that were never set appear as explicit nulls, and entries come out in Id order.
        Assert.Equal(
            """[{"id":1,"wedstrijd_Id":2,"uuid_Id":"00000000-0000-0000-0000-00000000000a","stek":3,"uuid_Id_Two":"00000000-0000-0000-0000-00000000000b","stek_Two":4,"uuid_Id_Tree":null,"stek_Tree":null,"created_At":"2026-01-02T03:04:05Z","updated_At":"2026-01-03T03:04:05Z"},"""
            + """{"id":2,"wedstrijd_Id":1,"uuid_Id":"00000000-0000-0000-0000-00000000000c","stek":7,"uuid_Id_Two":null,"stek_Two":null,"uuid_Id_Tree":null,"stek_Tree":null,"created_At":"2026-01-02T03:04:05Z","updated_At":"2026-01-02T03:04:05Z"}]""",
            await Get(api, "/Inschrijvingen/All"));
    }

    [Fact]
    public async Task Inschrijvingen_ById_returns_the_entries_of_that_match()
    {
        var body = await Get(api, "/Inschrijvingen/ById/2");

        // Entry Id 1 is the one of match 2, so this shows the route filters on Wedstrijd_Id rather
        // than on the entry's own Id.
        Assert.StartsWith("""[{"id":1,"wedstrijd_Id":2,""", body);
        Assert.Single(System.Text.Json.JsonDocument.Parse(body).RootElement.EnumerateArray());
    }

    [Fact]
    public async Task Swagger_in_Development_lists_the_four_routes()
    {
        // The Swagger document is served only because the host runs in Development.
        var body = await Get(api, "/swagger/v1/swagger.json");

        // Quotes around each template match whole path keys, with parameters written in braces.
        foreach (var route in new[] { "/Wedstrijden/All", "/Wedstrijden/ById/{id}", "/Inschrijvingen/All", "/Inschrijvingen/ById/{WedstrijdID}" })
            Assert.Contains($"\"{route}\"", body);
    }

    [Fact]
    public async Task Every_route_apologizes_with_500_when_the_database_is_unreachable()
    {
        var unreachable = On(ClosedPort);

        // Each route must answer 500 with the apology text followed by the error.
        foreach (var route in new[] { "/Wedstrijden/All", "/Wedstrijden/ById/1", "/Inschrijvingen/All", "/Inschrijvingen/ById/1" })
            Assert.StartsWith(
                "Sorry, Er is iets mis gegaan in aan onze kant. Probeer het opnieuw. Of Contacteer onze IT afdeling. Error:",
                await Get(unreachable, route, HttpStatusCode.InternalServerError));
    }
}
