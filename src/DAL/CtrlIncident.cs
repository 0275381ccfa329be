/*
 * Reads and writes incident records and their notes in a MySQL database. Each call takes a
 * connection from CtrlBase.GetConnection, opens it and closes it in a finally block. The two
 * insert methods run an INSERT and a LAST_INSERT_ID() lookup in one transaction and return the new
 * id, or 0 on failure. The update methods return true only when exactly one row is affected. The
 * three incident readers share one joined SELECT whose 28 columns are mapped by ordinal into an
 * Incident and its nested type, shipment, user and status objects. Failures inside each try block
 * are swallowed and reported only through the return value.
 */
using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using DrariLix.Models;
using System.Windows.Forms;

namespace DrariLix.DAL
{ 
    /// <summary>
    /// Has no fields, so each method builds its own commands and connection and instances share
    /// nothing.
    /// </summary>
    public class CtrlIncident
    {
        /// <summary>
        /// Método para insertar una incidencia
        /// </summary>
        /// <param name="incidencia">Incidencia a insertar</param>
        /// <returns>Identificador de la incidencia insertada, 0 si la inserción falla</returns>
        public Int64 InsertIncidencia(Incident incidencia)
        {
            // Stays 0 until the id lookup succeeds and is reset to 0 in the catch, so 0 is the
            // only failure signal the caller gets.
            Int64 incidentId = 0;
                MySqlCommand insert = new MySqlCommand("INSERT INTO Incidents (IncidentTypeId,ShipmentId,CreatedBy,AssignedUser,RequestedBy,CreationDate,Content,PackagingDescription,Notes,CommodityValue,ReparationValue,Currency,Priority,IsSenderAware,HasAReportBeenGenerated,ReimbursementApply,Status,DueDate,IncidentEndDate) VALUES (@IncidentTypeId,@ShipmentId,@CreatedBy,@AssignedUser,@RequestedBy,@CreationDate,@Content,@PackagingDescription,@Notes,@CommodityValue,@ReparationValue,@Currency,@Priority,@IsSenderAware,@HasAReportBeenGenerated,@ReimbursementApply,@Status,@DueDate,@IncidentEndDate)");
                // Nested objects are dereferenced directly, so IncidentType, Shipment, CreatedBy,
                // AssignedUser and Status must be non-null. A null one throws here, before the try
                // block, and the exception reaches the caller instead of becoming a 0 return.
                insert.Parameters.AddWithValue("@IncidentTypeId", incidencia.IncidentType.IncidentTypeId);
                insert.Parameters.AddWithValue("@ShipmentId", incidencia.Shipment.ShipmentId);
                // Users are stored by UserName rather than by a numeric key, matching how the
                // readers fill CreatedBy and AssignedUser back in.
                insert.Parameters.AddWithValue("@CreatedBy", incidencia.CreatedBy.UserName);
                insert.Parameters.AddWithValue("@AssignedUser", incidencia.AssignedUser.UserName);
                // Enums are written as their integer values and the readers cast them back with
                // (Requester) and (Priority), so reordering enum members would change the meaning
                // of rows already stored.
                insert.Parameters.AddWithValue("@RequestedBy", (int)incidencia.RequestedBy);
                insert.Parameters.AddWithValue("@CreationDate", incidencia.CreationDate);
                insert.Parameters.AddWithValue("@Content", incidencia.Content);
                insert.Parameters.AddWithValue("@PackagingDescription", incidencia.PackagingDescription);
                insert.Parameters.AddWithValue("@Notes", incidencia.GeneralNotes);
                insert.Parameters.AddWithValue("@CommodityValue", incidencia.CommodityValue);
                insert.Parameters.AddWithValue("@ReparationValue", incidencia.ReparationValue);
                insert.Parameters.AddWithValue("@Currency", incidencia.Currency);
                insert.Parameters.AddWithValue("@Priority", (int)incidencia.Priority);
                insert.Parameters.AddWithValue("@IsSenderAware", incidencia.IsSenderAware);
                insert.Parameters.AddWithValue("@HasAReportBeenGenerated", incidencia.HasAReportBeenGenerated);
                insert.Parameters.AddWithValue("@ReimbursementApply", incidencia.ReimbursementApply);
                insert.Parameters.AddWithValue("@Status", incidencia.Status.IncidentStatusId);
                insert.Parameters.AddWithValue("@DueDate", incidencia.DueDate);
                insert.Parameters.AddWithValue("@IncidentEndDate", incidencia.IncidentEndDate);

                // The new id is taken from LAST_INSERT_ID() on the same connection once the insert
                // has run, so rows added by other connections do not affect it.
                MySqlCommand getIncident=new MySqlCommand("SELECT LAST_INSERT_ID() AS IncidentId");
                // Declared outside the try so the catch can reach it; it is still null if opening
                // the connection or starting the transaction fails.
                MySqlTransaction transaction = null;
                try
                {
                   
                    insert.Connection = CtrlBase.GetConnection();
                    insert.Connection.Open();
                    // The lookup must share the insert's connection, since LAST_INSERT_ID() is
                    // tracked per connection.
                    getIncident.Connection = insert.Connection;
                    transaction = insert.Connection.BeginTransaction();
                    getIncident.Transaction = transaction;
                    // A single-row INSERT reports 1 affected row. Any other count is turned into
                    // an exception, so the catch resets the id and rolls back.
                    if (insert.ExecuteNonQuery()!=1)
                    {
                        throw new Exception();
                    }
                    using(MySqlDataReader reader = getIncident.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            // Example: if the new row received IncidentId 57, the lookup returns
                            // 57, and that value is committed and returned.
                            incidentId = reader.GetInt64(0);
                        }
                        // Closed before Commit because a MySQL connection allows only one open
                        // reader, and the commit runs on this same connection.
                        reader.Close();
                        // A lookup that yields no generated id leaves the id at 0, which is treated
                        // as a failed insert.
                        if (incidentId == 0)
                        {
                            throw new Exception();
                        }
                    }
                    // The commit is reached only after both checks pass, so a returned non-zero id
                    // always belongs to a committed row.
                    transaction.Commit();
                    
                }

