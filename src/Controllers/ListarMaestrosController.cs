/*
 * Serves read-only GET endpoints under api/ListarMaestros that return full lists of routes,
 * drivers and vehicle types. Each endpoint loads one context set whose rows come from the SQL
 * mapped to it in the context.
 */
using ApiAccesoDatos.Context;
using ApiAccesoDatos.Models;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;

namespace ApiAccesoDatos.Controllers
{
    [Route("api/[controller]")]
    [ApiController]
    public class ListarMaestrosController : ControllerBase
    {
        private readonly ApplicationDbContext _context;

        public ListarMaestrosController(ApplicationDbContext context)
        {
            _context = context;
        }

        [HttpGet("ListarRutas")]
        public async Task<ActionResult<IEnumerable<TblRuta>>> GetRutas()
        {
            // The whole result of sp_listar_ruta_id is loaded into memory and returned, with no
            // filter or paging.
            return await _context.TblRuta.ToListAsync();
        }

        [HttpGet("ListarConductor")]
        public async Task<ActionResult<IEnumerable<TblConductor>>> GetConductor()
        {
            return await _context.tblConductors.ToListAsync();
        }

        [HttpGet("ListarTipoVehiculo")]
        public async Task<ActionResult<IEnumerable<TipoVehiculo>>> GetVehiculo()
        {
            return await _context.tipoVehiculos.ToListAsync();
        }
    }
}
