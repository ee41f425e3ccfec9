using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Logistica;

namespace BLS
{
    /// <summary>
    /// Accesso al database dell'ERP: la connection string "Logistica" del web.config e il suo provider.
    /// </summary>
    public static class DB
    {
        #region Connessione
        private static ConnectionStringSettings Settings
        {
            get { return ConfigurationManager.ConnectionStrings["Logistica"]; }
        }

        private static DbProviderFactory Factory
        {
            get { return DbProviderFactories.GetFactory(Settings.ProviderName); }
        }

        private static DbConnection Open()
        {
            DbConnection cn = Factory.CreateConnection();
            cn.ConnectionString = Settings.ConnectionString;
            cn.Open();
            return cn;
        }

        private static DbCommand Command(DbConnection cn, string sql, SqlParameter[] parameters)
        {
            DbCommand cmd = cn.CreateCommand();
            cmd.CommandText = sql;
            cmd.Parameters.AddRange(parameters);
            return cmd;
        }

        /// <summary>
        /// Nome del database della ditta su cui apre la connessione.
        /// </summary>
        public static string Ditta
        {
            get
            {
                using (DbConnection cn = Open())
                {
                    return cn.Database;
                }
            }
        }
        #endregion

        #region Esecuzione
        /// <summary>
        /// Esegue la query e restituisce le righe in una DataTable.
        /// </summary>
        public static DataTable GetDataTable(string sql, params SqlParameter[] parameters)
        {
            using (DbConnection cn = Open())
            using (DbCommand cmd = Command(cn, sql, parameters))
            using (DbDataAdapter da = Factory.CreateDataAdapter())
            {
                DataTable dt = new DataTable();
                da.SelectCommand = cmd;
                da.Fill(dt);
                return dt;
            }
        }

        /// <summary>
        /// Esegue la query e restituisce le righe in JSON.
        /// </summary>
        public static string GetDataTableJson(string sql, params SqlParameter[] parameters)
        {
            return Utility.GetDataTableJson(GetDataTable(sql, parameters));
        }

        /// <summary>
        /// Restituisce la prima colonna della prima riga, convertita in T.
        /// </summary>
        public static T ExecuteScalar<T>(string sql, params SqlParameter[] parameters)
        {
            using (DbConnection cn = Open())
            using (DbCommand cmd = Command(cn, sql, parameters))
            {
                return (T)Convert.ChangeType(cmd.ExecuteScalar(), typeof(T));
            }
        }

        /// <summary>
        /// Esegue il comando e restituisce il numero di righe interessate.
        /// </summary>
        public static int ExecuteNonQuery(string sql, params SqlParameter[] parameters)
        {
            using (DbConnection cn = Open())
            using (DbCommand cmd = Command(cn, sql, parameters))
            {
                return cmd.ExecuteNonQuery();
            }
        }
        #endregion
    }
}
