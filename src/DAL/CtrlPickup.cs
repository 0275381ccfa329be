/*
 * Stores and loads pickup requests in the Pickups table, mapping each row to a Pickup whose
 * Contact.Id holds SenderId and whose AssignedUser.UserName holds the AssignedUser column. Every
 * method opens its own connection from CtrlBase.GetConnection and closes it in a finally block.
 * The insert runs in a transaction and returns an OperationResult carrying the new id or the error
 * message; the update catches database errors and returns false; the three readers let any
 * database error reach the caller. The branch query also fills the sender's contact details by
 * joining users, employees and senders.
 */
using DrariLix.Models;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;

namespace DrariLix.DAL
{
    public class CtrlPickup
    {
        #region Insert Pick Up

        /// <summary>
        /// Reads recoleccion.Contact and recoleccion.AssignedUser without a null check, so both
        /// must be set before the call, or a NullReferenceException leaves the method before any
        /// connection is opened.
        /// </summary>
        public OperationResult InsertRecoleccion(Pickup recoleccion)
        {
            var result = new OperationResult();
            MySqlCommand comando = new MySqlCommand("INSERT INTO Pickups (SenderId,NumberOfPackages,TotalWeight,PickupDate,StartTime,EndTime,Notes,AssignedUser,ActualPickupTime,CourierNotes,Status) VALUES (@SenderId,@NumberOfPackages,@TotalWeight,@PickupDate,@StartTime,@EndTime,@Notes,@AssignedUser,@ActualPickupTime,@CourierNotes,@Status)");

            comando.Parameters.AddWithValue("@SenderId", recoleccion.Contact.Id);
            comando.Parameters.AddWithValue("@NumberOfPackages", recoleccion.NumberOfPackages);
            comando.Parameters.AddWithValue("@TotalWeight", recoleccion.TotalWeight);
            comando.Parameters.AddWithValue("@PickupDate", recoleccion.PickupDate);
            comando.Parameters.AddWithValue("@StartTime", recoleccion.StartTime);
            comando.Parameters.AddWithValue("@EndTime", recoleccion.EndTime);
            comando.Parameters.AddWithValue("@Notes", recoleccion.Notes);
            comando.Parameters.AddWithValue("@AssignedUser", recoleccion.AssignedUser.UserName);
            comando.Parameters.AddWithValue("@ActualPickupTime", recoleccion.ActualPickupTime);
            comando.Parameters.AddWithValue("@CourierNotes", recoleccion.CourierNotes);
            comando.Parameters.AddWithValue("@Status", recoleccion.Status);

            // The new id is the last auto-increment value generated on this connection, read
            // straight after the insert.
            MySqlCommand cmdPickupId = new MySqlCommand("SELECT CAST(LAST_INSERT_ID() AS SIGNED) AS PickupId");

            comando.Connection = CtrlBase.GetConnection();
            // The connection is opened and the transaction begun outside the try block, so a
            // failure at either step reaches the caller as an exception instead of as an
            // OperationResult.
            comando.Connection.Open();

            // LAST_INSERT_ID is tracked per connection, so the id query has to share the insert's
            // connection; on a separate connection it would not see this insert.
            cmdPickupId.Connection = comando.Connection;

            MySqlTransaction transaction = null;
            transaction = comando.Connection.BeginTransaction();

            try
            {
                cmdPickupId.Transaction = transaction;

                //INSERT
                result.IsSuccessful = (comando.ExecuteNonQuery() == 1);
                // A plain Exception jumps to the catch, which rolls back; its Message is the
                // framework's default text, not a description of the zero-row insert.
                if (!result.IsSuccessful) throw new Exception();

                using (var reader = cmdPickupId.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        // The CAST to SIGNED lets the value be read with GetInt64, since
                        // LAST_INSERT_ID itself returns an unsigned integer.
                        result.Id = reader.GetInt64(0);
                    }
                }

                // LAST_INSERT_ID yields 0 when no auto-increment value was generated, so an id of
                // 0 is treated as a failed insert and rolled back.
                if (result.Id == 0) throw new Exception();

                transaction.Commit();
                result.IsSuccessful = true;
            }
            catch (Exception ex)
            {
                // Id and IsSuccessful are reset here because the insert may already have set
                // IsSuccessful to true before a later step failed.
                result.Id = 0;
                result.IsSuccessful = false;
                result.Message = ex.Message;

                // Rollback has its own try so that an error while rolling back does not replace
                // the message already stored from the first failure.
                try
                {
                    transaction.Rollback();
                }
                catch (Exception) { }
            }
            finally
            {
                comando.Connection.Close();
            }

            return result;
        }



        #endregion Insert Pick Up

        #region Update Pick Up

