/*
 * Vehicle type row: key, description and load capacity kept as decimal.
 */
using System.ComponentModel.DataAnnotations;

namespace ApiAccesoDatos.Models
{
    public class TipoVehiculo
    {
        [Key]
        public int Id_Tipo_Vehiculo { get; set; }
        public string descripcion_vehiculo { get; set; }
        public decimal capacidad_carga { get; set; }
    }
}
