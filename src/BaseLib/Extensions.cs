using System;
using System.Data;
using System.Data.SqlClient;

namespace BaseLib
{
    /// <summary>
    /// Estensioni per costruire i parametri SQL dei page method.
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// Restituisce un SqlParameter con nome e valore dati; un valore null diventa DBNull.Value.
        /// </summary>
        /// <param name="value">Valore del parametro</param>
        /// <param name="name">Nome del parametro (es. @Terminale)</param>
        /// <param name="type">Tipo SQL, se indicato</param>
        public static SqlParameter ToSqlParameter(this object value, string name, SqlDbType? type = null)
        {
            SqlParameter p = new SqlParameter(name, value ?? DBNull.Value);
            if (type.HasValue)
            {
                p.SqlDbType = type.Value;
            }
            return p;
        }
    }
}
