/*
 * Stores and reads the package size presets of corporate accounts in OrdinaryDimensions: weight,
 * length, height, width, a unit, a description and an IsDefault flag. Each method opens a
 * connection from CtrlBase.GetConnection and runs one parameterized command. Readers sit in a
 * using block, so the reader is disposed before finally closes the connection. Errors are
 * swallowed and yield false, an empty or partial list, or an unfilled object. The owning account
 * is carried as a nested CorporateAccount, of which only CorporateAccountId is written or read.
 * Readers map SELECT * by position, OrdinaryDimensionId first, then the columns in insert order.
 */
using DrariLix.Models;
using DrariLix.Utilities;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;

namespace DrariLix.DAL
{
    public class CtrlOrdinaryDimension
    {

        /// <summary>
        /// CorporateAccount.CorporateAccountId is read before the try, so a dimension without a
        /// CorporateAccount throws to the caller instead of returning false. The model's
        /// Description goes into the column named Descripcion. IsDefault is written exactly as
        /// given, and other rows of the same account are left alone.
        /// </summary>
        public bool InsertCatDimensionesPaquete(OrdinaryDimension ordinaryDimension)
        {

            bool insertado = false;

            MySqlCommand comando = new MySqlCommand("INSERT INTO OrdinaryDimensions (CorporateAccountId,Weight,Length,Height,Width,Unit,Descripcion,IsDefault) VALUES (@CorporateAccountId,@Weight,@Length,@Height,@Width,@Unit,@Descripcion,@IsDefault)");
            comando.Parameters.AddWithValue("@CorporateAccountId", ordinaryDimension.CorporateAccount.CorporateAccountId);
            comando.Parameters.AddWithValue("@Weight", ordinaryDimension.Weight);
            comando.Parameters.AddWithValue("@Length", ordinaryDimension.Length);
            comando.Parameters.AddWithValue("@Height", ordinaryDimension.Height);
            comando.Parameters.AddWithValue("@Width", ordinaryDimension.Width);
            comando.Parameters.AddWithValue("@Unit", ordinaryDimension.Unit);
            comando.Parameters.AddWithValue("@Descripcion", ordinaryDimension.Description);
            comando.Parameters.AddWithValue("@IsDefault", ordinaryDimension.IsDefault);
            comando.Connection = CtrlBase.GetConnection();

            try
            {
                comando.Connection.Open();
                insertado = (comando.ExecuteNonQuery() == 1);
            }
            catch (Exception ex)
            {
            }
            finally
            {
                comando.Connection.Close();
            }
            return insertado;
        }

        /// <summary>
        /// Overwrites every column of the row matched by OrdinaryDimensionId, including which
        /// account owns it. Returns true only for exactly one affected row.
        /// </summary>
        public bool UpdateCatDimensionesPaquete(OrdinaryDimension ordinaryDimension)
        {
            bool actualizado = false;

            MySqlCommand comando = new MySqlCommand("UPDATE OrdinaryDimensions SET CorporateAccountId=@CorporateAccountId,Weight=@Weight,Length=@Length,Height=@Height,Width=@Width,Unit=@Unit,Descripcion=@Descripcion,IsDefault=@IsDefault WHERE OrdinaryDimensionId=@OrdinaryDimensionId");
            comando.Parameters.AddWithValue("@OrdinaryDimensionId", ordinaryDimension.OrdinaryDimensionId);
            comando.Parameters.AddWithValue("@CorporateAccountId", ordinaryDimension.CorporateAccount.CorporateAccountId);
            comando.Parameters.AddWithValue("@Weight", ordinaryDimension.Weight);
            comando.Parameters.AddWithValue("@Length", ordinaryDimension.Length);
            comando.Parameters.AddWithValue("@Height", ordinaryDimension.Height);
            comando.Parameters.AddWithValue("@Width", ordinaryDimension.Width);
            comando.Parameters.AddWithValue("@Unit", ordinaryDimension.Unit);
            comando.Parameters.AddWithValue("@Descripcion", ordinaryDimension.Description);
            comando.Parameters.AddWithValue("@IsDefault", ordinaryDimension.IsDefault);
            comando.Connection = CtrlBase.GetConnection();

            try
            {
                comando.Connection.Open();
                actualizado = (comando.ExecuteNonQuery() == 1);
            }
            catch (Exception ex)
            {
            }
            finally
            {
                comando.Connection.Close();
            }
            return actualizado;
        }

