using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Web.Script.Serialization;
using System.Xml.Linq;
using BaseLib;

namespace Logistica
{
    /// <summary>
    /// Funzioni comuni dei page method: parametri SQL, JSON, configurazione, log degli errori.
    /// </summary>
    public static class Utility
    {
        #region Parametri SQL
        /// <summary>
        /// Restituisce un SqlParameter con nome e valore dati; un valore null diventa DBNull.Value.
        /// </summary>
        public static SqlParameter ToSqlParameter(object value, string name, SqlDbType? type = null)
        {
            return value.ToSqlParameter(name, type);
        }
        #endregion

        #region JSON
        /// <summary>
        /// Serializza un oggetto in JSON.
        /// </summary>
        public static string GetJson(object obj)
        {
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            serializer.MaxJsonLength = int.MaxValue;
            return serializer.Serialize(obj);
        }

        /// <summary>
        /// Serializza una DataTable in un array JSON con un oggetto (colonna → valore) per riga.
        /// </summary>
        public static string GetDataTableJson(DataTable dt)
        {
            List<Dictionary<string, object>> rows = new List<Dictionary<string, object>>();
            foreach (DataRow dr in dt.Rows)
            {
                Dictionary<string, object> row = new Dictionary<string, object>();
                foreach (DataColumn col in dt.Columns)
                {
                    row.Add(col.ColumnName, dr[col] == DBNull.Value ? null : dr[col]);
                }
                rows.Add(row);
            }
            return GetJson(rows);
        }

        /// <summary>
        /// Sostituisce il testo XML della colonna data con il JSON dei figli della radice:
        /// un oggetto (attributo → valore) per elemento.
        /// </summary>
        public static DataTable XmlColumnToJson(DataTable dt, string column)
        {
            if (!dt.Columns.Contains(column))
            {
                return dt;
            }
            foreach (DataRow dr in dt.Rows)
            {
                string xml = dr[column] as string;
                if (!string.IsNullOrWhiteSpace(xml))
                {
                    dr[column] = GetJson(XElement.Parse(xml).Elements()
                        .Select(e => e.Attributes().ToDictionary(a => a.Name.LocalName, a => a.Value))
                        .ToList());
                }
            }
            return dt;
        }
        #endregion

        #region Configurazione e sicurezza
        /// <summary>
        /// Legge una chiave di appSettings del web.config.
        /// </summary>
        public static string GetWebConfigProperty(string key)
        {
            return ConfigurationManager.AppSettings[key];
        }

        /// <summary>
        /// Codifica la password come la attende xmosp_LogIn: Base64 dello SHA-256 dei byte UTF-8.
        /// </summary>
        public static string passwordEncode(string password)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(password)));
            }
        }
        #endregion

        #region Log
        /// <summary>
        /// Scrive l'errore (ora, punto, messaggio) nel log degli errori dell'host.
        /// </summary>
        public static void ErrOut(Exception ex, string where)
        {
            Console.Error.WriteLine("{0:yyyy-MM-dd HH:mm:ss} {1}: {2}", DateTime.Now, where, ex.Message);
        }
        #endregion
    }
}