                catch (Exception )
                {
                    // Any failure in the try lands here, including the two deliberate throws, and
                    // forces the 0 return.
                    incidentId = 0;
                    try
                    {
                        // If the failure came before BeginTransaction, transaction is null and
                        // this call throws. The empty inner catch absorbs that, and any rollback
                        // error, so the method still returns 0.
                        transaction.Rollback();
                    }
                    catch (Exception)
                    {

                    }
                    

                }
            
                finally
            {
                // Releases the connection on both the success path and the failure path.
                insert.Connection.Close();
            }



            return incidentId;
        }


        /// <summary>
        /// Método para actualizar una incidencia
        /// </summary>
        /// <param name="incidencia">Incidencia</param>
        /// <returns>Verdadero si la actualización es correcta</returns>
        public bool UpdateIncidencia(Incident incidencia)
        {
            // Stays false unless ExecuteNonQuery reports exactly one row, so a missing IncidentId
            // and a swallowed exception both give false.
            bool updated = false;

            // Every column is overwritten from the passed object, so callers must send a fully
            // loaded Incident. Fields left at their defaults replace the stored values.
            MySqlCommand update = new MySqlCommand("UPDATE Incidents SET IncidentTypeId=@IncidentTypeId,ShipmentId=@ShipmentId,CreatedBy=@CreatedBy,AssignedUser=@AssignedUser,RequestedBy=@RequestedBy,CreationDate=@CreationDate,Content=@Content,PackagingDescription=@PackagingDescription,Notes=@Notes,CommodityValue=@CommodityValue,ReparationValue=@ReparationValue,Currency=@Currency,Priority=@Priority,IsSenderAware=@IsSenderAware,HasAReportBeenGenerated=@HasAReportBeenGenerated,ReimbursementApply=@ReimbursementApply,Status=@Status,DueDate=@DueDate,IncidentEndDate=@IncidentEndDate WHERE IncidentId=@IncidentId");
            // IncidentId only selects the row in the WHERE clause and is never changed.
            update.Parameters.AddWithValue("@IncidentId", incidencia.IncidentId);
            update.Parameters.AddWithValue("@IncidentTypeId", incidencia.IncidentType.IncidentTypeId);
            update.Parameters.AddWithValue("@ShipmentId", incidencia.Shipment.ShipmentId);
            update.Parameters.AddWithValue("@CreatedBy", incidencia.CreatedBy.UserName);
            update.Parameters.AddWithValue("@AssignedUser", incidencia.AssignedUser.UserName);
            update.Parameters.AddWithValue("@RequestedBy", (int)incidencia.RequestedBy);
            update.Parameters.AddWithValue("@CreationDate", incidencia.CreationDate);
            update.Parameters.AddWithValue("@Content",incidencia.Content);
            update.Parameters.AddWithValue("@PackagingDescription", incidencia.PackagingDescription);
            update.Parameters.AddWithValue("@Notes", incidencia.GeneralNotes);
            update.Parameters.AddWithValue("@CommodityValue", incidencia.CommodityValue);
            update.Parameters.AddWithValue("@ReparationValue", incidencia.ReparationValue);
            update.Parameters.AddWithValue("@Currency", incidencia.Currency);
            update.Parameters.AddWithValue("@Priority", (int)incidencia.Priority);
            update.Parameters.AddWithValue("@IsSenderAware", incidencia.IsSenderAware);
            update.Parameters.AddWithValue("@HasAReportBeenGenerated", incidencia.HasAReportBeenGenerated);
            update.Parameters.AddWithValue("@ReimbursementApply", incidencia.ReimbursementApply);
            update.Parameters.AddWithValue("@Status", incidencia.Status.IncidentStatusId);
            update.Parameters.AddWithValue("@DueDate", incidencia.DueDate);
            update.Parameters.AddWithValue("@IncidentEndDate", incidencia.IncidentEndDate);
            

            // GetConnection and the parameter lines above run outside the try, so exceptions from
            // them reach the caller rather than becoming a false result.
            update.Connection = CtrlBase.GetConnection();
            try
            {
                update.Connection.Open();
                // Exactly one affected row counts as success. Zero, for example when no row has
                // that IncidentId, gives false.
                updated = (update.ExecuteNonQuery() == 1);

            }

            catch (Exception)
            {
           
            }

            finally
            {
                update.Connection.Close();
            }

            return updated;
        }


