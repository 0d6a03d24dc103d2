/*
 * Gives the shared code SQLite access on Android through the Xamarin.Forms dependency service.
 * Each query method opens its own connection per call, using the string from DBConnectionString.
 * On its first call, DBConnectionString copies the bundled database asset into the app's files
 * folder if the file is missing, and caches the path. ExecQuery maps each result row onto a new T
 * by matching property names to column names.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Android.App;
using Eltarel.Data;
using Eltarel.Model;
using Mono.Data.Sqlite;

[assembly: Xamarin.Forms.Dependency(typeof(Eltarel.Droid.DataCore))]

namespace Eltarel.Droid
{
	public class DataCore : IDataCore
	{
		/// <summary>
		/// Cached database file path. It stays empty until DBConnectionString first runs, then all
		/// instances share it.
		/// </summary>
		static string dbpath = "";

		public DataCore()
		{

		}

		/// <summary>
		/// Values bind in order as positional parameters, so the placeholders in the SQL must match
		/// the count and order of values.
		/// </summary>
		public List<T> ExecQuery<T>(string SqlString, params object[] values)
		{
			List<T> lstResult = new List<T>();
			System.Data.DataTable dt = new System.Data.DataTable();

			using (SqliteDataAdapter da = new SqliteDataAdapter())
			{

				using (SqliteCommand cmd = da.SelectCommand = new SqliteCommand())
				{
					using (SqliteConnection conn = da.SelectCommand.Connection = new SqliteConnection())
					{
						da.SelectCommand.Connection.ConnectionString = DBConnectionString();
						da.SelectCommand.CommandText = SqlString;
						foreach (object value in values) da.SelectCommand.Parameters.Add(new SqliteParameter { Value = value });
						da.SelectCommand.Connection.Open();
						da.Fill(dt);
						if (dt.Rows.Count > 0)
						{
							foreach (System.Data.DataRow row in dt.Rows)
							{
								// T needs a public parameterless constructor, and each public
								// property of T needs a column of the same name, because
								// row[propertyName] throws when the column is missing. Values are
								// assigned without conversion.
								Type type = typeof(T);
								object obj = Activator.CreateInstance(type);

								PropertyInfo[] propList = type.GetProperties();

								foreach (PropertyInfo p in propList)
								{

									string propertyName = p.Name;
									p.SetValue(obj, row[propertyName], null);
								}

								lstResult.Add((T)obj);
							}
						}

						da.SelectCommand.Connection.Close();
					}

				}
				da.Dispose();
				
			}
			dt.Dispose();
			return lstResult;
		}

		public int ExecNonQuery(string SqlString, params object[] values)
		{
			int iResult = 0;
			using (SqliteCommand cmd = new SqliteCommand())
			{
				using (SqliteConnection conn = cmd.Connection = new SqliteConnection())
				{
					cmd.Connection.ConnectionString = DBConnectionString();
					cmd.CommandText = SqlString;
					foreach (object value in values) cmd.Parameters.Add(new SqliteParameter { Value = value });
					cmd.Connection.Open();
					iResult = cmd.ExecuteNonQuery();
					cmd.Connection.Close();
				}

			}
			return iResult;



		}

		public string DBConnectionString()
		{
			try
			{
				// Only the first call in the process builds the path; later calls reuse dbpath
				// without checking the file.
				if (string.IsNullOrEmpty(dbpath))
				{

					dbpath = String.Format("{0}/speedup.sqlite3", Application.Context.FilesDir);
					// An existing file is kept, so data written by earlier runs survives; the
					// asset is copied only when the file is absent.
					if (!System.IO.File.Exists(dbpath))
					{
						var asset = Application.Context.Resources.Assets.Open("speedup.sqlite3");
						var stream = new FileStream(dbpath, FileMode.Create);
						byte[] bytes = new byte[1024];
						while (asset.CanRead)
						{
							int k = asset.Read(bytes, 0, 1024);
							if (k > 0)
								stream.Write(bytes, 0, k);
							else
								break;
						}
						asset.Close();
						asset.Dispose();
						stream.Close();
						stream.Dispose();

					}
				}
			}
			catch (Exception e)
			{
				// Errors are only logged, and the connection string is still built from whatever
				// dbpath holds.
				System.Diagnostics.Debug.WriteLine(e.Message + e.StackTrace);
			}
           
			return "Data Source=" + dbpath;
		}

		/// <summary>
		/// Returns the build serial, or a new random GUID when the serial is empty or unreadable.
		/// The GUID is not stored, so each such call yields a different value.
		/// </summary>
		public string DeviceSN()
		{
			string sn = "";
			try
			{
				sn = Android.OS.Build.Serial;
			}
			catch (Exception e)
			{
				System.Diagnostics.Debug.WriteLine(e.Message + e.StackTrace);
				sn = "";
			}
            
			try
			{
				if (string.IsNullOrEmpty(sn))
				{
					sn = System.Guid.NewGuid().ToString();
				}
			}
			catch (Exception e)
			{
				System.Diagnostics.Debug.WriteLine(e.Message + e.StackTrace);
			}
			return sn;
        }

	}
}
