/*
 * Exposes page methods that browser script calls by POST, each forwarding its arguments to one
 * database query and returning that query's result as a JSON string. Every method follows the same
 * path. It wraps each argument in a named SqlParameter with the ToSqlParameter extension, takes
 * the matching command text from Queries, and passes both to DB.GetDataTableJson, whose string it
 * returns unchanged. The class keeps no fields and the methods share no state. Any needed sequence
 * between calls that carry the same Id_xMORL or Id_xMOTR is therefore left to the caller and the
 * database. Terminale and Cd_Operatore travel with every call.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Data;
using System.Web.Script.Serialization;

using BaseLib;
using BLS;

namespace Logistica
{
    public partial class Logistica : System.Web.UI.Page
    {
        #region XMO Sposta
        /// <summary>
        /// As a page method it must stay public static. ASP.NET binds the posted JSON fields to the
        /// parameters by name, so field names in the client call must match these exactly, while
        /// their order does not matter. The bool Escluso and the three int ids need a matching JSON
        /// value, whereas the string arguments can arrive as null.
        /// </summary>
        [System.Web.Services.WebMethod, System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = false)]
        public static string xmosp_xMORS_P_Save(string Terminale, string Cd_Operatore, int Id_xMORS, int Id_xMORS_P, string Cd_MGUbicazione_P, bool Escluso)
        {
            SqlParameter[] ParametersSql = { Terminale.ToSqlParameter("@Terminale"), Cd_Operatore.ToSqlParameter("@Cd_Operatore")
                                           , Id_xMORS.ToSqlParameter("@Id_xMORS"),Id_xMORS_P.ToSqlParameter("@Id_xMORS_P")
                                           , Escluso.ToSqlParameter("@Escluso"), Cd_MGUbicazione_P.ToSqlParameter("@Cd_MGUbicazione_P")};

            // GetDataTableJson already yields text. Because the return type is string, the JSON
            // response carries it as a quoted string value inside the framework's wrapper object,
            // so client code has to parse it a second time to get at the rows.
            return DB.GetDataTableJson(Queries.xmosp_xMORS_P_Save, ParametersSql);
        }
        /// <summary>
        /// Same shape as the method above, except that Escluso is dropped and Id_xMORS_A plus
        /// Cd_MGUbicazione_A are added. Each of the six arguments maps one to one onto a parameter
        /// of the same name with an @ prefix.
        /// </summary>
        [System.Web.Services.WebMethod, System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = false)]

        public static string xmosp_xMORS_A_Save(string Terminale, string Cd_Operatore, int Id_xMORS, int Id_xMORS_P, int Id_xMORS_A, string Cd_MGUbicazione_A)
        {
            SqlParameter[] ParametersSql = { Terminale.ToSqlParameter("@Terminale"), Cd_Operatore.ToSqlParameter("@Cd_Operatore"),Id_xMORS.ToSqlParameter("@Id_xMORS")
                                           , Id_xMORS_P.ToSqlParameter("@Id_xMORS_P"), Id_xMORS_A.ToSqlParameter("@Id_xMORS_A"), Cd_MGUbicazione_A.ToSqlParameter("@Cd_MGUbicazione_A")};

            return DB.GetDataTableJson(Queries.xmosp_xMORS_A_Save, ParametersSql);
        }
        #endregion

        #region MOMPIU Manuale Piu'
        /// <summary>
        /// Sends only the two values that every method here carries, so what comes back depends
        /// solely on Terminale, Cd_Operatore and what the query reads for them.
        /// </summary>
        [System.Web.Services.WebMethod, System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = false)]
        public static string xmofn_xMOMPIU_Aperte(string Terminale, string Cd_Operatore)
        {
            SqlParameter[] ParametersSql = { Terminale.ToSqlParameter("@Terminale"), Cd_Operatore.ToSqlParameter("@Cd_Operatore")};

            return DB.GetDataTableJson(Queries.xmofn_xMOMPIU_Aperte, ParametersSql);
        }

        /// <summary>
        /// Id_DORig is an int, so the client must post a number for it. Nothing is checked here
        /// before the query runs, so a zero or unknown id goes straight to the database.
        /// </summary>
        [System.Web.Services.WebMethod, System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = false)]
        public static string xmofn_xMOMPIU_IDDORig_DO_Info(string Terminale, string Cd_Operatore, int Id_DORig)
        {
            SqlParameter[] ParametersSql = { Terminale.ToSqlParameter("@Terminale"), Cd_Operatore.ToSqlParameter("@Cd_Operatore"), Id_DORig.ToSqlParameter("@Id_DORig")};

            return DB.GetDataTableJson(Queries.xmofn_xMOMPIU_IDDORig_DO_Info, ParametersSql);
        }

        /// <summary>
        /// Cd_AR and Id_DORig are forwarded together, with neither one checked or preferred. Any
        /// choice between them, or use of both, is made by the query.
        /// </summary>
        [System.Web.Services.WebMethod, System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = false)]
        public static string xmofn_xMOMPIU_AR_Info(string Terminale, string Cd_Operatore, string Cd_AR, int Id_DORig)
        {
            SqlParameter[] ParametersSql = { Terminale.ToSqlParameter("@Terminale"), Cd_Operatore.ToSqlParameter("@Cd_Operatore"), Cd_AR.ToSqlParameter("@Cd_AR"), Id_DORig.ToSqlParameter("@Id_DORig")};

            return DB.GetDataTableJson(Queries.xmofn_xMOMPIU_AR_Info, ParametersSql);
        }


        /// <summary>
        /// Unlike xmosp_xMORLPrelievo_SaveRL, this method takes Id_DOTess as a string and forwards
        /// it as text without parsing it to a number.
        /// </summary>
        [System.Web.Services.WebMethod, System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = false)]
        public static string xmosp_xMOSpedizione_SaveRL(string Terminale, string Cd_Operatore, string Id_DOTess, string Cd_DO)
        {
            // The caller cannot choose Id_xMORL here. Every call sends 0 for it, and the method
            // never reads the value back afterwards.
            int Id_xMORL = 0;
            SqlParameter[] ParametersSql = { Terminale.ToSqlParameter("@Terminale"), Cd_Operatore.ToSqlParameter("@Cd_Operatore"), Id_DOTess.ToSqlParameter("@Id_DOTess"), Cd_DO.ToSqlParameter("@Cd_DO"), Id_xMORL.ToSqlParameter("@Id_xMORL")};

            return DB.GetDataTableJson(Queries.xmosp_xMOSpedizione_SaveRL, ParametersSql);
        }

        /// <summary>
        /// DataOra is a plain string, and no date parsing happens here. Its format is therefore
        /// whatever the client posts, and conversion, if any, is left to the query.
        /// </summary>
        [System.Web.Services.WebMethod, System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = false)]
        public static string xmosp_xMOConsumo_Save(string Terminale, string Cd_Operatore, string Cd_xMOLinea, string DataOra, string Cd_AR, string Cd_ARLotto)
        {
            // Id_xMOConsumo is fixed at 0 on every call and is not returned to the caller by this
            // method. Only the JSON string from GetDataTableJson comes back.
            int Id_xMOConsumo = 0;
            SqlParameter[] ParametersSql = { Terminale.ToSqlParameter("@Terminale"), Cd_Operatore.ToSqlParameter("@Cd_Operatore"),
                                             Cd_xMOLinea.ToSqlParameter("@Cd_xMOLinea"), DataOra.ToSqlParameter("@DataOra"),
                                             Cd_AR.ToSqlParameter("@Cd_AR"), Cd_ARLotto.ToSqlParameter("@Cd_ARLotto"), Id_xMOConsumo.ToSqlParameter("@Id_xMOConsumo")};

            return DB.GetDataTableJson(Queries.xmosp_xMOConsumo_Save, ParametersSql);
        }
        #endregion

        #region PRELIEVO MATERIALE
        /// <summary>
        /// Works from an existing Id_xMORL alone. Unlike xmosp_xMOConsumo_Save, it takes no line,
        /// date, article or lot, so the query has only that id plus the two per-call values to work
        /// from.
        /// </summary>
        [System.Web.Services.WebMethod, System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = false)]
        public static string xmosp_xMOConsumoFromRL_Save(string Terminale, string Cd_Operatore, int Id_xMORL)
        {
            SqlParameter[] ParametersSql = { Terminale.ToSqlParameter("@Terminale"), Cd_Operatore.ToSqlParameter("@Cd_Operatore"),
                                            Id_xMORL.ToSqlParameter("@Id_xMORL") };

            return DB.GetDataTableJson(Queries.xmosp_xMOConsumoFromRL_Save, ParametersSql);
        }


        /// <summary>
        /// Cd_Operatore is declared before Terminale here, the reverse of every other method in
        /// this class. Script callers are unaffected because page-method arguments bind by name,
        /// but a direct C# call must follow this order. The caller supplies Id_xMORL, and DataDoc
        /// and DataDocRif travel as unparsed text.
        /// </summary>
        [System.Web.Services.WebMethod, System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = false)]
        public static string xmosp_xMORL_Save(string Cd_Operatore, string Terminale, string Cd_DO, string DataDoc, string Cd_CF, string Cd_CFDest,
                                               string Cd_xMOLinea, string NumeroDocRif, string DataDocRif, string Cd_MG_P, string Cd_MG_A, string Cd_DOSottoCommessa, int Id_xMORL)
        {
            // The array order differs from the signature order, with Terminale first. SqlClient
            // matches parameters by ParameterName, so moving entries within this array does not
            // change which value fills which parameter.
            SqlParameter[] ParametersSql = { Terminale.ToSqlParameter("@Terminale"), Cd_Operatore.ToSqlParameter("@Cd_Operatore"),
                                                        Cd_DO.ToSqlParameter("@Cd_DO"),DataDoc.ToSqlParameter("@DataDoc"),Cd_CF.ToSqlParameter("@Cd_CF"),
                                                        Cd_CFDest.ToSqlParameter("@Cd_CFDest"),
                                                        Cd_xMOLinea.ToSqlParameter("@Cd_xMOLinea"),NumeroDocRif.ToSqlParameter("@NumeroDocRif"),DataDocRif.ToSqlParameter("@DataDocRif"),
                                                        Cd_MG_P.ToSqlParameter("@Cd_MG_P"),Cd_MG_A.ToSqlParameter("@Cd_MG_A"),
                                                        Cd_DOSottoCommessa.ToSqlParameter("@Cd_DOSottoCommessa") ,Id_xMORL.ToSqlParameter("@Id_xMORL")};

            return DB.GetDataTableJson(Queries.xmosp_xMORL_Save, ParametersSql);
        }

        /// <summary>
        /// Id_DOTess arrives as a string, while Id_xMORL is an int. Both go through as is, with no
        /// check that they relate to each other.
        /// </summary>
        [System.Web.Services.WebMethod, System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = false)]
        public static string xmosp_xMORLPrelievo_Save(string Terminale, string Cd_Operatore, int Id_xMORL, string Id_DOTess)
        {
            // Msgbox starts empty and is sent as @m. This method does not read it after the call,
            // so the caller sees only the returned JSON string.
            string Msgbox = "";

            SqlParameter[] ParametersSql = { Terminale.ToSqlParameter("@Terminale"), Cd_Operatore.ToSqlParameter("@Cd_Operatore"), Id_xMORL.ToSqlParameter("@Id_xMORL"),
                                            Id_DOTess.ToSqlParameter("@Id_DOTess"), Msgbox.ToSqlParameter("@m")};

            return DB.GetDataTableJson(Queries.xmosp_xMORLPrelievo_Save, ParametersSql);
        }


        /// <summary>
        /// Removes by Id_xMORL with no confirmation or existence check here. A repeated call with
        /// the same id simply runs the same query again.
        /// </summary>
        [System.Web.Services.WebMethod, System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = false)]
        public static string xmosp_xMORL_Delete(string Terminale, string Cd_Operatore, int Id_xMORL)
        {
            SqlParameter[] ParametersSql = { Terminale.ToSqlParameter("@Terminale"), Cd_Operatore.ToSqlParameter("@Cd_Operatore"), Id_xMORL.ToSqlParameter("@Id_xMORL")};
            return DB.GetDataTableJson(Queries.xmosp_xMORL_Delete, ParametersSql);
        }


        /// <summary>
        /// The widest row save, with twenty-one arguments, each forwarded as a named parameter with
        /// nothing validated or defaulted in this method. Quantita is a decimal, so a value such as
        /// 2.5 posted by the client arrives as a decimal rather than as text. DataScadenza stays a
        /// string.
        /// </summary>
        [System.Web.Services.WebMethod, System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = false)]
        public static string xmosp_xMORLRig_Save(string Terminale, string Cd_Operatore, int Id_xMORL,string Cd_AR, string Cd_MG_P, string Cd_MGUbicazione_P,
                                                 string Cd_MG_A, string Cd_MGUbicazione_A, string Cd_ARLotto, string DataScadenza, string Matricola,
                                                 string Cd_ARMisura, decimal Quantita, string Barcode, string Cd_DOSottoCommessa,
                                                 string PackListRef, int Id_DORig, int Id_xMORLRig_T, string ExtFld, int Id_xMORLRig, int StepCtrl)
        {
            // Msgbox is the empty starting value sent as @msguserinfo. As with @m in
            // xmosp_xMORLPrelievo_Save, this method does not read it back after the call.
            string Msgbox = "";

            // ExtFld is the only argument given an explicit SqlDbType.Xml, so the database
            // receives it as xml rather than as text. Text that is not well-formed XML would fail
            // that conversion and the call would raise an error instead of returning rows.
            SqlParameter[] ParametersSql = { Terminale.ToSqlParameter("@Terminale"), Cd_Operatore.ToSqlParameter("@Cd_Operatore"), Id_xMORL.ToSqlParameter("@Id_xMORL"),
                                             Cd_AR.ToSqlParameter("@Cd_AR"),Cd_MG_P.ToSqlParameter("@Cd_MG_P"), Cd_MGUbicazione_P.ToSqlParameter("@Cd_MGUbicazione_P"),
                                             Cd_MG_A.ToSqlParameter("@Cd_MG_A"), Cd_MGUbicazione_A.ToSqlParameter("@Cd_MGUbicazione_A"), Cd_ARLotto.ToSqlParameter("@Cd_ARLotto"),
                                             DataScadenza.ToSqlParameter("@DataScadenza"), Matricola.ToSqlParameter("@Matricola"), Cd_ARMisura.ToSqlParameter("@Cd_ARMisura"),
                                             Quantita.ToSqlParameter("@Quantita"), Barcode.ToSqlParameter("@Barcode"), Cd_DOSottoCommessa.ToSqlParameter("@Cd_DOSottoCommessa"),
                                             PackListRef.ToSqlParameter("@PackListRef"), Id_DORig.ToSqlParameter("@Id_DORig"),Id_xMORLRig_T.ToSqlParameter("@Id_xMORLRig_T"),
                                             ExtFld.ToSqlParameter("@ExtFld",SqlDbType.Xml), Msgbox.ToSqlParameter("@msguserinfo"), Id_xMORLRig.ToSqlParameter("@Id_xMORLRig") ,
                                             StepCtrl.ToSqlParameter("@StepCtrl")};

            return DB.GetDataTableJson(Queries.xmosp_xMORLRig_Save, ParametersSql);
        }


        /// <summary>
        /// Takes an Id_xMORL_Del rather than a row id. Which rows under that id are affected is
        /// decided by the query, not here.
        /// </summary>
        [System.Web.Services.WebMethod, System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = false)]
        public static string xmosp_xMORLLast_Del(string Terminale, string Cd_Operatore, int Id_xMORL_Del)
        {
            SqlParameter[] ParametersSql = { Terminale.ToSqlParameter("@Terminale"), Cd_Operatore.ToSqlParameter("@Cd_Operatore"), Id_xMORL_Del.ToSqlParameter("@Id_xMORL_Del")};
            return DB.GetDataTableJson(Queries.xmosp_xMORLLast_Del, ParametersSql);
        }

        /// <summary>
        /// Targets one row through Id_xMORLRig_Del, unlike xmosp_xMORLLast_Del, which receives the
        /// Id_xMORL_Del instead of a row id.
        /// </summary>
        [System.Web.Services.WebMethod, System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = false)]
        public static string xmosp_xMORLRig_Del(string Terminale, string Cd_Operatore, int Id_xMORLRig_Del)
        {
            SqlParameter[] ParametersSql = { Terminale.ToSqlParameter("@Terminale"), Cd_Operatore.ToSqlParameter("@Cd_Operatore"), Id_xMORLRig_Del.ToSqlParameter("@Id_xMORLRig_Del")};
            return DB.GetDataTableJson(Queries.xmosp_xMORLRig_Del, ParametersSql);
        }


        /// <summary>
        /// Sends only the id. Nothing here ties this call to xmosp_xMORLPiede_Save or stops that
        /// save when this one reports a problem, so any check-then-save sequence belongs to the
        /// caller.
        /// </summary>
        [System.Web.Services.WebMethod, System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = false)]
        public static string xmosp_xMORLPiede_Controlli_Before(string Terminale, string Cd_Operatore, int Id_xMORL)
        {
            SqlParameter[] ParametersSql = { Terminale.ToSqlParameter("@Terminale"), Cd_Operatore.ToSqlParameter("@Cd_Operatore"), Id_xMORL.ToSqlParameter("@Id_xMORL")};
            return DB.GetDataTableJson(Queries.xmosp_xMORLPiede_Controlli_Before, ParametersSql);
        }

        /// <summary>
        /// Twenty-five arguments are forwarded one for one. Colli is an int, and PesoLordo,
        /// PesoNetto and VolumeTotale are decimals. PesoExtraMks, VolumeExtraMks and the date-time
        /// values Vettore1DataOra, Vettore2DataOra and TrasportoDataora stay strings, so their
        /// format is not checked here.
        /// </summary>
        [System.Web.Services.WebMethod, System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = false)]
        public static string xmosp_xMORLPiede_Save(string Terminale, string Cd_Operatore, int Id_xMORL, string Targa,string Cd_DOCaricatore, string PesoExtraMks, string VolumeExtraMks, int Colli,
                                                  decimal PesoLordo, decimal PesoNetto, decimal VolumeTotale, string NotePiede, string Cd_DoVettore_1,
                                                  string Vettore1DataOra,string Cd_DoVettore_2, string Vettore2DataOra, string Cd_DoTrasporto, string TrasportoDataora,
                                                  string Cd_DoSped, string Cd_DoPorto, string Cd_DoAspBene, string Cd_DoCommittente, string Cd_DoProprietarioMerce,
                                                  string Cd_DoLuogoCarico, string Cd_DoLuogoScarico)
        {
            SqlParameter[] ParametersSql = { Terminale.ToSqlParameter("@Terminale"), Cd_Operatore.ToSqlParameter("@Cd_Operatore"), Id_xMORL.ToSqlParameter("@Id_xMORL"),
                                             Targa.ToSqlParameter("@Targa"),Cd_DOCaricatore.ToSqlParameter("@Cd_DOCaricatore"),
                                             PesoExtraMks.ToSqlParameter("@PesoExtraMks"), VolumeExtraMks.ToSqlParameter("@VolumeExtraMks"), Colli.ToSqlParameter("@Colli"),
                                             PesoLordo.ToSqlParameter("@PesoLordo"), PesoNetto.ToSqlParameter("@PesoNetto"), VolumeTotale.ToSqlParameter("@VolumeTotale"),
                                             NotePiede.ToSqlParameter("@NotePiede"),Cd_DoVettore_1.ToSqlParameter("@Cd_DoVettore_1"),Vettore1DataOra.ToSqlParameter("@Vettore1DataOra"),
                                             Cd_DoVettore_2.ToSqlParameter("@Cd_DoVettore_2"), Vettore2DataOra.ToSqlParameter("@Vettore2DataOra"), Cd_DoTrasporto.ToSqlParameter("@Cd_DoTrasporto"),
                                             TrasportoDataora.ToSqlParameter("@TrasportoDataora"), Cd_DoSped.ToSqlParameter("@Cd_DoSped"), Cd_DoPorto.ToSqlParameter("@Cd_DoPorto"),
                                             Cd_DoAspBene.ToSqlParameter("@Cd_DoAspBene"), Cd_DoCommittente.ToSqlParameter("@Cd_DoCommittente"), Cd_DoProprietarioMerce.ToSqlParameter("@Cd_DoProprietarioMerce"),
                                             Cd_DoLuogoCarico.ToSqlParameter("@Cd_DoLuogoCarico"), Cd_DoLuogoScarico.ToSqlParameter("@Cd_DoLuogoScarico")
                                            };

            return DB.GetDataTableJson(Queries.xmosp_xMORLPiede_Save, ParametersSql);
        }


        /// <summary>
        /// LNV is passed as an opaque string. This method gives it no meaning and forwards it
        /// unchanged with the Id_xMORL.
        /// </summary>
        [System.Web.Services.WebMethod, System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = false)]
        public static string xmofn_xMORLPiede_PesoVolume(string Terminale, string Cd_Operatore, int Id_xMORL, string LNV)
        {
            SqlParameter[] ParametersSql = { Terminale.ToSqlParameter("@Terminale"), Cd_Operatore.ToSqlParameter("@Cd_Operatore"), Id_xMORL.ToSqlParameter("@Id_xMORL"),
                                             LNV.ToSqlParameter("@LNV")};
            return DB.GetDataTableJson(Queries.xmofn_xMORLPiede_PesoVolume, ParametersSql);
        }
        #endregion


        #region RIEPILOGO PRELIEVO
        /// <summary>
        /// Takes Cd_DO and Id_DOTess as strings. The result is returned only to the caller, and
        /// nothing here feeds it into xmosp_xMORLPrelievo_SaveRL, which the client must call
        /// itself.
        /// </summary>
        [System.Web.Services.WebMethod, System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = false)]
        public static string xmosp_xMORLPrelievo_Validate(string Terminale, string Cd_Operatore, string Cd_DO, string Id_DOTess)
        {
            SqlParameter[] ParametersSql = { Terminale.ToSqlParameter("@Terminale"), Cd_Operatore.ToSqlParameter("@Cd_Operatore"), Cd_DO.ToSqlParameter("@Cd_DO"),
                                             Id_DOTess.ToSqlParameter("@Id_DOTess")};

            return DB.GetDataTableJson(Queries.xmosp_xMORLPrelievo_Validate, ParametersSql);
        }

        /// <summary>
        /// Unlike xmosp_xMOSpedizione_SaveRL, where Id_xMORL is fixed at 0, this method lets the
        /// caller supply Id_xMORL alongside Cd_DO and Id_DOTess.
        /// </summary>
        [System.Web.Services.WebMethod, System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = false)]
        public static string xmosp_xMORLPrelievo_SaveRL(string Terminale, string Cd_Operatore, string Cd_DO, string Id_DOTess, int Id_xMORL)
        {
            SqlParameter[] ParametersSql = { Terminale.ToSqlParameter("@Terminale"), Cd_Operatore.ToSqlParameter("@Cd_Operatore"), Cd_DO.ToSqlParameter("@Cd_DO"),
                                             Id_DOTess.ToSqlParameter("@Id_DOTess"),Id_xMORL.ToSqlParameter("@Id_xMORL")};
            return DB.GetDataTableJson(Queries.xmosp_xMORLPrelievo_SaveRL, ParametersSql);
        }
        #endregion

        #region MODIFICA GIACENZA
        /// <summary>
        /// Id_xMOTR comes before Cd_xMOProgramma in the signature but after it in the array.
        /// Because SqlClient matches parameters by name, that difference has no effect. DataMov
        /// travels as unparsed text.
        /// </summary>
        [System.Web.Services.WebMethod, System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = false)]
        public static string xmosp_xMOTR_Save(string Terminale, string Cd_Operatore, string Descrizione,string DataMov, string Cd_MG_P,
            string Cd_MGUbicazione_P, string Cd_MG_A, string Cd_MGUbicazione_A, string Cd_DOSottoCommessa, int Id_xMOTR, string Cd_xMOProgramma)
        {
            SqlParameter[] ParametersSql = { Terminale.ToSqlParameter("@Terminale"), Cd_Operatore.ToSqlParameter("@Cd_Operatore"), Descrizione.ToSqlParameter("@Descrizione"),
                                            DataMov.ToSqlParameter("@DataMov"),Cd_MG_P.ToSqlParameter("@Cd_MG_P"),Cd_MGUbicazione_P.ToSqlParameter("@Cd_MGUbicazione_P"),
                                            Cd_MG_A.ToSqlParameter("@Cd_MG_A"),Cd_MGUbicazione_A.ToSqlParameter("@Cd_MGUbicazione_A"),Cd_DOSottoCommessa.ToSqlParameter("@Cd_DOSottoCommessa"),
                                            Cd_xMOProgramma.ToSqlParameter("@Cd_xMOProgramma"), Id_xMOTR.ToSqlParameter("@Id_xMOTR")};

            return DB.GetDataTableJson(Queries.xmosp_xMOTR_Save, ParametersSql);
        }

        /// <summary>
        /// Unlike xmosp_xMOTR_Save, the caller supplies neither Id_xMOTR nor Cd_DOSottoCommessa.
        /// This method adds NotePiede and Cd_xMOListener instead.
        /// </summary>
        [System.Web.Services.WebMethod, System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = false)]
        public static string xmosp_xMOTR_UBPA_Save(string Terminale, string Cd_Operatore, string Descrizione, string DataMov, string Cd_MG_P,
    string Cd_MGUbicazione_P, string Cd_MG_A, string Cd_MGUbicazione_A, string NotePiede, string Cd_xMOProgramma, string Cd_xMOListener)
        {
            // The last entry is built directly rather than through ToSqlParameter because it needs
            // ParameterDirection.Output and an Int type. This method does not read that parameter
            // after the call and returns only the JSON from GetDataTableJson.
            SqlParameter[] ParametersSql = { Terminale.ToSqlParameter("@Terminale"), Cd_Operatore.ToSqlParameter("@Cd_Operatore"), Descrizione.ToSqlParameter("@Descrizione"),
                                            DataMov.ToSqlParameter("@DataMov"),Cd_MG_P.ToSqlParameter("@Cd_MG_P"),Cd_MGUbicazione_P.ToSqlParameter("@Cd_MGUbicazione_P"),
                                            Cd_MG_A.ToSqlParameter("@Cd_MG_A"),Cd_MGUbicazione_A.ToSqlParameter("@Cd_MGUbicazione_A"), NotePiede.ToSqlParameter("@NotePiede"),
                                            Cd_xMOProgramma.ToSqlParameter("@Cd_xMOProgramma"), Cd_xMOListener.ToSqlParameter("@Cd_xMOListener"),
                                            new SqlParameter { ParameterName = "@Id_xMOTR", Value = "", SqlDbType = SqlDbType.Int, Direction = ParameterDirection.Output }};

            return DB.GetDataTableJson(Queries.xmosp_xMOTR_UBPA_Save, ParametersSql);
        }

        /// <summary>
        /// Only the _P warehouse and location go with this row. The _A side is saved through
        /// xmosp_xMOTRRig_A_Save, which also takes an Id_xMOTRRig_P, so the client must carry that
        /// id between the two calls.
        /// </summary>
        [System.Web.Services.WebMethod, System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = false)]
        public static string xmosp_xMOTRRig_P_Save(string Terminale, string Cd_Operatore, int Id_xMOTR,string Cd_AR, string Cd_ARLotto, decimal Quantita,
                                                   string Cd_ARMisura, string Cd_MG_P, string Cd_MGUbicazione_P, int Id_xMOTRRig_P)
        {
            SqlParameter[] ParametersSql = { Terminale.ToSqlParameter("@Terminale"), Cd_Operatore.ToSqlParameter("@Cd_Operatore"), Id_xMOTR.ToSqlParameter("@Id_xMOTR"),
                                              Cd_AR.ToSqlParameter("@Cd_AR"),Cd_ARLotto.ToSqlParameter("@Cd_ARLotto"),Quantita.ToSqlParameter("@Quantita"),
                                              Cd_ARMisura.ToSqlParameter("@Cd_ARMisura"),Cd_MG_P.ToSqlParameter("@Cd_MG_P"),Cd_MGUbicazione_P.ToSqlParameter("@Cd_MGUbicazione_P"),
                                              Id_xMOTRRig_P.ToSqlParameter("@Id_xMOTRRig_P")  };

            return DB.GetDataTableJson(Queries.xmosp_xMOTRRig_P_Save, ParametersSql);
        }

        /// <summary>
        /// Takes the transfer id as Id_xMOTR_Del rather than a row id. Which _P rows under it are
        /// affected is decided by the query.
        /// </summary>
        [System.Web.Services.WebMethod, System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = false)]
        public static string xmosp_xMOTRRig_P_Last_Del(string Terminale, string Cd_Operatore, int Id_xMOTR_Del)
        {
            SqlParameter[] ParametersSql = { Terminale.ToSqlParameter("@Terminale"), Cd_Operatore.ToSqlParameter("@Cd_Operatore"), Id_xMOTR_Del.ToSqlParameter("@Id_xMOTR_Del")};
            return DB.GetDataTableJson(Queries.xmosp_xMOTRRig_P_Last_Del, ParametersSql);
        }

        /// <summary>
        /// Targets a single _P row by Id_xMOTRRig_P_Del. Nothing here checks whether _A rows saved
        /// against it still exist.
        /// </summary>
        [System.Web.Services.WebMethod, System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = false)]
        public static string xmosp_xMOTRRig_P_Del(string Terminale, string Cd_Operatore, int Id_xMOTRRig_P_Del)
        {
            SqlParameter[] ParametersSql = { Terminale.ToSqlParameter("@Terminale"), Cd_Operatore.ToSqlParameter("@Cd_Operatore"), Id_xMOTRRig_P_Del.ToSqlParameter("@Id_xMOTRRig_P_Del")};
            return DB.GetDataTableJson(Queries.xmosp_xMOTRRig_P_Del, ParametersSql);
        }


        /// <summary>
        /// UbiCompleta is the only bool here. Quantita and Cd_ARMisura are sent again by the caller
        /// for the _A side rather than being copied from the _P row by this code.
        /// </summary>
        [System.Web.Services.WebMethod, System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = false)]
        public static string xmosp_xMOTRRig_A_Save(string Terminale, string Cd_Operatore, int Id_xMOTR,int Id_xMOTRRig_P, decimal Quantita, string Cd_ARMisura,
                                                     string Cd_MG_A, string Cd_MGUbicazione_A, bool UbiCompleta, int Id_xMOTRRig_A)
        {
            SqlParameter[] ParametersSql = { Terminale.ToSqlParameter("@Terminale"), Cd_Operatore.ToSqlParameter("@Cd_Operatore"), Id_xMOTR.ToSqlParameter("@Id_xMOTR"),
                                             Id_xMOTRRig_P.ToSqlParameter("@Id_xMOTRRig_P"),Quantita.ToSqlParameter("@Quantita"),Cd_ARMisura.ToSqlParameter("@Cd_ARMisura"),
                                             Cd_MG_A.ToSqlParameter("@Cd_MG_A"),Cd_MGUbicazione_A.ToSqlParameter("@Cd_MGUbicazione_A"),UbiCompleta.ToSqlParameter("@UbiCompleta"),
                                             Id_xMOTRRig_A.ToSqlParameter("@Id_xMOTRRig_A")};

            return DB.GetDataTableJson(Queries.xmosp_xMOTRRig_A_Save, ParametersSql);
        }
        [System.Web.Services.WebMethod, System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = false)]
        public static string xmosp_xMOTRRig_A_Last_Del(string Terminale, string Cd_Operatore, int Id_xMOTR_Del)
        {
            SqlParameter[] ParametersSql = { Terminale.ToSqlParameter("@Terminale"), Cd_Operatore.ToSqlParameter("@Cd_Operatore"), Id_xMOTR_Del.ToSqlParameter("@Id_xMOTR_Del")};
            return DB.GetDataTableJson(Queries.xmosp_xMOTRRig_A_Last_Del, ParametersSql);
        }

        /// <summary>
        /// Targets a single _A row by Id_xMOTRRig_A_Del, the counterpart of xmosp_xMOTRRig_P_Del
        /// for the _A side.
        /// </summary>
        [System.Web.Services.WebMethod, System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = false)]
        public static string xmosp_xMOTRRig_A_Del(string Terminale, string Cd_Operatore, int Id_xMOTRRig_A_Del)
        {
            SqlParameter[] ParametersSql = { Terminale.ToSqlParameter("@Terminale"), Cd_Operatore.ToSqlParameter("@Cd_Operatore"), Id_xMOTRRig_A_Del.ToSqlParameter("@Id_xMOTRRig_A_Del")};
            return DB.GetDataTableJson(Queries.xmosp_xMOTRRig_A_Del, ParametersSql);
        }

        /// <summary>
        /// Sends nothing beyond Id_xMOTR and the two per-call values. Everything else the query
        /// uses for that id comes from what earlier calls stored, not from this request.
        /// </summary>
        [System.Web.Services.WebMethod, System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = false)]
        public static string xmosp_xMOTRPiede_Save(string Terminale, string Cd_Operatore, int Id_xMOTR)
        {
            SqlParameter[] ParametersSql = { Terminale.ToSqlParameter("@Terminale"), Cd_Operatore.ToSqlParameter("@Cd_Operatore"), Id_xMOTR.ToSqlParameter("@Id_xMOTR")};
            return DB.GetDataTableJson(Queries.xmosp_xMOTRPiede_Save, ParametersSql);
        }

        #endregion

     }
}
