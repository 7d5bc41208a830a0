/*
 * Model that carries only an integer Id property.
 */
namespace ApiAccesoDatos.Models
{
    public class ShipTransportador
    {
        public int Id { get; set; }
    }
}
