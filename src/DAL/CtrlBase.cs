/*
 * Provides the shared MySQL plumbing for the data-access classes: GetConnection builds a new,
 * unopened connection from the configured connection string, and callers open and close it
 * themselves. Three standalone operations build on it: a dump of the database to a timestamped
 * .sql file, a connectivity probe that reports failure details, and a read of the newest desktop
 * deployment version. Failures inside their try blocks come back as false or as an OperationResult
 * rather than as exceptions.
 */
using MySql.Data.MySqlClient;

using DrariLix.Models;

using System;
using System.Configuration;
using System.Data;

namespace DrariLix.DAL
{
    public static class CtrlBase
    {
        /// <summary>
        /// Nothing is opened here; the caller owns the returned connection and must open and close
        /// it.
        /// </summary>
        public static MySqlConnection GetConnection()
        {
            MySqlConnection connection = new MySqlConnection((String)ConfigurationManager.ConnectionStrings["DrariLix.Properties.Settings.ConnectionString"].ConnectionString);
            return connection;
        }

        public static Boolean BackUpDataBase(String pathParaGuardar)
        {
            // Day, month, year, hour, minute and second are joined without zero padding or
            // separators, so day 1 of month 12 and day 11 of month 2 both begin with 112.
            String rutaTemporalBackUp = String.Format("{0}\\{1}{2}{3}-{4}{5}{6}.sql", pathParaGuardar, DateTime.Now.Day, DateTime.Now.Month, DateTime.Now.Year, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
            try
            {
                using (MySqlConnection cnx = GetConnection())
                {
                    using (MySqlCommand cmd = new MySqlCommand())
                    {
                        using (MySqlBackup mb = new MySqlBackup(cmd))
                        {
                            // MySqlBackup works through this command, so it needs its connection
                            // assigned and opened before ExportToFile.
                            cmd.Connection = cnx;
                            cnx.Open();
                            mb.ExportToFile(rutaTemporalBackUp);
                            cnx.Close();
                            return true;
                        }
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static OperationResult ConexionExitosa()
        {
            OperationResult result = new OperationResult();
            // The empty command text is never executed; the command only holds the connection
            // under test.
            MySqlCommand sql = new MySqlCommand("");
            sql.Connection = CtrlBase.GetConnection();  
            try
            {
                if(sql.Connection.State != ConnectionState.Closed)
                {
                    sql.Connection.Close();
                }

                sql.Connection.Open();
                result.IsSuccessful = true;
            }
            catch (Exception e)
            {
                result.IsSuccessful = false;
                result.Message = $"Error Message: {e.Message}, StackTrace: {e.StackTrace}, Connection State: {sql.Connection.State}, DataSource: {sql.Connection.DataSource}";

                try
                {
                    // Clearing the pool keeps later attempts from reusing pooled connections;
                    // errors here are ignored so the original failure stays the one reported.
                    sql.Connection.ClearPoolAsync(sql.Connection);
                }
                catch
                {

                }
            }
            finally
            {
                sql.Connection.Close();
            }

            return result;
        }

        public static OperationResult GetDesktopDeploymentLastVersion()
        {
            OperationResult result = new OperationResult();
            // The fallback is only copied into the result when a row is read, so with an empty
            // table neither Message nor IsSuccessful is set here.
            String lastVersion = "0.0.0.0";
            MySqlCommand sql = new MySqlCommand("SELECT DesktopDeploymentLastVersion FROM AppConfigurations");
            sql.Connection = CtrlBase.GetConnection();
            try
            {
                sql.Connection.Open();
                using (MySqlDataReader reader = sql.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        lastVersion = reader.GetString(0);
                        result.Message = lastVersion;
                        result.IsSuccessful = true;
                    }
                }
            }
            catch (Exception e)
            {
                result.Message = e.Message;
                result.IsSuccessful = false;
            }
            finally
            {
                sql.Connection.Close();
            }
            return result;
        }
    }
}
