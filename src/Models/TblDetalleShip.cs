/*
 * Model that carries only an integer Id property.
 */
namespace ApiAccesoDatos.Models
{
    public class TblDetalleShip
    {
        public int Id { get; set; }
    }
}
