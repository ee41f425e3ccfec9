/*
 * Exposes static page methods that client script calls by POST. Each one passes its arguments as
 * named SQL parameters to one query from Queries and returns the result table serialized to JSON
 * by BLS.DB.GetDataTableJson. No method keeps state between calls. The only choice made in C# is
 * which query xmosp_CHS00012_DO runs for a given Tipo; everything else is done by the queries.
 * Most methods send Terminale and Cd_Operatore along with their own keys, and several work on a
 * record picked by an integer Id_xMORL, Id_PRBLAttivita or Id.
 */
namespace Logistica
{
    using System;
    using System.Data.SqlClient;
    using System.Web.Services;
    using System.Web.Script.Services;

    public partial class Logistica : System.Web.UI.Page
    {

        #region Web Methods

        #region CHS0014

        /// <summary>
        /// WebMethod together with ScriptMethod(Json, UseHttpGet = false) lets client script call
        /// this static method only by POST. Arguments are bound by name from the JSON body, and the
        /// returned string is sent back as the JSON response. Quantita is bound as a decimal, so a
        /// non-numeric value fails binding before the method body runs.
        /// </summary>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json, UseHttpGet = false)]
        public static String xmosp_xMORL_AR_Rettifica_Save(
            string Terminale,
            string Cd_Operatore,
            string Cd_DO,
            string Cd_CF,
            string Cd_AR,
            string Cd_ARLotto,
            decimal Quantita,
            string Cd_ARMisura,
            string NotePiede,
            string Cd_xMOListener)
        {
            // Each argument becomes a parameter whose name must match the one the query text
            // expects. The last entry is declared as an Int output parameter named @Id_xMORL. The
            // method returns whatever JSON GetDataTableJson builds from the query's result.
            return BLS.DB.GetDataTableJson(Queries.xmosp_xMORL_AR_Rettifica_Save, new SqlParameter[] {
                Utility.ToSqlParameter(Terminale, "@Terminale"),
                Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore"),
                Utility.ToSqlParameter(Cd_DO, "@Cd_DO"),
                Utility.ToSqlParameter(Cd_CF, "@Cd_CF"),
                Utility.ToSqlParameter(Cd_AR, "@Cd_AR"),
                Utility.ToSqlParameter(Cd_ARLotto, "@Cd_ARLotto"),
                Utility.ToSqlParameter(Quantita, "@Quantita"),
                Utility.ToSqlParameter(Cd_ARMisura, "@Cd_ARMisura"),
                Utility.ToSqlParameter(NotePiede, "@NotePiede"),
                Utility.ToSqlParameter(Cd_xMOListener, "@Cd_xMOListener"),
                new SqlParameter() { ParameterName = "@Id_xMORL", Value = "", SqlDbType  = System.Data.SqlDbType.Int, Direction = System.Data.ParameterDirection.Output }
            });
        }

        #endregion


        #region Web Methods, barcode di sblocco

        /// <summary>
        /// Sends the CodSblocco with the terminal and operator to Queries.xmofn_xMOSblocco; any
        /// check of the code happens in that query, not here.
        /// </summary>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json, UseHttpGet = false)]
        public static String xmofn_xMOSblocco(
            string Terminale,
            string Cd_Operatore,
            string CodSblocco
            )
        {
            return BLS.DB.GetDataTableJson(Queries.xmofn_xMOSblocco, new SqlParameter[] {
                Utility.ToSqlParameter(Terminale, "@Terminale"),
                Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore"),
                Utility.ToSqlParameter(CodSblocco, "@CodSblocco")
            });
        }

        #endregion