        /// <summary>
        /// Método para obtener las incidencias
        /// </summary>
        /// <returns>Listado de incidencias</returns>
        public  List<Incident> GetIncidencias()
        {
            // Returned even on error, with whatever rows were added before the exception, so an
            // empty list does not distinguish an empty table from a failed query.
            List<Incident> incidencias = new List<Incident>();           
                // The comma-separated tables are inner-joined by the WHERE conditions, so an
                // incident whose type, status, shipment, sender or recipient has no matching row
                // is left out. The column order here fixes the ordinals 0 to 27 used below.
                MySqlCommand query = new MySqlCommand("SELECT I.IncidentId, I.IncidentTypeId, TI.IncidentName, TI.Description, TI.Severity, I.ShipmentId, C.ContactName, D.ContactName, I.CreatedBy, I.AssignedUser, I.RequestedBy, I.CreationDate, I.Content, I.PackagingDescription, I.Notes, I.CommodityValue, I.ReparationValue, I.Currency, I.Priority, I.IsSenderAware, I.HasAReportBeenGenerated, I.ReimbursementApply, I.Status, EI.Description, EI.EndsIncident, EI.Enabled, I.DueDate, I.IncidentEndDate FROM Incidents I, incidentTypes TI, incidentStatuses EI, shipments E, Senders C, Recipients D WHERE I.IncidentTypeId = TI.IncidentTypeId AND I.Status = EI.IncidentStatusId AND I.ShipmentId = E.ShipmentId AND E.SenderId = C.SenderId AND E.RecipientId = D.RecipientId");
                
                query.Connection = CtrlBase.GetConnection();
            try
            {
                query.Connection.Open();
                MySqlDataReader dr = query.ExecuteReader();
                while (dr.Read())
                {
                    // Nested objects are filled in place. This relies on a new Incident already
                    // holding IncidentType, a Shipment with Sender and Recipient, CreatedBy,
                    // AssignedUser and Status objects.
                    Incident c = new Incident();
                    // The getters are typed, so a NULL in any selected column, such as an open
                    // incident's end date, throws. The catch then ends the loop and that row's
                    // incident is not added.
                    c.IncidentId = dr.GetInt64(0);                    
                    c.IncidentType.IncidentTypeId = dr.GetInt32(1);
                    c.IncidentType.IncidentName = dr.GetString(2);
                    c.IncidentType.Description = dr.GetString(3);
                    // The type's Severity is stored as an integer and cast to the same Priority
                    // enum that the incident's own Priority uses at ordinal 18.
                    c.IncidentType.Severity = (Priority)dr.GetInt32(4);
                    c.Shipment.ShipmentId = dr.GetInt64(5);
                    // Only ContactName is loaded for Sender and Recipient; no other shipment field
                    // is read here.
                    c.Shipment.Sender.ContactName = dr.GetString(6);
                    c.Shipment.Recipient.ContactName = dr.GetString(7);
                    c.CreatedBy.UserName = dr.GetString(8);
                    c.AssignedUser.UserName = dr.GetString(9);
                    c.RequestedBy = (Requester)dr.GetInt32(10);
                    c.CreationDate = dr.GetDateTime(11);
                    c.Content = dr.GetString(12);
                    c.PackagingDescription = dr.GetString(13);
                    c.GeneralNotes = dr.GetString(14);
                    // Both money values are read with GetDouble, so their columns must be
                    // convertible to double.
                    c.CommodityValue = dr.GetDouble(15);
                    c.ReparationValue = dr.GetDouble(16);
                    c.Currency = dr.GetString(17);
                    c.Priority = (Priority)dr.GetInt32(18);
                    c.IsSenderAware = dr.GetBoolean(19);
                    c.HasAReportBeenGenerated = dr.GetBoolean(20);
                    c.ReimbursementApply = dr.GetBoolean(21);
                    // The status id and its Description, EndsIncident and Enabled flags come from
                    // the joined status row, so the status is fully described without a second
                    // query.
                    c.Status.IncidentStatusId = dr.GetInt32(22);
                    c.Status.Description = dr.GetString(23);
                    c.Status.EndsIncident = dr.GetBoolean(24);
                    c.Status.Enabled = dr.GetBoolean(25);
                    c.DueDate = dr.GetDateTime(26);
                    c.IncidentEndDate = dr.GetDateTime(27);
                    incidencias.Add(c);

                }

            }

            catch (Exception)
            {

            
            }

            finally
            {
                // Closing the connection here also ends the reader, which is not closed
                // separately.
                query.Connection.Close();
            }

            return incidencias;
        }

