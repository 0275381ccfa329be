/*
 * Inserts, updates and reads offices (a name and an address) in the Offices table. Each call opens
 * its own connection from CtrlBase.GetConnection and closes it in finally. Errors are caught and
 * dropped, so writes return false and reads return a shorter list or a default Office.
 */
using System;
using System.Collections.Generic;
using System.Text;
using MySql.Data.MySqlClient;
using DrariLix.Models;

namespace DrariLix.DAL
{
    public class CtrlOffice
    {
        /// <summary>
        /// Returns true only when one row is inserted. OfficeId is not sent, and any generated id
        /// is not read back onto office.
        /// </summary>
        public bool InsertSucursal(Office office)
        {
            bool b = false;
            var cmd = new MySqlCommand("INSERT INTO Offices (OfficeName,Address) VALUES (@OfficeName,@Address)");
            cmd.Parameters.AddWithValue("@OfficeName", office.OfficeName);
            cmd.Parameters.AddWithValue("@Address", office.Address);
            cmd.Connection = CtrlBase.GetConnection();
            try
            {
                cmd.Connection.Open();
                b = (cmd.ExecuteNonQuery() == 1);
            }
            catch (Exception) { }
            finally
            {
                cmd.Connection.Close();
            }
            return b;
        }

        /// <summary>
        /// The update matches on office.OfficeId. An id with no row gives zero affected rows and a
        /// false result.
        /// </summary>
        public bool UpdateSucursal(Office office)
        {
            bool b = false;
            var cmd = new MySqlCommand("UPDATE Offices SET OfficeName=@OfficeName,Address=@Address WHERE OfficeId=@OfficeId");
            cmd.Parameters.AddWithValue("@OfficeId", office.OfficeId);
            cmd.Parameters.AddWithValue("@OfficeName", office.OfficeName);
            cmd.Parameters.AddWithValue("@Address", office.Address);
            cmd.Connection = CtrlBase.GetConnection();
            try
            {
                cmd.Connection.Open();
                b = (cmd.ExecuteNonQuery() == 1);
            }
            catch (Exception) { }
            finally
            {
                cmd.Connection.Close();
            }
            return b;
        }

        public List<Office> GetSucursales()
        {
            List<Office> offices = new List<Office>();
            // With SELECT *, the ordinals below depend on table column order: 0 is OfficeId, 1 is
            // OfficeName and 2 is Address. A reordered or inserted column breaks this mapping.
            var query = "SELECT * FROM Offices";

            var cmd = new MySqlCommand(query);
            cmd.Connection = CtrlBase.GetConnection();
            try
            {
                cmd.Connection.Open();
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        Office Office = new Office();
                        Office.OfficeId = reader.GetInt32(0);
                        Office.OfficeName = reader.GetString(1);
                        Office.Address = reader.GetString(2);

                        offices.Add(Office);
                    }
                }
            }
            catch (Exception) { }
            finally
            {
                cmd.Connection.Close();
            }
            return offices;
        }

        /// <summary>
        /// A new Office is returned even when officeId matches nothing, so a miss appears as an
        /// object with default fields rather than null.
        /// </summary>
        public Office GetSucursalByIdSucursal(int officeId)
        {
            Office office = new Office();

            var cmd = new MySqlCommand("SELECT * FROM Offices WHERE OfficeId=@OfficeId");
            cmd.Parameters.AddWithValue("@OfficeId", officeId);
            cmd.Connection = CtrlBase.GetConnection();
            try
            {
                cmd.Connection.Open();
                using (var reader = cmd.ExecuteReader())
                {
                    // If more than one row came back, each would overwrite the previous one and
                    // the last would be returned.
                    while (reader.Read())
                    {
                        office.OfficeId = reader.GetInt32(0);
                        office.OfficeName = reader.GetString(1);
                        office.Address = reader.GetString(2);
                    }
                }
            }
            catch (Exception) { }
            finally
            {
                cmd.Connection.Close();
            }

            return office;

        }
    }
}
