/*
 * Defines the Entity Framework Core context that the controllers query. It exposes one set per
 * entity. For five of those entities, the usual table mapping is replaced by fixed SQL text, so
 * every read of them runs that stored procedure or select. The connection and other options come
 * in through the constructor.
 */
using Microsoft.EntityFrameworkCore;
using ApiAccesoDatos.Models;

namespace ApiAccesoDatos.Context
{
    public class ApplicationDbContext: DbContext
    {
        public DbSet<TblRuta> TblRuta { get; set; }
        public DbSet<ShipmentPedidos> shipmentPedidos { get; set; }
        public DbSet<DetallePedidoRuta> detallePedidoRutas { get; set; }
        public DbSet<ShipmentPedidosDtl> shipmentPedidosDtls { get; set; }
        public DbSet<ShipTransportador> shipTransportadors { get; set; }

        public DbSet<TblPedidos> TblPedidos { get; set; }
        public DbSet<DetallePedido> DetallePedidos { get; set; }
        public DbSet<TblShipment> TblShipment { get; set; }
        public DbSet<TblDetalleShip> tblDetalleShips { get; set; }
        public DbSet<TblEstadoProducto> tblEstadoProductos {  get; set; }
        public DbSet<LIstaConductores> LIstaConductores { get; set; }
        public DbSet<TblConductor> tblConductors { get; set; }
        public DbSet<TipoVehiculo> tipoVehiculos { get; set; }
        public DbSet<RespuestaProcedimiento> respuestaProcedimientos { get; set; }
        /// <summary>
        /// Options are supplied by the caller, usually dependency injection, and passed straight to
        /// the base context.
        /// </summary>
        public ApplicationDbContext(DbContextOptions<ApplicationDbContext> options) : base(options) { 
            
        }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // The base configuration runs first so that the raw SQL mappings below are layered on
            // top of it.
            base.OnModelCreating(modelBuilder);
            // Routes come from a stored procedure run with no parameters. Any query on TblRuta
            // executes this procedure.
            modelBuilder.Entity<TblRuta>().ToSqlQuery(
               "EXEC sp_listar_ruta_id"
            );
            modelBuilder.Entity<LIstaConductores>().ToSqlQuery(
              "EXEC sp_lista_conductores"
            );
            modelBuilder.Entity<TblEstadoProducto>().ToSqlQuery(
              "select id_estado, descripcion from tblestadoproducto"
            );
            // Only users with id_rol 6 and no FechaBaja are returned. The inner join also drops
            // users whose id_transportadora has no matching company.
            modelBuilder.Entity<TblConductor>().ToSqlQuery(
              "select u.IdUsuario,u.Nombre, t.Nombre_Transportadora  from TblUsuario u\r\ninner join TblTransportadora t\r\non u.id_transportadora=t.Id_Transportadora\r\nwhere u.id_rol=6\r\nand u.FechaBaja is  null"
            );
            modelBuilder.Entity<TipoVehiculo>().ToSqlQuery(
              "select t.Id_Tipo_Vehiculo, t.descripcion_vehiculo, t.capacidad_carga  from TblTipoVehiculo t"
            );

        }

    }
}
