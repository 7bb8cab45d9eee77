using System;
using System.Collections.Generic;
using System.Data;
using MySql.Data.MySqlClient;

namespace proDispensing
{
    class DBClass
    {
        private MySqlConnection cn = new MySqlConnection("server=localhost;database=pro_dispensing;password=YOUR_DB_PASSWORD;username=root"); // local
        MySqlCommand cmd = new MySqlCommand();
        private string sql;
        MySqlDataAdapter da;

        public void RunInsertDeleteUpdateQry(string sql)
        {
            try
            {
                cn.Open();
            }
            catch { }

            cmd.Connection = cn;
            cmd.CommandText = sql;
            cmd.ExecuteNonQuery();

            try
            {
                cn.Close();
            }
            catch { }

            String strTime = DateTime.Now.ToString("T");
        }

        public void RunInsertDeleteUpdateQry(string sql, params MySqlParameter[] parameters)
        {
            try
            {
                cn.Open();
            }
            catch { }

            cmd.Connection = cn;
            cmd.CommandText = sql;
            cmd.Parameters.Clear();
            if (parameters != null) cmd.Parameters.AddRange(parameters);
            cmd.ExecuteNonQuery();
            cmd.Parameters.Clear();

            try
            {
                cn.Close();
            }
            catch { }
        }

        public DataTable GetRecords(string sql)
        {
            DataTable tbl = new DataTable();
            da = new MySqlDataAdapter(sql, cn);
            da.Fill(tbl);

            return tbl;
            
        }

        public DataTable GetRecords(string sql, params MySqlParameter[] parameters)
        {
            DataTable tbl = new DataTable();
            da = new MySqlDataAdapter(sql, cn);
            if (parameters != null) da.SelectCommand.Parameters.AddRange(parameters);
            da.Fill(tbl);

            return tbl;
        }

    }
}
