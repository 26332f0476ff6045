namespace QuadeTra.Domain.Klasse;

/// <summary>
/// A fishing match; EF Core keeps the foreign key to its Categorie in the shadow column CategorieId.
/// </summary>
public class Wedstrijd
{
    public int Id { get; set; }
    public string Naam { get; set; } = string.Empty;
    public Categorie Categorie { get; set; } = null!;
    public bool Zichtbaarheid { get; set; }
    public DateTime Date { get; set; }
    public DateTime Created_at { get; set; }
    public DateTime Updated_at { get; set; }
}
