/*
 * Reads and writes shipping label rows in the Labels table, each holding a label file's bytes and
 * content type plus master tracking number, main merged file and enabled flags. Single-row insert
 * and update report success only when exactly one row is affected, while the list insert writes
 * the labels of all packages inside one transaction and rolls back the batch on any failure. The
 * two lookups fill a fresh Label from matching rows and return it even when nothing matched, so
 * callers can only tell an empty result by its unset fields. Every method opens its own connection
 * from CtrlBase and closes it in finally.
 */
using DrariLix.Models;

using MySql.Data.MySqlClient;

using System;
using System.Collections.Generic;

namespace DrariLix.DAL
{
    public class CtrlLabel
    {
        /// <summary>
        /// Database errors are swallowed and reported as false, the same as an insert that affected
        /// no row, so the caller gets no exception detail.
        /// </summary>
        public Boolean InsertEtiquetaDeLaGuia(Label etiquetaDeLaGuia)
        {
            Boolean r = false;
            MySqlCommand sql = new MySqlCommand("INSERT INTO Labels (ShipmentId,TrackingNumber,FileName,ContentType,FileBytes,IsMasterTrackingNumber,IsMainMergedFile,Enabled) VALUES (@ShipmentId,@TrackingNumber,@FileName,@ContentType,@FileBytes,@IsMasterTrackingNumber,@IsMainMergedFile,@Enabled)");
            sql.Parameters.AddWithValue("@ShipmentId", etiquetaDeLaGuia.ShipmentId);
            sql.Parameters.AddWithValue("@TrackingNumber", etiquetaDeLaGuia.TrackingNumber);
            sql.Parameters.AddWithValue("@FileName", etiquetaDeLaGuia.FileName);
            sql.Parameters.AddWithValue("@ContentType", etiquetaDeLaGuia.ContentType);
            sql.Parameters.AddWithValue("@FileBytes", etiquetaDeLaGuia.FileBytes);
            sql.Parameters.AddWithValue("@IsMasterTrackingNumber", etiquetaDeLaGuia.IsMasterTrackingNumber);
            sql.Parameters.AddWithValue("@IsMainMergedFile", etiquetaDeLaGuia.IsMainMergedFile);
            sql.Parameters.AddWithValue("@Enabled", etiquetaDeLaGuia.Enabled);
            sql.Connection = CtrlBase.GetConnection();
            try
            {
                sql.Connection.Open();
                r = (sql.ExecuteNonQuery() == 1);
            }
            catch (Exception)
            {
            }
            finally
            {
                sql.Connection.Close();
            }
            return r;
        }

