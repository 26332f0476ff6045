namespace QuadeTra.Applicatie.DTOs;

/// <summary>
/// A match as the Wedstrijden routes return it, with its category nested.
/// </summary>
public class WedstrijdsListItem
{
    public int Id { get; set; }
    public string Naam { get; set; } = string.Empty;
    public CategorieListItem CategorieItem { get; set; } = null!;
    public bool Zichtbaarheid { get; set; }
    public DateTime Date { get; set; }
    public DateTime Created_at { get; set; }
    public DateTime Updated_at { get; set; }
}
