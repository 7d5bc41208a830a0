/*
 * Model that carries only an integer Id property.
 */
namespace ApiAccesoDatos.Models
{
    public class RespuestaProcedimiento
    {
        public int Id { get; set; }
    }
}
