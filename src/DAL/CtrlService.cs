/*
 * Reads and writes the Services table through MySQL. Every method opens its own connection from
 * CtrlBase.GetConnection, runs one command, swallows any exception and closes the connection in a
 * finally block. Errors therefore surface only as a false result, an empty list, or a Service
 * holding its default values. Insert and update report success only when exactly one row is
 * affected. The two list methods differ only in the IsValueAddedService filter and both return
 * enabled rows only, while the two single lookups differ only in matching by ServiceId or by
 * ServiceName.
 */
using DrariLix.Models;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;

namespace DrariLix.DAL
{
    public class CtrlService
    {
        /// <summary>
        /// Metódo para insertar un registró de tipo Servicio
        /// </summary>
        /// <param name="service">Entidad de de tipo Servicio que contiene la información a insertar</param>
        /// <returns>Regresa el resultado de la operación (true = exitoso, false = error)</returns>
        public bool InsertCatServicio(Service service)
        {
            // Starts false, so an exception from opening or executing leaves the method returning
            // false.
            bool isSuccessful = false;
            MySqlCommand command = new MySqlCommand("INSERT INTO Services (ServiceName,Unit,PublicPrice,TaxRate,IsValueAddedService,Enabled) VALUES (@ServiceName,@Unit,@PublicPrice,@TaxRate,@IsValueAddedService,@Enabled)");
            command.Parameters.AddWithValue("@ServiceName", service.ServiceName);
            command.Parameters.AddWithValue("@Unit", service.Unit);
            command.Parameters.AddWithValue("@PublicPrice", service.PublicPrice);
            command.Parameters.AddWithValue("@TaxRate", service.TaxRate);
            command.Parameters.AddWithValue("@IsValueAddedService", service.IsValueAddedService);
            command.Parameters.AddWithValue("@Enabled", service.Enabled);
            command.Connection = CtrlBase.GetConnection();
            try
            {
                command.Connection.Open();
                // Exactly one affected row counts as success; any other count returns false.
                isSuccessful = command.ExecuteNonQuery()==1;
            }
            catch (Exception){}
            finally { command.Connection.Close(); }
            return isSuccessful;
        }

        /// <summary>
        /// Metódo para actualizar un registró de tipo Servicio
        /// </summary>
        /// <param name="service">Entidad de de tipo Servicio que contiene la información a actualizar</param>
        /// <returns>Regresa el resultado de la operación (true = exitoso, false = error)</returns>
        public bool UpdateCatServicio(Service service)
        {
            bool isSuccessful = false;
            MySqlCommand command = new MySqlCommand("UPDATE Services SET ServiceName=@ServiceName,Unit=@Unit,PublicPrice=@PublicPrice,TaxRate=@TaxRate,IsValueAddedService=@IsValueAddedService,Enabled=@Enabled WHERE ServiceId=@ServiceId");
            // Parameters are bound by name, so @ServiceId can be added first even though it
            // appears last in the SQL.
            command.Parameters.AddWithValue("@ServiceId", service.ServiceId);
            command.Parameters.AddWithValue("@ServiceName", service.ServiceName);
            command.Parameters.AddWithValue("@Unit", service.Unit);
            command.Parameters.AddWithValue("@PublicPrice", service.PublicPrice);
            command.Parameters.AddWithValue("@TaxRate", service.TaxRate);
            command.Parameters.AddWithValue("@IsValueAddedService", service.IsValueAddedService);
            command.Parameters.AddWithValue("@Enabled", service.Enabled);
            command.Connection = CtrlBase.GetConnection();
            try
            {
                command.Connection.Open();
                // A ServiceId with no matching row affects nothing, giving 0 and so false.
                isSuccessful = command.ExecuteNonQuery()==1;
            }
            catch (Exception){}
            finally { command.Connection.Close(); }
            return isSuccessful;
        }

        /// <summary>
        /// Método que obtiene los servicios de tipo paquetería
        /// </summary>
        public List<Service> GetServicioPaqueteria()
        {
            List<Service> lstServicio = new List<Service>();
            // SELECT * makes the reader indices below depend on the physical column order of
            // Services; adding or reordering columns there would shift them.
            MySqlCommand command = new MySqlCommand("SELECT * FROM Services WHERE IsValueAddedService=false AND Enabled=true");
            command.Connection = CtrlBase.GetConnection();
            try
            {
                command.Connection.Open();
                using (MySqlDataReader dr = command.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        Service servicio = new Service();
                        // Indices 0 to 6 are read as ServiceId, ServiceName, Unit, PublicPrice,
                        // TaxRate, IsValueAddedService and Enabled.
                        servicio.ServiceId = dr.GetInt32(0);
                        servicio.ServiceName = dr.GetString(1);
                        servicio.Unit = dr.GetString(2);
                        servicio.PublicPrice = dr.GetDecimal(3);
                        servicio.TaxRate = dr.GetDecimal(4);
                        servicio.IsValueAddedService = dr.GetBoolean(5);
                        servicio.Enabled = dr.GetBoolean(6);
                        lstServicio.Add(servicio);
                    }
                }
            }
            catch (Exception) { }
            finally { command.Connection.Close(); }
            // The list is empty both when no enabled non-value-added services exist and when the
            // query fails.
            return lstServicio;
        }

