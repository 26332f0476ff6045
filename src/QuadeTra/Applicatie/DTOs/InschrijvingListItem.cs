namespace QuadeTra.Applicatie.DTOs;

/// <summary>
/// An entry as the Inschrijvingen routes return it; the second and third pairs may be null.
/// </summary>
public class InschrijvingListItem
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
