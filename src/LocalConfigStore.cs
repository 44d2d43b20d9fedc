/*
 * Stores string settings by section and key, either under per-section subkeys of the current
 * user's registry or in a tbl_Config table of a local SQL Server Compact database, chosen once per
 * instance from the UseRegistry setting. The plain SetValue and GetValue do the storage work, and
 * the overloads with a flag pass values through the shared encrypt and decrypt helpers. Database
 * errors go to util.ShowErrors rather than being thrown, so a failed read returns an empty string.
 */
using System;
using Microsoft.Win32;
using System.Data.SqlServerCe;
using vDC2.Properties;

namespace vDC2
{
	class LocalConfigStore
	{
		RegistryKey rk;
		bool bRegistry;
		string strRegHome = "";
		string strConnect = "";

		public LocalConfigStore()
		{
			// The registry branch returns early and leaves strConnect empty; the database branch
			// leaves rk null.
			bRegistry = Settings.Default.UseRegistry;
			if (bRegistry)
			{
				strRegHome = @"SOFTWARE\Zalvaren Solutions Limited\DataCommunicator";
				rk = Registry.CurrentUser;
				return;
			}
			strConnect = util.GetLocalDatabaseConnectionString();
		}

		public void SetValue(string strSection, string strKey, string strValue)
		{
			if (bRegistry)
			{
				// CreateSubKey opens the section key and creates it when absent, so a first write
				// to a new section needs no separate create step.
				RegistryKey r = rk.CreateSubKey(strRegHome + @"\" + strSection);
				r.SetValue(strKey, strValue);
				r.Close();
            }
            else
            {
                SqlCeConnection cn = null;
                SqlCeCommand cmd = null;
                SqlCeDataReader dr = null;
                int I = 0;
                try
                {
                    cn = new SqlCeConnection(strConnect);
                    cn.Open();
                    // An upsert done as count-then-write on one open connection: the count decides
                    // between UPDATE and INSERT.
                    cmd = new SqlCeCommand("SELECT COUNT(*) AS CNT FROM tbl_Config WHERE SECTION = @Section AND FIELD = @Field", cn);
                    cmd.Parameters.AddWithValue("@Section", strSection);
                    cmd.Parameters.AddWithValue("@Field", strKey);
                    dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        I = dr.GetInt32(0);
                    }
                    dr.Close();
                    cmd.Dispose();
                    // Only a count of exactly one updates; any other count, including zero,
                    // inserts a new row.
                    if (I == 1)
                    {
                        cmd = new SqlCeCommand("UPDATE tbl_Config SET VALUE = @Value WHERE SECTION = @Section AND FIELD = @Field", cn);
                        cmd.Parameters.AddWithValue("@Value", strValue);
                        cmd.Parameters.AddWithValue("@Section", strSection);
                        cmd.Parameters.AddWithValue("@Field", strKey);
                        cmd.ExecuteNonQuery();
                        cmd.Dispose();
                    }
                    else
                    {
                        cmd = new SqlCeCommand("INSERT INTO tbl_Config(SECTION,FIELD,VALUE) VALUES(@Section,@Field,@Value)", cn);
                        cmd.Parameters.AddWithValue("@Section", strSection);
                        cmd.Parameters.AddWithValue("@Field", strKey);
                        cmd.Parameters.AddWithValue("@Value", strValue);
                        cmd.ExecuteNonQuery();
                        cmd.Dispose();
                    }
                }
                catch (SqlCeException e)
                {
                    util.ShowErrors(e);
                }
                finally
                {
                    cn.Close();
                }
            }
        }

		public string GetValue(string strSection, string strKey)
		{
            string strValue = "";
            if (bRegistry)
			{
				// Reading also goes through CreateSubKey, so a missing section key gets created; a
				// missing value comes back null and Convert.ToString turns it into an empty
				// string.
				RegistryKey r = rk.CreateSubKey(strRegHome + @"\" + strSection);
				strValue = Convert.ToString(r.GetValue(strKey));
				r.Close();
			}
			else
			{
				SqlCeConnection cn = null;
				SqlCeCommand cmd = null;
				SqlCeDataReader dr = null;
				try
				{
					cn = new SqlCeConnection(strConnect);
					cn.Open();
					cmd = new SqlCeCommand("SELECT VALUE FROM tbl_Config WHERE SECTION = @Section AND FIELD = @Field", cn);
					cmd.Parameters.AddWithValue("@Section", strSection);
					cmd.Parameters.AddWithValue("@Field", strKey);
                    dr = cmd.ExecuteReader();
					// If several rows match, the last one read wins; with no match strValue keeps
					// its empty default.
					while (dr.Read())
					{
                        strValue = dr["VALUE"].ToString();
                    }
                    dr.Close();
					cmd.Dispose();
				}
				catch (SqlCeException e)
				{
					util.ShowErrors(e);
				}
				finally
				{
					cn.Close();
				}
            }
			return strValue;
		}

        public void SetValue(string strSection, string strKey, string strValue,bool bEncrypted)
        {
            // The stored form is the encrypted text, so a value written with the flag set must be
            // read back with it set too.
            string strToSave = bEncrypted ? util.EncryptString(strValue) : strValue;
            SetValue(strSection, strKey, strToSave);
        }

        public string GetValue(string strSection, string strKey, bool bEncrypted)
        {
            string strValue = GetValue(strSection, strKey);
            string strResult = "";
            if (bEncrypted)
            {
                // Any exception from decryption yields an empty string, so callers cannot tell an
                // unreadable value from a missing one.
                try
                {
                    strResult = util.DecryptString(strValue);
                }
                catch
                {
                    strResult = "";
                }
            }
            else
            {
                strResult = strValue;
            }
            return strResult;
        }

    }
}
