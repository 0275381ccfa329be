/*
 * Reads and writes rows of the Carriers table as Carrier objects through MySQL commands. Each
 * method builds its own parameterized command, takes a fresh connection from
 * CtrlBase.GetConnection, opens it, runs one statement and closes it in a finally block, so no
 * connection or state is kept between calls. Database errors are not passed to the caller: every
 * exception is caught, and the method returns false, the rows read so far, or a Carrier with
 * default values. Writes report success only when exactly one row is affected.
 */
using System.Collections.Generic;
using DrariLix.Models;
using MySql.Data.MySqlClient;

namespace DrariLix.DAL
{
    /// <summary>
    /// Transport Services to external sender/receivers
    /// </summary>
    public class CtrlCarrier
    {
        #region Insert Carrier

        /// <summary>
        /// CarrierId is left out of the column list, so the database supplies the key; the new id
        /// is not read back, and the passed Carrier keeps whatever CarrierId it already had.
        /// </summary>
        public bool InsertProveedor(Carrier proveedor)
        {
            bool result = false;

            MySqlCommand comando = new MySqlCommand("INSERT INTO Carriers (CarrierName,CarrierTaxpayerId,ContactName,Phone,Ext,WebPage,Email,Enabled) VALUES (@CarrierName,@CarrierTaxpayerId,@ContactName,@Phone,@Ext,@WebPage,@Email,@Enabled)");
            comando.Parameters.AddWithValue("@CarrierName", proveedor.CarrierName);
            comando.Parameters.AddWithValue("@CarrierTaxpayerId", proveedor.CarrierTaxpayerId);
            comando.Parameters.AddWithValue("@ContactName", proveedor.ContactName);
            comando.Parameters.AddWithValue("@Phone", proveedor.Phone);
            comando.Parameters.AddWithValue("@Ext", proveedor.Ext);
            comando.Parameters.AddWithValue("@WebPage", proveedor.WebPage);
            comando.Parameters.AddWithValue("@Email", proveedor.Email);
            comando.Parameters.AddWithValue("@Enabled", proveedor.Enabled);

            comando.Connection = CtrlBase.GetConnection();

            try
            {
                comando.Connection.Open();
                // Success means exactly one affected row; any thrown error, including a failure to
                // open the connection, leaves result at false, so the caller cannot tell a failure
                // from a rejected insert.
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

        #endregion Insert Carrier

        #region "Update Carrier"

        /// <summary>
        /// Matches on CarrierId and overwrites every other column from the object; an id with no
        /// row affects zero rows and returns false, the same answer a database error gives.
        /// </summary>
        public bool UpdateProveedor(Carrier proveedor)
        {
            bool result = false;

            MySqlCommand comando = new MySqlCommand("UPDATE Carriers SET CarrierName=@CarrierName,CarrierTaxpayerId=@CarrierTaxpayerId,ContactName=@ContactName,Phone=@Phone,Ext=@Ext,WebPage=@WebPage,Email=@Email,Enabled=@Enabled WHERE CarrierId=@CarrierId");

            comando.Parameters.AddWithValue("@CarrierId", proveedor.CarrierId);
            comando.Parameters.AddWithValue("@CarrierName", proveedor.CarrierName);
            comando.Parameters.AddWithValue("@CarrierTaxpayerId", proveedor.CarrierTaxpayerId);
            comando.Parameters.AddWithValue("@ContactName", proveedor.ContactName);
            comando.Parameters.AddWithValue("@Phone", proveedor.Phone);
            comando.Parameters.AddWithValue("@Ext", proveedor.Ext);
            comando.Parameters.AddWithValue("@WebPage", proveedor.WebPage);
            comando.Parameters.AddWithValue("@Email", proveedor.Email);
            comando.Parameters.AddWithValue("@Enabled", proveedor.Enabled);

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

        #endregion "Update Carrier"

        #region Get Carriers

        public List<Carrier> GetProveedores()
        {
            List<Carrier> proveedorList = new List<Carrier>();
            // Columns are read by position below, so the order in this select list must match the
            // ordinals 0 to 8 used in the loop.
            MySqlCommand comando = new MySqlCommand("SELECT CarrierId, CarrierName, CarrierTaxpayerId, ContactName, Phone, Ext, WebPage, Email, Enabled FROM Carriers");
            comando.Connection = CtrlBase.GetConnection();

            try
            {
                comando.Connection.Open();

                using (MySqlDataReader reader = comando.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        Carrier temp = new Carrier();
                        temp.CarrierId = reader.GetInt32(0);
                        // GetString and GetBoolean throw on a NULL column; the catch below then
                        // ends the read, and the returned list holds only the carriers read before
                        // that row.
                        temp.CarrierName = reader.GetString(1);
                        temp.CarrierTaxpayerId = reader.GetString(2);
                        temp.ContactName = reader.GetString(3);
                        temp.Phone = reader.GetString(4);
                        temp.Ext = reader.GetString(5);
                        temp.WebPage = reader.GetString(6);
                        temp.Email = reader.GetString(7);
                        temp.Enabled = reader.GetBoolean(8);

                        proveedorList.Add(temp);
                    }
                }
            }
            catch (System.Exception)
            {
            }
            finally
            {
                comando.Connection.Close();
            }
            return proveedorList;
        }

        #endregion Get Carriers

        #region Get Carriers by ID

        /// <summary>
        /// Never returns null: when no row has this id, or the query fails, the caller gets a new
        /// Carrier with whatever default values it starts with, so callers must check its fields
        /// rather than test for null.
        /// </summary>
        public Carrier GetCarrierByCarrierId(int carrierId)
        {
            Carrier temp = new Carrier();
            MySqlCommand comando = new MySqlCommand("SELECT CarrierId, CarrierName, CarrierTaxpayerId, ContactName, Phone, Ext, WebPage, Email, Enabled FROM Carriers WHERE CarrierId=@CarrierId");
            comando.Parameters.AddWithValue("@CarrierId", carrierId);
            comando.Connection = CtrlBase.GetConnection();

            try
            {
                comando.Connection.Open();

                using (MySqlDataReader reader = comando.ExecuteReader())
                {
                    // The loop overwrites temp on every row, so if more than one row matched, the
                    // values of the last one read would be returned.
                    while (reader.Read())
                    {
                        temp.CarrierId = reader.GetInt32(0);
                        temp.CarrierName = reader.GetString(1);
                        temp.CarrierTaxpayerId = reader.GetString(2);
                        temp.ContactName = reader.GetString(3);
                        temp.Phone = reader.GetString(4);
                        temp.Ext = reader.GetString(5);
                        temp.WebPage = reader.GetString(6);
                        temp.Email = reader.GetString(7);
                        temp.Enabled = reader.GetBoolean(8);
                    }
                }
            }
            catch (System.Exception)
            {
            }
            finally
            {
                comando.Connection.Close();
            }
            return temp;
        }

        #endregion Get Carriers by ID
    }
}
