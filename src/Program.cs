/*
 * Starts the web API with controllers and one database context, on SQL Server through "Conexion"
 * unless a "Sustituto" connection string is set.
 */
using ApiAccesoDatos;
using ApiAccesoDatos.Context;
using Microsoft.EntityFrameworkCore;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddControllers();
// Sustituto picks the SQLite stand-in of stubs/.
var sustituto = builder.Configuration.GetConnectionString("Sustituto");
// Opciones is called here, at registration, so its schema script runs before the host is built.
builder.Services.AddDbContext<ApplicationDbContext>(string.IsNullOrEmpty(sustituto)
    ? options => options.UseSqlServer(builder.Configuration.GetConnectionString("Conexion"))
    : SustitutoSqlServer.Opciones(sustituto));

var app = builder.Build();
app.MapControllers();
app.Run();