        /// <summary>
        /// Método para obtener las incidencias relacionadas con un envío
        /// </summary>
        /// <param name="shipmentId">Identificador del envío</param>
        /// <returns>Listado de incidencias</returns>
        public List<Incident> GetIncidenciasByIdEnvio(Int64 shipmentId)
        {
            List<Incident> incidencias = new List<Incident>();            
            // Uses the same joined SELECT and column order as GetIncidencias, narrowed by
            // ShipmentId, so the row mapping below must stay in step with both.
            MySqlCommand query = new MySqlCommand("SELECT I.IncidentId, I.IncidentTypeId, TI.IncidentName, TI.Description, TI.Severity, I.ShipmentId, C.ContactName, D.ContactName, I.CreatedBy, I.AssignedUser, I.RequestedBy, I.CreationDate, I.Content, I.PackagingDescription, I.Notes, I.CommodityValue, I.ReparationValue, I.Currency, I.Priority, I.IsSenderAware, I.HasAReportBeenGenerated, I.ReimbursementApply, I.Status, EI.Description, EI.EndsIncident, EI.Enabled, I.DueDate, I.IncidentEndDate FROM Incidents I, incidentTypes TI, incidentStatuses EI, shipments E, Senders C, Recipients D WHERE I.IncidentTypeId = TI.IncidentTypeId AND I.Status = EI.IncidentStatusId AND I.ShipmentId = E.ShipmentId AND E.SenderId = C.SenderId AND E.RecipientId = D.RecipientId AND I.ShipmentId=@ShipmentId");

            query.Parameters.AddWithValue("@ShipmentId", shipmentId);

            
            query.Connection = CtrlBase.GetConnection();
            try
            {
                query.Connection.Open();
                MySqlDataReader dr = query.ExecuteReader();
                while (dr.Read())
                {
                    // A fresh Incident per row, mapped exactly as in GetIncidencias.
                    Incident c = new Incident();
                    c.IncidentId = dr.GetInt64(0);
                    c.IncidentType.IncidentTypeId = dr.GetInt32(1);
                    c.IncidentType.IncidentName = dr.GetString(2);
                    c.IncidentType.Description = dr.GetString(3);
                    c.IncidentType.Severity = (Priority)dr.GetInt32(4);
                    c.Shipment.ShipmentId = dr.GetInt64(5);
                    c.Shipment.Sender.ContactName = dr.GetString(6);
                    c.Shipment.Recipient.ContactName = dr.GetString(7);
                    c.CreatedBy.UserName = dr.GetString(8);
                    c.AssignedUser.UserName = dr.GetString(9);
                    c.RequestedBy = (Requester)dr.GetInt32(10);
                    c.CreationDate = dr.GetDateTime(11);
                    c.Content = dr.GetString(12);
                    c.PackagingDescription = dr.GetString(13);
                    c.GeneralNotes = dr.GetString(14);
                    c.CommodityValue = dr.GetDouble(15);
                    c.ReparationValue = dr.GetDouble(16);
                    c.Currency = dr.GetString(17);
                    c.Priority = (Priority)dr.GetInt32(18);
                    c.IsSenderAware = dr.GetBoolean(19);
                    c.HasAReportBeenGenerated = dr.GetBoolean(20);
                    c.ReimbursementApply = dr.GetBoolean(21);                    
                    c.Status.IncidentStatusId = dr.GetInt32(22);
                    c.Status.Description = dr.GetString(23);
                    c.Status.EndsIncident = dr.GetBoolean(24);
                    c.Status.Enabled = dr.GetBoolean(25);
                    c.DueDate = dr.GetDateTime(26);
                    c.IncidentEndDate = dr.GetDateTime(27);
                    incidencias.Add(c);

                }

            }

            catch (Exception)
            {


            }

            finally
            {
                // Runs whether or not reading failed, so the list returned below is whatever was
                // collected before any error.
                query.Connection.Close();
            }

            return incidencias;
        }