        /// <summary>
        /// Writes the Label of each package as one batch; an empty list commits nothing and returns
        /// true, and a package whose Label is null raises inside the try and rolls the batch back.
        /// </summary>
        public Boolean InsertEtiquetasDeLaGuia(List<Package> paquetes)
        {
            Boolean r = false;
            MySqlCommand sql = new MySqlCommand("INSERT INTO Labels (ShipmentId,TrackingNumber,FileName,ContentType,FileBytes,IsMasterTrackingNumber,IsMainMergedFile,Enabled) VALUES (@ShipmentId,@TrackingNumber,@FileName,@ContentType,@FileBytes,@IsMasterTrackingNumber,@IsMainMergedFile,@Enabled)");

            // Parameters are created once with explicit types and only their values change per
            // package, so one command serves every row; booleans go as Bit and the file bytes as
            // LongBlob.
            MySqlParameter shipmentIdParameter = sql.Parameters.Add("@ShipmentId", MySqlDbType.Int64);
            MySqlParameter trackingNumberParameter = sql.Parameters.Add("@TrackingNumber", MySqlDbType.String);
            MySqlParameter fileNameParameter = sql.Parameters.Add("@FileName", MySqlDbType.String);
            MySqlParameter contentTypeParameter = sql.Parameters.Add("@ContentType", MySqlDbType.String);
            MySqlParameter fileBytesParameter = sql.Parameters.Add("@FileBytes", MySqlDbType.LongBlob);
            MySqlParameter isMasterTrackingNumberParameter = sql.Parameters.Add("@IsMasterTrackingNumber", MySqlDbType.Bit);
            MySqlParameter isMainMergedFileParameter = sql.Parameters.Add("@IsMainMergedFile", MySqlDbType.Bit);
            MySqlParameter enabledParameter = sql.Parameters.Add("@Enabled", MySqlDbType.Bit);

            sql.Connection = CtrlBase.GetConnection();
            // Opening happens outside the try, so a connection failure reaches the caller as an
            // exception rather than as false, and the finally below is not entered for it.
            sql.Connection.Open();

            MySqlTransaction transaction = sql.Connection.BeginTransaction();

            try
            {
                foreach (Package paquete in paquetes)
                {
                    shipmentIdParameter.Value = paquete.Label.ShipmentId;
                    trackingNumberParameter.Value = paquete.Label.TrackingNumber;
                    fileNameParameter.Value = paquete.Label.FileName;
                    contentTypeParameter.Value = paquete.Label.ContentType;
                    fileBytesParameter.Value = paquete.Label.FileBytes;
                    isMasterTrackingNumberParameter.Value = paquete.Label.IsMasterTrackingNumber;
                    isMainMergedFileParameter.Value = paquete.Label.IsMainMergedFile;
                    enabledParameter.Value = paquete.Label.Enabled;

                    r = (sql.ExecuteNonQuery() == 1);

                    // A row count other than one is turned into an exception so control jumps to
                    // the rollback, undoing rows already inserted for earlier packages.
                    if (!r)
                    {
                        throw new Exception();
                    }
                }

                transaction.Commit();
                r = true;
            }
            catch (Exception)
            {
                r = false;
                // Rollback errors are ignored so the method still returns false instead of
                // throwing.
                try
                {
                    transaction.Rollback();
                }
                catch (Exception)
                {

                }
            }
            finally
            {
                sql.Connection.Close();
            }

            return r;
        }

        /// <summary>
        /// Overwrites every column of the row identified by LabelId, including ShipmentId and the
        /// file bytes, so the passed Label must carry full current values; true only when exactly
        /// one row was affected, false on no match or any exception.
        /// </summary>
        public Boolean UpdateEtiquetaDeLaGuia(Label etiquetaDeLaGuia)
        {
            Boolean r = false;
            MySqlCommand sql = new MySqlCommand("UPDATE Labels SET ShipmentId=@ShipmentId,TrackingNumber=@TrackingNumber,FileName=@FileName, ContentType=@ContentType,FileBytes=@FileBytes,IsMasterTrackingNumber=@IsMasterTrackingNumber,IsMainMergedFile=@IsMainMergedFile,Enabled=@Enabled WHERE LabelId=@LabelId");
            sql.Parameters.AddWithValue("@LabelId", etiquetaDeLaGuia.LabelId);
            sql.Parameters.AddWithValue("@ShipmentId", etiquetaDeLaGuia.ShipmentId);
            sql.Parameters.AddWithValue("@TrackingNumber", etiquetaDeLaGuia.TrackingNumber);
            sql.Parameters.AddWithValue("@FileName", etiquetaDeLaGuia.FileName);
            sql.Parameters.AddWithValue("@ContentType",etiquetaDeLaGuia.ContentType);
            sql.Parameters.AddWithValue("@FileBytes",etiquetaDeLaGuia.FileBytes);
            sql.Parameters.AddWithValue("@IsMasterTrackingNumber", etiquetaDeLaGuia.IsMasterTrackingNumber);
            sql.Parameters.AddWithValue("@IsMainMergedFile", etiquetaDeLaGuia.IsMainMergedFile);
            sql.Parameters.AddWithValue("@Enabled",etiquetaDeLaGuia.Enabled);
            sql.Connection = CtrlBase.GetConnection();
            try
            {
                sql.Connection.Open();
                r = (sql.ExecuteNonQuery() == 1);
            }
            catch (Exception)
            {
            }
            finally
            {
                sql.Connection.Close();
            }
            return r;
        }

