/*
 * Driver row from the driver listing: user key, driver name and carrier name.
 */
using System.ComponentModel.DataAnnotations;

namespace ApiAccesoDatos.Models
{
    public class TblConductor
    {
        [Key]
        public int IdUsuario { get; set; }
        public string Nombre { get; set; }
        public string Nombre_Transportadora { get; set; }
    }
}
