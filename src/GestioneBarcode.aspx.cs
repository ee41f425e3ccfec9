/*
 * Exposes warehouse operations on the Logistica page as static page methods that browser script
 * can call, asking for a JSON response. Every method follows the same path: it wraps its arguments
 * into named SqlParameter objects through Utility.ToSqlParameter, always including the calling
 * Terminale and Cd_Operatore, then passes them with a statement from Queries to
 * BLS.DB.GetDataTableJson and returns that string unchanged. No method keeps or shares state,
 * since all are static and each call stands alone, so this class imposes no order between calls.
 * Several methods also send locally initialised values under parameter names the caller cannot
 * set.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Logistica
{
    public partial class Logistica : System.Web.UI.Page
    {
        /// <summary>
        /// Sends the terminal, operator, two row identifiers and Qta_Del to
        /// Queries.xmosp_xMORLRigPackList_Del and returns the JSON text from GetDataTableJson. Both
        /// identifiers arrive as strings rather than ints, so no numeric check happens in this
        /// method and whatever text the client posts is passed on as it stands.
        /// </summary>
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public static string xmosp_xMORLRigPackList_Del(string Terminale, string Cd_Operatore, string Id_xMORLRig, string Id_xMORLRigPackList_Del, decimal Qta_Del)
        {
            // Terminale goes first and Cd_Operatore second, the same leading pair used by every
            // array in this class; the trailing comma after the last element is legal C# and adds
            // no element.
            SqlParameter[] param = {
                    Utility.ToSqlParameter(Terminale,"@Terminale"),
                    Utility.ToSqlParameter(Cd_Operatore,"@Cd_Operatore"),
                    Utility.ToSqlParameter(Id_xMORLRig,"@Id_xMORLRig"),
                    Utility.ToSqlParameter(Id_xMORLRigPackList_Del,"@Id_xMORLRigPackList_Del"),
                    Utility.ToSqlParameter(Qta_Del,"@Qta_Del"),
            };
            // There is no try/catch here or in any other method, so an exception from building the
            // parameters or from GetDataTableJson leaves the web method unhandled.
            return BLS.DB.GetDataTableJson(Queries.xmosp_xMORLRigPackList_Del, param);
        }

        /// <summary>
        /// Passes the three identifiers, the new reference PackListRef_New and the decimal Qta_New
        /// to Queries.xmosp_xMORLRigPackList_Shift. As in the delete method, the identifiers are
        /// strings, and Id_xMORL is also required here.
        /// </summary>
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public static string xmosp_xMORLRigPackList_Shift(string Terminale, string Cd_Operatore, string Id_xMORL, string Id_xMORLRig, string Id_xMORLRigPackList, string PackListRef_New, decimal Qta_New)
        {
            // The array follows the signature order exactly, so the client's argument names map
            // one to one onto the @-prefixed parameter names.
            SqlParameter[] param = {
                    Utility.ToSqlParameter(Terminale,"@Terminale"),
                    Utility.ToSqlParameter(Cd_Operatore,"@Cd_Operatore"),
                    Utility.ToSqlParameter(Id_xMORL,"@Id_xMORL"),
                    Utility.ToSqlParameter(Id_xMORLRig,"@Id_xMORLRig"),
                    Utility.ToSqlParameter(Id_xMORLRigPackList,"@Id_xMORLRigPackList"),
                    Utility.ToSqlParameter(PackListRef_New,"@PackListRef_New"),
                    Utility.ToSqlParameter(Qta_New,"@Qta_New"),
            };
            return BLS.DB.GetDataTableJson(Queries.xmosp_xMORLRigPackList_Shift, param);
        }

        /// <summary>
        /// Saves a record identified by Id_xMOIN with a description, exercise, DataOra, warehouse,
        /// location and the int Top. DataOra arrives as text and is passed through unparsed, so no
        /// date conversion or validation happens in this method.
        /// </summary>
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public static string xmosp_xMOIN_Save(string Cd_Operatore, string Terminale, string Descrizione, string Cd_MGEsercizio, string DataOra, string Cd_MG, string Cd_MGUbicazione, int Top, int Id_xMOIN)
        {
            // The signature lists Cd_Operatore before Terminale, but the array swaps them to keep
            // the Terminale-first order shared by the whole class.
            SqlParameter[] param = {
                Utility.ToSqlParameter(Terminale,"@Terminale"),
                Utility.ToSqlParameter(Cd_Operatore,"@Cd_Operatore"),
                Utility.ToSqlParameter(Descrizione,"@Descrizione"),
                Utility.ToSqlParameter(Cd_MGEsercizio,"@Cd_MGEsercizio"),
                Utility.ToSqlParameter(DataOra,"@DataOra"),
                Utility.ToSqlParameter(Cd_MG,"@Cd_MG"),
                Utility.ToSqlParameter(Cd_MGUbicazione,"@Cd_MGUbicazione"),
                Utility.ToSqlParameter(Top,"@Top"),
                Utility.ToSqlParameter(Id_xMOIN,"@Id_xMOIN")
            };
            return BLS.DB.GetDataTableJson(Queries.xmosp_xMOIN_Save, param);
        }

        /// <summary>
        /// Sends Id_xMOIN together with the exercise, warehouse and location to
        /// Queries.xmosp_xMOINRig_AR. It takes the same location fields as xmosp_xMOIN_Save, but no
        /// description, date or Top.
        /// </summary>
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public static string xmosp_xMOINRig_AR(string Cd_Operatore, string Terminale, int Id_xMOIN, string Cd_MGEsercizio, string Cd_MG, string Cd_MGUbicazione)
        {
            SqlParameter[] param = {
                Utility.ToSqlParameter(Terminale,"@Terminale"),
                Utility.ToSqlParameter(Cd_Operatore,"@Cd_Operatore"),
                Utility.ToSqlParameter(Id_xMOIN,"@Id_xMOIN"),
                Utility.ToSqlParameter(Cd_MGEsercizio,"@Cd_MGEsercizio"),
                Utility.ToSqlParameter(Cd_MG,"@Cd_MG"),
                Utility.ToSqlParameter(Cd_MGUbicazione,"@Cd_MGUbicazione")
            };
            return BLS.DB.GetDataTableJson(Queries.xmosp_xMOINRig_AR, param);
        }

        /// <summary>
        /// Adds a line for the record Id_xMOIN, naming the article Cd_AR, its lot and
        /// Cd_DOSottoCommessa at the given warehouse and location. The caller supplies no line
        /// identifier, because the method creates that value itself.
        /// </summary>
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public static string xmosp_xMOINRig_AR_Add(string Cd_Operatore, string Terminale, int Id_xMOIN, string Cd_MGEsercizio, string Cd_MG, string Cd_AR, string Cd_MGUbicazione, string Cd_ARLotto, string Cd_DOSottoCommessa)
        {
            // Starts at 0 and is sent as @Id_xMOINRig; the local is not read after the call, so
            // the method's only result is the string from GetDataTableJson.
            int Id_xMOINRig_Out = 0;

            // Cd_AR is placed before Cd_MGEsercizio here, unlike in the signature, so parameter
            // order must not be assumed to match the signature when editing.
            SqlParameter[] param = {
                Utility.ToSqlParameter(Terminale,"@Terminale"),
                Utility.ToSqlParameter(Cd_Operatore,"@Cd_Operatore"),
                Utility.ToSqlParameter(Id_xMOIN,"@Id_xMOIN"),
                Utility.ToSqlParameter(Cd_AR,"@Cd_AR"),
                Utility.ToSqlParameter(Cd_MGEsercizio,"@Cd_MGEsercizio"),
                Utility.ToSqlParameter(Cd_MG,"@Cd_MG"),
                Utility.ToSqlParameter(Cd_MGUbicazione,"@Cd_MGUbicazione"),
                Utility.ToSqlParameter(Cd_ARLotto,"@Cd_ARLotto"),
                Utility.ToSqlParameter(Cd_DOSottoCommessa,"@Cd_DOSottoCommessa"),
                Utility.ToSqlParameter(Id_xMOINRig_Out,"@Id_xMOINRig")
            };
            return BLS.DB.GetDataTableJson(Queries.xmosp_xMOINRig_AR_Add, param);
        }

        /// <summary>
        /// Sends one line identifier and its decimal QtaRilevata to Queries.xmosp_xMOINRig_AR_Save.
        /// It works on a line by Id_xMOINRig rather than on the parent Id_xMOIN, and takes no
        /// location fields.
        /// </summary>
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public static string xmosp_xMOINRig_AR_Save(string Cd_Operatore, string Terminale, int Id_xMOINRig, decimal QtaRilevata)
        {
            SqlParameter[] param = {
                Utility.ToSqlParameter(Terminale,"@Terminale"),
                Utility.ToSqlParameter(Cd_Operatore,"@Cd_Operatore"),
                Utility.ToSqlParameter(Id_xMOINRig,"@Id_xMOINRig"),
                Utility.ToSqlParameter(QtaRilevata,"@QtaRilevata")
            };
            return BLS.DB.GetDataTableJson(Queries.xmosp_xMOINRig_AR_Save, param);
        }

        /// <summary>
        /// Passes Id_xMOIN with the two flags INRig_AllOut and IN_Chiudi to
        /// Queries.xmosp_xMOIN_Make_MGMov. Both flags are bools, so the client must post true or
        /// false values for them.
        /// </summary>
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public static string xmosp_xMOIN_Make_MGMov(string Cd_Operatore, string Terminale, int Id_xMOIN, bool INRig_AllOut, bool IN_Chiudi)
        {
            // Sent with value 0 under the name @Id_MgMovInt, whose casing differs from the local's
            // name.
            int Id_MGMovInt_Out = 0;

            SqlParameter[] param = {
                Utility.ToSqlParameter(Terminale,"@Terminale"),
                Utility.ToSqlParameter(Cd_Operatore,"@Cd_Operatore"),
                Utility.ToSqlParameter(Id_xMOIN,"@Id_xMOIN"),
                Utility.ToSqlParameter(INRig_AllOut,"@INRig_AllOut"),
                Utility.ToSqlParameter(IN_Chiudi,"@IN_Chiudi"),
                Utility.ToSqlParameter(Id_MGMovInt_Out,"@Id_MgMovInt")
            };
            return BLS.DB.GetDataTableJson(Queries.xmosp_xMOIN_Make_MGMov, param);
        }

        /// <summary>
        /// Accepts in one call the header fields that xmosp_xMOIN_Save takes (description,
        /// exercise, DataOra, warehouse, location) and the article fields that
        /// xmosp_xMOINRig_AR_Add takes (Cd_AR, lot, Cd_DOSottoCommessa), plus QtaRilevata, and
        /// sends them all to Queries.xmosp_xMOIN_MakeOne_MGMov.
        /// </summary>
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public static string xmosp_xMOIN_MakeOne_MGMov(string Cd_Operatore, string Terminale, string Descrizione, string Cd_MGEsercizio, string DataOra, string Cd_MG, string Cd_MGUbicazione, string Cd_ARLotto, string Cd_DOSottoCommessa, string Cd_AR, decimal QtaRilevata)
        {
            // Unlike xmosp_xMOIN_Save, the caller supplies no Id_xMOIN here; this local sends 0
            // under @Id_xMOIN.
            int Id_xMOIN_Out = 0;

            SqlParameter[] param = {
                Utility.ToSqlParameter(Terminale,"@Terminale"),
                Utility.ToSqlParameter(Cd_Operatore,"@Cd_Operatore"),
                Utility.ToSqlParameter(Descrizione,"@Descrizione"),
                Utility.ToSqlParameter(Cd_MGEsercizio,"@Cd_MGEsercizio"),
                Utility.ToSqlParameter(DataOra,"@DataOra"),
                Utility.ToSqlParameter(Cd_MG,"@Cd_MG"),
                Utility.ToSqlParameter(Cd_MGUbicazione,"@Cd_MGUbicazione"),
                Utility.ToSqlParameter(Cd_ARLotto,"@Cd_ARLotto"),
                Utility.ToSqlParameter(Cd_DOSottoCommessa,"@Cd_DOSottoCommessa"),
                Utility.ToSqlParameter(Cd_AR,"@Cd_AR"),
                Utility.ToSqlParameter(QtaRilevata,"@QtaRilevata"),
                Utility.ToSqlParameter(Id_xMOIN_Out,"@Id_xMOIN")
            };
            return BLS.DB.GetDataTableJson(Queries.xmosp_xMOIN_MakeOne_MGMov, param);
        }

        /// <summary>
        /// Sends only the terminal, the operator and Id_xMOIN to Queries.xmosp_xMOIN_Delete, which
        /// is the smallest input set among the methods keyed by Id_xMOIN.
        /// </summary>
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public static string xmosp_xMOIN_Delete(string Cd_Operatore, string Terminale, int Id_xMOIN)
        {
            SqlParameter[] param = {
                Utility.ToSqlParameter(Terminale,"@Terminale"),
                Utility.ToSqlParameter(Cd_Operatore,"@Cd_Operatore"),
                Utility.ToSqlParameter(Id_xMOIN,"@Id_xMOIN")
            };
            return BLS.DB.GetDataTableJson(Queries.xmosp_xMOIN_Delete, param);
        }

        /// <summary>
        /// Passes Id_xMORL with the two reference strings PackListRef and PackListRef_P to
        /// Queries.xmosp_xMORLPackListRef_P_Save. Here Id_xMORL is an int, unlike the string
        /// identifiers in the two methods at the top of the class.
        /// </summary>
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public static string xmosp_xMORLPackListRef_P_Save(string Cd_Operatore, string Terminale, int Id_xMORL, string PackListRef, string PackListRef_P)
        {
            SqlParameter[] param = {
                    Utility.ToSqlParameter(Terminale,"@Terminale"),
                    Utility.ToSqlParameter(Cd_Operatore,"@Cd_Operatore"),
                    Utility.ToSqlParameter(Id_xMORL,"@Id_xMORL"),
                    Utility.ToSqlParameter(PackListRef,"@PackListRef"),
                    Utility.ToSqlParameter(PackListRef_P,"@PackListRef_P"),
            };
            return BLS.DB.GetDataTableJson(Queries.xmosp_xMORLPackListRef_P_Save, param);
        }

        /// <summary>
        /// Sends Id_xMORL, PackListRef and Cd_xMOUniLog to Queries.xmosp_xMORLPackListRef_Update.
        /// It takes the same inputs as xmosp_xMORLPackListRef_Add except PackListRef_P.
        /// </summary>
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public static string xmosp_xMORLPackListRef_Update(string Cd_Operatore, string Terminale, int Id_xMORL, string PackListRef, string Cd_xMOUniLog)
        {
            SqlParameter[] param = {
                    Utility.ToSqlParameter(Terminale,"@Terminale"),
                    Utility.ToSqlParameter(Cd_Operatore,"@Cd_Operatore"),
                    Utility.ToSqlParameter(Id_xMORL,"@Id_xMORL"),
                    Utility.ToSqlParameter(PackListRef,"@PackListRef"),
                    Utility.ToSqlParameter(Cd_xMOUniLog,"@Cd_xMOUniLog"),
            };
            return BLS.DB.GetDataTableJson(Queries.xmosp_xMORLPackListRef_Update, param);
        }

        /// <summary>
        /// Takes the update method's inputs plus PackListRef_P and sends them to
        /// Queries.xmosp_xMORLPackListRef_Add. A row identifier is sent as well, but it comes from
        /// a local rather than from the caller.
        /// </summary>
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public static string xmosp_xMORLPackListRef_Add(string Cd_Operatore, string Terminale, int Id_xMORL, string PackListRef, string Cd_xMOUniLog, string PackListRef_P)
        {
            // Sent as 0 under @Id_xMORLPackListRef; it is never read back in this method.
            int Id_xMORLPackListRef = 0;

            // PackListRef_P is placed ahead of Cd_xMOUniLog and PackListRef, which reverses their
            // signature order.
            SqlParameter[] param = {
                Utility.ToSqlParameter(Terminale,"@Terminale"),
                Utility.ToSqlParameter(Cd_Operatore,"@Cd_Operatore"),
                Utility.ToSqlParameter(Id_xMORL,"@Id_xMORL"),
                Utility.ToSqlParameter(PackListRef_P,"@PackListRef_P"),
                Utility.ToSqlParameter(Cd_xMOUniLog,"@Cd_xMOUniLog"),
                Utility.ToSqlParameter(PackListRef,"@PackListRef"),
                Utility.ToSqlParameter(Id_xMORLPackListRef,"@Id_xMORLPackListRef")
            };
            return BLS.DB.GetDataTableJson(Queries.xmosp_xMORLPackListRef_Add, param);
        }

        /// <summary>
        /// Sends Id_xMORLPackListRef, Cd_xMOUniLog and six measurements (tare, net and gross
        /// weight, then height, length and width) to Queries.xmosp_xMORLPackListRef_Save. All six
        /// measurements are strings and are passed through without parsing, so this method does no
        /// numeric, decimal-separator or range checking.
        /// </summary>
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public static string xmosp_xMORLPackListRef_Save(string Cd_Operatore, string Terminale, int Id_xMORLPackListRef, string Cd_xMOUniLog, string PesoTaraMks, string PesoNettoMks, string PesoLordoMks, string AltezzaMks, string LunghezzaMks, string LarghezzaMks)
        {
            SqlParameter[] param = {
                Utility.ToSqlParameter(Terminale,"@Terminale"),
                Utility.ToSqlParameter(Cd_Operatore,"@Cd_Operatore"),
                Utility.ToSqlParameter(Id_xMORLPackListRef,"@Id_xMORLPackListRef"),
                Utility.ToSqlParameter(Cd_xMOUniLog,"@Cd_xMOUniLog"),
                Utility.ToSqlParameter(PesoTaraMks,"@PesoTaraMks"),
                Utility.ToSqlParameter(PesoNettoMks,"@PesoNettoMks"),
                Utility.ToSqlParameter(PesoLordoMks,"@PesoLordoMks"),
                Utility.ToSqlParameter(AltezzaMks,"@AltezzaMks"),
                Utility.ToSqlParameter(LunghezzaMks,"@LunghezzaMks"),
                Utility.ToSqlParameter(LarghezzaMks,"@LarghezzaMks"),
            };
            return BLS.DB.GetDataTableJson(Queries.xmosp_xMORLPackListRef_Save, param);
        }

        /// <summary>
        /// Sends the article Cd_AR, the unit Cd_ARMisura and the Alias text to
        /// Queries.xmosp_ARAlias_Save and returns the resulting JSON string.
        /// </summary>
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public static string xmosp_ARAlias_Save(string Cd_Operatore, string Terminale, string Cd_AR, string Cd_ARMisura, string Alias)
        {
            SqlParameter[] param = {
                Utility.ToSqlParameter(Terminale,"@Terminale"),
                Utility.ToSqlParameter(Cd_Operatore,"@Cd_Operatore"),
                Utility.ToSqlParameter(Cd_AR,"@Cd_AR"),
                Utility.ToSqlParameter(Cd_ARMisura,"@Cd_ARMisura"),
                Utility.ToSqlParameter(Alias,"@Alias")
            };
            return BLS.DB.GetDataTableJson(Queries.xmosp_ARAlias_Save, param);
        }

        /// <summary>
        /// Sends the article Cd_AR, the counterpart Cd_CF, the code ARCodCF and a Descrizione to
        /// Queries.xmosp_ARCodCF_Save. It mirrors the alias method but is keyed by Cd_CF instead of
        /// a unit of measure.
        /// </summary>
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public static string xmosp_ARCodCF_Save(string Cd_Operatore, string Terminale, string Cd_AR, string Cd_CF, string ARCodCF, string Descrizione)
        {
            SqlParameter[] param = {
                Utility.ToSqlParameter(Terminale,"@Terminale"),
                Utility.ToSqlParameter(Cd_Operatore,"@Cd_Operatore"),
                Utility.ToSqlParameter(Cd_AR,"@Cd_AR"),
                Utility.ToSqlParameter(Cd_CF,"@Cd_CF"),
                Utility.ToSqlParameter(ARCodCF,"@ARCodCF"),
                Utility.ToSqlParameter(Descrizione,"@Descrizione")
            };
            return BLS.DB.GetDataTableJson(Queries.xmosp_ARCodCF_Save, param);
        }

        /// <summary>
        /// Takes a scanned Barcode together with the order line Id_DORig, Cd_DO, the decimal
        /// Quantita, the unit, the lot, DataScadenza as text, Cd_DOSottoCommessa and the extra
        /// fields ExtFld, and sends them for Id_xMORL to Queries.xmosp_xMORLRig_FIDOR_Save.
        /// </summary>
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public static string xmosp_xMORLRig_FIDOR_Save(string Cd_Operatore, string Terminale, string Barcode, int Id_DORig, int Id_xMORL, string Cd_DO, decimal Quantita, string Cd_ARMisura, string Cd_ARLotto, string DataScadenza, string Cd_DOSottoCommessa, string ExtFld)
        {
            // ExtFld is the only argument in the class passed to ToSqlParameter with an explicit
            // SqlDbType, namely Xml. Id_xMORL is moved to the end of the array, although it is the
            // fourth argument in the signature.
            SqlParameter[] param = {
                Utility.ToSqlParameter(Terminale,"@Terminale"),
                Utility.ToSqlParameter(Cd_Operatore,"@Cd_Operatore"),

                Utility.ToSqlParameter(Barcode,"@Barcode"),
                Utility.ToSqlParameter(Id_DORig,"@Id_DORig"),
                Utility.ToSqlParameter(Cd_DO,"@Cd_DO"),
                Utility.ToSqlParameter(Quantita,"@Quantita"),
                Utility.ToSqlParameter(Cd_ARMisura,"@Cd_ARMisura"),
                Utility.ToSqlParameter(Cd_ARLotto,"@Cd_ARLotto"),
                Utility.ToSqlParameter(DataScadenza,"@DataScadenza"),
                Utility.ToSqlParameter(Cd_DOSottoCommessa,"@Cd_DOSottoCommessa"),
                Utility.ToSqlParameter(ExtFld,"@ExtFld",SqlDbType.Xml),
                Utility.ToSqlParameter(Id_xMORL,"@Id_xMORL")
            };
            return BLS.DB.GetDataTableJson(Queries.xmosp_xMORLRig_FIDOR_Save, param);
        }

        /// <summary>
        /// Takes only Cd_xMOMatricola from the caller, beyond the terminal and operator, and adds
        /// three locally set values before calling Queries.xmosp_xMOTRRig_PT_SM_Save.
        /// </summary>
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public static string xmosp_xMOTRRig_PT_SM_Save(string Terminale, string Cd_Operatore, string Cd_xMOMatricola)
        {
            // Both row identifiers start at 0 and are sent as @Id_xMOTRRig_P and @Id_xMOTRRig_T.
            int Id_xMOTRRig_P = 0;
            int Id_xMOTRRig_T = 0;
            // Passed as a null string reference under @MatricolaJson, a parameter name that has no
            // underscore, unlike the local.
            string Matricola_Json = null;

            SqlParameter[] param = {
                Utility.ToSqlParameter(Terminale,"@Terminale"),
                Utility.ToSqlParameter(Cd_Operatore,"@Cd_Operatore"),
                Utility.ToSqlParameter(Cd_xMOMatricola,"@Cd_xMOMatricola"),
                Utility.ToSqlParameter(Id_xMOTRRig_P,"@Id_xMOTRRig_P"),
                Utility.ToSqlParameter(Id_xMOTRRig_T,"@Id_xMOTRRig_T"),
                Utility.ToSqlParameter(Matricola_Json,"@MatricolaJson")
            };
            return BLS.DB.GetDataTableJson(Queries.xmosp_xMOTRRig_PT_SM_Save, param);
        }

        /// <summary>
        /// Sends Id_xMOTR, the row Id_xMOTRRig_P, the destination warehouse and location (the _A
        /// fields) and the bool xMOCompleta to Queries.xmosp_xMOTRRig_A_MGMovInt_Save.
        /// </summary>
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public static string xmosp_xMOTRRig_A_MGMovInt_Save(string Terminale, string Cd_Operatore, int Id_xMOTR, int Id_xMOTRRig_P, string Cd_MG_A, string Cd_MGUbicazione_A, bool xMOCompleta)
        {
            // These two locals are sent as @Id_MGMovInt and @Cd_xMOMatricola; neither is set by
            // the caller nor read after the call.
            int Id_MGMovInt = 0;
            string Cd_xMOMatricola = "";

            SqlParameter[] param = {
                Utility.ToSqlParameter(Terminale,"@Terminale"),
                Utility.ToSqlParameter(Cd_Operatore,"@Cd_Operatore"),
                Utility.ToSqlParameter(Id_xMOTR,"@Id_xMOTR"),
                Utility.ToSqlParameter(Id_xMOTRRig_P,"@Id_xMOTRRig_P"),
                Utility.ToSqlParameter(Cd_MG_A,"@Cd_MG_A"),
                Utility.ToSqlParameter(Cd_MGUbicazione_A,"@Cd_MGUbicazione_A"),
                Utility.ToSqlParameter(xMOCompleta,"@xMOCompleta"),
                Utility.ToSqlParameter(Id_MGMovInt,"@Id_MGMovInt"),
                Utility.ToSqlParameter(Cd_xMOMatricola,"@Cd_xMOMatricola")
            };
            return BLS.DB.GetDataTableJson(Queries.xmosp_xMOTRRig_A_MGMovInt_Save, param);
        }

        /// <summary>
        /// Sends the terminal, the operator and the int Id_xMOTR_Del to Queries.xmosp_xMOTR_Delete,
        /// passing on the parameter name with its _Del suffix.
        /// </summary>
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public static string xmosp_xMOTR_Delete(string Terminale, string Cd_Operatore, int Id_xMOTR_Del)
        {
            SqlParameter[] param = {
                Utility.ToSqlParameter(Terminale,"@Terminale"),
                Utility.ToSqlParameter(Cd_Operatore,"@Cd_Operatore"),
                Utility.ToSqlParameter(Id_xMOTR_Del,"@Id_xMOTR_Del")
            };
            return BLS.DB.GetDataTableJson(Queries.xmosp_xMOTR_Delete, param);
        }

        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public static string xmosp_xMORLRig_T_cp_Issue(string Terminale, string Cd_Operatore, int Id_xMORL, string Cd_MG_da, string Cd_MGUbicazione_da, string Cd_AR, string Cd_ARLotto, decimal Quantita, string Cd_ARMisura, string IssueTipo)
        {
            // Takes the last character of IssueTipo and uppercases it; for example "issue_p" gives
            // "P". An empty IssueTipo makes Substring throw ArgumentOutOfRangeException, because
            // the start index is -1, and a null one throws NullReferenceException.
            string MG_PA = IssueTipo.Substring(IssueTipo.Length - 1, 1).ToUpper(); //P | A
            // Sent as 0 under @Id_xMORLRig_T; it is never read back here.
            int Id_xMORLRig_T = 0;

            SqlParameter[] param = {
                Utility.ToSqlParameter(Terminale,"@Terminale"),
                Utility.ToSqlParameter(Cd_Operatore,"@Cd_Operatore"),
                Utility.ToSqlParameter(Id_xMORL,"@Id_xMORL"),
                Utility.ToSqlParameter(Cd_MG_da,"@Cd_MG_da"),
                Utility.ToSqlParameter(Cd_MGUbicazione_da,"@Cd_MGUbicazione_da"),
                Utility.ToSqlParameter(Cd_AR,"@Cd_AR"),
                Utility.ToSqlParameter(Cd_ARLotto,"@Cd_ARLotto"),
                Utility.ToSqlParameter(Quantita,"@Quantita"),
                Utility.ToSqlParameter(Cd_ARMisura,"@Cd_ARMisura"),
                Utility.ToSqlParameter(MG_PA,"@MG_PA"),
                Utility.ToSqlParameter(Id_xMORLRig_T,"@Id_xMORLRig_T")
            };
            return BLS.DB.GetDataTableJson(Queries.xmosp_xMORLRig_T_cp_Issue, param);
        }

        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public static string xmosp_xMORLRig_T_ca_Issue(string Terminale, string Cd_Operatore, int Id_xMORL, string Cd_MG_da, string Cd_MGUbicazione_da, string IssueTipo)
        {
            // Uses the same last-character rule as the cp variant, with the same exceptions for an
            // empty or null IssueTipo.
            string MG_PA = IssueTipo.Substring(IssueTipo.Length - 1, 1).ToUpper();  //P | A
            int Id_xMORLRig_T = 0;

            SqlParameter[] param = {
                Utility.ToSqlParameter(Terminale,"@Terminale"),
                Utility.ToSqlParameter(Cd_Operatore,"@Cd_Operatore"),
                Utility.ToSqlParameter(Id_xMORL,"@Id_xMORL"),
                Utility.ToSqlParameter(Cd_MG_da,"@Cd_MG_da"),
                Utility.ToSqlParameter(Cd_MGUbicazione_da,"@Cd_MGUbicazione_da"),
                Utility.ToSqlParameter(MG_PA,"@MG_PA"),
                Utility.ToSqlParameter(Id_xMORLRig_T,"@Id_xMORLRig_T")
            };
            return BLS.DB.GetDataTableJson(Queries.xmosp_xMORLRig_T_ca_Issue, param);
        }

        /// <summary>
        /// Sends only the terminal, the operator and Id_xMORL to Queries.xmosp_xMORLRig_T_Save,
        /// keyed by the same Id_xMORL as the issue methods around it.
        /// </summary>
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public static string xmosp_xMORLRig_T_Save(string Terminale, string Cd_Operatore, int Id_xMORL)
        {
            SqlParameter[] param = {
                Utility.ToSqlParameter(Terminale,"@Terminale"),
                Utility.ToSqlParameter(Cd_Operatore,"@Cd_Operatore"),
                Utility.ToSqlParameter(Id_xMORL,"@Id_xMORL")
            };
            return BLS.DB.GetDataTableJson(Queries.xmosp_xMORLRig_T_Save, param);
        }

        /// <summary>
        /// Sends Id_xMORL and Id_xMORLRig_T to Queries.xmofn_xMORLRig_T_GetSingle. It is the only
        /// member whose query constant starts with xmofn rather than xmosp, yet it is called
        /// through the same GetDataTableJson path as all the others.
        /// </summary>
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public static string xmofn_xMORLRig_T_GetSingle(string Terminale, string Cd_Operatore, int Id_xMORL, int Id_xMORLRig_T)
        {
            SqlParameter[] param = {
                Utility.ToSqlParameter(Terminale,"@Terminale"),
                Utility.ToSqlParameter(Cd_Operatore,"@Cd_Operatore"),
                Utility.ToSqlParameter(Id_xMORL,"@Id_xMORL"),
                Utility.ToSqlParameter(Id_xMORLRig_T,"@Id_xMORLRig_T")
            };
            return BLS.DB.GetDataTableJson(Queries.xmofn_xMORLRig_T_GetSingle, param);
        }

        /// <summary>
        /// Sends Id_xMORL, the row Id_xMORLRig_T and the bool Skip_AR to
        /// Queries.xmosp_xMORLRig_T_Issue_Skip.
        /// </summary>
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public static string xmosp_xMORLRig_T_Issue_Skip(string Terminale, string Cd_Operatore, int Id_xMORL, int Id_xMORLRig_T, bool Skip_AR)
        {
            SqlParameter[] param = {
                Utility.ToSqlParameter(Terminale,"@Terminale"),
                Utility.ToSqlParameter(Cd_Operatore,"@Cd_Operatore"),
                Utility.ToSqlParameter(Id_xMORL,"@Id_xMORL"),
                Utility.ToSqlParameter(Id_xMORLRig_T,"@Id_xMORLRig_T"),
                Utility.ToSqlParameter(Skip_AR,"@Skip_AR")
            };
            return BLS.DB.GetDataTableJson(Queries.xmosp_xMORLRig_T_Issue_Skip, param);
        }

        /// <summary>
        /// Sends only Id_xMORL to Queries.xmosp_xMORLRig_T_Issue_Restart, so it names no single
        /// row, unlike the skip method.
        /// </summary>
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public static string xmosp_xMORLRig_T_Issue_Restart(string Terminale, string Cd_Operatore, int Id_xMORL)
        {
            SqlParameter[] param = {
                Utility.ToSqlParameter(Terminale,"@Terminale"),
                Utility.ToSqlParameter(Cd_Operatore,"@Cd_Operatore"),
                Utility.ToSqlParameter(Id_xMORL,"@Id_xMORL")
            };
            return BLS.DB.GetDataTableJson(Queries.xmosp_xMORLRig_T_Issue_Restart, param);
        }

        /// <summary>
        /// Sends Id_xMORL and Cd_xMOMatricola to Queries.xmosp_xMORLRig_T_To_xMORLRig, together
        /// with four locally initialised values: three identifiers and a quantity.
        /// </summary>
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public static string xmosp_xMORLRig_T_To_xMORLRig(string Terminale, string Cd_Operatore, int Id_xMORL, string Cd_xMOMatricola)
        {
            // Each of these locals starts at 0 and is sent under its own @-name; none is read
            // after the call.
            int Id_DORig = 0;
            int Id_xMORLRig = 0;
            int Id_xMORLRig_T = 0;
            // Qta is declared as float, whereas every quantity that comes from a caller in this
            // class is a decimal.
            float Qta = 0;

            SqlParameter[] param = {
                Utility.ToSqlParameter(Terminale,"@Terminale"),
                Utility.ToSqlParameter(Cd_Operatore,"@Cd_Operatore"),
                Utility.ToSqlParameter(Id_xMORL,"@Id_xMORL"),
                Utility.ToSqlParameter(Cd_xMOMatricola,"@Cd_xMOMatricola"),
                Utility.ToSqlParameter(Id_DORig,"@Id_DORig"),
                Utility.ToSqlParameter(Id_xMORLRig,"@Id_xMORLRig"),
                Utility.ToSqlParameter(Id_xMORLRig_T,"@Id_xMORLRig_T"),
                Utility.ToSqlParameter(Qta,"@Qta")
            };
            return BLS.DB.GetDataTableJson(Queries.xmosp_xMORLRig_T_To_xMORLRig, param);
        }

        /// <summary>
        /// Works like xmosp_xMOIN_MakeOne_MGMov but identifies the goods by Cd_xMOMatricola and the
        /// unit Cd_ARMisura instead of by article, lot and Cd_DOSottoCommessa, and sends them to
        /// Queries.xmosp_xMOINSSCC_MakeOne_MGMov.
        /// </summary>
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public static string xmosp_xMOINSSCC_MakeOne_MGMov(string Terminale, string Cd_Operatore, string Cd_MGEsercizio, string Descrizione, string DataOra, string Cd_MG, string Cd_MGUbicazione, string Cd_xMOMatricola, decimal QtaRilevata, string Cd_ARMisura)
        {
            // As in the other MakeOne method, @Id_xMOIN is sent as 0 and the caller does not
            // supply it.
            int Id_xMOIN_Out = 0;

            SqlParameter[] param = {
                Utility.ToSqlParameter(Terminale,"@Terminale"),
                Utility.ToSqlParameter(Cd_Operatore,"@Cd_Operatore"),
                Utility.ToSqlParameter(Descrizione,"@Descrizione"),
                Utility.ToSqlParameter(Cd_MGEsercizio,"@Cd_MGEsercizio"),
                Utility.ToSqlParameter(DataOra,"@DataOra"),
                Utility.ToSqlParameter(Cd_MG,"@Cd_MG"),
                Utility.ToSqlParameter(Cd_MGUbicazione,"@Cd_MGUbicazione"),
                Utility.ToSqlParameter(Cd_xMOMatricola,"@Cd_xMOMatricola"),
                Utility.ToSqlParameter(QtaRilevata,"@QtaRilevata"),
                Utility.ToSqlParameter(Cd_ARMisura,"@Cd_ARMisura"),
                Utility.ToSqlParameter(Id_xMOIN_Out,"@Id_xMOIN")
            };
            return BLS.DB.GetDataTableJson(Queries.xmosp_xMOINSSCC_MakeOne_MGMov, param);
        }

    }
}