        /// <summary>
        /// Starts from a new Label so that with no matching row, or a query error, the caller
        /// receives an object whose fields were never filled.
        /// </summary>
        public Label GetEtiquetaDeLaGuiaByIdEnvioAndNumeroRastreo(Int64 shipmentId,string numeroRastreo)
        {
            Label r = new Label();
            MySqlCommand sql = new MySqlCommand("SELECT LabelId,ShipmentId,TrackingNumber,FileName, ContentType,FileBytes,IsMasterTrackingNumber,IsMainMergedFile,Enabled FROM Labels WHERE ShipmentId=@ShipmentId AND TrackingNumber=@TrackingNumber");
            sql.Parameters.AddWithValue("@ShipmentId", shipmentId); 
            sql.Parameters.AddWithValue("@TrackingNumber",numeroRastreo);
            sql.Connection = CtrlBase.GetConnection();
            try
            {
                sql.Connection.Open();
                MySqlDataReader reader = sql.ExecuteReader();
                // Each row overwrites the same Label, so the result is the first row flagged as
                // main merged file, otherwise the last row read. With rows A (not merged), B
                // (merged) and C returned in that order, the loop stops at B and returns B.
                while (reader.Read())
                {
                    r.LabelId = reader.GetInt64(0);
                    r.ShipmentId = reader.GetInt64(1);
                    r.TrackingNumber = reader.GetString(2);
                    r.FileName = reader.GetString(3);
                    r.ContentType = reader.GetString(4);
                    // The blob is read through GetValue and cast; a null column fails the cast,
                    // which is caught below and leaves the Label partly filled.
                    r.FileBytes = (byte[])reader.GetValue(5);
                    r.IsMasterTrackingNumber = reader.GetBoolean(6);
                    r.IsMainMergedFile = reader.GetBoolean(7);
                    r.Enabled = reader.GetBoolean(8);

                    if (r.IsMainMergedFile)
                    {
                        break;
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                sql.Connection.Close();
            }
            return r;
        }

        /// <summary>
        /// Looks up the enabled main merged label of a shipment; if several rows match, each
        /// overwrites the previous and the last one read is returned, and with none the Label comes
        /// back unfilled.
        /// </summary>
        public Label GetEtiquetaPrincipalByIdEnvio(Int64 shipmentId)
        {
            Label r = new Label();
            MySqlCommand sql = new MySqlCommand("SELECT LabelId,ShipmentId,TrackingNumber,FileName, ContentType,FileBytes,IsMasterTrackingNumber,IsMainMergedFile,Enabled FROM Labels WHERE ShipmentId=@ShipmentId AND Enabled=true AND IsMainMergedFile=true");
            sql.Parameters.AddWithValue("@ShipmentId", shipmentId);
            sql.Connection = CtrlBase.GetConnection();
            try
            {
                sql.Connection.Open();
                MySqlDataReader reader = sql.ExecuteReader();
                while (reader.Read())
                {
                    r.LabelId = reader.GetInt64(0);
                    r.ShipmentId = reader.GetInt64(1);
                    r.TrackingNumber = reader.GetString(2);
                    r.FileName = reader.GetString(3);
                    r.ContentType = reader.GetString(4);
                    r.FileBytes = (byte[])reader.GetValue(5);
                    r.IsMasterTrackingNumber = reader.GetBoolean(6);
                    r.IsMainMergedFile = reader.GetBoolean(7);
                    r.Enabled = reader.GetBoolean(8);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                sql.Connection.Close();
            }
            return r;
        }
    }
}
