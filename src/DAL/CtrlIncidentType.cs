/*
 * Reads and writes the IncidentTypes catalogue: a name, a description, and a Severity that is held
 * as the Priority enum but stored as its integer value. Each method opens a connection from
 * CtrlBase.GetConnection, runs one parameterized command and closes it in finally. Every database
 * error is swallowed, so writes report false and reads return an empty or partial list or an
 * unfilled IncidentType. The readers take SELECT * columns by position in the order
 * IncidentTypeId, IncidentName, Description, Severity.
 */
using DrariLix.Models;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;

namespace DrariLix.DAL
{
    public class CtrlIncidentType
    {

        /// <summary>
        /// IncidentTypeId is left out of the column list. Returns true only when exactly one row is
        /// reported inserted.
        /// </summary>
        public bool InsertCatTipoDeIncidencia(IncidentType incidentType)
        {
            bool insertado = false;

            MySqlCommand comando = new MySqlCommand("INSERT INTO IncidentTypes (IncidentName,Description,Severity) VALUES (@IncidentName,@Description,@Severity)");
            comando.Parameters.AddWithValue("@IncidentName", incidentType.IncidentName);
            comando.Parameters.AddWithValue("@Description", incidentType.Description);
            // The cast stores the enum's numeric value, so a Priority member with value 2 is
            // written as 2. The readers cast it back the same way.
            comando.Parameters.AddWithValue("@Severity", (Int32)incidentType.Severity);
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
        /// Matches on IncidentTypeId. An unknown id (zero affected rows) and an error both give
        /// false.
        /// </summary>
        public bool UpdateCatTipoDeIncidencia(IncidentType incidentType)
        {
            bool actualizado = false;

            MySqlCommand comando = new MySqlCommand("UPDATE IncidentTypes SET IncidentName=@IncidentName,Description=@Description,Severity=@Severity WHERE IncidentTypeId=@IncidentTypeId");
            comando.Parameters.AddWithValue("@IncidentTypeId", incidentType.IncidentTypeId);
            comando.Parameters.AddWithValue("@IncidentName", incidentType.IncidentName);
            comando.Parameters.AddWithValue("@Description", incidentType.Description);
            comando.Parameters.AddWithValue("@Severity", (Int32)incidentType.Severity);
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
        /// Builds one IncidentType per row. An error partway returns the rows read so far instead
        /// of throwing.
        /// </summary>
        public List<IncidentType> GetCatTiposDeIncidencias()
        {
            List<IncidentType> lista = new List<IncidentType>();

            MySqlCommand comando = new MySqlCommand("SELECT * FROM IncidentTypes");
            comando.Connection = CtrlBase.GetConnection();

            try
            {
                comando.Connection.Open();
                MySqlDataReader reader = comando.ExecuteReader();

                while (reader.Read())
                {
                    IncidentType nuevoObeto = new IncidentType();
                    nuevoObeto.IncidentTypeId = reader.GetInt32(0);
                    nuevoObeto.IncidentName = reader.GetString(1);
                    nuevoObeto.Description = reader.GetString(2);
                    // An enum cast does not check the value, so a stored integer with no Priority
                    // member still comes back as that number, typed as Priority.
                    nuevoObeto.Severity = (Priority)reader.GetInt32(3);

                    lista.Add(nuevoObeto);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                comando.Connection.Close();
            }
            return lista;
        }

        /// <summary>
        /// Looks up by IncidentName. If several rows share the name, the last row read overwrites
        /// the others. With none, the fresh object is returned unfilled.
        /// </summary>
        public IncidentType GetCatTiposDeIncidenciasByTitulo(string titulo)
        {
            IncidentType nuevoObeto = new IncidentType();

            MySqlCommand comando = new MySqlCommand("SELECT * FROM IncidentTypes WHERE IncidentName=@IncidentName");
            comando.Parameters.AddWithValue("@IncidentName", titulo);

            comando.Connection = CtrlBase.GetConnection();

            try
            {
                comando.Connection.Open();
                MySqlDataReader reader = comando.ExecuteReader();

                while (reader.Read())
                {
                    nuevoObeto.IncidentTypeId = reader.GetInt32(0);
                    nuevoObeto.IncidentName = reader.GetString(1);
                    nuevoObeto.Description = reader.GetString(2);
                    nuevoObeto.Severity = (Priority)reader.GetInt32(3);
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
        /// Same mapping as the name lookup, keyed on IncidentTypeId. A miss or an error returns the
        /// new IncidentType untouched.
        /// </summary>
        public IncidentType GetCatTiposDeIncidenciasById(int idCatTipoDeIncidencia)
        {
            IncidentType nuevoObeto = new IncidentType();

            MySqlCommand comando = new MySqlCommand("SELECT * FROM IncidentTypes WHERE IncidentTypeId=@IncidentTypeId");
            comando.Parameters.AddWithValue("@IncidentTypeId", idCatTipoDeIncidencia);

            comando.Connection = CtrlBase.GetConnection();

            try
            {
                comando.Connection.Open();
                MySqlDataReader reader = comando.ExecuteReader();

                while (reader.Read())
                {
                    nuevoObeto.IncidentTypeId = reader.GetInt32(0);
                    nuevoObeto.IncidentName = reader.GetString(1);
                    nuevoObeto.Description = reader.GetString(2);
                    nuevoObeto.Severity = (Priority)reader.GetInt32(3);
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