        /// <summary>
        /// Método para obtener una incidencia por su identificador
        /// </summary>
        /// <param name="incidentId">Identificador de la incidencia</param>
        /// <returns>Incidencia</returns>
        public Incident GetIncidenciaByIdIncidencia(Int64 incidentId)
        {
            // Created up front and returned even when nothing matches, so a missing id yields a
            // default Incident rather than null. Callers can compare its IncidentId with the one
            // requested.
            Incident incidencia = new Incident();
            // Same joined SELECT as the list readers, filtered by IncidentId, so an incident whose
            // related rows are missing is reported as not found.
            MySqlCommand query = new MySqlCommand("SELECT I.IncidentId, I.IncidentTypeId, TI.IncidentName, TI.Description, TI.Severity, I.ShipmentId, C.ContactName, D.ContactName, I.CreatedBy, I.AssignedUser, I.RequestedBy, I.CreationDate, I.Content, I.PackagingDescription, I.Notes, I.CommodityValue, I.ReparationValue, I.Currency, I.Priority, I.IsSenderAware, I.HasAReportBeenGenerated, I.ReimbursementApply, I.Status, EI.Description, EI.EndsIncident, EI.Enabled, I.DueDate, I.IncidentEndDate FROM Incidents I, incidentTypes TI, incidentStatuses EI, shipments E, Senders C, Recipients D WHERE I.IncidentTypeId = TI.IncidentTypeId AND I.Status = EI.IncidentStatusId AND I.ShipmentId = E.ShipmentId AND E.SenderId = C.SenderId AND E.RecipientId = D.RecipientId AND I.IncidentId=@IncidentId");

            query.Parameters.AddWithValue("@IncidentId", incidentId);


            query.Connection = CtrlBase.GetConnection();
            try
            {
                query.Connection.Open();
                MySqlDataReader dr = query.ExecuteReader();
                // Uses while rather than if, so each matching row overwrites the same object. With
                // IncidentId matching one row, the result is that row's values.
                while (dr.Read())
                {
                    
                    incidencia.IncidentId = dr.GetInt64(0);
                    incidencia.IncidentType.IncidentTypeId = dr.GetInt32(1);
                    incidencia.IncidentType.IncidentName = dr.GetString(2);
                    incidencia.IncidentType.Description = dr.GetString(3);
                    incidencia.IncidentType.Severity = (Priority)dr.GetInt32(4);
                    incidencia.Shipment.ShipmentId = dr.GetInt64(5);
                    incidencia.Shipment.Sender.ContactName = dr.GetString(6);
                    incidencia.Shipment.Recipient.ContactName = dr.GetString(7);
                    incidencia.CreatedBy.UserName = dr.GetString(8);
                    incidencia.AssignedUser.UserName = dr.GetString(9);
                    incidencia.RequestedBy = (Requester)dr.GetInt32(10);
                    incidencia.CreationDate = dr.GetDateTime(11);
                    incidencia.Content = dr.GetString(12);
                    incidencia.PackagingDescription = dr.GetString(13);
                    incidencia.GeneralNotes = dr.GetString(14);
                    incidencia.CommodityValue = dr.GetDouble(15);
                    incidencia.ReparationValue = dr.GetDouble(16);
                    incidencia.Currency = dr.GetString(17);
                    incidencia.Priority = (Priority)dr.GetInt32(18);
                    incidencia.IsSenderAware = dr.GetBoolean(19);
                    incidencia.HasAReportBeenGenerated = dr.GetBoolean(20);
                    incidencia.ReimbursementApply = dr.GetBoolean(21);
                    incidencia.Status.IncidentStatusId = dr.GetInt32(22);
                    incidencia.Status.Description = dr.GetString(23);
                    incidencia.Status.EndsIncident = dr.GetBoolean(24);
                    incidencia.Status.Enabled = dr.GetBoolean(25);
                    incidencia.DueDate = dr.GetDateTime(26);
                    incidencia.IncidentEndDate = dr.GetDateTime(27);
                }

            }

            catch (Exception)
            {
                
            }

            finally
            {
                // A failure part-way through a row leaves the fields read so far set on the
                // returned Incident.
                query.Connection.Close();
            }

            return incidencia;
        }