        /// <summary>
        /// Matches on PickupId and overwrites the other eleven columns from the object. A null
        /// Contact or AssignedUser throws before the try block and reaches the caller, while
        /// database errors and an id with no row both give false.
        /// </summary>
        public bool UpdateRecoleccion(Pickup recoleccion)
        {
            bool result = false;

            MySqlCommand comando = new MySqlCommand("UPDATE Pickups SET SenderId=@SenderId,NumberOfPackages=@NumberOfPackages,TotalWeight=@TotalWeight,PickupDate=@PickupDate,StartTime=@StartTime,EndTime=@EndTime,Notes=@Notes,AssignedUser=@AssignedUser,ActualPickupTime=@ActualPickupTime,CourierNotes=@CourierNotes,Status=@Status WHERE PickupId=@PickupId");

            comando.Parameters.AddWithValue("@PickupId", recoleccion.PickupId);
            comando.Parameters.AddWithValue("@SenderId", recoleccion.Contact.Id);
            comando.Parameters.AddWithValue("@NumberOfPackages", recoleccion.NumberOfPackages);
            comando.Parameters.AddWithValue("@TotalWeight", recoleccion.TotalWeight);
            comando.Parameters.AddWithValue("@PickupDate", recoleccion.PickupDate);
            comando.Parameters.AddWithValue("@StartTime", recoleccion.StartTime);
            comando.Parameters.AddWithValue("@EndTime", recoleccion.EndTime);
            comando.Parameters.AddWithValue("@Notes", recoleccion.Notes);
            comando.Parameters.AddWithValue("@AssignedUser", recoleccion.AssignedUser.UserName);
            comando.Parameters.AddWithValue("@ActualPickupTime", recoleccion.ActualPickupTime);
            comando.Parameters.AddWithValue("@CourierNotes", recoleccion.CourierNotes);
            comando.Parameters.AddWithValue("@Status", recoleccion.Status);

            comando.Connection = CtrlBase.GetConnection();

            try
            {
                comando.Connection.Open();
                result = comando.ExecuteNonQuery() == 1;
            }
            catch (System.Exception)
            {
            }
            finally
            {
                comando.Connection.Close();
            }
            return result;
        }

        #endregion Update Pick Up

        #region Get Pick Ups List