        #region Web Methods, Count

        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json, UseHttpGet = false)]
        public static String xmosp_CHS00014_Save(
            string Terminale,
            string Cd_Operatore,
            string Cd_DO,
            string Cd_CF,
            string Cd_AR,
            string Cd_ARLotto,
            decimal Quantita,
            string Cd_ARMisura,
            string NotePiede,
            string Cd_xMOListener)
        {
            return BLS.DB.GetDataTableJson(Queries.xmosp_CHS00014_Save, new SqlParameter[] {
                Utility.ToSqlParameter(Terminale, "@Terminale"),
                Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore"),
                Utility.ToSqlParameter(Cd_DO, "@Cd_DO"),
                Utility.ToSqlParameter(Cd_CF, "@Cd_CF"),
                Utility.ToSqlParameter(Cd_AR, "@Cd_AR"),
                Utility.ToSqlParameter(Cd_ARLotto, "@Cd_ARLotto"),
                Utility.ToSqlParameter(Quantita, "@Quantita"),
                Utility.ToSqlParameter(Cd_ARMisura, "@Cd_ARMisura"),
                Utility.ToSqlParameter(NotePiede, "@NotePiede"),
                Utility.ToSqlParameter(Cd_xMOListener, "@Cd_xMOListener"),
                new SqlParameter() { ParameterName = "@Id_xMORL", Value = "", SqlDbType  = System.Data.SqlDbType.Int, Direction = System.Data.ParameterDirection.Output }
            });
        }

        #endregion


        #region CHS0012

        /// <summary>
        /// Unlike the two save methods above, this one sends no article, lot, quantity or unit of
        /// measure and has no output parameter; PackListRef is sent in their place.
        /// </summary>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json, UseHttpGet = false)]
        public static String xmosp_CHS00012_Save(
            string Terminale,
            string Cd_Operatore,
            string Cd_DO,
            string Cd_CF,
            string PackListRef,
            string NotePiede,
            string Cd_xMOListener)
        {
            // The trailing comma after the last element is legal in a C# array initializer and
            // adds no parameter.
            return BLS.DB.GetDataTableJson(Queries.xmosp_CHS00012_Save, new SqlParameter[] {
                Utility.ToSqlParameter(Terminale, "@Terminale"),
                Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore"),
                Utility.ToSqlParameter(Cd_DO, "@Cd_DO"),
                Utility.ToSqlParameter(Cd_CF, "@Cd_CF"),
                Utility.ToSqlParameter(PackListRef, "@PackListRef"),
                Utility.ToSqlParameter(NotePiede, "@NotePiede"),
                Utility.ToSqlParameter(Cd_xMOListener, "@Cd_xMOListener"),
            });
        }

        #endregion


        #region Web Methods, Documenti di prelievo e di rettifica

        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json, UseHttpGet = false)]
        public static String xmosp_CHS00012_DO(string Tipo)
        {
            // Because json starts as an empty string, a Tipo that matches neither case, null
            // included, returns "" rather than null or an error.
            string json = "";

            // The match is exact and case-sensitive, so "doc" or "DOC " falls through to the empty
            // result.
            switch (Tipo)
            {
                case "DOC":
                    json = BLS.DB.GetDataTableJson(Queries.xmosp_CHS00012_DO);
                    break;
                case "RET":
                    // The method is named for CHS00012, but the RET branch reads
                    // Queries.xmosp_CHS00014_RET.
                    json = BLS.DB.GetDataTableJson(Queries.xmosp_CHS00014_RET);
                    break;
            }

            return json;
        }

        #endregion


        #region Web Methods querie di WHS

        /// <summary>
        /// Forwards the integer Id and the Tipo string unchanged; Queries.xsp_WHS_Invio_Lista_Id
        /// decides how Tipo is used.
        /// </summary>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json, UseHttpGet = false)]
        public static String xsp_WHS_Invio_Lista_Id(int Id, string Tipo)
        {
            return BLS.DB.GetDataTableJson(Queries.xsp_WHS_Invio_Lista_Id, new SqlParameter[] { 
                Utility.ToSqlParameter(Id, "@Id"),
                Utility.ToSqlParameter(Tipo, "@Tipo"),
            });
        }


        /// <summary>
        /// Id_PRBLAttivita is bound as an int, so a missing or non-numeric value from the client
        /// fails binding before any query runs.
        /// </summary>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json, UseHttpGet = false)]
        public static String xsp_WHS_Leggi_PR(
            string Terminale,
            string Cd_Operatore,
            int Id_PRBLAttivita)
        {
            return BLS.DB.GetDataTableJson(Queries.xsp_WHS_Leggi_PR, new SqlParameter[] {
                Utility.ToSqlParameter(Terminale, "@Terminale"),
                Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore"),
                Utility.ToSqlParameter(Id_PRBLAttivita, "@Id_PRBLAttivita")
            });
        }


        /// <summary>
        /// xsp_WHS_Invia_DO and xsp_WHS_Leggi_DO take the same three arguments and differ only in
        /// the query they run.
        /// </summary>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json, UseHttpGet = false)]
        public static String xsp_WHS_Invia_DO(
            string Terminale,
            string Cd_Operatore,
            int Id_xMORL)
        {
            return BLS.DB.GetDataTableJson(Queries.xsp_WHS_Invia_DO, new SqlParameter[] {
                Utility.ToSqlParameter(Terminale, "@Terminale"),
                Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore"),
                Utility.ToSqlParameter(Id_xMORL, "@Id_xMORL")
            });
        }


        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json, UseHttpGet = false)]
        public static String xsp_WHS_Leggi_DO(
            string Terminale,
            string Cd_Operatore,
            int Id_xMORL)
        {
            return BLS.DB.GetDataTableJson(Queries.xsp_WHS_Leggi_DO, new SqlParameter[] {
                Utility.ToSqlParameter(Terminale, "@Terminale"),
                Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore"),
                Utility.ToSqlParameter(Id_xMORL, "@Id_xMORL")
            });
        }


        /// <summary>
        /// Takes the same arguments as xsp_WHS_Leggi_PR but runs Queries.xsp_WHS_PrelevaTutti.
        /// </summary>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json, UseHttpGet = false)]
        public static String xsp_WHS_PrelevaTutti(
            string Terminale,
            string Cd_Operatore,
            int Id_PRBLAttivita)
        {
            return BLS.DB.GetDataTableJson(Queries.xsp_WHS_PrelevaTutti, new SqlParameter[] {
                Utility.ToSqlParameter(Terminale, "@Terminale"),
                Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore"),
                Utility.ToSqlParameter(Id_PRBLAttivita, "@Id_PRBLAttivita")
            });
        }

        #endregion


        #region Web Methods querie di MO per pagamenti riga

        /// <summary>
        /// Passes the terminal, operator and Id_xMORL to Queries.xmofn_xMORLRig_R_PagamentoTotale
        /// and returns that query's result as JSON.
        /// </summary>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json, UseHttpGet = false)]
        public static String xmofn_xMORLRig_R_PagamentoTotale(
            string Terminale,
            string Cd_Operatore,
            int Id_xMORL)
        {
            return BLS.DB.GetDataTableJson(Queries.xmofn_xMORLRig_R_PagamentoTotale, new SqlParameter[] {
                Utility.ToSqlParameter(Terminale, "@Terminale"),
                Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore"),
                Utility.ToSqlParameter(Id_xMORL, "@Id_xMORL")
            });
        }

        #endregion


        #endregion

    }
}
