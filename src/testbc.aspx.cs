/*
 * Serves one page method that fetches barcode definitions for a code through
 * Queries.xmofn_xMOBarcode and returns them as JSON. BCFromDt turns the flat result rows into one
 * Barcode model per code, adding one structure entry per row under that row's Codice. The grouping
 * relies on rows arriving ordered by Cd_xMOBC. Page_Load does nothing.
 */
namespace Logistica
{
    using System;
    using System.Data;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.Services;
    using System.Web.Script.Services;

    public partial class testbc : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        /***************************************************************/
        #region WEB_METHODS

        #region WEB_METHODS_BARCODE

        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json, UseHttpGet = false)]
        public static String xmofn_xMOBarcode(string Codice)
        {
            // The raw DataTable is fetched instead of JSON so that BCFromDt can regroup the rows
            // before serializing them; the client's Codice is sent as @Cd_xMOBC.
            return BCFromDt(BLS.DB.GetDataTable(Queries.xmofn_xMOBarcode, new SqlParameter[] {
                    Utility.ToSqlParameter(Codice, "@Cd_xMOBC")
                }));
        }

        #endregion

        #endregion

        /***************************************************************/
        #region PRIVATE_METHODS

        #region PRIVATE_METHODS_BARCODE

        /// <summary>
        /// Restituisce il Dictionary di modelli di Barcode serializzato dalla DataTable passata in input.
        /// DataTable da ricavare da Queries.xmofn_xMOBarcode
        /// </summary>
        /// <param name="dt">DataTable da Queries.xmofn_xMOBarcode</param>
        /// <returns>DataTable serializzata in JSON</returns>
        private static string BCFromDt(DataTable dt)
        {
            Dictionary<string, Barcode> Models = null;
            string json = null;
            try
            {
                if (dt != null)
                {
                    if (Models == null)
                    {
                        Models = new Dictionary<string, Barcode>();
                    }

                    // _Cod and _Model track the group being built. _Cod starts empty, so leading
                    // rows whose trimmed code is also empty find no model and are skipped by the
                    // ?. call below.
                    string _Cod = "";
                    Barcode _Model = null;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        DataRow row = dt.Rows[i];

                        // The comparison uses the trimmed, upper-cased code, so "ab " and "AB"
                        // fall into one group; any change of code closes the previous group.
                        if (_Cod != row.Field<string>("Cd_xMOBC").Trim().ToUpper())
                        {
                            // ContainsKey makes the first group for a code win. If rows arrive as
                            // AB, CD, AB, the second AB group is built and then discarded, so the
                            // query must return the rows grouped by code.
                            if (_Model != null && !Models.ContainsKey(_Cod))
                            {
                                Models.Add(_Cod, _Model);
                                _Model = null;
                            }

                            _Cod = row.Field<string>("Cd_xMOBC").Trim().ToUpper();

                            _Model = new Barcode(
                                _Cod,
                                row.Field<string>("Descrizione"),
                                row.Field<int>("Tipo"),
                                row.Field<string>("Cd_Tipo"),
                                row.Field<bool>("Detail"),
                                0);
                        }

                        // Every row, including the one that opened the group, adds one structure
                        // entry keyed by its Codice with trailing spaces removed. A null string or
                        // a DBNull int field throws here or above and ends in the catch.
                        _Model?.Add(
                            row.Field<string>("Codice").TrimEnd(),
                            new BarcodeStruttura(
                                row.Field<int>("Ordine"),
                                row.Field<string>("CampoDb"),
                                row.Field<string>("AI"),
                                row.Field<int>("LunghezzaMin"),
                                row.Field<int>("LunghezzaMax")));
                    }

                    // The last group never meets a following change of code, so it is stored here
                    // after the loop.
                    if (_Model != null && !Models.ContainsKey(_Cod))
                    {
                        Models.Add(_Cod, _Model);
                        _Model = null;
                    }

                    json = Utility.GetJson(Models);
                }
            }
            catch (Exception ex)
            {
                // A failure while reading any row is logged, and the partial result is dropped by
                // setting json to null.
                Utility.ErrOut(ex, "Logistica.aspx.cs.GetDO_Barcodes");
                json = null;
            }

            // A null json, whether from a null dt or from the catch, becomes an empty string, so
            // the caller never receives null.
            return json ?? string.Empty;
        }

        #endregion

        #endregion
    }
}