        /// <summary>
        /// Método para insertar un comentario a una incidencia
        /// </summary>
        /// <param name="incidentNote">Comentario de incidencia</param>
        /// <returns>Identificador del comentario insertado, 0 si la inserción falla</returns>
        public Int64 InsertComentarioDeIncidencia(IncidentNote incidentNote)
        {
            // 0 is the failure value, as in InsertIncidencia.
            Int64 incidentNoteId = 0;
            MySqlCommand insert = new MySqlCommand("INSERT INTO IncidentNotes (IncidentId,Note,Date,CreatedBy) VALUES (@IncidentId,@Note,@Date,@CreatedBy)");
            insert.Parameters.AddWithValue("@IncidentId", incidentNote.IncidentId);
            insert.Parameters.AddWithValue("@Note", incidentNote.Note);
            insert.Parameters.AddWithValue("@Date", incidentNote.Date);
            // Only the author's UserName is stored, and GetComentariosDeIncidenciasByIdIncidencia
            // reads it back into CreatedBy.UserName.
            insert.Parameters.AddWithValue("@CreatedBy", incidentNote.CreatedBy.UserName);
           
            // Like the incident insert, the new note id is taken from LAST_INSERT_ID() on the
            // same connection, so notes inserted by other connections do not affect it.
            MySqlCommand getIncidentNote = new MySqlCommand("SELECT LAST_INSERT_ID() AS IncidentNoteId");
            // Stays null if the connection cannot be opened, which the rollback in the catch has
            // to survive.
            MySqlTransaction transaction = null;
            try
            {

                insert.Connection = CtrlBase.GetConnection();
                insert.Connection.Open();
                getIncidentNote.Connection = insert.Connection;
                transaction = insert.Connection.BeginTransaction();
                getIncidentNote.Transaction = transaction;
                // Any count other than one row is turned into an exception, so the catch path
                // discards the id and rolls back.
                if (insert.ExecuteNonQuery() != 1)
                {
                    throw new Exception();
                }
                using (MySqlDataReader reader = getIncidentNote.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        incidentNoteId = reader.GetInt64(0);
                    }
                    reader.Close();
                    // A lookup with no row or a zero value is treated as a failed insert.
                    if (incidentNoteId == 0)
                    {
                        throw new Exception();
                    }
                }
                // Reached only when the insert and the id lookup both succeeded.
                transaction.Commit();

            }

