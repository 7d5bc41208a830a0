/*
 * Order line read by the detail endpoint: detail key, product name and quantity.
 */
using System.ComponentModel.DataAnnotations;

namespace ApiAccesoDatos.Models
{
    public class DetallePedidoRuta
    {
        [Key]
        public int Id_Detalle { get; set; }
        public string Producto { get; set; }
        public int Cantidad { get; set; }
    }
}
