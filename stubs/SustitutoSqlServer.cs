// Stand-in for SQL Server: runs the API's SQL on SQLite, each stored procedure being a view of its name.
using System.Data.Common;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;

namespace ApiAccesoDatos
{
    public class SustitutoSqlServer : DbCommandInterceptor
    {
        private static readonly Regex Exec = new Regex(@"^\s*EXEC\s+\[?(\w+)\]?(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        // Runs esquema.sql once on the SQLite file and returns the options of the context.
        public static Action<DbContextOptionsBuilder> Opciones(string cadena)
        {
            using (var conexion = new SqliteConnection(cadena))
            {
                conexion.Open();
                var comando = conexion.CreateCommand();
                comando.CommandText = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "esquema.sql"));
                comando.ExecuteNonQuery();
            }
            return options => options.UseSqlite(cadena).AddInterceptors(new SustitutoSqlServer());
        }

        // EXEC [name] @a=@p0, @b=@p1 becomes SELECT * FROM name WHERE a=@p0 AND b=@p1.
        public override InterceptionResult<DbDataReader> ReaderExecuting(DbCommand command, CommandEventData eventData, InterceptionResult<DbDataReader> result)
        {
            var exec = Exec.Match(command.CommandText);
            if (exec.Success)
            {
                var filtros = exec.Groups[2].Value.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
                command.CommandText = "SELECT * FROM " + exec.Groups[1].Value
                    + (filtros.Length == 0 ? "" : " WHERE " + string.Join(" AND ", filtros.Select(f => f.TrimStart('@'))));
            }
            return result;
        }

        public override ValueTask<InterceptionResult<DbDataReader>> ReaderExecutingAsync(DbCommand command, CommandEventData eventData, InterceptionResult<DbDataReader> result, CancellationToken cancellationToken = default)
        {
            return ValueTask.FromResult(ReaderExecuting(command, eventData, result));
        }
    }
}