            catch (Exception)
            {
                incidentNoteId = 0;
                try
                {
                    // Errors here, including a null transaction, are ignored, so the method still
                    // returns 0.
                    transaction.Rollback();
                }
                catch (Exception)
                {

                }


            }

            finally
            {
                insert.Connection.Close();
            }



            return incidentNoteId;
        }


        /// <summary>
        /// Método para actualizar un comentario de una incidencia
        /// </summary>
        /// <param name="incidentNote">Comentario de la incidencia</param>
        /// <returns>Verdadero si la actualización fue correcta</returns>
        public bool UpdateComentarioDeIncidencia(IncidentNote incidentNote)
        {
            bool updated = false;

            // IncidentId is rewritten along with the note text, date and author, so this update
            // can also move a note to another incident.
            MySqlCommand update = new MySqlCommand("UPDATE IncidentNotes SET IncidentId=@IncidentId,Note=@Note,Date=@Date,CreatedBy=@CreatedBy WHERE IncidentNoteId=@IncidentNoteId");
            // Selects the note to change and is itself never updated.
            update.Parameters.AddWithValue("@IncidentNoteId", incidentNote.IncidentNoteId);
            update.Parameters.AddWithValue("@IncidentId", incidentNote.IncidentId);
            update.Parameters.AddWithValue("@Note", incidentNote.Note);
            update.Parameters.AddWithValue("@Date", incidentNote.Date);          
            update.Parameters.AddWithValue("@CreatedBy", incidentNote.CreatedBy.UserName);
           

            update.Connection = CtrlBase.GetConnection();
            try
            {
                update.Connection.Open();
                // True only for exactly one affected row; an unknown IncidentNoteId or a swallowed
                // error gives false.
                updated = (update.ExecuteNonQuery() == 1);

            }

            catch (Exception)
            {
                
            }

            finally
            {
                update.Connection.Close();
            }

            return updated;
        }



        /// <summary>
        /// Método para obtener los comentarios de incidencia por su identificador de incidencia
        /// </summary>
        /// <param name="incidentId">Identificador de la incidencia</param>
        /// <returns>Listado de comentarios de incidencia</returns>
        public List<IncidentNote> GetComentariosDeIncidenciasByIdIncidencia(Int64 incidentId)
        {
            List<IncidentNote> incidentNotes = new List<IncidentNote>();
            // SELECT * leaves column order to the table, so the ordinals below assume
            // IncidentNoteId, IncidentId, Note, Date and CreatedBy as the first five columns.
            MySqlCommand query = new MySqlCommand("SELECT * FROM IncidentNotes WHERE IncidentId=@IncidentId");
            query.Parameters.AddWithValue("@IncidentId", incidentId);

            query.Connection = CtrlBase.GetConnection();
            try
            {
                query.Connection.Open();
                MySqlDataReader dr = query.ExecuteReader();
                // There is no ORDER BY, so notes come back in whatever order the server returns
                // them.
                while (dr.Read())
                {
                    IncidentNote c = new IncidentNote();
                    c.IncidentNoteId = dr.GetInt64(0);
                    c.IncidentId = dr.GetInt64(1);
                    c.Note = dr.GetString(2);
                    c.Date = dr.GetDateTime(3);
                    // Only the author's UserName is loaded into CreatedBy.
                    c.CreatedBy.UserName = dr.GetString(4);
                    incidentNotes.Add(c);

                }

            }

            catch (Exception)
            {


            }

            finally
            {
                query.Connection.Close();
            }

            // An unknown IncidentId and a failed query both give an empty list, and a NULL column
            // ends the list at the row before it.
            return incidentNotes;
        }
    }
}
