/*
 * Model that carries only an integer Id property.
 */
namespace ApiAccesoDatos.Models
{
    public class TblShipment
    {
        public int Id { get; set; }
    }
}
