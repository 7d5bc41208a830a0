/*
 * Integration tests that call the listing endpoints over HTTP and check which rows come back.
 * Ejecutar writes rows straight into the test's SQLite file on its own connection. Each test then
 * reads an endpoint as JSON into a model array and compares chosen fields, and the last one
 * removes a view to force the error response.
 */
using System.Net;
using System.Net.Http.Json;
using ApiAccesoDatos.Models;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Data.Sqlite;
using Xunit;

namespace ApiAccesoDatos.Tests
{
    // Each test starts the program on the stand-in, on a fresh SQLite file, and adds its own rows.
    public class EndpointsTests
    {
        /// <summary>
        /// GetTempFileName creates a new empty file, and xUnit builds a new instance per test, so
        /// rows never carry over between tests.
        /// </summary>
        private readonly string cadena = "Data Source=" + Path.GetTempFileName();
        private readonly HttpClient cliente;

        public EndpointsTests()
        {
            // Creating the client runs Program, which executes esquema.sql on this file, so the
            // tables exist before any test calls Ejecutar.
            cliente = new WebApplicationFactory<Program>()
                .WithWebHostBuilder(b => b.UseSetting("ConnectionStrings:Sustituto", cadena))
                .CreateClient();
        }

        private void Ejecutar(string sql, params object[] valores)
        {
            using (var conexion = new SqliteConnection(cadena))
            {
                conexion.Open();
                var comando = conexion.CreateCommand();
                comando.CommandText = sql;
                for (var i = 0; i < valores.Length; i++)
                {
                    comando.Parameters.AddWithValue("@p" + i, valores[i]);
                }
                comando.ExecuteNonQuery();
            }
        }

        [Fact]
        public async Task ListarRutasDevuelveLasRutas()
        {
            Ejecutar("INSERT INTO TblRuta VALUES (@p0, @p1), (@p2, @p3)", 1, "Norte", 2, "Sur");
            var rutas = await cliente.GetFromJsonAsync<TblRuta[]>("api/ListarMaestros/ListarRutas");
            // Assert.Equal compares the sequences in order, so the routes must come back as
            // inserted.
            Assert.Equal(new[] { "Norte", "Sur" }, rutas.Select(r => r.Nombre_Ruta));
        }

        [Fact]
        public async Task ListarConductorDevuelveSoloLosConductoresActivosConSuTransportadora()
        {
            Ejecutar("INSERT INTO TblTransportadora VALUES (@p0, @p1)", 1, "Rapido");
            // Each other row differs from Ana's in one column: Luis in the fourth, Eva by a
            // non-null last column, Juan in the third; each must be filtered out for Assert.Single
            // to pass.
            Ejecutar("INSERT INTO TblUsuario VALUES (@p0, @p1, 1, 6, NULL), (2, 'Luis', 1, 5, NULL), (3, 'Eva', 1, 6, @p2), (4, 'Juan', 9, 6, NULL)",
                1, "Ana", "2025-01-01");
            var conductores = await cliente.GetFromJsonAsync<TblConductor[]>("api/ListarMaestros/ListarConductor");
            var conductor = Assert.Single(conductores);
            Assert.Equal(("Ana", "Rapido"), (conductor.Nombre, conductor.Nombre_Transportadora));
        }

        [Fact]
        public async Task ListarTipoVehiculoDevuelveLaCapacidad()
        {
            Ejecutar("INSERT INTO TblTipoVehiculo VALUES (@p0, @p1, @p2), (@p3, @p4, @p5)", 1, "Camion", 10.5m, 2, "Furgon", 2m);
            var tipos = await cliente.GetFromJsonAsync<TipoVehiculo[]>("api/ListarMaestros/ListarTipoVehiculo");
            Assert.Equal(new[] { ("Camion", 10.5m), ("Furgon", 2m) }, tipos.Select(t => (t.descripcion_vehiculo, t.capacidad_carga)));
        }

        [Fact]
        public async Task PedidosDevuelveSoloLosDeLaRuta()
        {
            // @p0 is reused, so orders 1 and 3 get 1 in the second column and order 2 gets 2;
            // idruta=1 must return only 1 and 3.
            Ejecutar("INSERT INTO TblPedidos VALUES (1, @p0, 'A', 'X'), (2, @p1, 'B', 'Y'), (3, @p0, 'C', 'Z')", 1, 2);
            var pedidos = await cliente.GetFromJsonAsync<TblPedidos[]>("api/PedidosPorRuta/Pedidos?idruta=1");
            Assert.Equal(new[] { 1, 3 }, pedidos.Select(p => p.Id_Pedido));
        }

        [Fact]
        public async Task ListaPedidoDetalleDevuelveSoloLasLineasDelPedido()
        {
            Ejecutar("INSERT INTO TblDetallePedido VALUES (1, @p0, 'Pan', 2), (2, @p1, 'Sal', 1), (3, @p0, 'Te', 4)", 1, 2);
            var lineas = await cliente.GetFromJsonAsync<DetallePedidoRuta[]>("api/PedidosPorRuta/ListaPedidoDetalle?idpedido=1");
            Assert.Equal(new[] { 1, 3 }, lineas.Select(l => l.Id_Detalle));
        }

        [Fact]
        public async Task PedidosResponde500CuandoFallaElProcedimiento()
        {
            // Dropping the view behind the procedure makes the request fail, which must yield a
            // 500 whose body starts with the error text.
            Ejecutar("DROP VIEW sp_retornar_pedido");
            var respuesta = await cliente.GetAsync("api/PedidosPorRuta/Pedidos?idruta=1");
            Assert.Equal(HttpStatusCode.InternalServerError, respuesta.StatusCode);
            Assert.StartsWith("Error interno del servidor:", await respuesta.Content.ReadAsStringAsync());
        }
    }
}
