using Microsoft.EntityFrameworkCore;

namespace QuadeTra.Domain.Klasse;

/// <summary>
/// The matches and entries in PostgreSQL; the categories are reached through Wedstrijd.Categorie.
/// </summary>
public class PriraViaContext : DbContext
{
    public PriraViaContext(DbContextOptions<PriraViaContext> options) : base(options)
    {
    }

    public DbSet<Wedstrijd> wedstrijds { get; set; } = null!;
    public DbSet<Inschrijving> inschrijvings { get; set; } = null!;
}
