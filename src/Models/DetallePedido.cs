/*
 * Model that carries only an integer Id property.
 */
namespace ApiAccesoDatos.Models
{
    public class DetallePedido
    {
        public int Id { get; set; }
    }
}
