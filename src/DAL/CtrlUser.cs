/*
 * Reads and writes user accounts, joined to their employee and office records, in a MySQL
 * database. Each method builds its own command, opens a connection from CtrlBase.GetConnection,
 * and closes it in a finally block, so calls share no connection state. Lookups map the columns of
 * a three-table join onto a User and its nested Empleado and Office objects by ordinal position.
 * Writes that touch both the Employees and Users tables run in one transaction and roll back when
 * a step affects anything other than exactly one row. Most methods turn exceptions into null or
 * false instead of letting them escape.
 */
using System;
using System.Collections.Generic;
using DrariLix.Models;

namespace DrariLix.DAL
{
	public class CtrlUser
	{
		/// <summary>
		/// Returns the user whose name and password both match, or null when no row matches or any
		/// database error occurs. The password is compared exactly as passed in, inside the WHERE
		/// clause. Ordinals 0 to 12 follow the SELECT column order, so reordering that list means
		/// changing every index below.
		/// </summary>
		public User AutenticarUsuario(string userName, string password)
		{
			User user = null;
			MySql.Data.MySqlClient.MySqlCommand mySqlCommand = new MySql.Data.MySqlClient.MySqlCommand(@"SELECT U.UserName, U.Password, U.Role, U.Enabled, E.EmployeeId, E.Name, E.PaternalSurname, E.MaternalSurname, E.Enabled, S.OfficeId, S.OfficeName, S.Address, S.Enabled FROM Users U, Employees E, offices S WHERE U.EmployeeId = E.EmployeeId AND E.OfficeId = S.OfficeId AND U.UserName=@UserName AND U.Password=@Password");
			mySqlCommand.Parameters.AddWithValue("@UserName", userName);
			mySqlCommand.Parameters.AddWithValue("@Password", password);
			mySqlCommand.Connection = CtrlBase.GetConnection();
			try
			{
				mySqlCommand.Connection.Open();
				using (MySql.Data.MySqlClient.MySqlDataReader mySqlDataReader = mySqlCommand.ExecuteReader())
				{
					// If several rows match, each one overwrites user, so the last row read wins.
					while (mySqlDataReader.Read())
					{
						// The nested assignments below need User to provide non-null Empleado and
						// Empleado.Office objects; otherwise the exception is caught and null is
						// returned.
						user = new User();
						user.UserName = mySqlDataReader.GetString(0);
						// The stored Password column is read into PasswordMD5, while the write
						// methods send user.Password.
						user.PasswordMD5 = mySqlDataReader.GetString(1);
						user.Role = mySqlDataReader.GetString(2);
						user.Enabled = mySqlDataReader.GetBoolean(3);
						user.Empleado.EmployeeId = mySqlDataReader.GetInt32(4);
						user.Empleado.Name = mySqlDataReader.GetString(5);
						user.Empleado.PaternalSurname = mySqlDataReader.GetString(6);
						user.Empleado.MaternalSurname = mySqlDataReader.GetString(7);
						user.Empleado.Enabled = mySqlDataReader.GetBoolean(8);
						user.Empleado.Office.OfficeId = mySqlDataReader.GetInt32(9);
						user.Empleado.Office.OfficeName = mySqlDataReader.GetString(10);
						user.Empleado.Office.Address = mySqlDataReader.GetString(11);
						user.Empleado.Office.Enabled = mySqlDataReader.GetBoolean(12);
					}
				}
			}
			catch (Exception)
			{
				// Discards any partly filled user, so callers see only null on failure.
				user = null;
			}
			finally
			{
				mySqlCommand.Connection.Close();
			}
			return user;
		}

