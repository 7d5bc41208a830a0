/*
 * Model that carries only an integer Id property.
 */
namespace ApiAccesoDatos.Models
{
    public class ShipmentPedidosDtl
    {
        public int Id { get; set; }
    }
}
