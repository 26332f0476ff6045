/*
 * Maps registration entities from PriraViaContext into InschrijvingListItem DTOs, copying the ten
 * fields one-to-one. The projection is part of the database query, and ToList materializes the
 * result before it is returned.
 */
using QuadeTra.Applicatie.DTOs;
using QuadeTra.Domain.Klasse;

namespace QuadeTra.API.Repositories;

public class InschrijvingsRepository
{
    private readonly PriraViaContext priraViaContext;

    public InschrijvingsRepository(PriraViaContext priraViaContext)
    {
        this.priraViaContext = priraViaContext;
    }


    /// <summary>
    /// No OrderBy is applied, so the rows come back in whatever order the database returns them.
    /// </summary>
    public IEnumerable<InschrijvingListItem> getAll()
    {
        var alleInschrijvingen = priraViaContext.inschrijvings.Select(w => new InschrijvingListItem
        {
            Id = w.Id,
            Wedstrijd_Id = w.Wedstrijd_Id,
            Uuid_Id = w.Uuid_Id,
            Stek = w.Stek,
            Uuid_Id_Two = w.Uuid_Id_Two,
            Stek_Two = w.Stek_Two,
            Uuid_Id_Tree = w.Uuid_Id_Tree,
            Stek_Tree = w.Stek_Tree,
            Created_At = w.Created_At,
            Updated_At = w.Updated_At
        }).ToList();

        return alleInschrijvingen;
    }


    /// <summary>
    /// Despite the name, id is matched against Wedstrijd_Id, so the result holds every registration
    /// for one match. For example, id 7 returns all rows whose Wedstrijd_Id is 7, or an empty list
    /// if there are none.
    /// </summary>
    public IEnumerable<InschrijvingListItem> getById(int id)
    {
        var search = priraViaContext.inschrijvings.Where(w => w.Wedstrijd_Id == id).Select(w => new InschrijvingListItem
        {
            Id = w.Id,
            Wedstrijd_Id = w.Wedstrijd_Id,
            Uuid_Id = w.Uuid_Id,
            Stek = w.Stek,
            Uuid_Id_Two = w.Uuid_Id_Two,
            Stek_Two = w.Stek_Two,
            Uuid_Id_Tree = w.Uuid_Id_Tree,
            Stek_Tree = w.Stek_Tree,
            Created_At = w.Created_At,
            Updated_At = w.Updated_At
        }).ToList();

        return search;
    }




}
