/*
 * Serves a terminal client through static page methods that return JSON. It checks an operator
 * login, reads a listed setting, the company value and the database version, and returns document,
 * line, listener, program and menu tables. LoginValidate stores the license id of the returned row
 * in a static field, and xMOProgramma later reads it to add one program and widen the DO page
 * list. Calling the program list before any login leaves that field empty. Most methods pass
 * terminal and operator as SQL parameters and serialize the resulting DataTable.
 */
using System;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.Web.Services;
using System.Web.Script.Serialization;
using BLS;
using System.Web.Script.Services;
using System.Data.SqlClient;

namespace Logistica
{
    public partial class Login : System.Web.UI.Page
    {
        /// <summary>
        /// Static, so every request in the application shares it; it holds the license id from the
        /// last login whose query returned a row, and stays empty until then.
        /// </summary>
        private static string LicF_Id = ""; 
        /// <summary>
        /// Chiavi di appSettings che i terminali possono leggere con GetAppSettings.
        /// </summary>
        private static readonly string[] AppSettingsTerminale = { "packinglist" };
        #region Pagine
        /// <summary>
        /// These numbers are sent to the client by xMOProgramma. Members count up from 1 except
        /// where a value is set, so inserting a member shifts every later value; for example,
        /// pgRLPK is 24.
        /// </summary>
        private enum pg : int
        {
            pgHome = 1,
            pgRL,
            pgTR,
            pgDocAperti,
            pgTRRig_P,
            pgTRRig_A,
            pgDOPrelievi,
            pgRLRig,
            pgSscc,
            pgRLPiede,
            pgStampaDocumento,
            pgAvviaConsumo,
            pgSottoMenu,
            /// <summary>
            /// Set to 15, so 14 is unused and pgDocRistampa becomes 16.
            /// </summary>
            pgLog = 15,
            pgDocRistampa,
            pgPrelievi,
            pgTRPiede,
            pgIN,
            pgINRig,
            pgINPiede,
            pgINAperti,
            pgSP,
            pgRLPK,
            pgAA,
            pgRLRigID,
            pgxMPIU,
            pgxAREtichette,
            pgSM,
            pgRLRig_T,
            pgINSSCC,
            pgTRSSCC,
            pgINTMG_MAT,
            pgINTMG_AR,
            pgTRMP_P,
            pgTRMP_C_AR,
            pgTRRM,
            pgINTMG_UbiMat,
            pgGENCARICHI,
            pgINM2Aperti,
            pgINM2,
            pgINM2Rig,
            pgINM2Piede,
            pgCFARLIST,
            pgRLPrelievo,
            /// <summary>
            /// Restarts at 47, leaving 46 unused after pgRLPrelievo at 45; the next four members
            /// take 48 to 52.
            /// </summary>
            pgPRTRAttivita = 47,
            pgPRTRMateriale,
            pgCHS00012, 
            pgRS,
            pgRLPK_R,
            pgTR_UBPA
        }
        #endregion
        /// <summary>
        /// Nothing happens on load; the client calls the static web methods below directly.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        #region Pagine
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json, UseHttpGet = false)]
        public static string GetAppSettings(string key)
        {
            // Only keys listed in AppSettingsTerminale are read, compared case-sensitively. Any
            // other key, including null, yields null, and so does a listed key that is missing
            // from the configuration.
            return Array.IndexOf(AppSettingsTerminale, key) >= 0 ? ConfigurationManager.AppSettings[key] : null;
        }
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json, UseHttpGet = false)]
        public static string GetDitta()
        {
            return DB.Ditta;
        }
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json, UseHttpGet = false)]
        public static string ArcaVersion()
        {
            // The scalar comes back as text; LoginValidate trims it and parses it as a number to
            // decide whether to encode the password.
            return DB.ExecuteScalar<string>(Queries.xmofn_ArcaVersion);
        }

        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json, UseHttpGet = false)]
        public static string LoginValidate(string Terminale, string Cd_Operatore, string Password)
        {
            // Parsed with the invariant culture, so a dot is the decimal separator. The test is
            // strict: "1219.0" encodes the password, "1218.8" does not, and an empty password is
            // never encoded. This runs before the try block, so a missing or unparsable version
            // never reaches ErrOut.
            if (Convert.ToDouble(ArcaVersion().Trim(), CultureInfo.InvariantCulture) > 1218.8 && Password != "")
            {
                Password = Utility.passwordEncode(Password);
            }

            // Starts empty so that an empty table is still serialized if the query throws.
            DataTable dt = new DataTable();
            try
            {
                dt = DB.GetDataTable(Queries.xmosp_Login,
                    Utility.ToSqlParameter(Terminale, "@Terminale"),
                    Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore"),
                    Utility.ToSqlParameter(Password, "@Password"));
                // Reading the first row throws when the login returns no rows; the catch then
                // leaves LicF_Id unchanged and the empty result is returned.
                LicF_Id = dt.Rows[0]["LicF_Id"].ToString();
            }
            catch (Exception exception)
            {
                Utility.ErrOut(exception, "LoginValidate");
            }
            return Utility.GetDataTableJson(dt);
        }

        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json, UseHttpGet = false)]
        public static string DO(string Terminale, string Cd_Operatore)
        {
            DataTable dt = new DataTable();
            try
            {
                //Disable Packing List
                bool packingList = Convert.ToBoolean(Utility.GetWebConfigProperty("packinglist"));
                // The configuration flag can only switch the packing list off. Each row keeps
                // PkLstEnabled true only when both the flag and its own value are true, so with
                // the flag false every row ends false.
                dt = DB.GetDataTable(Queries.xmofn_DO,
                    Utility.ToSqlParameter(Terminale, "@Terminale"),
                    Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore"));
                foreach (DataRow drv in dt.Rows)
                {
                    drv.SetField<bool>("PkLstEnabled", packingList & drv.Field<bool>("PkLstEnabled"));
                }
                // Marks the rewritten rows as unchanged before conversion.
                dt.AcceptChanges();
            }
            catch (Exception exception)
            {
                Utility.ErrOut(exception, "DO");
            }
            // Runs even after an error, so the table passed on may be empty or only partly
            // updated; the xMOExtFld column goes through XmlColumnToJson first.
            return Utility.GetDataTableJson(Utility.XmlColumnToJson(dt, "xMOExtFld"));
        }
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json, UseHttpGet = false)]
        public static string xMOLinea(string Terminale, string Cd_Operatore)
        {
            // Parameters go straight to the query and the DB layer returns the JSON; there is no
            // error handling here.
            return DB.GetDataTableJson(Queries.xmofn_xMOLinea,
                Utility.ToSqlParameter(Terminale, "@Terminale"),
                Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore"));
        }
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json, UseHttpGet = false)]
        public static string xMOListener(string Terminale, string Cd_Operatore)
        {
            return DB.GetDataTableJson(Queries.xmofn_xMOListener,
                Utility.ToSqlParameter(Terminale, "@Terminale"),
                Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore"));
        }
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json, UseHttpGet = false)]
        public static string xMOProgramma()
        {
            // Builds the program-to-pages table in memory. The key column holds the program code,
            // and pages holds a comma-separated list of enum values in the order given; for
            // example, "TI" becomes "3, 5, 6, 18".
            DataTable dt = new DataTable("xMOProgramma");
            dt.Columns.Add(new DataColumn("key"));
            dt.Columns.Add(new DataColumn("pages"));

            // Yields "2, 7, 8, 24, 45, 10, 11"; the license branch below may replace this string.
            dt.Rows.Add("DO", String.Format("{0}, {1}, {2}, {3}, {4}, {5}, {6}", (int)pg.pgRL, (int)pg.pgDOPrelievi, (int)pg.pgRLRig, (int)pg.pgRLPK, (int)pg.pgRLPrelievo, (int)pg.pgRLPiede, (int)pg.pgStampaDocumento));
            dt.Rows.Add("DA", String.Format("{0}", (int)pg.pgDocAperti));
            dt.Rows.Add("RS", String.Format("{0}, {1}", (int)pg.pgDocRistampa, (int)pg.pgStampaDocumento));
            dt.Rows.Add("PR", String.Format("{0}, {1}, {2}, {3}, {4}, {5}, {6}", (int)pg.pgPrelievi, (int)pg.pgRL, (int)pg.pgRLRig, (int)pg.pgRLPK, (int)pg.pgRLPrelievo, (int)pg.pgRLPiede, (int)pg.pgStampaDocumento));
            dt.Rows.Add("AC", String.Format("{0}", (int)pg.pgAvviaConsumo));
            dt.Rows.Add("TI", String.Format("{0}, {1}, {2}, {3}", (int)pg.pgTR, (int)pg.pgTRRig_P, (int)pg.pgTRRig_A, (int)pg.pgTRPiede));
            dt.Rows.Add("TIMAT", String.Format("{0}", (int)pg.pgTRSSCC));
            dt.Rows.Add("INM", String.Format("{0}, {1}, {2}, {3}", (int)pg.pgINAperti, (int)pg.pgIN, (int)pg.pgINRig, (int)pg.pgINPiede));
            dt.Rows.Add("INP", String.Format("{0}, {1}", (int)pg.pgIN, (int)pg.pgINRig));
            dt.Rows.Add("INMAT", String.Format("{0}, {1}", (int)pg.pgIN, (int)pg.pgINSSCC));
            dt.Rows.Add("SP", String.Format("{0}, {1}, {2}, {3}, {4}, {5}", (int)pg.pgSP, (int)pg.pgRLRig, (int)pg.pgRLPK, (int)pg.pgRLPrelievo, (int)pg.pgRLPiede, (int)pg.pgStampaDocumento));
            dt.Rows.Add("SPA", String.Format("{0}, {1}, {2}, {3}, {4}", (int)pg.pgRLRig, (int)pg.pgRLPK, (int)pg.pgRLPrelievo, (int)pg.pgRLPiede, (int)pg.pgStampaDocumento));
            dt.Rows.Add("AA", String.Format("{0}", (int)pg.pgAA));
            dt.Rows.Add("LOG", String.Format("{0}", (int)pg.pgLog));
            dt.Rows.Add("PI", String.Format("{0}, {1}, {2}", (int)pg.pgRLRigID, (int)pg.pgRLPiede, (int)pg.pgStampaDocumento));
            dt.Rows.Add("SM", String.Format("{0}", (int)pg.pgSM));
            dt.Rows.Add("GP", String.Format("{0}, {1}, {2}, {3}, {4}", (int)pg.pgPrelievi, (int)pg.pgRL, (int)pg.pgRLRig_T, (int)pg.pgRLPiede, (int)pg.pgStampaDocumento));
            dt.Rows.Add("INTMGMAT", String.Format("{0}", (int)pg.pgINTMG_MAT));
            dt.Rows.Add("INTMGAR", String.Format("{0}", (int)pg.pgINTMG_AR));
            dt.Rows.Add("INTMGUM", String.Format("{0}", (int)pg.pgINTMG_UbiMat));
            dt.Rows.Add("TRMP", String.Format("{0}, {1}", (int)pg.pgTRMP_P, (int)pg.pgTRMP_C_AR));
            dt.Rows.Add("TRRM", String.Format("{0}", (int)pg.pgTRRM));
            dt.Rows.Add("GENCAR", String.Format("{0}", (int)pg.pgGENCARICHI));
            dt.Rows.Add("INM2", String.Format("{0}, {1}, {2}, {3}", (int)pg.pgINM2Aperti, (int)pg.pgINM2, (int)pg.pgINM2Rig, (int)pg.pgINM2Piede));
            dt.Rows.Add("CFARLIST", String.Format("{0}", (int)pg.pgCFARLIST));
            dt.Rows.Add("PRTR", String.Format("{0}, {1}", (int)pg.pgPRTRAttivita, (int)pg.pgPRTRMateriale));
            dt.Rows.Add("CHS00012", String.Format("{0}", (int)pg.pgCHS00012));
            dt.Rows.Add("RS-AT", String.Format("{0}", (int)pg.pgRS));
            dt.Rows.Add("PK", String.Format("{0}, {1}, {2}", (int)pg.pgRLPK_R, (int)pg.pgRLPiede, (int)pg.pgStampaDocumento));
            dt.Rows.Add("TR-UBPA", String.Format("{0}", (int)pg.pgTR_UBPA));

            // Depends on LicF_Id being set by an earlier LoginValidate. For this license value,
            // program CHSMPIU (page 27) is added and DO gains page 28 before page 10, giving "2,
            // 7, 8, 24, 45, 28, 10, 11".
            if (LicF_Id == "95248")
            {
                dt.Rows.Add("CHSMPIU", String.Format("{0}", (int)pg.pgxMPIU));
                foreach (DataRow drv in dt.Rows)
                {
                    // Only the row keyed exactly "DO" is rewritten; every other row keeps its
                    // pages.
                    if (drv.Field<String>("key").ToString() == "DO")
                    {
                        drv.SetField<String>("pages", String.Format("{0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}", (int)pg.pgRL, (int)pg.pgDOPrelievi, (int)pg.pgRLRig, (int)pg.pgRLPK, (int)pg.pgRLPrelievo, (int)pg.pgxAREtichette, (int)pg.pgRLPiede, (int)pg.pgStampaDocumento));
                    }
                }
                dt.AcceptChanges();
            }

            return Utility.GetDataTableJson(dt);
        }
        #endregion

        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json, UseHttpGet = false)]
        public static string xMOMenu(string Terminale, string Cd_Operatore)
        {
            // The SQL text uses neither parameter, so every xMOMenu row is returned whatever the
            // terminal or operator.
            return DB.GetDataTableJson("Select Descrizione, Cd_xMOProgramma, Cd_DO, Icona, Colore From xMOMenu", Utility.ToSqlParameter(Terminale, "@Terminale"),
                Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore")
                );
        }
    }
}
