/*
 * Serves the orders of a route and the detail lines of an order under api/PedidosPorRuta. Each
 * endpoint runs a stored procedure with an id taken from the query string and returns the rows.
 * Any exception becomes a 500 response carrying the exception message.
 */
using ApiAccesoDatos.Context;
using ApiAccesoDatos.Models;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;

namespace ApiAccesoDatos.Controllers
{
    [Route("api/[controller]")]
    [ApiController]
    public class PedidosPorRutaController : ControllerBase
    {
        private readonly ApplicationDbContext context;

        public PedidosPorRutaController(ApplicationDbContext context) {
            this.context = context;
        }

        [HttpGet("Pedidos")]
        public async Task<ActionResult<IEnumerable<TblPedidos>>> Get(int idruta)
        {
            try
            {
                // The {0} placeholder makes FromSqlRaw send idruta as a database parameter rather
                // than splicing it into the SQL text. If idruta is absent, it binds as 0.
                var pedidos = context.TblPedidos.FromSqlRaw("EXEC sp_retornar_pedido @idruta={0}", idruta).ToList();
                if (pedidos == null)
                {
                    return NotFound();
                }
                return Ok(pedidos);
            }
            catch (Exception ex)
            {
                // The message text is sent to the client as part of the response body.
                return StatusCode(500, "Error interno del servidor: " + ex.Message);
            }
        }

        [HttpGet("ListaPedidoDetalle")]
        public async Task<ActionResult<IEnumerable<DetallePedido>>> GetDetalle(int idpedido)
        {
            try
            {
                // Detail rows are shaped by the DetallePedidoRuta entity, and idpedido is passed
                // as a parameter in the same way as idruta above.
                var pedidos_dtl = context.detallePedidoRutas.FromSqlRaw("EXEC [sp_retornar_pedido_dtl] @idpedido={0}", idpedido).ToList();
                if (pedidos_dtl == null)
                {
                    return NotFound();
                }
                return Ok(pedidos_dtl);
            }
            catch (Exception ex)
            {
                return StatusCode(500, "Error interno del servidor: " + ex.Message);
            }
        }
    }
}
