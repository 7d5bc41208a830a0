/*
 * Product state row: an integer key and its text description.
 */
using System.ComponentModel.DataAnnotations;

namespace ApiAccesoDatos.Models
{
    public class TblEstadoProducto
    {
        [Key]
        public int id_estado { get; set; }
        public string descripcion { get; set; }
    }
}
