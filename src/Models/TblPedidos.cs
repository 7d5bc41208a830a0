/*
 * Order row returned per route: order key, customer and delivery address.
 */
using System.ComponentModel.DataAnnotations;

namespace ApiAccesoDatos.Models
{
    public class TblPedidos
    {
        [Key]
        public int Id_Pedido { get; set; }
        public string Cliente { get; set; }
        public string Direccion { get; set; }
    }
}
