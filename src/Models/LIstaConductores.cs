/*
 * Model that carries only an integer Id property.
 */
namespace ApiAccesoDatos.Models
{
    public class LIstaConductores
    {
        public int Id { get; set; }
    }
}
