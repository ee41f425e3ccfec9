/*
 * Serves a logistics web client through ASP.NET AJAX page methods, which are called by POST and
 * answer in JSON. They cover lookups, stock queries and stored-procedure calls. Nearly every
 * method wraps its arguments with Utility.ToSqlParameter, passes the Queries member of the same
 * name to BLS.DB.GetDataTableJson, and returns that string unchanged. Two lookups build SQL around
 * a table name sent by the client, which they put inside square brackets. The barcode methods
 * instead fetch a DataTable and hand it to BCFromDt, which folds the rows into one Barcode per
 * code before serializing. The page methods are static and keep no state between calls.
 */
using System;
using System.Data;

namespace Logistica
{
    public partial class Logistica : System.Web.UI.Page
    {
        #region Page Events
        /// <summary>
        /// Nothing runs at page load. All the work is done by the static page methods below, which
        /// run without a page instance or control state.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e) { }
        #endregion
        #region Page Methods


        #region Dominio Ordini (xMODO)
        /// <summary>
        /// WebMethod plus ScriptMethod with UseHttpGet false makes this, like every method below, a
        /// static page method that client script can reach only by POST. The string result travels
        /// inside the JSON response. The client calls the method by its name, so renaming a method
        /// breaks callers.
        /// </summary>
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = false)]
        public static string xmofn_DO(string Terminale, string Cd_Operatore)
        {
            // Binds the terminal and operator codes to the xmofn_DO query. The JSON that
            // GetDataTableJson produces is returned as is, so its shape is whatever columns that
            // query selects.
            return BLS.DB.GetDataTableJson(Queries.xmofn_DO,
                Utility.ToSqlParameter(Terminale, "@Terminale"),
                Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore")
            );
        }
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = false)]
        public static string ExtFld4Searc(string Terminale, string Cd_Operatore, string ExtFldSource)
        {
            // Reads Codice and Descrizione, ordered by Ordine, from the table named by
            // ExtFldSource, so any table used here needs those three columns. A table name cannot
            // be a SQL parameter, so it is spliced into the text inside square brackets. Doubling
            // each ] keeps the value a single bracketed identifier; for example, a]b becomes
            // [a]]b].
            return BLS.DB.GetDataTableJson(
                "Select Codice, Descrizione from [" + (ExtFldSource ?? "").Replace("]", "]]") + "] Order by Ordine");
        }
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = false)]
        public static string xmofn_AR(string Terminale, string Cd_Operatore, int Id_xMORL, string Filtro, bool Fittizio)
        {
            // Narrows the result by the free text in Filtro and by Id_xMORL, an id that several
            // other methods here also take. The Fittizio flag is forwarded as a boolean for the
            // query to act on.
            return BLS.DB.GetDataTableJson(Queries.xmofn_AR,
                Utility.ToSqlParameter(Terminale, "@Terminale"),
                Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore"),
                Utility.ToSqlParameter(Id_xMORL, "@Id_xMORL"),
                Utility.ToSqlParameter(Filtro, "@Filtro"),
                Utility.ToSqlParameter(Fittizio, "@Fittizio")
            );
        }
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = false)]
        public static string xmovs_ARMisura()
        {
            // Takes no arguments and binds no parameters, so the result is the same for every
            // terminal and operator.
            return BLS.DB.GetDataTableJson(Queries.xmovs_ARMisura);
        }
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = false)]
        public static string xmofn_ARARMisura(string Terminale, string Cd_Operatore, string Cd_AR, string TipoARMisura, string xMOUmDef)
        {
            // Cd_AR selects the article. TipoARMisura and xMOUmDef are forwarded as strings with
            // no checks here, so any validation of them belongs to the query.
            return BLS.DB.GetDataTableJson(Queries.xmofn_ARARMisura,
                Utility.ToSqlParameter(Terminale, "@Terminale"),
                Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore"),
                Utility.ToSqlParameter(Cd_AR, "@Cd_AR"),
                Utility.ToSqlParameter(TipoARMisura, "@TipoARMisura"),
                Utility.ToSqlParameter(xMOUmDef, "@xMOUmDef")
            );
        }
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = false)]
        public static string xmofn_DoVettore(string Terminale, string Cd_Operatore, string Filtro)
        {
            // Same three-value shape as most lookups: terminal, operator and a free-text Filtro
            // bound as @Filtro.
            return BLS.DB.GetDataTableJson(Queries.xmofn_DoVettore,
                Utility.ToSqlParameter(Terminale, "@Terminale"),
                Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore"),
                Utility.ToSqlParameter(Filtro, "@Filtro")
            );
        }
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = false)]
        public static string xmofn_ARLotto(string Terminale, string Cd_Operatore, string Cd_AR, string Cd_MG, string Cd_MGUbicazione, int Id_xMORL, string Filtro, bool GiacPositiva)
        {
            // Binds eight values, including Cd_MG, Cd_MGUbicazione and the GiacPositiva flag.
            // String arguments reach ToSqlParameter exactly as the client sent them, null
            // included.
            return BLS.DB.GetDataTableJson(Queries.xmofn_ARLotto,
                Utility.ToSqlParameter(Terminale, "@Terminale"),
                Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore"),
                Utility.ToSqlParameter(Cd_AR, "@Cd_AR"),
                Utility.ToSqlParameter(Cd_MG, "@Cd_MG"),
                Utility.ToSqlParameter(Cd_MGUbicazione, "@Cd_MGUbicazione"),
                Utility.ToSqlParameter(Id_xMORL, "@Id_xMORL"),
                Utility.ToSqlParameter(Filtro, "@Filtro"),
                Utility.ToSqlParameter(GiacPositiva, "@GiacPositiva")
            );
        }
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = false)]
        public static string xmofn_DMS_List(string Terminale, string Cd_Operatore, string EntityTable, string EntityId, string Tipo)
        {
            // EntityTable and EntityId are both plain strings, so the client decides which
            // entity's documents are listed. Tipo is forwarded the same way.
            return BLS.DB.GetDataTableJson(Queries.xmofn_DMS_List,
                Utility.ToSqlParameter(Terminale, "@Terminale"),
                Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore"),
                Utility.ToSqlParameter(EntityTable, "@EntityTable"),
                Utility.ToSqlParameter(EntityId, "@EntityId"),
                Utility.ToSqlParameter(Tipo, "@Tipo")
            );
        }
        /// <summary>
        /// Transforma blob documento di DMS in file permettendo la fruizione da parte del client
        /// </summary>
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = false)]
        public static string xmofn_DMS_Download(Int32 Id_DmsDocument)
        {
            // Returns whatever string DMS.BinaryToFile produces. No terminal or operator is sent,
            // so Id_DmsDocument alone selects the document.
            return DMS.BinaryToFile(Id_DmsDocument);
        }
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = false)]
        public static string xmofn_DoTes_Note(string Terminale, string Cd_Operatore, Int32 Id_xMORL, Int32 Id_DoTes)
        {
            // Id_xMORL and Id_DoTes are bound as Int32 values together with terminal and operator.
            return BLS.DB.GetDataTableJson(Queries.xmofn_DoTes_Note,
                Utility.ToSqlParameter(Terminale, "@Terminale"),
                Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore"),
                Utility.ToSqlParameter(Id_xMORL, "@Id_xMORL"),
                Utility.ToSqlParameter(Id_DoTes, "@Id_DoTes")
            );
        }
        #endregion
        #region Combobox Ordini
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = false)]
        public static string xmofn_CF(string Terminale, string Cd_Operatore, string TipoCF, string Cd_DO, Int16 TipoPrelievo, string Filtro)
        {
            // TipoPrelievo is an Int16, so the client must send a value that fits that type for
            // the call to bind. The other five values are strings.
            return BLS.DB.GetDataTableJson(Queries.xmofn_CF,
                Utility.ToSqlParameter(Terminale, "@Terminale"),
                Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore"),
                Utility.ToSqlParameter(TipoCF, "@TipoCF"),
                Utility.ToSqlParameter(Cd_DO, "@Cd_DO"),
                Utility.ToSqlParameter(TipoPrelievo, "@TipoPrelievo"),
                Utility.ToSqlParameter(Filtro, "@Filtro")
            );
        }
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = false)]
        public static string xmofn_CFDest(string Terminale, string Cd_Operatore, string TipoCF, string Cd_CF, string Cd_DO, Int16 TipoPrelievo, string Filtro)
        {
            // Takes the same inputs as xmofn_CF with @Cd_CF added after @TipoCF.
            return BLS.DB.GetDataTableJson(Queries.xmofn_CFDest,
                Utility.ToSqlParameter(Terminale, "@Terminale"),
                Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore"),
                Utility.ToSqlParameter(TipoCF, "@TipoCF"),
                Utility.ToSqlParameter(Cd_CF, "@Cd_CF"),
                Utility.ToSqlParameter(Cd_DO, "@Cd_DO"),
                Utility.ToSqlParameter(TipoPrelievo, "@TipoPrelievo"),
                Utility.ToSqlParameter(Filtro, "@Filtro")
            );
        }
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = false)]
        public static string xmofn_MG(string Terminale, string Cd_Operatore, string Filtro)
        {
            // Binds only terminal, operator and Filtro.
            return BLS.DB.GetDataTableJson(Queries.xmofn_MG,
                Utility.ToSqlParameter(Terminale, "@Terminale"),
                Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore"),
                Utility.ToSqlParameter(Filtro, "@Filtro")
            );
        }
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = false)]
        public static string xmofn_MGUbicazione(string Terminale, string Cd_Operatore, string Cd_MG, string Cd_AR, string Filtro, bool UbiNonCom)
        {
            // Cd_AR is sent alongside Cd_MG. UbiNonCom is forwarded as a boolean.
            return BLS.DB.GetDataTableJson(Queries.xmofn_MGUbicazione,
                Utility.ToSqlParameter(Terminale, "@Terminale"),
                Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore"),
                Utility.ToSqlParameter(Cd_MG, "@Cd_MG"),
                Utility.ToSqlParameter(Cd_AR, "@Cd_AR"),
                Utility.ToSqlParameter(Filtro, "@Filtro"),
                Utility.ToSqlParameter(UbiNonCom, "@UbiNonCom")
            );
        }
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = false)]
        public static string xmofn_DOCaricatore(string Terminale, string Cd_Operatore, string Filtro)
        {
            // This method and the next three share one shape: terminal, operator and a free-text
            // Filtro, bound to the Queries member of the same name.
            return BLS.DB.GetDataTableJson(Queries.xmofn_DOCaricatore,
                Utility.ToSqlParameter(Terminale, "@Terminale"),
                Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore"),
                Utility.ToSqlParameter(Filtro, "@Filtro")
            );
        }
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = false)]
        public static string xmofn_DoCommittente(string Terminale, string Cd_Operatore, string Filtro)
        {
            // Same shape as xmofn_DOCaricatore.
            return BLS.DB.GetDataTableJson(Queries.xmofn_DoCommittente,
                Utility.ToSqlParameter(Terminale, "@Terminale"),
                Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore"),
                Utility.ToSqlParameter(Filtro, "@Filtro")
            );
        }
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = false)]
        public static string xmofn_DoProprietarioMerce(string Terminale, string Cd_Operatore, string Filtro)
        {
            // Same shape as xmofn_DOCaricatore.
            return BLS.DB.GetDataTableJson(Queries.xmofn_DoProprietarioMerce,
                Utility.ToSqlParameter(Terminale, "@Terminale"),
                Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore"),
                Utility.ToSqlParameter(Filtro, "@Filtro")
            );
        }
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = false)]
        public static string xmofn_DoLuogoCarico(string Terminale, string Cd_Operatore, string Filtro)
        {
            // Same shape as xmofn_DOCaricatore.
            return BLS.DB.GetDataTableJson(Queries.xmofn_DoLuogoCarico,
                Utility.ToSqlParameter(Terminale, "@Terminale"),
                Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore"),
                Utility.ToSqlParameter(Filtro, "@Filtro")
            );
        }
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = false)]
        public static string xmofn_DoLuogoScarico(string Terminale, string Cd_Operatore, string Filtro)
        {
            // Same shape as xmofn_DOCaricatore; it is the last of the four.
            return BLS.DB.GetDataTableJson(Queries.xmofn_DoLuogoScarico,
                Utility.ToSqlParameter(Terminale, "@Terminale"),
                Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore"),
                Utility.ToSqlParameter(Filtro, "@Filtro")
            );
        }
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = false)]
        public static string xmofn_CdDes(string Terminale, string Cd_Operatore, string Context, string Filtro)
        {
            // Each {0} is later filled with the escaped Context, so Context names both the table
            // and, with a Cd_ prefix, its code column. For example, Context AR gives select Cd =
            // [Cd_AR], [Des] = Descrizione from [AR].
            string q = "select Cd = [Cd_{0}], [Des] = Descrizione from [{0}]";
            // Only an exact empty string skips the filter. A null Filtro passes this test and adds
            // the where clause, then is bound as an empty string, so '%' + '' + '%' matches every
            // row whose code or description is not null.
            if (Filtro != "")
            {
                // Appended before string.Format so that its {0} is replaced as well. The filter
                // value itself stays a bound parameter.
                q += " where [Cd_{0}] like '%' + @Filtro + '%' Or Descrizione like '%' + @Filtro + '%'";
            }
            // Doubling ] keeps Context inside one bracketed identifier; a null Context is treated
            // as empty.
            q = string.Format(q, (Context ?? "").Replace("]", "]]"));
            return BLS.DB.GetDataTableJson(q,
                Utility.ToSqlParameter(Filtro ?? "", "@Filtro")
            );
        }
        #endregion
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = false)]
        public static string xmofn_xMOGiacenza(string Terminale, string Cd_Operatore, string Cd_MGEsercizio, string Cd_MG, string Cd_AR, string Cd_MGUbicazione, string Cd_ARLotto, string Cd_DOSottoCommessa)
        {
            // The only method here that takes Cd_MGEsercizio. All eight values are strings and go
            // through as given, empty or null included.
            return BLS.DB.GetDataTableJson(Queries.xmofn_xMOGiacenza,
                Utility.ToSqlParameter(Terminale, "@Terminale"),
                Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore"),
                Utility.ToSqlParameter(Cd_MGEsercizio, "@Cd_MGEsercizio"),
                Utility.ToSqlParameter(Cd_MG, "@Cd_MG"),
                Utility.ToSqlParameter(Cd_AR, "@Cd_AR"),
                Utility.ToSqlParameter(Cd_MGUbicazione, "@Cd_MGUbicazione"),
                Utility.ToSqlParameter(Cd_ARLotto, "@Cd_ARLotto"),
                Utility.ToSqlParameter(Cd_DOSottoCommessa, "@Cd_DOSottoCommessa")
            );
        }
        #region Executing SP
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = false)]
        public static string xmosp_Sscc_Validate_xMORLRig_Save(string Terminale, string Cd_Operatore, int Id_xMORL, string Cd_xMOBC, string Sscc, int id_lettura, int StepCtrl)
        {
            // Always sent as 0; the client has no way to supply this value.
            Int32 Id_xMORLRig = 0;
            // id_lettura and StepCtrl are forwarded as ints. @Id_xMORLRig is bound just before
            // @StepCtrl.
            return BLS.DB.GetDataTableJson(Queries.xmosp_Sscc_Validate_xMORLRig_Save,
                Utility.ToSqlParameter(Terminale, "@Terminale"),
                Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore"),
                Utility.ToSqlParameter(Id_xMORL, "@Id_xMORL"),
                Utility.ToSqlParameter(Cd_xMOBC, "@Cd_xMOBC"),
                Utility.ToSqlParameter(Sscc, "@Sscc"),
                Utility.ToSqlParameter(id_lettura, "@id_lettura"),
                Utility.ToSqlParameter(Id_xMORLRig, "@Id_xMORLRig"),
                Utility.ToSqlParameter(StepCtrl, "@StepCtrl")
            );
        }
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = false)]
        public static string xmosp_xMORLRig_InfoEx(string Terminale, string Cd_Operatore, Int32 Id_xMORL, string Cd_AR, string Cd_MG_P, string Cd_MGUbicazione_P, string Cd_MG_A, string Cd_MGUbicazione_A, string Cd_ARLotto, string DataScadenza, string Matricola, string Cd_ARMisura, decimal Quantita, string Cd_DOSottoCommessa)
        {
            // @extra_info is declared as a varchar(4000) output that starts empty, so the query
            // can hand back up to 4000 characters. SqlClient needs an explicit Size for a
            // variable-length output, which is why Size is set. DataScadenza arrives as a string
            // and Quantita as a decimal, and neither is parsed here.
            return BLS.DB.GetDataTableJson(Queries.xmosp_xMORLRig_InfoEx,
                Utility.ToSqlParameter(Terminale, "@Terminale"),
                Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore"),
                Utility.ToSqlParameter(Id_xMORL, "@Id_xMORL"),
                Utility.ToSqlParameter(Cd_AR, "@Cd_AR"),
                Utility.ToSqlParameter(Cd_MG_P, "@Cd_MG_P"),
                Utility.ToSqlParameter(Cd_MGUbicazione_P, "@Cd_MGUbicazione_P"),
                Utility.ToSqlParameter(Cd_MG_A, "@Cd_MG_A"),
                Utility.ToSqlParameter(Cd_MGUbicazione_A, "@Cd_MGUbicazione_A"),
                Utility.ToSqlParameter(Cd_ARLotto, "@Cd_ARLotto"),
                Utility.ToSqlParameter(DataScadenza, "@DataScadenza"),
                Utility.ToSqlParameter(Matricola, "@Matricola"),
                Utility.ToSqlParameter(Cd_ARMisura, "@Cd_ARMisura"),
                Utility.ToSqlParameter(Quantita, "@Quantita"),
                Utility.ToSqlParameter(Cd_DOSottoCommessa, "@Cd_DOSottoCommessa"),
                new System.Data.SqlClient.SqlParameter() { ParameterName = "@extra_info", Value = "", SqlDbType = System.Data.SqlDbType.VarChar, Size = 4000, Direction = System.Data.ParameterDirection.Output }
            );
        }
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = false)]
        public static string xmosp_xMOMacroUbi_execute(string Cd_xMOMacroUbi, string Terminale, string Cd_Operatore, Int32 Id_xMORL, string TSP, string Cd_AR, string Cd_ARLotto, string Matricola, string Cd_ARMisura, decimal Quantita, string Cd_DOSottoCommessa, string Cd_MG_da, string Cd_MGUbicazione_da, string Cd_MG_a)
        {
            // The query text comes from a Queries method that takes Cd_xMOMacroUbi, so the SQL
            // that runs depends on that code. The last three parameters are outputs. @Cd_MG_a is
            // char(5) and is given the caller's Cd_MG_a as its value. @Cd_MGUbicazione_a is
            // varchar(20) and @info is varchar(1000), and both start empty.
            return BLS.DB.GetDataTableJson(Queries.xmosp_xMOMacroUbi_execute(Cd_xMOMacroUbi),
                Utility.ToSqlParameter(Terminale, "@Terminale"),
                Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore"),
                Utility.ToSqlParameter(Id_xMORL, "@Id_xMORL"),
                Utility.ToSqlParameter(TSP, "@TSP"),
                Utility.ToSqlParameter(Cd_AR, "@Cd_AR"),
                Utility.ToSqlParameter(Cd_ARLotto, "@Cd_ARLotto"),
                Utility.ToSqlParameter(Matricola, "@Matricola"),
                Utility.ToSqlParameter(Cd_ARMisura, "@Cd_ARMisura"),
                Utility.ToSqlParameter(Quantita, "@Quantita"),
                Utility.ToSqlParameter(Cd_DOSottoCommessa, "@Cd_DOSottoCommessa"),
                Utility.ToSqlParameter(Cd_MG_da, "@Cd_MG_da"),
                Utility.ToSqlParameter(Cd_MGUbicazione_da, "@Cd_MGUbicazione_da"),
                new System.Data.SqlClient.SqlParameter() { ParameterName = "@Cd_MG_a", Value = Cd_MG_a, SqlDbType = System.Data.SqlDbType.Char, Size = 5, Direction = System.Data.ParameterDirection.Output },
                new System.Data.SqlClient.SqlParameter() { ParameterName = "@Cd_MGUbicazione_a", Value = "", SqlDbType = System.Data.SqlDbType.VarChar, Size = 20, Direction = System.Data.ParameterDirection.Output },
                new System.Data.SqlClient.SqlParameter() { ParameterName = "@info", Value = "", SqlDbType = System.Data.SqlDbType.VarChar, Size = 1000, Direction = System.Data.ParameterDirection.Output }
            );
        }
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = false)]
        public static string xmosp_Sscc_Validate_M2(string Terminale, string Cd_Operatore, Int32 Id_xMOIN, string Sscc, string Cd_MG)
        {
            // Cd_AR, Cd_ARLotto and Cd_ARMisura begin empty and are bound as ordinary parameters,
            // so the client cannot set them through this method.
            string Cd_AR = "";
            string Cd_ARLotto = "";
            string Cd_ARMisura = "";
            decimal QtaEvadibile = 0;
            // @QtaEvadibile is declared as a decimal output with Scale 8 and starts at 0. Sscc,
            // Cd_MG and Id_xMOIN are the only inputs the client controls.
            return BLS.DB.GetDataTableJson(Queries.xmosp_Sscc_Validate_M2,
                Utility.ToSqlParameter(Terminale, "@Terminale"),
                Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore"),
                Utility.ToSqlParameter(Id_xMOIN, "@Id_xMOIN"),
                Utility.ToSqlParameter(Sscc, "@Sscc"),
                Utility.ToSqlParameter(Cd_MG, "@Cd_MG"),
                Utility.ToSqlParameter(Cd_AR, "@Cd_AR"),
                Utility.ToSqlParameter(Cd_ARLotto, "@Cd_ARLotto"),
                new System.Data.SqlClient.SqlParameter() { ParameterName = "@QtaEvadibile", Value = QtaEvadibile, SqlDbType = System.Data.SqlDbType.Decimal, Scale = 8, Direction = System.Data.ParameterDirection.Output },
                Utility.ToSqlParameter(Cd_ARMisura, "@Cd_ARMisura")
            );
        }
        #endregion
        #region BarCode
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = false)]
        public static string xmofn_DOBarcode(string Terminale, string Cd_Operatore, string Cd_DO)
        {
            // Unlike the lookups above, the barcode methods fetch a DataTable and let BCFromDt
            // regroup its rows into one Barcode per Cd_xMOBC. The client therefore gets a
            // dictionary keyed by code rather than raw rows.
            return BCFromDt(
                BLS.DB.GetDataTable(Queries.xmofn_DOBarcode,
                    Utility.ToSqlParameter(Terminale, "@Terminale"),
                    Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore"),
                    Utility.ToSqlParameter(Cd_DO, "@Cd_DO")
                )
            );
        }
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = false)]
        public static string xmofn_MovIntBarcode(string Terminale, string Cd_Operatore)
        {
            // Follows the same path as xmofn_DOBarcode, with only terminal and operator bound.
            return BCFromDt(
                BLS.DB.GetDataTable(Queries.xmofn_MovIntBarcode,
                    Utility.ToSqlParameter(Terminale, "@Terminale"),
                    Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore")
                )
            );
        }
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = false)]
        public static string xmofn_MovTraBarcode_P(string Terminale, string Cd_Operatore)
        {
            // Follows the same path as xmofn_MovIntBarcode and differs only in the Queries member
            // used.
            return BCFromDt(
                BLS.DB.GetDataTable(Queries.xmofn_MovTraBarcode_P,
                    Utility.ToSqlParameter(Terminale, "@Terminale"),
                    Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore")
                )
            );
        }
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = false)]
        public static string xmofn_MovTraBarcode_A(string Terminale, string Cd_Operatore)
        {
            // Follows the same path as xmofn_MovTraBarcode_P, using the _A query.
            return BCFromDt(
                BLS.DB.GetDataTable(Queries.xmofn_MovTraBarcode_A,
                    Utility.ToSqlParameter(Terminale, "@Terminale"),
                    Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore")
                )
            );
        }
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = false)]
        public static string xmofn_xMOBarcode(string Codice)
        {
            // The client's Codice is bound under the name @Cd_xMOBC, not @Codice.
            return BCFromDt(
                BLS.DB.GetDataTable(Queries.xmofn_xMOBarcode,
                    Utility.ToSqlParameter(Codice, "@Cd_xMOBC")
                )
            );
        }
        /// <summary>
        /// Each row of the table carries barcode header fields (Cd_xMOBC, Descrizione, Tipo,
        /// Cd_Tipo, Detail, Posizione) and one structure entry (Codice, Ordine, CampoDb, AI,
        /// LunghezzaMin, LunghezzaMax). The rows are folded into a dictionary of Barcode keyed by
        /// the trimmed, upper-cased Cd_xMOBC, which is then returned as JSON. A null table, or any
        /// exception while reading rows or serializing, gives an empty string, so callers never
        /// receive null.
        /// </summary>
        private static string BCFromDt(System.Data.DataTable dt)
        {
            System.Collections.Generic.Dictionary<string, Barcode> dic = null;
            // g holds the JSON, or null, until the single return at the end.
            string g;
            try
            {
                if (dt != null)
                {
                    if (dic == null)
                    {
                        dic = new System.Collections.Generic.Dictionary<string, Barcode>();
                    }
                    // Holds the code of the group being built. Because it starts empty, a first
                    // row whose code trims to empty creates no Barcode and is skipped, as are any
                    // blank-code rows straight after it.
                    string cd_xMOBC = "";
                    Barcode bc = null;
                    // Rows are grouped by runs of consecutive rows, so they must arrive sorted by
                    // Cd_xMOBC. Rows A1, A2, B1 give A with two structures and B with one. Rows
                    // A1, B1, A2 keep only A1 under A, because the second A run is dropped at the
                    // duplicate-key check.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        System.Data.DataRow dr = dt.Rows[i];
                        // Codes are compared after Trim and ToUpper, so "ab " and "AB" fall in the
                        // same group. A null Cd_xMOBC throws here, and the catch then makes the
                        // whole result empty.
                        if (cd_xMOBC != dr.Field<string>("Cd_xMOBC").Trim().ToUpper())
                        {
                            // The finished group is stored only if its key is new. If the key
                            // already exists, bc is not cleared here but is overwritten a few
                            // lines below, so that group is lost.
                            if (bc != null && !dic.ContainsKey(cd_xMOBC))
                            {
                                dic.Add(cd_xMOBC, bc);
                                bc = null;
                            }
                            cd_xMOBC = dr.Field<string>("Cd_xMOBC").Trim().ToUpper();
                            // Header fields are taken only from the first row of each run; values
                            // on later rows with the same code are ignored. Field<Int32> and
                            // Field<bool> throw on DBNull, which leads to the catch.
                            bc = new Barcode(cd_xMOBC, dr.Field<string>("Descrizione"), dr.Field<Int32>("Tipo"), dr.Field<string>("Cd_Tipo"), dr.Field<bool>("Detail"), dr.Field<Int32>("Posizione"));
                        }
                        if (bc != null)
                        {
                            // Each row adds one BarcodeStruttura under its Codice with trailing
                            // spaces removed. What happens to a repeated Codice is up to
                            // Barcode.Add.
                            bc.Add(
                                dr.Field<string>("Codice").TrimEnd()
                                , new BarcodeStruttura(dr.Field<Int32>("Ordine"), dr.Field<string>("CampoDb"), dr.Field<string>("AI"), dr.Field<Int32>("LunghezzaMin"), dr.Field<Int32>("LunghezzaMax"))
                            );
                        }
                    }
                    // The last run has no following row to trigger storage, so it is flushed here
                    // under the same duplicate-key rule.
                    if (bc != null && !dic.ContainsKey(cd_xMOBC))
                    {
                        dic.Add(cd_xMOBC, bc);
                        bc = null;
                    }

                    // An empty table still serializes an empty dictionary, which is different from
                    // the empty string returned for a null table.
                    g = Utility.GetJson(dic);
                }
                else
                {
                    g = null;
                }
            }
            catch (Exception ex)
            {
                // The error is logged under the label given here. The method then falls through to
                // return an empty string instead of rethrowing.
                Utility.ErrOut(ex, "Logistica.aspx.cs.GetDO_Barcodes");
                g = null;
            }
            // A null from either branch becomes string.Empty.
            return g ?? string.Empty;
        }
        #endregion

        #region Page Methods Ordine

        /// <summary>
        /// Restituisce report di riepilogo Apertura ordine
        /// </summary>
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = false)]
        public static string xmofn_DOAperti(string Terminale, string Cd_Operatore, string Filtro)
        {
            // Binds terminal, operator and Filtro, and passes the JSON through unchanged like the
            // other lookups.
            return BLS.DB.GetDataTableJson(Queries.xmofn_DOAperti,
                                        Utility.ToSqlParameter(Terminale, "@Terminale"),
                                        Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore"),
                                        Utility.ToSqlParameter(Filtro, "@Filtro")
            );
        }
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = false)]
        public static string xmofn_DORistampa(string Terminale, string Cd_Operatore, string Filtro)
        {
            // Same three-value shape as xmofn_DOAperti.
            return BLS.DB.GetDataTableJson(Queries.xmofn_DORistampa,
                                        Utility.ToSqlParameter(Terminale, "@Terminale"),
                                        Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore"),
                                        Utility.ToSqlParameter(Filtro, "@Filtro")
            );
        }
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = false)]
        public static string xmovs_xMORL(Int32 Id_xMORL)
        {
            // Only the numeric id is sent, with no terminal or operator, so any client can ask for
            // any Id_xMORL.
            return BLS.DB.GetDataTableJson(Queries.xmovs_xMORL,
                Utility.ToSqlParameter(Id_xMORL, "@Id_xMORL")
            );
        }
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = false)]
        public static string xmofn_DOTes_Prel(string Terminale, string Cd_Operatore, string Cd_DO, string Cd_CF, string Cd_CFDest, string Cd_DOSottoCommessa, Int32 Id_xMORL)
        {
            // @Cd_DO_Prel is always bound to DBNull.Value, so the client cannot set it. Every
            // other value, including Id_xMORL, comes from the caller.
            return BLS.DB.GetDataTableJson(Queries.xmofn_DOTes_Prel,
                Utility.ToSqlParameter(Terminale, "@Terminale"),
                Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore"),
                Utility.ToSqlParameter(Cd_DO, "@Cd_DO"),
                Utility.ToSqlParameter(System.DBNull.Value, "@Cd_DO_Prel"),
                Utility.ToSqlParameter(Cd_CF, "@Cd_CF"),
                Utility.ToSqlParameter(Cd_CFDest, "@Cd_CFDest"),
                Utility.ToSqlParameter(Cd_DOSottoCommessa, "@Cd_DOSottoCommessa"),
                Utility.ToSqlParameter(Id_xMORL, "@Id_xMORL")
            );
        }
        #endregion
        #endregion
    }
}