		/// <summary>
		/// Overwrites the stored password for user.UserName with user.Password. Returns true only
		/// when exactly one row changed; an unknown user name (0 rows) or a database error gives
		/// false.
		/// </summary>
		public bool ChangePassword(User user)
		{
			bool flag = false;
			MySql.Data.MySqlClient.MySqlCommand mySqlCommand = new MySql.Data.MySqlClient.MySqlCommand(@"UPDATE Users SET Password=@Password WHERE UserName=@UserName");
			mySqlCommand.Parameters.AddWithValue("@UserName", user.UserName);
			mySqlCommand.Parameters.AddWithValue("@Password", user.Password);
			mySqlCommand.Connection = CtrlBase.GetConnection();
			try
			{
				mySqlCommand.Connection.Open();
				flag = (mySqlCommand.ExecuteNonQuery() == 1);
			}
			catch (Exception)
			{
			}
			finally
			{
				mySqlCommand.Connection.Close();
			}
			return flag;
		}

		/// <summary>
		/// Creates the employee row and then the user row that references it, in one transaction,
		/// and returns true only if both inserts succeed. The Employees insert must run first
		/// because the Users row needs its generated EmployeeId.
		/// </summary>
		public bool InsertUsuario(User user)
		{
			long num = 0;
			bool flag = false;
			MySql.Data.MySqlClient.MySqlCommand mySqlCommand = new MySql.Data.MySqlClient.MySqlCommand(@"INSERT INTO Employees (OfficeId,Name,PaternalSurname,MaternalSurname,Enabled) VALUES (@OfficeId,@Name,@PaternalSurname,@MaternalSurname,@Enabled)");
			mySqlCommand.Parameters.AddWithValue("@OfficeId", user.Empleado.Office.OfficeId);
			mySqlCommand.Parameters.AddWithValue("@Name", user.Empleado.Name);
			mySqlCommand.Parameters.AddWithValue("@PaternalSurname", user.Empleado.PaternalSurname);
			mySqlCommand.Parameters.AddWithValue("@MaternalSurname", user.Empleado.MaternalSurname);
			mySqlCommand.Parameters.AddWithValue("@Enabled", user.Empleado.Enabled);
			// LAST_INSERT_ID is tracked per connection, so this query must run on the same
			// connection as the Employees insert to read that insert's new key.
			MySql.Data.MySqlClient.MySqlCommand mySqlCommand2 = new MySql.Data.MySqlClient.MySqlCommand(@"SELECT LAST_INSERT_ID() AS EmployeeId");
			MySql.Data.MySqlClient.MySqlCommand mySqlCommand3 = new MySql.Data.MySqlClient.MySqlCommand(@"INSERT INTO Users (UserName,EmployeeId,Password,Role,Enabled) VALUES (@UserName,@EmployeeId,@Password,@Role,@Enabled)");
			mySqlCommand3.Parameters.AddWithValue("@UserName", user.UserName);
			// Added without a value and filled in once the new EmployeeId is known.
			MySql.Data.MySqlClient.MySqlParameter mySqlParameter = mySqlCommand3.Parameters.Add("@EmployeeId", MySql.Data.MySqlClient.MySqlDbType.Int32);
			mySqlCommand3.Parameters.AddWithValue("@Password", user.Password);
			mySqlCommand3.Parameters.AddWithValue("@Role", user.Role);
			mySqlCommand3.Parameters.AddWithValue("@Enabled", user.Enabled);
			MySql.Data.MySqlClient.MySqlTransaction tr = null;
			try
			{
				mySqlCommand.Connection = CtrlBase.GetConnection();
				mySqlCommand.Connection.Open();
				// All three commands share one connection, so the transaction covers both inserts
				// and the id lookup.
				mySqlCommand2.Connection = mySqlCommand.Connection;
				mySqlCommand3.Connection = mySqlCommand.Connection;
				tr = mySqlCommand.Connection.BeginTransaction();
				mySqlCommand2.Transaction = tr;
				mySqlCommand3.Transaction = tr;
				flag = (mySqlCommand.ExecuteNonQuery() == 1);
				if (!flag)
				{
					throw new Exception();
				}
				using (MySql.Data.MySqlClient.MySqlDataReader mySqlDataReader = mySqlCommand2.ExecuteReader())
				{
					if (mySqlDataReader.Read())
					{
						num = mySqlDataReader.GetInt32(0);
					}
				}
				// A zero id means no key was read, so the transaction is abandoned instead of
				// inserting a user that points at employee 0.
				if (num == 0)
				{
					throw new Exception();
				}
				mySqlParameter.Value = num;
				flag = (mySqlCommand3.ExecuteNonQuery() == 1);
				if (!flag)
				{
					throw new Exception();
				}
				tr.Commit();
				flag = true;
			}
			catch (Exception)
			{
				// Every exception lands here, including the ones thrown above for unexpected row
				// counts. If opening the connection failed, tr is still null, and the exception
				// from Rollback is swallowed by the inner catch, so the method still returns
				// false.
				flag = false;
				try
				{
					tr.Rollback();
				}
				catch (Exception)
				{
				}
			}
			finally
			{
				mySqlCommand.Connection.Close();
			}
			return flag;
		}