        /// <summary>
        /// Método que obtiene los servicios adicionales
        /// </summary>
        public List<Service> GetServicioAdicionales()
        {
            List<Service> lstServicio = new List<Service>();
            // The opposite filter to GetServicioPaqueteria: together the two lists cover every
            // enabled service, split by the IsValueAddedService flag.
            MySqlCommand command = new MySqlCommand("SELECT * FROM Services WHERE IsValueAddedService=true AND Enabled=true");
            command.Connection = CtrlBase.GetConnection();
            try
            {
                command.Connection.Open();
                using (MySqlDataReader dr = command.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        Service servicio = new Service();
                        servicio.ServiceId = dr.GetInt32(0);
                        servicio.ServiceName = dr.GetString(1);
                        servicio.Unit = dr.GetString(2);
                        servicio.PublicPrice = dr.GetDecimal(3);
                        servicio.TaxRate = dr.GetDecimal(4);
                        servicio.IsValueAddedService = dr.GetBoolean(5);
                        servicio.Enabled = dr.GetBoolean(6);
                        lstServicio.Add(servicio);
                    }
                }
            }
            catch (Exception) { }
            finally { command.Connection.Close(); }
            // As with the other list, no rows and a failed query both yield an empty list.
            return lstServicio;
        }

        /// <summary>
        /// Método que obtiene un servicio por el Id
        /// </summary>
        /// <param name="idServicio">Id del servicio a obtener</param>
        public Service GetServicioByIdServicio(int idServicio)
        {
            // Returned with its default values when the id matches no row or the query fails.
            Service servicio = new Service();
            // An explicit column list fixes the positions read below, independent of the table's
            // column order.
            MySqlCommand command = new MySqlCommand("SELECT ServiceId, ServiceName, Unit, PublicPrice, TaxRate, IsValueAddedService, Enabled FROM Services WHERE ServiceId=@ServiceId");
            command.Parameters.AddWithValue("@ServiceId", idServicio);
            command.Connection = CtrlBase.GetConnection();
            try
            {
                command.Connection.Open();
                using (MySqlDataReader dr = command.ExecuteReader())
                {
                    // Each row read overwrites the same Service object, so the last row read is
                    // the one returned.
                    while (dr.Read())
                    {
                        servicio.ServiceId = dr.GetInt32(0);
                        servicio.ServiceName = dr.GetString(1);
                        servicio.Unit = dr.GetString(2);
                        servicio.PublicPrice = dr.GetDecimal(3);
                        servicio.TaxRate = dr.GetDecimal(4);
                        servicio.IsValueAddedService = dr.GetBoolean(5);
                        servicio.Enabled = dr.GetBoolean(6);
                    }
                }
            }
            catch (Exception) { }
            finally { command.Connection.Close(); }
            return servicio;
        }

        /// <summary>
        /// Método que obtiene un servicio por su descripción
        /// </summary>
        /// <param name="descripcion">Descripción del servicio a obtener</param>
        public Service GetServicioByDescripcion(string descripcion)
        {
            Service servicio = new Service();
            // ServiceName is compared for equality under the column's collation, not as a partial
            // match.
            MySqlCommand command = new MySqlCommand("SELECT ServiceId, ServiceName, Unit, PublicPrice, TaxRate, IsValueAddedService, Enabled FROM Services WHERE ServiceName=@ServiceName");
            command.Parameters.AddWithValue("@ServiceName", descripcion);
            command.Connection = CtrlBase.GetConnection();
            try
            {
                command.Connection.Open();
                using (MySqlDataReader dr = command.ExecuteReader())
                {
                    // If several services share the name, each row overwrites servicio and the
                    // last one read wins.
                    while (dr.Read())
                    {
                        servicio.ServiceId = dr.GetInt32(0);
                        servicio.ServiceName = dr.GetString(1);
                        servicio.Unit = dr.GetString(2);
                        servicio.PublicPrice = dr.GetDecimal(3);
                        servicio.TaxRate = dr.GetDecimal(4);
                        servicio.IsValueAddedService = dr.GetBoolean(5);
                        servicio.Enabled = dr.GetBoolean(6);
                    }
                }
            }
            catch (Exception) { }
            finally { command.Connection.Close(); }
            // A caller must check the returned fields, since a miss and an error both give a
            // default Service rather than null.
            return servicio;
        }
    }
}
