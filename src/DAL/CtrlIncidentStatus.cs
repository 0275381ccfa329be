/*
 * Reads and writes the IncidentStatuses catalogue, where each row holds a description, whether the
 * status ends an incident, and an enabled flag. Each method opens a connection from
 * CtrlBase.GetConnection, runs one parameterized command and closes the connection in finally. The
 * readers take SELECT * columns by position, so the table must keep the order IncidentStatusId,
 * Description, EndsIncident, Enabled.
 */
using DrariLix.Models;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;

namespace DrariLix.DAL
{
    /// <summary>
    /// Data access for the incident status catalogue. Failures are swallowed and show up only as
    /// false or as empty results, except in the catalogue list, which passes them on.
    /// </summary>
    public class CtrlIncidentStatus
    {

        /// <summary>
        /// IncidentStatusId is not in the column list, so any id the caller set is ignored. Returns
        /// true only when exactly one row is reported inserted.
        /// </summary>
        public bool InsertCatEstatusDeIncidencia(IncidentStatus incidentStatuses)
        {
            bool insertado = false;

            MySqlCommand comando = new MySqlCommand("INSERT INTO IncidentStatuses (Description,EndsIncident,Enabled) VALUES (@Description,@EndsIncident,@Enabled)");
            comando.Parameters.AddWithValue("@Description", incidentStatuses.Description);
            comando.Parameters.AddWithValue("@EndsIncident", incidentStatuses.EndsIncident);
            comando.Parameters.AddWithValue("@Enabled", incidentStatuses.Enabled);
            comando.Connection = CtrlBase.GetConnection();

            try
            {
                comando.Connection.Open();
                insertado = (comando.ExecuteNonQuery() == 1);
            }
            catch (Exception)
            {
            }
            finally
            {
                comando.Connection.Close();
            }
            return insertado;
        }

        /// <summary>
        /// Matches on IncidentStatusId and overwrites the other three columns. An unknown id
        /// affects zero rows and returns false.
        /// </summary>
        public bool UpdateCatEstatusDeIncidencia(IncidentStatus incidentStatuses)
        {
            bool actualizado = false;

            MySqlCommand comando = new MySqlCommand("UPDATE IncidentStatuses SET Description=@Description,EndsIncident=@EndsIncident,Enabled=@Enabled WHERE IncidentStatusId=@IncidentStatusId");
            comando.Parameters.AddWithValue("@IncidentStatusId", incidentStatuses.IncidentStatusId);
            comando.Parameters.AddWithValue("@Description", incidentStatuses.Description);
            comando.Parameters.AddWithValue("@EndsIncident", incidentStatuses.EndsIncident);
            comando.Parameters.AddWithValue("@Enabled", incidentStatuses.Enabled);
            comando.Connection = CtrlBase.GetConnection();

            try
            {
                comando.Connection.Open();
                actualizado = (comando.ExecuteNonQuery() == 1);
            }
            catch (Exception)
            {
            }
            finally
            {
                comando.Connection.Close();
            }
            return actualizado;
        }

        /// <summary>
        /// With no catch here, the finally block closes the connection and the exception then
        /// reaches the caller. The rows read before the failure are discarded, so callers get
        /// either the whole catalogue or an exception.
        /// </summary>
        public List<IncidentStatus> GetCatEstatusDeIncidencias()
        {
            List<IncidentStatus> lista = new List<IncidentStatus>();

            MySqlCommand comando = new MySqlCommand("SELECT * FROM IncidentStatuses");
            comando.Connection = CtrlBase.GetConnection();

            try
            {
                comando.Connection.Open();
                MySqlDataReader reader = comando.ExecuteReader();

                while (reader.Read())
                {
                    IncidentStatus nuevoObeto = new IncidentStatus();
                    nuevoObeto.IncidentStatusId = reader.GetInt32(0);
                    nuevoObeto.Description = reader.GetString(1);
                    nuevoObeto.EndsIncident = reader.GetBoolean(2);
                    nuevoObeto.Enabled = reader.GetBoolean(3);

                    lista.Add(nuevoObeto);
                }
            }
            finally
            {
                comando.Connection.Close();
            }
            return lista;
        }

        /// <summary>
        /// Description is not required to match a single row. When several rows match, each one
        /// overwrites the same object and the last row read wins. With no match or an error, the
        /// new IncidentStatus comes back exactly as its constructor left it.
        /// </summary>
        public IncidentStatus GetCatEstatusDeIncidenciaByDescripcion(string descripcion)
        {
            IncidentStatus nuevoObeto = new IncidentStatus();

            MySqlCommand comando = new MySqlCommand("SELECT * FROM IncidentStatuses WHERE Description=@Description");
            comando.Parameters.AddWithValue("@Description", descripcion);

            comando.Connection = CtrlBase.GetConnection();

            try
            {
                comando.Connection.Open();
                MySqlDataReader reader = comando.ExecuteReader();

                // Uses a loop rather than a single Read, so every matching row is mapped onto the
                // one object.
                while (reader.Read())
                {
                    nuevoObeto.IncidentStatusId = reader.GetInt32(0);
                    nuevoObeto.Description = reader.GetString(1);
                    nuevoObeto.EndsIncident = reader.GetBoolean(2);
                    nuevoObeto.Enabled = reader.GetBoolean(3);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                comando.Connection.Close();
            }
            return nuevoObeto;
        }

        /// <summary>
        /// A miss and a swallowed error both return the unfilled new IncidentStatus. Callers can
        /// tell a hit from a miss only by looking at its fields, such as IncidentStatusId.
        /// </summary>
        public IncidentStatus GetCatEstatusDeIncidenciaById(int idCatEstatusDeIncidencia)
        {
            IncidentStatus nuevoObeto = new IncidentStatus();

            MySqlCommand comando = new MySqlCommand("SELECT * FROM IncidentStatuses WHERE IncidentStatusId=@IncidentStatusId");
            comando.Parameters.AddWithValue("@IncidentStatusId", idCatEstatusDeIncidencia);

            comando.Connection = CtrlBase.GetConnection();

            try
            {
                comando.Connection.Open();
                MySqlDataReader reader = comando.ExecuteReader();

                while (reader.Read())
                {
                    nuevoObeto.IncidentStatusId = reader.GetInt32(0);
                    nuevoObeto.Description = reader.GetString(1);
                    nuevoObeto.EndsIncident = reader.GetBoolean(2);
                    nuevoObeto.Enabled = reader.GetBoolean(3);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                comando.Connection.Close();
            }
            return nuevoObeto;
        }

    }
}