		/// <summary>
		/// Updates the employee fields by EmployeeId and the user fields by UserName in one
		/// transaction. Both updates must report exactly one affected row, or everything is rolled
		/// back and false is returned. The employee's office is not changed here.
		/// </summary>
		public bool UpdateUsuario(User user)
		{
			bool flag = false;
			MySql.Data.MySqlClient.MySqlCommand mySqlCommand = new MySql.Data.MySqlClient.MySqlCommand(@"UPDATE Employees SET Name=@Name,PaternalSurname=@PaternalSurname,MaternalSurname=@MaternalSurname,Enabled=@Enabled WHERE EmployeeId=@EmployeeId");
			mySqlCommand.Parameters.AddWithValue("@Name", user.Empleado.Name);
			mySqlCommand.Parameters.AddWithValue("@PaternalSurname", user.Empleado.PaternalSurname);
			mySqlCommand.Parameters.AddWithValue("@MaternalSurname", user.Empleado.MaternalSurname);
			mySqlCommand.Parameters.AddWithValue("@Enabled", user.Empleado.Enabled);
			mySqlCommand.Parameters.AddWithValue("@EmployeeId", user.Empleado.EmployeeId);
			MySql.Data.MySqlClient.MySqlCommand mySqlCommand2 = new MySql.Data.MySqlClient.MySqlCommand(@"UPDATE Users SET Password=@Password,Role=@Role,Enabled=@Enabled WHERE UserName=@UserName");
			mySqlCommand2.Parameters.AddWithValue("@Password", user.Password);
			mySqlCommand2.Parameters.AddWithValue("@Role", user.Role);
			mySqlCommand2.Parameters.AddWithValue("@Enabled", user.Enabled);
			mySqlCommand2.Parameters.AddWithValue("@UserName", user.UserName);
			MySql.Data.MySqlClient.MySqlTransaction tr = null;
			try
			{
				mySqlCommand.Connection = CtrlBase.GetConnection();
				mySqlCommand.Connection.Open();
				mySqlCommand2.Connection = mySqlCommand.Connection;
				tr = mySqlCommand.Connection.BeginTransaction();
				mySqlCommand2.Transaction = tr;
                // The employee update runs first; if it matches no row, the user row is never
                // touched.
                flag = (mySqlCommand.ExecuteNonQuery() == 1);
				if (!flag)
				{
					throw new Exception();
				}
				flag = (mySqlCommand2.ExecuteNonQuery() == 1);
				if (!flag)
				{
					throw new Exception();
				}
				tr.Commit();
				flag = true;
			}
			catch (Exception)
			{
				flag = false;
				try
				{
					tr.Rollback();
				}
				catch (Exception)
				{
				}
			}
			finally
			{
				mySqlCommand.Connection.Close();
			}
			return flag;
		}

