/*
 * Reads matches from PriraViaContext and flattens each one into a WedstrijdsListItem with a nested
 * CategorieListItem built from the match's Categorie navigation. Both queries project inside EF
 * Core, so only the listed columns are selected and the category values come through the join that
 * the projection implies. ToList runs the query at once, while the scoped context is still alive.
 */
using QuadeTra.Applicatie.DTOs;
using QuadeTra.Domain.Klasse;
using Microsoft.EntityFrameworkCore;

namespace QuadeTra.API.Repositories;

public class WedstrijdsRepository
{
    private readonly PriraViaContext priraViaContext;

    public WedstrijdsRepository(PriraViaContext priraViaContext)
    {
        this.priraViaContext = priraViaContext;
    }

    /// <summary>
    /// Sorts by Date ascending before projecting, so the list comes back in chronological order.
    /// The sort is part of the SQL, not done in memory.
    /// </summary>
    public IEnumerable<WedstrijdsListItem> getAll()
    {

        var alleWedstrijden = priraViaContext.wedstrijds
            .Include(w => w.Categorie) // Include de Categorie
            .OrderBy(w => w.Date) // Order By Date
            .Select(w => new WedstrijdsListItem
            {
                Id = w.Id,
                Naam = w.Naam,
                CategorieItem = new CategorieListItem
                {
                    Id = w.Categorie.Id,
                    Naam = w.Categorie.Naam,
                    Type = w.Categorie.Type,
                    Kleur = w.Categorie.Kleur,
                    Max = w.Categorie.Max,
                    Aantal_Namen = w.Categorie.Aantal_Namen,
                    Dagdeel_1 = w.Categorie.Dagdeel_1,
                    Dagdeel_2 = w.Categorie.Dagdeel_2,
                    Dagdeel_3 = w.Categorie.Dagdeel_3
                },
                Zichtbaarheid = w.Zichtbaarheid,
                Date = w.Date,
                Created_at = w.Created_at,
                Updated_at = w.Updated_at
            }).ToList();

        return alleWedstrijden;
    }


    /// <summary>
    /// Filters on Id with no ordering and wraps the result in a list. The list is empty when no row
    /// has that Id.
    /// </summary>
    public IEnumerable<WedstrijdsListItem> getById(int id)
    {
        var search = priraViaContext.wedstrijds.Include(w => w.Categorie)
        .Where(w => w.Id == id)
            .Select(w => new WedstrijdsListItem
            {
                Id = w.Id,
                Naam = w.Naam,
                CategorieItem = new CategorieListItem
                {
                    Id = w.Categorie.Id,
                    Naam = w.Categorie.Naam,
                    Type = w.Categorie.Type,
                    Kleur = w.Categorie.Kleur,
                    Max = w.Categorie.Max,
                    Aantal_Namen = w.Categorie.Aantal_Namen,
                    Dagdeel_1 = w.Categorie.Dagdeel_1,
                    Dagdeel_2 = w.Categorie.Dagdeel_2,
                    Dagdeel_3 = w.Categorie.Dagdeel_3
                },
                Zichtbaarheid = w.Zichtbaarheid,
                Date = w.Date,
                Created_at = w.Created_at,
                Updated_at = w.Updated_at
            }).ToList();

        return search;
    }




}
