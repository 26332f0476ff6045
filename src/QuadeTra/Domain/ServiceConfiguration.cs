using Microsoft.EntityFrameworkCore;
using QuadeTra.Domain.Klasse;

namespace QuadeTra.Domain;

public static class ServiceConfiguration
{
    // Registreer de PriraViaContext op de PostgreSQL-database van de verbindingsreeks
    public static void RegisterServices(IServiceCollection services, string connectionString)
    {
        services.AddDbContext<PriraViaContext>(options => options.UseNpgsql(connectionString));
    }
}
