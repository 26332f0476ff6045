/*
 * Holds a match category as EF Core stores it in the quoted "Categorie" table, field for field
 * matching the CategorieListItem that routes return.
 */
namespace QuadeTra.Domain.Klasse;

public class Categorie
{
    public int Id { get; set; }
    public string Naam { get; set; } = string.Empty;
    public string Type { get; set; } = string.Empty;
    public string Kleur { get; set; } = string.Empty;
    public int Max { get; set; }
    public int Aantal_Namen { get; set; }
    public bool Dagdeel_1 { get; set; }
    public bool Dagdeel_2 { get; set; }
    public bool Dagdeel_3 { get; set; }
}
