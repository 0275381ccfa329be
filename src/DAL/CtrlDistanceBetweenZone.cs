/*
 * Looks up the stored distance between an origin zone and a destination zone for one carrier,
 * using a connection from CtrlBase that is opened for the single query and closed afterwards.
 */
using DrariLix.Models;
using DrariLix.Utilities;
using MySql.Data.MySqlClient;
using System;

namespace DrariLix.DAL
{
    public class CtrlDistanceBetweenZone
    {
        public int GetDistanceBetweenZones(Carrier carrier, string originZone, string destinationZone)
        {
            // Stays 0 when no row matches or when any exception is thrown, so a caller cannot tell
            // a missing zone pair from a real distance of 0.
            int distance = 0;
            MySqlCommand comm = new MySqlCommand("SELECT Distance FROM distancebetweenzones WHERE CarrierId = @CarrierId AND OriginZone = @OriginZone AND DestinationZone = @DestinationZone");
            comm.Connection = CtrlBase.GetConnection();

            comm.Parameters.AddWithValue("@CarrierId", carrier.CarrierId);
            comm.Parameters.AddWithValue("@OriginZone", originZone);
            comm.Parameters.AddWithValue("@DestinationZone", destinationZone);

            try
            {
                comm.Connection.Open();

                MySqlDataReader dr = comm.ExecuteReader();
                // If several rows match, each one overwrites distance, so the last row read is the
                // one returned.
                while (dr.Read())
                {
                    distance = dr.GetInt32(0);
                }
            }
            catch (Exception ex)
            { }
            finally
            {
                comm.Connection.Close();
            }

            return distance;
        }
    }
}
