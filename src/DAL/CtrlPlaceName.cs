/*
 * Reads and writes rows of the PlaceNames table with MySQL commands and builds Address objects by
 * following each place's ParentPlaceNameId upward. Every method takes its own connection from
 * CtrlBase.GetConnection, opens it and closes it in a finally block, so calls share no connection
 * state. The insert, update and list methods catch any exception and return false or the rows read
 * so far, while the single-row lookup lets exceptions reach its caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrariLix.Models;

namespace DrariLix.DAL
{
	public class CtrlPlaceName
	{
		/// <summary>
		/// PlaceNameId is not sent, so the database supplies it. The result is true only when
		/// ExecuteNonQuery reports exactly one affected row, and any caught exception yields false.
		/// </summary>
		public bool InsertUbicacion(PlaceName placeName)
		{
			bool flag = false;
			MySql.Data.MySqlClient.MySqlCommand mySqlCommand = new MySql.Data.MySqlClient.MySqlCommand(@"INSERT INTO PlaceNames (ParentPlaceNameId,Code,OfficialName,Type) VALUES (@ParentPlaceNameId,@Code,@OfficialName,@Type)");
			mySqlCommand.Parameters.AddWithValue("@ParentPlaceNameId", placeName.ParentPlaceNameId);
			mySqlCommand.Parameters.AddWithValue("@Code", placeName.Code);
			mySqlCommand.Parameters.AddWithValue("@OfficialName", placeName.OfficialName);
			mySqlCommand.Parameters.AddWithValue("@Type", placeName.Type);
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
		/// Overwrites the editable columns of the row matched by PlaceNameId. An id that matches no
		/// row gives a count other than 1 and returns false.
		/// </summary>
		public bool UpdateUbicacion(PlaceName placeName)
		{
			bool flag = false;
			MySql.Data.MySqlClient.MySqlCommand mySqlCommand = new MySql.Data.MySqlClient.MySqlCommand(@"UPDATE PlaceNames SET ParentPlaceNameId=@ParentPlaceNameId,Code=@Code,OfficialName=@OfficialName,Type=@Type WHERE PlaceNameId=@PlaceNameId");
			mySqlCommand.Parameters.AddWithValue("@PlaceNameId", placeName.PlaceNameId);
			mySqlCommand.Parameters.AddWithValue("@ParentPlaceNameId", placeName.ParentPlaceNameId);
			mySqlCommand.Parameters.AddWithValue("@Code", placeName.Code);
			mySqlCommand.Parameters.AddWithValue("@OfficialName", placeName.OfficialName);
			mySqlCommand.Parameters.AddWithValue("@Type", placeName.Type);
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
		/// If an exception occurs mid-read, the rows already added are kept and the partial list is
		/// returned. A failure before reading returns an empty list.
		/// </summary>
		public List<PlaceName> GetUbicaciones()
		{
			List<PlaceName> list = new List<PlaceName>();
			MySql.Data.MySqlClient.MySqlCommand mySqlCommand = new MySql.Data.MySqlClient.MySqlCommand(@"SELECT PlaceNameId, ParentPlaceNameId, Code, OfficialName, Type FROM PlaceNames");
			mySqlCommand.Connection = CtrlBase.GetConnection();
			try
			{
				mySqlCommand.Connection.Open();
				using (MySql.Data.MySqlClient.MySqlDataReader mySqlDataReader = mySqlCommand.ExecuteReader())
				{
					while (mySqlDataReader.Read())
					{
						// Ordinals 0–4 must stay in step with the column order of the SELECT.
						PlaceName item = new PlaceName {
							PlaceNameId = mySqlDataReader.GetInt64(0),
							ParentPlaceNameId = mySqlDataReader.GetInt64(1),
							Code = mySqlDataReader.GetInt16(2),
							OfficialName = mySqlDataReader.GetString(3),
							Type = mySqlDataReader.GetString(4)
						};
						list.Add(item);
					}
				}
			}
			catch (Exception)
			{
			}
			finally
			{
				mySqlCommand.Connection.Close();
			}
			return list;
		}

		/// <summary>
		/// The returned PlaceName is filled only when a row matches, and otherwise keeps its
		/// constructor values. There is no catch here, so query errors reach the caller after
		/// finally closes the connection.
		/// </summary>
		public PlaceName GetUbicacionById(long idUbicacion)
		{
			PlaceName placeName = new PlaceName();
			MySql.Data.MySqlClient.MySqlCommand mySqlCommand = new MySql.Data.MySqlClient.MySqlCommand(@"SELECT PlaceNameId, ParentPlaceNameId, Code, OfficialName, Type FROM PlaceNames WHERE PlaceNameId=@PlaceNameId");
			mySqlCommand.Parameters.AddWithValue("@PlaceNameId", idUbicacion);
			mySqlCommand.Connection = CtrlBase.GetConnection();
			try
			{
				mySqlCommand.Connection.Open();
				using (MySql.Data.MySqlClient.MySqlDataReader mySqlDataReader = mySqlCommand.ExecuteReader())
				{
					// If several rows matched, each overwrites the previous values and the last
					// one read wins.
					while (mySqlDataReader.Read())
					{
						placeName.PlaceNameId = mySqlDataReader.GetInt64(0);
						placeName.ParentPlaceNameId = mySqlDataReader.GetInt64(1);
						placeName.Code = mySqlDataReader.GetInt16(2);
						placeName.OfficialName = mySqlDataReader.GetString(3);
						placeName.Type = mySqlDataReader.GetString(4);
					}
				}
			}
			finally
			{
				mySqlCommand.Connection.Close();
			}
			return placeName;
		}

		public List<PlaceName> GetPaises()
		{
			List<PlaceName> list = new List<PlaceName>();
			// Only rows whose Type equals 'P' are kept, and error handling is the same as in
			// GetUbicaciones.
			MySql.Data.MySqlClient.MySqlCommand mySqlCommand = new MySql.Data.MySqlClient.MySqlCommand(@"SELECT PlaceNameId, ParentPlaceNameId, Code, OfficialName, Type FROM PlaceNames WHERE Type='P'");
			mySqlCommand.Connection = CtrlBase.GetConnection();
			try
			{
				mySqlCommand.Connection.Open();
				using (MySql.Data.MySqlClient.MySqlDataReader mySqlDataReader = mySqlCommand.ExecuteReader())
				{
					while (mySqlDataReader.Read())
					{
						PlaceName item = new PlaceName {
							PlaceNameId = mySqlDataReader.GetInt64(0),
							ParentPlaceNameId = mySqlDataReader.GetInt64(1),
							Code = mySqlDataReader.GetInt16(2),
							OfficialName = mySqlDataReader.GetString(3),
							Type = mySqlDataReader.GetString(4)
						};
						list.Add(item);
					}
				}
			}
			catch (Exception)
			{
			}
			finally
			{
				mySqlCommand.Connection.Close();
			}
			return list;
		}

		/// <summary>
		/// Climbs five levels, one query each. For a chain 40→30→20→10→1, ids 40, 30, 20, 10 and 1
		/// fill StreetLine2, City, County, State and Country in that order.
		/// </summary>
		public Address GetLugar(long idUbicacion)
		{
			Address address = new Address();
			PlaceName ubicacionPartida = new PlaceName();
			ubicacionPartida = GetUbicacionById(idUbicacion);
			address.StreetLine2 = ubicacionPartida.OfficialName;
			// Each lookup uses the parent id from the previous result. If a level has no row, the
			// next lookup takes the ParentPlaceNameId of an unfilled PlaceName.
			ubicacionPartida = GetUbicacionById(ubicacionPartida.ParentPlaceNameId);
			address.City = ubicacionPartida.OfficialName;
			ubicacionPartida = GetUbicacionById(ubicacionPartida.ParentPlaceNameId);
			address.County = ubicacionPartida.OfficialName;
			ubicacionPartida = GetUbicacionById(ubicacionPartida.ParentPlaceNameId);
			address.State = ubicacionPartida.OfficialName;
			ubicacionPartida = GetUbicacionById(ubicacionPartida.ParentPlaceNameId);
			address.Country = ubicacionPartida.OfficialName;
			return address;
		}

		/// <summary>
		/// Applies GetLugar's five-level climb to each ZipCodeLocation.PlaceNameId and returns the
		/// addresses in list order, so three zip codes cost fifteen queries. An exception from any
		/// lookup propagates and no partial list is returned.
		/// </summary>
		public List<Address> GetLugaresByListCodigoPostal(List<ZipCode> listCodigosPostales)
		{
			int num = 0;
			List<Address> list = new List<Address>();
			while (listCodigosPostales.Count() > num)
			{
				long placeNameId = listCodigosPostales.ElementAt(num).ZipCodeLocation.PlaceNameId;
				Address address = new Address();
				PlaceName ubicacionPartida = new PlaceName();
				ubicacionPartida = GetUbicacionById(placeNameId);
				address.StreetLine2 = ubicacionPartida.OfficialName;
				ubicacionPartida = GetUbicacionById(ubicacionPartida.ParentPlaceNameId);
				address.City = ubicacionPartida.OfficialName;
				ubicacionPartida = GetUbicacionById(ubicacionPartida.ParentPlaceNameId);
				address.County = ubicacionPartida.OfficialName;
				ubicacionPartida = GetUbicacionById(ubicacionPartida.ParentPlaceNameId);
				address.State = ubicacionPartida.OfficialName;
				ubicacionPartida = GetUbicacionById(ubicacionPartida.ParentPlaceNameId);
				address.Country = ubicacionPartida.OfficialName;
				list.Add(address);
				num++;
			}
			return list;
		}
	}
}
