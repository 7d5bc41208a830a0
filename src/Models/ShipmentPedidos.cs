/*
 * Model that carries only an integer Id property.
 */
namespace ApiAccesoDatos.Models
{
    public class ShipmentPedidos
    {
        public int Id { get; set; }
    }
}
