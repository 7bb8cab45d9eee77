/*
 * Runs non-query statements and fills DataTables against MySQL, with or without parameters. Each
 * instance holds one connection and one command as fields and reuses them across calls, so the
 * command's parameter list has to be reset between calls.
 */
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
            cn.Open();

            cmd.Connection = cn;
            cmd.CommandText = sql;
            try
            {
                cmd.ExecuteNonQuery();
            }
            finally
            {
                cn.Close();
            }
        }

        public void RunInsertDeleteUpdateQry(string sql, params MySqlParameter[] parameters)
        {
            cn.Open();

            cmd.Connection = cn;
            cmd.CommandText = sql;
            // Cleared before and after execution because the command object is shared; parameters
            // left from an earlier call would otherwise be sent again.
            cmd.Parameters.Clear();
            if (parameters != null) cmd.Parameters.AddRange(parameters);
            try
            {
                cmd.ExecuteNonQuery();
            }
            finally
            {
                cmd.Parameters.Clear();
                cn.Close();
            }
        }

        public DataTable GetRecords(string sql)
        {
            DataTable tbl = new DataTable();
            // Fill opens the connection itself when it is closed and closes it again afterwards,
            // so no explicit Open or Close is needed here.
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
