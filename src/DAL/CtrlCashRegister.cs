/*
 * Records and reads cash-register movements in the CashRegisters MySQL table, taking a connection
 * from CtrlBase.GetConnection for each call and closing it in a finally. Transaction types are
 * stored as the enum's description text through GlobalUtility and turned back into
 * CashRegisterTransactionType on read. Reads fill the models by column position, so each SELECT
 * list and its ordinals must stay in step. Each method catches and drops exceptions raised inside
 * its try: the insert then reports false, and the reads return a default model or the rows read
 * before the failure.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;
using DrariLix.Utilities;
using DrariLix.Models;


namespace DrariLix.DAL
{
    public class CtrlCashRegister
    {
        /// <summary>
        /// Returns true only when exactly one row was inserted; a database error gives false
        /// instead of an exception.
        /// </summary>
        public bool InsertCashRegister(CashRegister cashRegister)
        {
            bool success = false;
            MySqlCommand cmd = new MySqlCommand(
                "INSERT INTO CashRegisters (Location,Date,Amount,Currency,TaxRate,TransactionType,Notes,CreatedByUserName) VALUES ( @Location,@Date,@Amount,@Currency,@TaxRate,@TransactionType,@Notes,@CreatedByUserName)");
            cmd.Parameters.AddWithValue("@Location", cashRegister.Location);
            cmd.Parameters.AddWithValue("@Date", cashRegister.Date);
            // TransactionMoney and CreatedByUser are read here, before the try, so a null in
            // either throws to the caller instead of returning false.
            cmd.Parameters.AddWithValue("@Amount", cashRegister.TransactionMoney.Amount);
            cmd.Parameters.AddWithValue("@Currency", cashRegister.TransactionMoney.Currency);
            cmd.Parameters.AddWithValue("@TaxRate", cashRegister.TaxRate);
            // The description text is stored, not the numeric enum value, so the reads below must
            // convert it back with GetEnumValueFromDescription.
            cmd.Parameters.AddWithValue("@TransactionType", GlobalUtility.GetEnumDescriptionFromValue(cashRegister.TransactionType));
            cmd.Parameters.AddWithValue("@Notes", cashRegister.Notes);
            cmd.Parameters.AddWithValue("@CreatedByUserName", cashRegister.CreatedByUser.UserName);
            cmd.Connection = CtrlBase.GetConnection();
            try
            {
                cmd.Connection.Open();
                success = (cmd.ExecuteNonQuery() == 1);
            }
            catch (Exception)
            {
            }
            finally
            {
                cmd.Connection.Close();
            }
            return success;
        }

        /// <summary>
        /// Only CLOSE_CASH_REGISTER rows are considered, and the one with the latest Date is
        /// returned. With no match or on an error, the new CashRegister comes back with its default
        /// field values, not null.
        /// </summary>
        public CashRegister GetLastCashRegisterByLocation(string location)
        {
            CashRegister cashRegister = new CashRegister();
            MySqlCommand cmd = new MySqlCommand("SELECT CashRegistersId,Location,Date,Amount,Currency,TaxRate,TransactionType,Notes,CreatedByUserName FROM CashRegisters WHERE Location=@Location AND TransactionType=@TransactionType ORDER BY Date DESC LIMIT 1");
            cmd.Parameters.AddWithValue("@Location", location);
            cmd.Parameters.AddWithValue("@TransactionType", GlobalUtility.GetEnumDescriptionFromValue(CashRegisterTransactionType.CLOSE_CASH_REGISTER));
            cmd.Connection = CtrlBase.GetConnection();
            try
            {
                cmd.Connection.Open();
                MySqlDataReader dr = cmd.ExecuteReader();
                // LIMIT 1 makes this loop run at most once.
                while (dr.Read())
                {
                    cashRegister.CashRegistersId = dr.GetInt64(0);
                    cashRegister.Location = dr.GetString(1);
                    cashRegister.Date = dr.GetDateTime(2);
                    cashRegister.TransactionMoney.Amount = dr.GetDecimal(3);
                    cashRegister.TransactionMoney.Currency = dr.GetString(4);
                    cashRegister.TaxRate = dr.GetDecimal(5);
                    cashRegister.TransactionType = GlobalUtility.GetEnumValueFromDescription<CashRegisterTransactionType>(dr.GetString(6));
                    cashRegister.Notes = dr.GetString(7);
                    cashRegister.CreatedByUser.UserName = dr.GetString(8);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                cmd.Connection.Close();
            }
            return cashRegister;
        }

        /// <summary>
        /// Returns every row for the location with a Date strictly after the given one, newest
        /// first. Passing the Date of the close returned by GetLastCashRegisterByLocation, say
        /// 18:00, gives the movements after 18:00, and the strict &gt; leaves that close row out.
        /// If a read fails partway, the rows added before the failure are still returned.
        /// </summary>
        public List<CashRegister> GetMovementsCashRegisterByLocationAndDate(string location, DateTime date)
        {
            List<CashRegister> lista = new List<CashRegister>();
            MySqlCommand cmd = new MySqlCommand("SELECT CashRegistersId,Location,Date,Amount,Currency,TaxRate,TransactionType,Notes,CreatedByUserName FROM CashRegisters WHERE Location=@Location AND Date > @Date ORDER BY Date DESC");
            cmd.Parameters.AddWithValue("@Location", location);
            cmd.Parameters.AddWithValue("@Date", date);
            cmd.Connection = CtrlBase.GetConnection();
            try
            {
                cmd.Connection.Open();
                MySqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    // A new object is created for each row, so the list entries never share one
                    // instance.
                    CashRegister cashRegister = new CashRegister();
                    cashRegister.CashRegistersId = dr.GetInt64(0);
                    cashRegister.Location = dr.GetString(1);
                    cashRegister.Date = dr.GetDateTime(2);
                    cashRegister.TransactionMoney.Amount = dr.GetDecimal(3);
                    cashRegister.TransactionMoney.Currency = dr.GetString(4);
                    cashRegister.TaxRate = dr.GetDecimal(5);
                    cashRegister.TransactionType = GlobalUtility.GetEnumValueFromDescription<CashRegisterTransactionType>(dr.GetString(6));
                    cashRegister.Notes = dr.GetString(7);
                    cashRegister.CreatedByUser.UserName = dr.GetString(8);
                    lista.Add(cashRegister);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                cmd.Connection.Close();
            }
            return lista;
        }
    }
}