        /// <summary>
        /// Returns the presets of every account in one list, one object per row.
        /// </summary>
        public List<OrdinaryDimension> GetCatDimensionesPaquetes()
        {
            List<OrdinaryDimension> lista = new List<OrdinaryDimension>();

            MySqlCommand comando = new MySqlCommand("SELECT * FROM OrdinaryDimensions");
            comando.Connection = CtrlBase.GetConnection();

            try
            {
                comando.Connection.Open();
                using (MySqlDataReader reader = comando.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        OrdinaryDimension nuevoObeto = new OrdinaryDimension();
                        // Ids are read with GetInt64 and the four measures with GetInt32. A column
                        // that does not read as those types throws, and the list stops at the rows
                        // already added.
                        nuevoObeto.OrdinaryDimensionId = reader.GetInt64(0);
                        // Writes into the nested CorporateAccount, so a new OrdinaryDimension must
                        // already hold one. Only its id is filled.
                        nuevoObeto.CorporateAccount.CorporateAccountId = reader.GetInt64(1);
                        nuevoObeto.Weight = reader.GetInt32(2);
                        nuevoObeto.Length = reader.GetInt32(3);
                        nuevoObeto.Height = reader.GetInt32(4);
                        nuevoObeto.Width = reader.GetInt32(5);
                        nuevoObeto.Unit = reader.GetString(6);
                        nuevoObeto.Description = reader.GetString(7);
                        nuevoObeto.IsDefault = reader.GetBoolean(8);

                        lista.Add(nuevoObeto);
                    }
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
        /// Same mapping as the full list, filtered to one account. An account with no presets, or a
        /// failed query, gives an empty list.
        /// </summary>
        public List<OrdinaryDimension> GetCatDimensionesPaquetesByClienteCorp(long corporateAccountId)
        {
            List<OrdinaryDimension> lista = new List<OrdinaryDimension>();

            MySqlCommand comando = new MySqlCommand("SELECT * FROM OrdinaryDimensions WHERE CorporateAccountId=@CorporateAccountId");
            comando.Parameters.AddWithValue("@CorporateAccountId", corporateAccountId);
            comando.Connection = CtrlBase.GetConnection();

            try
            {
                comando.Connection.Open();
                using (MySqlDataReader reader = comando.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        OrdinaryDimension nuevoObeto = new OrdinaryDimension();
                        nuevoObeto.OrdinaryDimensionId = reader.GetInt64(0);
                        nuevoObeto.CorporateAccount.CorporateAccountId = reader.GetInt64(1);
                        nuevoObeto.Weight = reader.GetInt32(2);
                        nuevoObeto.Length = reader.GetInt32(3);
                        nuevoObeto.Height = reader.GetInt32(4);
                        nuevoObeto.Width = reader.GetInt32(5);
                        nuevoObeto.Unit = reader.GetString(6);
                        nuevoObeto.Description = reader.GetString(7);
                        nuevoObeto.IsDefault = reader.GetBoolean(8);

                        lista.Add(nuevoObeto);
                    }
                }
            }
            catch (Exception ex)
            {
            }
            finally
            {
                comando.Connection.Close();
            }
            return lista;
        }

        /// <summary>
        /// Returns the preset of the account that is flagged IsDefault. If several rows are
        /// flagged, the loop keeps the last one read. If none is, or the query fails, the fresh
        /// object comes back as its constructor left it, so check OrdinaryDimensionId before using
        /// it.
        /// </summary>
        public OrdinaryDimension GetDimensionPorDefectoByClienteCorp(long corporateAccountId)
        {
            OrdinaryDimension nuevoObeto = new OrdinaryDimension();

            MySqlCommand comando = new MySqlCommand("SELECT * FROM OrdinaryDimensions WHERE CorporateAccountId=@CorporateAccountId AND IsDefault=true");
            comando.Parameters.AddWithValue("@CorporateAccountId", corporateAccountId);
            comando.Connection = CtrlBase.GetConnection();

            try
            {
                comando.Connection.Open();
                using (MySqlDataReader reader = comando.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        nuevoObeto.OrdinaryDimensionId = reader.GetInt64(0);
                        nuevoObeto.CorporateAccount.CorporateAccountId = reader.GetInt64(1);
                        nuevoObeto.Weight = reader.GetInt32(2);
                        nuevoObeto.Length = reader.GetInt32(3);
                        nuevoObeto.Height = reader.GetInt32(4);
                        nuevoObeto.Width = reader.GetInt32(5);
                        nuevoObeto.Unit = reader.GetString(6);
                        nuevoObeto.Description = reader.GetString(7);
                        nuevoObeto.IsDefault = reader.GetBoolean(8);
                    }
                }
            }
            catch (Exception ex)
            {
            }
            finally
            {
                // By this point the using block has already disposed the reader, so the connection
                // closes with no reader still open on it.
                comando.Connection.Close();
            }
            return nuevoObeto;
        }

    }
}
