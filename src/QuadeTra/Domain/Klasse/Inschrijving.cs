namespace QuadeTra.Domain.Klasse;

/// <summary>
/// An entry to the match Wedstrijd_Id: up to three anglers (Uuid_Id) with their fishing spots (Stek).
/// </summary>
public class Inschrijving
{
    public int Id { get; set; }
    public int Wedstrijd_Id { get; set; }
    public Guid Uuid_Id { get; set; }
    public int Stek { get; set; }
    public Guid? Uuid_Id_Two { get; set; }
    public int? Stek_Two { get; set; }
    public Guid? Uuid_Id_Tree { get; set; }
    public int? Stek_Tree { get; set; }
    public DateTime Created_At { get; set; }
    public DateTime Updated_At { get; set; }
}