        public List<Pickup> GetRecolecciones()
        {
            List<Pickup> recoleccionesList = new List<Pickup>();
            // SELECT * ties the reads below to the table's physical column order: ordinals 0 to 11
            // assume PickupId, SenderId, NumberOfPackages and the rest in the order of the
            // insert's column list.
            MySqlCommand comando = new MySqlCommand("SELECT * FROM Pickups");
            comando.Connection = CtrlBase.GetConnection();

            // There is no catch here, so a query or read error reaches the caller and the partly
            // built list is lost; finally still closes the connection.
            try
            {
                comando.Connection.Open();
                using (MySqlDataReader reader = comando.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        Pickup temp = new Pickup();
                        temp.PickupId = reader.GetInt32(0);
                        // Contact and AssignedUser are written through rather than assigned, so
                        // this relies on a new Pickup already holding both objects.
                        temp.Contact.Id = reader.GetInt64(1);
                        temp.NumberOfPackages = reader.GetInt32(2);
                        temp.TotalWeight = reader.GetDecimal(3);
                        temp.PickupDate = reader.GetDateTime(4);
                        // += adds the TIME column's value to whatever StartTime a new Pickup
                        // starts with rather than replacing it; the same holds for EndTime and
                        // ActualPickupTime.
                        temp.StartTime += reader.GetTimeSpan(5);
                        temp.EndTime += reader.GetTimeSpan(6);
                        // A NULL in any text column makes GetString throw, and the error goes on
                        // to the caller.
                        temp.Notes = reader.GetString(7);
                        temp.AssignedUser.UserName = reader.GetString(8);
                        temp.ActualPickupTime += reader.GetTimeSpan(9);
                        temp.CourierNotes = reader.GetString(10);
                        temp.Status = reader.GetInt32(11);

                        recoleccionesList.Add(temp);
                    }
                }
            }
            finally
            {
                comando.Connection.Close();
            }
            return recoleccionesList;
        }

        #endregion Get Pick Ups List

        #region Get Pick Ups By Branch

        /// <summary>
        /// Returns the pickups whose assigned user is an employee of the given office and whose
        /// PickupDate lies between the two dates, both bounds included. The inner joins drop any
        /// pickup whose AssignedUser matches no user, whose user has no matching employee, or whose
        /// SenderId has no sender row.
        /// </summary>
        public List<Pickup> GetRecoleccionesBySucursal(int officeId, DateTime startPickupDate, DateTime endPickupDate)
        {
            List<Pickup> recoleccionesList = new List<Pickup>();
            MySqlCommand comando = new MySqlCommand("SELECT R.PickupId, R.SenderId, R.NumberOfPackages, R.TotalWeight, R.PickupDate, R.StartTime, R.EndTime, R.Notes, R.AssignedUser, R.ActualPickupTime, R.CourierNotes, R.Status, C.ContactName, C.Company, C.GovernmentId, C.TaxpayerId, C.StreetLine1, C.StreetLine2, C.ZipCode, C.City, C.County, C.State, C.Country, C.Phone1, C.Ext1, C.Phone2, C.Ext2, C.MobilePhone, C.Email, C.Notes, C.Enabled FROM pickups R, users U, employees EMP, senders C WHERE R.AssignedUser = U.UserName AND U.EmployeeId = EMP.EmployeeId AND C.SenderId = R.SenderId AND EMP.OfficeId = @OfficeId AND PickupDate >= @StartPickupDate AND PickupDate <= @EndPickupDate");
            comando.Parameters.AddWithValue("@OfficeId", officeId);
            comando.Parameters.AddWithValue("@StartPickupDate", startPickupDate);
            comando.Parameters.AddWithValue("@EndPickupDate", endPickupDate);
            comando.Connection = CtrlBase.GetConnection();

            try
            {
                comando.Connection.Open();
                using (MySqlDataReader reader = comando.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        Pickup temp = new Pickup();
                        // Ordinals 0 to 11 follow the explicit R. select list, which repeats the
                        // Pickups column order, so this mapping matches the other readers.
                        temp.PickupId = reader.GetInt32(0);
                        temp.Contact.Id = reader.GetInt64(1);
                        temp.NumberOfPackages = reader.GetInt32(2);
                        temp.TotalWeight = reader.GetDecimal(3);
                        temp.PickupDate = reader.GetDateTime(4);
                        temp.StartTime += reader.GetTimeSpan(5);
                        temp.EndTime += reader.GetTimeSpan(6);
                        temp.Notes = reader.GetString(7);
                        temp.AssignedUser.UserName = reader.GetString(8);
                        temp.ActualPickupTime += reader.GetTimeSpan(9);
                        temp.CourierNotes = reader.GetString(10);
                        temp.Status = reader.GetInt32(11);
                        // Ordinals 12 to 30 come from the senders table and fill the Contact whose
                        // Id was set from SenderId above; a NULL in any of these text columns
                        // makes GetString throw, and the error reaches the caller.
                        temp.Contact.ContactName = reader.GetString(12);
                        temp.Contact.Company = reader.GetString(13);
                        temp.Contact.GovernmentId = reader.GetString(14);
                        temp.Contact.TaxpayerId = reader.GetString(15);
                        temp.Contact.StreetLine1 = reader.GetString(16);
                        temp.Contact.StreetLine2 = reader.GetString(17);
                        temp.Contact.ZipCode = reader.GetString(18);
                        temp.Contact.City = reader.GetString(19);
                        temp.Contact.County = reader.GetString(20);
                        temp.Contact.State = reader.GetString(21);
                        temp.Contact.Country = reader.GetString(22);
                        temp.Contact.Phone1 = reader.GetString(23);
                        temp.Contact.Ext1 = reader.GetString(24);
                        temp.Contact.Phone2 = reader.GetString(25);
                        temp.Contact.Ext2 = reader.GetString(26);
                        temp.Contact.MobilePhone = reader.GetString(27);
                        temp.Contact.Email = reader.GetString(28);
                        temp.Contact.Notes = reader.GetString(29);
                        temp.Contact.Enabled = reader.GetBoolean(30);

                        recoleccionesList.Add(temp);
                    }
                }
            }
            finally
            {
                comando.Connection.Close();
            }
            return recoleccionesList;
        }


        #endregion Get Pick Ups By Branch

        #region Get Pick Ups By Id

        /// <summary>
        /// Never returns null. A missing id yields a new Pickup with default values, so a PickupId
        /// of 0 signals that nothing was found; a failed query goes on to the caller.
        /// </summary>
        public Pickup GetRecoleccionById(int idRecoleccion)
        {
            Pickup temp = new Pickup();
            MySqlCommand comando = new MySqlCommand("SELECT * FROM Pickups WHERE PickupId=@PickupId");
            comando.Connection = CtrlBase.GetConnection();
            comando.Parameters.AddWithValue("@PickupId", idRecoleccion);

            try
            {
                comando.Connection.Open();
                using (MySqlDataReader reader = comando.ExecuteReader())
                {
                    // Each row read overwrites temp, so if more than one row matched, the values
                    // of the last one would be returned.
                    while (reader.Read())
                    {
                        temp.PickupId = reader.GetInt32(0);
                        temp.Contact.Id = reader.GetInt64(1);
                        temp.NumberOfPackages = reader.GetInt32(2);
                        temp.TotalWeight = reader.GetDecimal(3);
                        temp.PickupDate = reader.GetDateTime(4);
                        temp.StartTime += reader.GetTimeSpan(5);
                        temp.EndTime += reader.GetTimeSpan(6);
                        temp.Notes = reader.GetString(7);
                        temp.AssignedUser.UserName = reader.GetString(8);
                        temp.ActualPickupTime += reader.GetTimeSpan(9);
                        temp.CourierNotes = reader.GetString(10);
                        temp.Status = reader.GetInt32(11);
                    }
                }
            }
            finally
            {
                comando.Connection.Close();
            }
            return temp;
        }

        #endregion Get Pick Ups By Id
    }
}
