-- Stand-in for SQL Server: the tables that the SQL reads, on SQLite; each procedure is a view.
CREATE TABLE IF NOT EXISTS TblUsuario (IdUsuario INTEGER, Nombre TEXT, id_transportadora INTEGER, id_rol INTEGER, FechaBaja TEXT);
CREATE TABLE IF NOT EXISTS TblTransportadora (Id_Transportadora INTEGER, Nombre_Transportadora TEXT);
CREATE TABLE IF NOT EXISTS TblTipoVehiculo (Id_Tipo_Vehiculo INTEGER, descripcion_vehiculo TEXT, capacidad_carga NUMERIC);
CREATE TABLE IF NOT EXISTS TblRuta (Id_Ruta INTEGER, Nombre_Ruta TEXT);
CREATE TABLE IF NOT EXISTS TblPedidos (Id_Pedido INTEGER, Id_Ruta INTEGER, Cliente TEXT, Direccion TEXT);
CREATE TABLE IF NOT EXISTS TblDetallePedido (Id_Detalle INTEGER, Id_Pedido INTEGER, Producto TEXT, Cantidad INTEGER);
CREATE VIEW IF NOT EXISTS sp_listar_ruta_id AS SELECT * FROM TblRuta;
CREATE VIEW IF NOT EXISTS sp_retornar_pedido AS SELECT *, Id_Ruta AS idruta FROM TblPedidos;
CREATE VIEW IF NOT EXISTS sp_retornar_pedido_dtl AS SELECT *, Id_Pedido AS idpedido FROM TblDetallePedido;
