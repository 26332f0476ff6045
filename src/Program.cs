var builder = WebApplication.CreateBuilder(args);

// Get the connection string from the configuration
// Read the DefaultConnection string from configuration; the null-forgiving operator passes it on
// unchecked even when the key is absent.
var conn = builder.Configuration.GetConnectionString("DefaultConnection");

// Registreer services met de verbindingsreeks
QuadeTra.Domain.ServiceConfiguration.RegisterServices(builder.Services, conn!);

// Registreer de repository
builder.Services.AddScoped<QuadeTra.API.Repositories.WedstrijdsRepository>();
// Scoped lifetime gives each request its own repository instance.
builder.Services.AddScoped<QuadeTra.API.Repositories.InschrijvingsRepository>();



builder.Services.AddControllers();
builder.Services.AddEndpointsApiExplorer();
builder.Services.AddSwaggerGen();

var app = builder.Build();

if (app.Environment.IsDevelopment())
{
    // Swagger JSON and UI are served only in the Development environment.
    app.UseSwagger();
    app.UseSwaggerUI();
}

app.UseHttpsRedirection();
app.UseAuthorization();
app.MapControllers();

app.Run();
