/*
 * Route row from the route listing: key and route name.
 */
using System.ComponentModel.DataAnnotations;

namespace ApiAccesoDatos.Models
{
    public class TblRuta
    {
        [Key]
        public int Id_Ruta { get; set; }
        public string Nombre_Ruta { get; set; }
    }
}