		/// <summary>
		/// Returns every user with their employee data and office name. Office Address and Enabled
		/// are not selected and keep whatever values User gives them. This method has no catch, so
		/// database errors reach the caller after the connection is closed.
		/// </summary>
		public List<User> GetUsuarios()
		{
			List<User> list = new List<User>();
			MySql.Data.MySqlClient.MySqlCommand mySqlCommand = new MySql.Data.MySqlClient.MySqlCommand(@"SELECT U.UserName, U.Password, U.Role, U.Enabled, E.EmployeeId, E.Name, E.PaternalSurname, E.MaternalSurname, E.Enabled, S.OfficeId, S.OfficeName FROM Users U, Employees E, Offices S WHERE U.EmployeeId = E.EmployeeId AND S.OfficeId = E.OfficeId");
			mySqlCommand.Connection = CtrlBase.GetConnection();
			try
			{
				mySqlCommand.Connection.Open();
				using (MySql.Data.MySqlClient.MySqlDataReader mySqlDataReader = mySqlCommand.ExecuteReader())
				{
					while (mySqlDataReader.Read())
					{
						// The nested Empleado = { ... } and Office = { ... } initializers assign
						// into existing objects rather than creating new ones, so User must
						// already provide them.
						User item = new User {
							UserName = mySqlDataReader.GetString(0),
							PasswordMD5 = mySqlDataReader.GetString(1),
							Role = mySqlDataReader.GetString(2),
							Enabled = mySqlDataReader.GetBoolean(3),
							Empleado = { 
								EmployeeId = mySqlDataReader.GetInt32(4),
								Name = mySqlDataReader.GetString(5),
								PaternalSurname = mySqlDataReader.GetString(6),
								MaternalSurname = mySqlDataReader.GetString(7),
								Enabled = mySqlDataReader.GetBoolean(8),
								Office = { 
									OfficeId = mySqlDataReader.GetInt32(9),
									OfficeName = mySqlDataReader.GetString(10)
								}
							}
						};
						list.Add(item);
					}
				}
			}
			finally
			{
				mySqlCommand.Connection.Close();
			}
			return list;
		}

		/// <summary>
		/// Uses the same join and column mapping as AutenticarUsuario but matches on user name
		/// alone. Returns null when no row matches or on any error.
		/// </summary>
		public User GetUsuarioByNombreDeUsuario(string userName)
		{
			User user = null;
			MySql.Data.MySqlClient.MySqlCommand mySqlCommand = new MySql.Data.MySqlClient.MySqlCommand(@"SELECT U.UserName, U.Password, U.Role, U.Enabled, E.EmployeeId, E.Name, E.PaternalSurname, E.MaternalSurname, E.Enabled, S.OfficeId, S.OfficeName, S.Address, S.Enabled FROM Users U, Employees E, offices S WHERE U.EmployeeId = E.EmployeeId AND E.OfficeId = S.OfficeId AND U.UserName=@UserName");
			mySqlCommand.Parameters.AddWithValue("@UserName", userName);
			mySqlCommand.Connection = CtrlBase.GetConnection();
			try
			{
				mySqlCommand.Connection.Open();
				using (MySql.Data.MySqlClient.MySqlDataReader mySqlDataReader = mySqlCommand.ExecuteReader())
				{
					// With duplicate user names, the last row read replaces earlier ones.
					while (mySqlDataReader.Read())
					{
						user = new User();
						user.UserName = mySqlDataReader.GetString(0);
						user.PasswordMD5 = mySqlDataReader.GetString(1);
						user.Role = mySqlDataReader.GetString(2);
						user.Enabled = mySqlDataReader.GetBoolean(3);
						user.Empleado.EmployeeId = mySqlDataReader.GetInt32(4);
						user.Empleado.Name = mySqlDataReader.GetString(5);
						user.Empleado.PaternalSurname = mySqlDataReader.GetString(6);
						user.Empleado.MaternalSurname = mySqlDataReader.GetString(7);
						user.Empleado.Enabled = mySqlDataReader.GetBoolean(8);
						user.Empleado.Office.OfficeId = mySqlDataReader.GetInt32(9);
						user.Empleado.Office.OfficeName = mySqlDataReader.GetString(10);
						user.Empleado.Office.Address = mySqlDataReader.GetString(11);
						user.Empleado.Office.Enabled = mySqlDataReader.GetBoolean(12);
					}
				}
			}
			catch (Exception)
			{
				user = null;
			}
			finally
			{
				mySqlCommand.Connection.Close();
			}
			return user;
		}
	}
}
