using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Script.Services;
using System.Web.Services;
using System.Data.SqlClient;

namespace Logistica
{
    public partial class Logistica : System.Web.UI.Page
    {
        #region WebMethods

        /// <summary>
        /// Metodo xmosp_xMOTR_To_MGMov_Save
        /// </summary>
        /// <param name="Terminale">Nome Terminale univoco</param>
        /// <param name="Cd_Operatore">Codice Operatore</param>
        /// <param name="Descrizione">Descrizione</param>
        /// <param name="Cd_MG_P">Codice Magazzino Partenza</param>
        /// <param name="Cd_MGUbicazione_P">Codice Ubicazione di Partenza</param>
        /// <param name="Cd_MG_A">Codice Magazzino di Destinazione</param>
        /// <param name="Cd_MGUbicazione_A">Codice Ubicazione di Destinazione</param>
        /// <param name="xMOCompleta">Assegnazione completa di matricole</param>
        /// <param name="Cd_DOSottoCommessa">Codice Sottocommessa</param>
        /// <param name="Cd_xMOProgramma">Codice Programma di Produzione</param>
        /// <param name="Cd_xMOMatricola">Codice Matricola</param>
        /// <param name="Cd_AR">Codice Articolo</param>
        /// <param name="Cd_ARLotto">Codice Lotto</param>
        /// <param name="Quantita">Quantità</param>
        /// <param name="Cd_ARMisura">Codice Unità di misura</param>
        /// <returns>Datatable in formato JSON</returns>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json, UseHttpGet = false)]
        public static string xmosp_xMOTR_To_MGMov_Save(string Terminale, string Cd_Operatore, string Descrizione,
            string Cd_MG_P, string Cd_MGUbicazione_P, string Cd_MG_A, string Cd_MGUbicazione_A, bool xMOCompleta,
            string Cd_DOSottoCommessa, string Cd_xMOProgramma, string Cd_xMOMatricola,
            string Cd_AR, string Cd_ARLotto, decimal Quantita, string Cd_ARMisura)
        {
            #region Parametri
            //@Terminale {varchar(35)}
            //@Cd_Operatore {varchar(51)}           
            //@Descrizione {varchar(50)}           
            //@Cd_MG_P {varchar(10)}
            //@Cd_MGUbicazione_P {varchar(10)}     
            //@Cd_MG_A {varchar(10)}               
            //@Cd_MGUbicazione_A {varchar(10)}     
            //@xMOCompleta {bit}                  
            //@Cd_DOSottoCommessa {varchar(50)}  
            //@Cd_xMOProgramma {varchar(25)}     
            //@Cd_xMOMatricola {varchar(20)}     
            //@Cd_AR {varchar(20)}                 
            //@Cd_ARLotto {varchar(20)}            
            //@Quantita {decimal(11, 5)}          
            //@Cd_ARMisura {char(20)}
            //@Mode {tinyint}                       
            int Id_xMOTR = 0;                       
            int Id_MGMovInt = 0;  
            int Mode = 1;
            #endregion

            return BLS.DB.GetDataTableJson(Queries.xmosp_xMOTR_To_MGMov_Save,
                new SqlParameter[]
                    {
                    Utility.ToSqlParameter(Terminale, "@Terminale"),
                    Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore"),
                    Utility.ToSqlParameter(Descrizione, "@Descrizione"),
                    Utility.ToSqlParameter(Cd_MG_P, "@Cd_MG_P"),
                    Utility.ToSqlParameter(Cd_MGUbicazione_P, "@Cd_MGUbicazione_P"),
                    Utility.ToSqlParameter(Cd_MG_A, "@Cd_MG_A"),
                    Utility.ToSqlParameter(Cd_MGUbicazione_A, "@Cd_MGUbicazione_A"),
                    Utility.ToSqlParameter(xMOCompleta, "@xMOCompleta"),
                    Utility.ToSqlParameter(Cd_DOSottoCommessa, "@Cd_DOSottoCommessa"),
                    Utility.ToSqlParameter(Cd_xMOMatricola, "@Cd_xMOMatricola"),
                    Utility.ToSqlParameter(Cd_xMOProgramma, "@Cd_xMOProgramma"),
                    Utility.ToSqlParameter(Cd_AR, "@Cd_AR"),
                    Utility.ToSqlParameter(Cd_ARLotto, "@Cd_ARLotto"),
                    Utility.ToSqlParameter(Quantita, "@Quantita"),
                    Utility.ToSqlParameter(Cd_ARMisura, "@Cd_ARMisura"),
                    Utility.ToSqlParameter(Mode, "@Mode"),
                    Utility.ToSqlParameter(Id_xMOTR, "@Id_xMOTR"),
                    Utility.ToSqlParameter(Id_MGMovInt, "@Id_MGMovInt")               
                    });
        }

        /// <summary>
        /// Metodo xmosp_xMOTRRig_T_RicercaUbicazione_Escludi
        /// </summary>
        /// <param name="Terminale">Nome Terminale univoco</param>
        /// <param name="Cd_Operatore">Codice Operatore</param>
        /// <param name="Id_xMOTRRig_P">Id Riga Pallet</param>
        /// <param name="Cd_MG_A">Codice Magazzino di Destinazione</param>
        /// <param name="Cd_MGUbicazione_A_Escludi">Ubicazione Escludi</param>
        /// <returns>Datatable in formato JSON</returns>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json, UseHttpGet = false)]
        public static string xmosp_xMOTRRig_T_RicercaUbicazione_Escludi(string Terminale, string Cd_Operatore,
            int Id_xMOTRRig_P, string Cd_MG_A, string Cd_MGUbicazione_A_Escludi)
        {
            #region Parametri
            //@Terminale {varchar(35)}  
            //@Cd_Operatore {varchar(12)}
            //@Id_xMOTRRig_P {int}       
            //@Cd_MG_A {varchar(10)}     
            //@Cd_MGUbicazione_A_Escludi {varchar(10)}
            //@Cd_MGUbicazione {varchar(10)}
            string Cd_MGUbicazione = null;
            #endregion

            return BLS.DB.GetDataTableJson(Queries.xmosp_xMOTRRig_T_RicercaUbicazione_Escludi,
                new SqlParameter[]
                {
                    Utility.ToSqlParameter(Terminale, "@Terminale"),
                    Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore"),
                    Utility.ToSqlParameter(Id_xMOTRRig_P, "@Id_xMOTRRig_P"),
                    Utility.ToSqlParameter(Cd_MG_A, "@Cd_MG_A"),
                    Utility.ToSqlParameter(Cd_MGUbicazione_A_Escludi, "@Cd_MGUbicazione_A_Escludi"),
                    Utility.ToSqlParameter(Cd_MGUbicazione, "@Cd_MGUbicazione")
                });
        }

        /// <summary>
        /// Metodo xmosp_xMOTR_MP_Save
        /// </summary>
        /// <param name="Terminale">Nome Terminale univoco</param>
        /// <param name="Cd_Operatore">Codice Operatore</param>
        /// <param name="Id_DORig_P">Id della riga dell'ordine di produzione</param>
        /// <param name="Id_DORig_C">Id della riga dell'ordine di produzione(Solo se in coda)</param>
        /// <param name="Cd_xMOProgramma">Codice Programma di Produzione</param>
        /// <returns>Datatable in formato JSON</returns>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json, UseHttpGet = false)]
        public static string xmosp_xMOTR_MP_Save(string Terminale, string Cd_Operatore, int Id_DORig_P, 
            int Id_DORig_C, string Cd_xMOProgramma)
        {
            #region Parametri
            //@Terminale {varchar(35)}
            //@Cd_Operatore {varchar(12)}
            //@Id_DORig_P {int}             
            //@Id_DORig_C {int}             
            //@Cd_xMOProgramma {varchar(25)}
            //@Id_xMOTR {int}              
            //@Id_xMOTRRig_P {int}         
            int Id_xMOTR = 0;                
            int Id_xMOTRRig_P = 0;
            #endregion

            return BLS.DB.GetDataTableJson(Queries.xmosp_xMOTR_MP_Save,
                new SqlParameter[]
                {
                    Utility.ToSqlParameter(Terminale, "@Terminale"),
                    Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore"),
                    Utility.ToSqlParameter(Id_DORig_P, "@Id_DORig_P"),
                    Utility.ToSqlParameter(Id_DORig_C, "@Id_DORig_C"),
                    Utility.ToSqlParameter(Cd_xMOProgramma, "@Cd_xMOProgramma"),
                    Utility.ToSqlParameter(Id_xMOTR, "@Id_xMOTR"),
                    Utility.ToSqlParameter(Id_xMOTRRig_P, "@Id_xMOTRRig_P")
                });
        }

        /// <summary>
        /// Metodo xmosp_TRMP_xMOMatricola_Validate
        /// </summary>
        /// <param name="Terminale">Nome Terminale univoco</param>
        /// <param name="Cd_Operatore">Codice Operatore</param>
        /// <param name="Id_xMOTR">Id Trasferimento Materiali</param>
        /// <param name="Id_xMOTRRig_P">Id Riga Pallet</param>
        /// <param name="Cd_xMOMatricola">Codice Matricola</param>
        /// <param name="Cd_ARLotto">Codice Lotto</param>
        /// <returns>Datatable in formato JSON</returns>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json, UseHttpGet = false)]
        public static string xmosp_TRMP_xMOMatricola_Validate(string Terminale, string Cd_Operatore,
            int Id_xMOTR, int Id_xMOTRRig_P, string Cd_xMOMatricola, string Cd_ARLotto)
        {
            #region Parametri
            //@Terminale {varchar(35)}
            //@Cd_Operatore {varchar(12)}
            //@Id_xMOTR {int}
            //@Id_xMOTRRig_P {int}
            //@Cd_xMOMatricola {varchar(20)}
            //@Cd_MGUbicazione {varchar(10)}
            //@Cd_ARLotto {varchar(20)}
            string Cd_MGUbicazione = null;
            #endregion

            return BLS.DB.GetDataTableJson(Queries.xmosp_TRMP_xMOMatricola_Validate,
                new SqlParameter[]
                {
                    Utility.ToSqlParameter(Terminale, "@Terminale"),
                    Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore"),
                    Utility.ToSqlParameter(Id_xMOTR, "@Id_xMOTR"),
                    Utility.ToSqlParameter(Id_xMOTRRig_P, "@Id_xMOTRRig_P"),
                    Utility.ToSqlParameter(Cd_xMOMatricola, "@Cd_xMOMatricola"),
                    Utility.ToSqlParameter(Cd_MGUbicazione, "@Cd_MGUbicazione"),
                    Utility.ToSqlParameter(Cd_ARLotto, "@Cd_ARLotto")
                });
        }

        /// <summary>
        /// Metodo xmosp_xMOTRRig_P_To_MGMov_Save
        /// </summary>
        /// <param name="Terminale">Nome Terminale univoco</param>
        /// <param name="Cd_Operatore">Codice Operatore</param>
        /// <param name="Id_xMOTR">Id Trasferimento Materiali</param>
        /// <param name="Id_xMOTRRig_P">Id Riga Pallet</param>
        /// <param name="Cd_xMOMatricola">Codice Matricola</param>
        /// <param name="Cd_xMOLinea">Codice Linea</param>
        /// <param name="Cd_xMOProgramma">Codice Programma di produzione</param>
        /// <returns>Datatable in formato JSON</returns>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json, UseHttpGet = false)]
        public static string xmosp_xMOTRRig_P_To_MGMov_Save(string Terminale, string Cd_Operatore, int Id_xMOTR,
            int Id_xMOTRRig_P, string Cd_xMOMatricola, string Cd_xMOLinea, string Cd_xMOProgramma)
        {
            #region Parametri
            //@Terminale {varchar(35)}
            //@Cd_Operatore {varchar(12)}
            //@Id_xMOTR {int}
            //@Id_xMOTRRig_P {int}
            //@Cd_xMOMatricola {varchar(20)}
            //@Cd_xMOLinea {varchar(25)}
            //@Cd_xMOProgramma {varchar(25)}
            //@Id_MGMovInt {int}     
            int Id_MGMovInt = 0;
            #endregion

            return BLS.DB.GetDataTableJson(Queries.xmosp_xMOTRRig_P_To_MGMov_Save,
                new SqlParameter[]
                {
                    Utility.ToSqlParameter(Terminale, "@Terminale"),
                    Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore"),
                    Utility.ToSqlParameter(Id_xMOTR, "@Id_xMOTR"),
                    Utility.ToSqlParameter(Id_xMOTRRig_P, "@Id_xMOTRRig_P"),
                    Utility.ToSqlParameter(Cd_xMOMatricola, "@Cd_xMOMatricola"),
                    Utility.ToSqlParameter(Cd_xMOLinea, "@Cd_xMOLinea"),
                    Utility.ToSqlParameter(Cd_xMOProgramma, "@Cd_xMOProgramma"),
                    Utility.ToSqlParameter(Id_MGMovInt, "@Id_MGMovInt")
                });
        }

        /// <summary>
        /// Metodo xmosp_TRRM_xMOTRRig_PT_Save
        /// </summary>
        /// <param name="Terminale">Nome Terminale univoco</param>
        /// <param name="Cd_Operatore">Codice Operatore</param>
        /// <param name="Cd_xMOMatricola">Codice Matricola</param>
        /// <param name="Cd_xMOLinea">Codice Linea</param>
        /// <returns>Datatable in formato JSON</returns>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json, UseHttpGet = false)]
        public static string xmosp_TRRM_xMOTRRig_PT_Save(string Terminale, string Cd_Operatore,
            string Cd_xMOMatricola, string Cd_xMOLinea)
        {
            #region Parametri
            //@Terminale {varchar(35)}
            //@Cd_Operatore {varchar(12)}
            //@Cd_xMOMatricola {varchar(20)}
            //@Cd_xMOLinea {varchar(25)}
            //@Id_xMOTR {int}                
            int Id_xMOTR = 0;                  
            //@Id_xMOTRRig_P {int}         
            int Id_xMOTRRig_P = 0;             
            //@Id_xMOTRRig_T {int}               
            int Id_xMOTRRig_T = 0;             
                                               
            //@Cd_AR {varchar(20)}           
            string Cd_AR = null;               
            //@AR_Descrizione {nvarchar}         
            string AR_Descrizione = null;      
            //@Cd_ARLotto {varchar(20)}          
            string Cd_ARLotto = null;          
            //@DataScadenza {datetime}       
            string DataScadenza = null;        
            //@Cd_ARMisura {char(3)}
            string Cd_ARMisura = null;         
            //@QtaEvadibile {decimal(11, 5)}     
            double QtaEvadibile = 0;           
            //@Cd_MG_A {varchar(10)}         
            string Cd_MG_A = null;             
            //@Cd_MGUbicazione_A {varchar(10)}
            string Cd_MGUbicazione_A = null;   
            #endregion                         

            return BLS.DB.GetDataTableJson(Queries.xmosp_TRRM_xMOTRRig_PT_Save,
                new SqlParameter[]
                {
                    Utility.ToSqlParameter(Terminale, "@Terminale"),
                    Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore"),
                    Utility.ToSqlParameter(Cd_xMOMatricola, "@Cd_xMOMatricola"),  
                    Utility.ToSqlParameter(Cd_xMOLinea, "@Cd_xMOLinea"),  
                    Utility.ToSqlParameter(Id_xMOTR, "@Id_xMOTR"),  
                    Utility.ToSqlParameter(Id_xMOTRRig_P, "@Id_xMOTRRig_P"), 
                    Utility.ToSqlParameter(Id_xMOTRRig_T, "@Id_xMOTRRig_T"),  
                    Utility.ToSqlParameter(Cd_AR, "@Cd_AR"),  
                    Utility.ToSqlParameter(AR_Descrizione, "@AR_Descrizione"),  
                    Utility.ToSqlParameter(Cd_ARLotto, "@Cd_ARLotto"),  
                    Utility.ToSqlParameter(DataScadenza, "@DataScadenza"),  
                    Utility.ToSqlParameter(Cd_ARMisura, "@Cd_ARMisura"),  
                    Utility.ToSqlParameter(QtaEvadibile, "@QtaEvadibile"),  
                    Utility.ToSqlParameter(Cd_MG_A, "@Cd_MG_A"),  
                    Utility.ToSqlParameter(Cd_MGUbicazione_A, "@Cd_MGUbicazione_A") 
                });
        }

        /// <summary>
        /// Metodo xmosp_TRRM_xMOTRRig_A_MGMovInt_Save
        /// </summary>
        /// <param name="Terminale">Nome Terminale univoco</param>
        /// <param name="Cd_Operatore">Codice Operatore</param>
        /// <param name="Id_xMOTR">Id Trasferimento Materiali</param>
        /// <param name="Id_xMOTRRig_P">Id Riga Pallet</param>
        /// <param name="Quantita">Quantità</param>
        /// <param name="Cd_ARMisura">Codice Unità di misura</param>
        /// <param name="Cd_MG_A">Codice Magazzino di Destinazione</param>
        /// <param name="Cd_MGUbicazione_A">Codice Ubicazione di Destinazione</param>
        /// <param name="xMOCompleta">Assegnazione completa di matricole</param>
        /// <returns>Datatable in formato JSON</returns>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json, UseHttpGet = false)]
        public static string xmosp_TRRM_xMOTRRig_A_MGMovInt_Save(string Terminale, string Cd_Operatore,
            int Id_xMOTR, int Id_xMOTRRig_P, decimal Quantita, string Cd_ARMisura, string Cd_MG_A,
            string Cd_MGUbicazione_A, bool xMOCompleta)
        {
            #region Parametri
            //@Terminale {varchar(35)}
            //@Cd_Operatore {varchar(12)}
            //@Id_xMOTR {int}             
            //@Id_xMOTRRig_P {int}        
            //@Quantita {decimal(11, 4)}        
            //@Cd_ARMisura {char(3)}
            //@Cd_MG_A {varchar(10)}          
            //@Cd_MGUbicazione_A {varchar(10)}  
            //@xMOCompleta {bit}
            //@Id_MGMovInt {int}
            int Id_MGMovInt = 0;                
            #endregion

            return BLS.DB.GetDataTableJson(Queries.xmosp_TRRM_xMOTRRig_A_MGMovInt_Save,
                new SqlParameter[]
                {
                    Utility.ToSqlParameter(Terminale, "@Terminale"),
                    Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore"),
                    Utility.ToSqlParameter(Id_xMOTR, "@Id_xMOTR"),
                    Utility.ToSqlParameter(Id_xMOTRRig_P, "@Id_xMOTRRig_P"),
                    Utility.ToSqlParameter(Quantita, "@Quantita"),
                    Utility.ToSqlParameter(Cd_ARMisura, "@Cd_ARMisura"),
                    Utility.ToSqlParameter(Cd_MG_A, "@Cd_MG_A"),
                    Utility.ToSqlParameter(Cd_MGUbicazione_A, "@Cd_MGUbicazione_A"),
                    Utility.ToSqlParameter(xMOCompleta, "@xMOCompleta"),
                    Utility.ToSqlParameter(Id_MGMovInt, "@Id_MGMovInt")
                });
        }

        /// <summary>
        /// Metodo xmosp_xMORL_To_CPI
        /// </summary>
        /// <param name="Terminale">Nome Terminale univoco</param>
        /// <param name="Cd_Operatore">Codice Operatore</param>
        /// <param name="Cd_xMOLinea">Codice Linea</param>
        /// <param name="Cd_xMOMatricola">Codice Matricola</param>
        /// <returns>Datatable in formato JSON</returns>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json, UseHttpGet = false)]
        public static string xmosp_xMORL_To_CPI(string Terminale, string Cd_Operatore, string Cd_xMOLinea, 
            string Cd_xMOMatricola)
        {
            #region Parametri
            //@Terminale {varchar(35)}      
            //@Cd_Operatore {varchar(12)}    
            //@Cd_xMOLinea {varchar(25)}     
            //@Cd_xMOMatricola {varchar(20)} 
            //@CPI_Id_DOTes {int}    
            int CPI_Id_DOTes = 0;      
            #endregion

            return BLS.DB.GetDataTableJson(Queries.xmosp_xMORL_To_CPI,
                new SqlParameter[]
                {
                    Utility.ToSqlParameter(Terminale, "@Terminale"),
                    Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore"),
                    Utility.ToSqlParameter(Cd_xMOLinea, "@Cd_xMOLinea"),
                    Utility.ToSqlParameter(Cd_xMOMatricola, "@Cd_xMOMatricola"),
                    Utility.ToSqlParameter(CPI_Id_DOTes, "@CPI_Id_DOTes")
                });
        }

        /// <summary>
        /// Metodo xmofn_xMOMGGiacContabile
        /// </summary>
        /// <param name="Terminale">Nome Terminale univoco</param>
        /// <param name="Cd_Operatore">Codice Operatore</param>
        /// <param name="Cd_AR">Codice Articolo</param>
        /// <param name="Cd_MG">Codice Magazzino</param>
        /// <param name="Cd_MGUbicazione">Codice Ubicazione</param>
        /// <param name="Cd_ARLotto">Codice Lotto</param>
        /// <returns>Datatable in formato JSON</returns>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json, UseHttpGet = false)]
        public static string xmofn_xMOMGGiacContabile(string Terminale, string Cd_Operatore, string Cd_AR,
            string Cd_MG, string Cd_MGUbicazione, string Cd_ARLotto)
        {
            return BLS.DB.GetDataTableJson(Queries.xmofn_xMOMGGiacContabile,
                new SqlParameter[]
                {
                    Utility.ToSqlParameter(Terminale, "@Terminale"),
                    Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore"),
                    Utility.ToSqlParameter(Cd_AR, "@Cd_AR"),
                    Utility.ToSqlParameter(Cd_MG, "@Cd_MG"),
                    Utility.ToSqlParameter(Cd_MGUbicazione, "@Cd_MGUbicazione"),
                    Utility.ToSqlParameter(Cd_ARLotto, "@Cd_ARLotto")
                });
        }

        /// <summary>
        /// Metodo xmosp_CF_Validate
        /// </summary>
        /// <param name="Terminale">Nome Terminale univoco</param>
        /// <param name="Cd_Operatore">Codice Operatore</param>
        /// <param name="Cd_CF">Codice Cliente Fornitore</param>
        /// <returns>Datatable in formato JSON</returns>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json, UseHttpGet = false)]
        public static string xmosp_CF_Validate(string Terminale, string Cd_Operatore, string Cd_CF)
        {
            #region Parametri
            //@Terminale {varchar(35)} 
            //@Cd_Operatore {varchar(12)} 
            //@Cd_CF {varchar(15)} 
            //@m {varchar(max)} 
            string m = "";                  
            //@TipoStato {char(1)} 
            string TipoStato = "";          
            //@Msg {varchar(100)}
            string Msg = "";                
            #endregion

            return BLS.DB.GetDataTableJson(Queries.xmosp_CF_Validate,
                new SqlParameter[]
                {
                    Utility.ToSqlParameter(Terminale, "@Terminale"),
                    Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore"),
                    Utility.ToSqlParameter(Cd_CF, "@Cd_CF"),
                    Utility.ToSqlParameter(m, "@m"),
                    Utility.ToSqlParameter(TipoStato, "@TipoStato"),
                    Utility.ToSqlParameter(Msg, "@Msg")
                });
        }

        /// <summary>
        /// Metodo xmosp_xMOIN_Delete_M2
        /// </summary>
        /// <param name="Terminale">Nome Terminale univoco</param>
        /// <param name="Cd_Operatore">Codice Operatore</param>
        /// <param name="Id_xMOIN">Id Inventario</param>
        /// <returns>Datatable in formato JSON</returns>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json, UseHttpGet = false)]
        public static string xmosp_xMOIN_Delete_M2(string Terminale, string Cd_Operatore, int Id_xMOIN)
        {
            return BLS.DB.GetDataTableJson(Queries.xmosp_xMOIN_Delete_M2,
                new SqlParameter[]
                {
                    Utility.ToSqlParameter(Terminale, "@Terminale"),
                    Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore"),
                    Utility.ToSqlParameter(Id_xMOIN, "@Id_xMOIN")
                });
        }

        /// <summary>
        /// Metodo xmosp_xMOIN_Save_M2
        /// </summary>
        /// <param name="Terminale">Nome Terminale univoco</param>
        /// <param name="Cd_Operatore">Codice Operatore</param>
        /// <param name="Descrizione">Descrizione</param>
        /// <param name="Cd_MGEsercizio">Codice dell'esercizio al quale appartiene la valorizzazione</param>
        /// <param name="DataOra">Data Ora</param>
        /// <param name="Cd_MG">Codice Magazzino</param>
        /// <param name="Cd_MGUbicazione">Codice Ubicazione</param>
        /// <returns>Datatable in formato JSON</returns>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json, UseHttpGet = false)]
        public static string xmosp_xMOIN_Save_M2(string Terminale, string Cd_Operatore, string Descrizione,
            string Cd_MGEsercizio, string DataOra, string Cd_MG, string Cd_MGUbicazione)
        {
            #region Parametri
            //@Terminale {varchar(35)}
            //@Cd_Operatore {varchar(12)}
            //@Descrizione {varchar(50)}
            //@Cd_MGEsercizio {varchar(10)}
            //@DataOra {datetime}                
            //@Cd_MG {varchar(10)}          
            //@Cd_MGUbicazione {varchar(10)}
            //@Id_xMOIN {int}       
            int Id_xMOIN = 0;         
            #endregion

            return BLS.DB.GetDataTableJson(Queries.xmosp_xMOIN_Save_M2,
                new SqlParameter[]
                {
                    Utility.ToSqlParameter(Terminale, "@Terminale"),
                    Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore"),
                    Utility.ToSqlParameter(Descrizione, "@Descrizione"),
                    Utility.ToSqlParameter(Cd_MGEsercizio, "@Cd_MGEsercizio"),
                    Utility.ToSqlParameter(DataOra, "@DataOra"),
                    Utility.ToSqlParameter(Cd_MG, "@Cd_MG"),
                    Utility.ToSqlParameter(Cd_MGUbicazione, "@Cd_MGUbicazione"),
                    Utility.ToSqlParameter(Id_xMOIN, "@Id_xMOIN")
                });
        }

        /// <summary>
        /// Metodo xmosp_xMOIN_Op_Save_M2
        /// </summary>
        /// <param name="Terminale">Nome Terminale univoco</param>
        /// <param name="Cd_Operatore">Codice Operatore</param>
        /// <param name="Id_xMOIN">Id Inventario</param>
        /// <param name="Cd_AR">Codice Articolo</param>
        /// <param name="Cd_MGUbicazione">Codice Ubicazione</param>
        /// <param name="Cd_xMOMatricola">Codice Matricola</param>
        /// <param name="Attivo">Attivo</param>
        /// <returns>Datatable in formato JSON</returns>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json, UseHttpGet = false)]
        public static string xmosp_xMOIN_Op_Save_M2(string Terminale, string Cd_Operatore, int Id_xMOIN,
            string Cd_AR, string Cd_MGUbicazione, string Cd_xMOMatricola, bool Attivo)
        {
            #region Parametri
            //@Terminale {varchar(35)}
            //@Cd_Operatore {varchar(12)}
            //@Id_xMOIN {int}                   
            //@Cd_AR {varchar(20)}              
            //@Cd_MGUbicazione {varchar(10)}  
            //@Cd_xMOMatricola {varchar(20)}      
            //@Attivo {bit}
            //@UltimoOp {tinyint}  
            short UltimoOp = 0;
            #endregion

            return BLS.DB.GetDataTableJson(Queries.xmosp_xMOIN_Op_Save_M2,
                new SqlParameter[]
                {
                    Utility.ToSqlParameter(Terminale, "@Terminale"),
                    Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore"),
                    Utility.ToSqlParameter(Id_xMOIN, "@Id_xMOIN"),
                    Utility.ToSqlParameter(Cd_AR, "@Cd_AR"),
                    Utility.ToSqlParameter(Cd_MGUbicazione, "@Cd_MGUbicazione"),
                    Utility.ToSqlParameter(Cd_xMOMatricola, "@Cd_xMOMatricola"),
                    Utility.ToSqlParameter(Attivo, "@Attivo"),
                    Utility.ToSqlParameter(UltimoOp, "@UltimoOp")
                });
        }

        /// <summary>
        /// Metodo xmosp_xMOINRig_AR_Save_M2
        /// </summary>
        /// <param name="Terminale">Nome Terminale univoco</param>
        /// <param name="Cd_Operatore">Codice Operatore</param>
        /// <param name="Id_xMOIN">Id Inventario</param>
        /// <param name="Cd_MG">Codice Magazzino</param>
        /// <param name="Cd_MGUbicazione">Codice Ubicazione</param>
        /// <param name="Cd_AR">Codice Articolo</param>
        /// <param name="Cd_ARLotto">Codice Lotto</param>
        /// <param name="Cd_DOSottoCommessa">Codice Sottocommessa</param>
        /// <param name="QtaRilevata">Qauntità Rilevata</param>
        /// <param name="Cd_ARMisura">Codice Unità di Misura</param>
        /// <param name="Cd_xMOMatricola">Codice Matricola</param>
        /// <param name="ModSum">Valore ModalitaSomma</param>
        /// <returns>Datatable in formato JSON</returns>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json, UseHttpGet = false)]
        public static string xmosp_xMOINRig_AR_Save_M2(string Terminale, string Cd_Operatore, int Id_xMOIN,
            string Cd_MG, string Cd_MGUbicazione, string Cd_AR, string Cd_ARLotto, string Cd_DOSottoCommessa,
            decimal QtaRilevata, string Cd_ARMisura, string Cd_xMOMatricola, bool ModSum)
        {
            return BLS.DB.GetDataTableJson(Queries.xmosp_xMOINRig_AR_Save_M2,
                new SqlParameter[]
                {
                   Utility.ToSqlParameter(Terminale, "@Terminale"),
                   Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore"),
                   Utility.ToSqlParameter(Id_xMOIN, "@Id_xMOIN"),
                   Utility.ToSqlParameter(Cd_MG, "@Cd_MG"),
                   Utility.ToSqlParameter(Cd_MGUbicazione, "@Cd_MGUbicazione"),
                   Utility.ToSqlParameter(Cd_AR, "@Cd_AR"),
                   Utility.ToSqlParameter(Cd_ARLotto, "@Cd_ARLotto"),
                   Utility.ToSqlParameter(Cd_DOSottoCommessa, "@Cd_DOSottoCommessa"),
                   Utility.ToSqlParameter(QtaRilevata, "@QtaRilevata"),
                   Utility.ToSqlParameter(Cd_ARMisura, "@Cd_ARMisura"),
                   Utility.ToSqlParameter(Cd_xMOMatricola, "@Cd_xMOMatricola"),
                   Utility.ToSqlParameter(ModSum, "@ModSum")
                });
        }

        /// <summary>
        /// Metodo xmosp_xMOIN_Close_M2
        /// </summary>
        /// <param name="Terminale">Nome Terminale univoco</param>
        /// <param name="Cd_Operatore">Codice Operatore</param>
        /// <param name="Id_xMOIN">Id Inventario</param>
        /// <returns>Datatable in formato JSON</returns>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json, UseHttpGet = false)]
        public static string xmosp_xMOIN_Close_M2(string Terminale, string Cd_Operatore, int Id_xMOIN)
        {
            return BLS.DB.GetDataTableJson(Queries.xmosp_xMOIN_Close_M2,
                new SqlParameter[]
                {
                   Utility.ToSqlParameter(Terminale, "@Terminale"),
                   Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore"),
                   Utility.ToSqlParameter(Id_xMOIN, "@Id_xMOIN")
                });
        }

        /// <summary>
        /// Metodo ListenerCoda_Add
        /// </summary>
        /// <param name="Terminale">Nome Terminale univoco</param>
        /// <param name="Cd_Operatore">Codice Operatore</param>
        /// <param name="Cd_xMOListener">Codice Listener</param>
        /// <param name="Comando">Comando</param>
        /// <param name="Id_xMORL2Close">Id Riga di Linea</param>
        /// <param name="Id_xMOTR2Close">Id Trasferimento Materiale</param>
        /// <returns>Datatable in formato JSON</returns>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json, UseHttpGet = false)]
        public static string ListenerCoda_Add(string Terminale, string Cd_Operatore, string Cd_xMOListener, string Comando,
            int Id_xMORL2Close = 0, int Id_xMOTR2Close = 0)
        {
            if (Id_xMORL2Close > 0)
            {
                BLS.DB.ExecuteNonQuery(
                "Update xMORL Set Stato = 1 Where Stato = 0 And Id_xMORL = @Id_xMORL",
                        Utility.ToSqlParameter(Id_xMORL2Close, "@Id_xMORL"));
            }

            if (Id_xMOTR2Close > 0)
            {
                BLS.DB.ExecuteNonQuery(
                "Update xMOTR Set Stato = 1 Where Id_xMOTR = @Id_xMOTR",
                        Utility.ToSqlParameter(Id_xMOTR2Close, "@Id_xMOTR"));
            }
            int Id_xMOListenerCoda = 0;

            return BLS.DB.GetDataTableJson(Queries.xmosp_ListenerCoda_Add,
                new SqlParameter[]
                {
                    Utility.ToSqlParameter(Terminale, "@Terminale"),
                    Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore"),
                    Utility.ToSqlParameter(Cd_xMOListener, "@Cd_xMOListener"),
                    Utility.ToSqlParameter(Comando, "@Comando"),
                    Utility.ToSqlParameter(Id_xMORL2Close, "@Id_xMORL"),
                    Utility.ToSqlParameter(Id_xMOTR2Close, "@Id_xMOTR"),
                    Utility.ToSqlParameter(Id_xMOListenerCoda, "@Id_xMOListenerCoda")
                });
        }

        /// <summary>
        /// Metodo ListenerCoda_WakeUp
        /// </summary>
        /// <param name="IP">Indirizzo IP</param>
        /// <param name="Port">Numero Porta</param>
        /// <param name="Id_xMOListenerCoda">Id Coda del Listener</param>        
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json, UseHttpGet = false)]
        public static void ListenerCoda_WakeUp(string IP, Int32 Port, int Id_xMOListenerCoda)
        {
            BLS.SK.AddRequest(new Richiesta { ip = IP, port = Port, Id_xMOListenerCoda = Id_xMOListenerCoda });
        }

        /// <summary>
        /// Metodo xmosp_xMOMPIU_Save
        /// </summary>
        /// <param name="Cd_Operatore">Codice Operatore</param>
        /// <param name="Terminale">Nome Terminale univoco</param>
        /// <param name="Cd_AR">Codice Articolo</param>
        /// <param name="Cd_ARLotto">Codice Lotto</param>
        /// <param name="Quantita">Quantità</param>
        /// <param name="Cd_ARMisura">Codice Unità di Misura</param>
        /// <param name="Id_DORig">Id Riga CFP</param>
        /// <returns>Datatable in formato JSON</returns>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json, UseHttpGet = false)]
        public static string xmosp_xMOMPIU_Save(string Cd_Operatore, string Terminale, string TipoIU,
            string Cd_AR, string Cd_ARLotto, decimal Quantita, string Cd_ARMisura, int Id_DORig)
        {
            return BLS.DB.GetDataTableJson(Queries.xmosp_xMOMPIU_Save,
                new SqlParameter[]
                {
                   Utility.ToSqlParameter(Terminale, "@Terminale"),
                   Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore"),
                   Utility.ToSqlParameter(TipoIU, "@TipoIU"),
                   Utility.ToSqlParameter(Cd_AR, "@Cd_AR"),
                   Utility.ToSqlParameter(Cd_ARLotto, "@Cd_ARLotto"),
                   Utility.ToSqlParameter(Quantita, "@Quantita"),
                   Utility.ToSqlParameter(Cd_ARMisura, "@Cd_ARMisura"),
                   Utility.ToSqlParameter(Id_DORig, "@Id_DORig")
                });
        }

        /// <summary>
        /// Metodo xmosp_xMOAREtichette_AR
        /// </summary>
        /// <param name="Terminale">Nome Terminale univoco</param>
        /// <param name="Cd_Operatore">Codice Operatore</param>
        /// <param name="Id_xMORL">Id Riga di Linea</param>
        /// <returns>Datatable in formato JSON</returns>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json, UseHttpGet = false)]
		public static string xmosp_xMOAREtichette_AR(string Terminale, string Cd_Operatore, int Id_xMORL)
		{
			return BLS.DB.GetDataTableJson(Queries.xmosp_xMOAREtichette_AR,
                new SqlParameter[]
                {
                    Utility.ToSqlParameter(Terminale, "@Terminale"),
                    Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore"),
                    Utility.ToSqlParameter(Id_xMORL, "@Id_xMORL")
                });
		}

        /// <summary>
        /// Metodo xmosp_xMOAREtichette_Save
        /// </summary>
        /// <param name="Terminale">Nome Terminale univoco</param>
        /// <param name="Cd_Operatore">Codice Operatore</param>
        /// <param name="Cd_AR">Codice Articolo</param>
        /// <param name="Cd_ARLotto">Codice Lotto</param>
        /// <param name="Etichette">Etichette</param>
        /// <param name="Id_xMOAREtichette">Id Etichette</param>
        /// <param name="Id_xMORL">Id Riga Linea</param>
        /// <returns>Datatable in formato JSON</returns>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json, UseHttpGet = false)]
        public static string xmosp_xMOAREtichette_Save(string Cd_Operatore, string Terminale, string Cd_AR, string Cd_ARLotto,
                                                        int Etichette, int Id_xMOAREtichette, int Id_xMORL)
		{
			return BLS.DB.GetDataTableJson(Queries.xmosp_xMOAREtichette_Save,
                new SqlParameter[]
                {
                    Utility.ToSqlParameter(Terminale, "@Terminale"),
                    Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore"),
                    Utility.ToSqlParameter(Cd_AR, "@Cd_AR"),
                    Utility.ToSqlParameter(Cd_ARLotto, "@Cd_ARLotto"),
                    Utility.ToSqlParameter(Etichette, "@Etichette"),
                    Utility.ToSqlParameter(Id_xMOAREtichette, "@Id_xMOAREtichette"),
                    Utility.ToSqlParameter(Id_xMORL, "@Id_xMORL")
                });
		}

		/// <summary>
		/// Legge file bilancia
		/// </summary>        
		/// <param name="PathName"> Posizione file</param>        
		[WebMethod]
		[ScriptMethod(ResponseFormat = ResponseFormat.Json, UseHttpGet = false)]
		public static string ReadFile(string PathName)
		{
			string json = null;
			string FileName = "data" + DateTime.Now.ToString("yyyy-MM-dd").Replace("-", "") + ".log";
			try
			{
				string _lastLine = File.ReadLines(Path.Combine(PathName, FileName)).Last();

				string[] _Split_string = _lastLine.Split(',');
				json = Utility.GetJson(new List<string> { _Split_string[2].Replace(" ", ""), _Split_string[5].Replace(" ", "") });
			}
			catch (Exception ex)
			{
				Utility.ErrOut(ex, "Logistica.aspx.cs.ReadFile");
				json = null;
			}
			return json ?? string.Empty;
		}

        /// <summary>
        /// Metodo xmofn_xMOBilancia
        /// </summary>
        /// <param name="Cd_Operatore">Codicr Operatore</param>
        /// <param name="Terminale">Nome Terminale univoco</param>        
        /// <returns>Datatable in formato JSON</returns>  
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json, UseHttpGet = false)]
        public static string xmofn_xMOBilancia(string Cd_Operatore, string Terminale)
        {
            return BLS.DB.GetDataTableJson(Queries.xmofn_xMOBilancia,
                new SqlParameter[]
                {
                    Utility.ToSqlParameter(Terminale, "@Terminale"),
                    Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore"),
                });
        }

        /// <summary>
        /// Metodo xmofn_CHS00012_LottoC
        /// </summary>
        /// <param name="Terminale">Terminale</param>
        /// <param name="Cd_Operatore">Codice Operatore</param>
        /// <param name="Cd_ARLotto">Codice Lotto</param>
        /// <param name="Cd_AR">Codice Articolo</param>
        /// <returns>Datatable in formato JSON</returns>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json, UseHttpGet = false)]
        public static string xmofn_CHS00012_LottoC(string Terminale, string Cd_Operatore, string Cd_ARLotto, string Cd_AR)
        {
            return BLS.DB.GetDataTableJson(Queries.xmofn_CHS00012_LottoC,
                new SqlParameter[]
                {
                    Utility.ToSqlParameter(Terminale, "@Terminale"),
                    Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore"),
                    Utility.ToSqlParameter(Cd_ARLotto, "@Cd_ARLotto"),
                    Utility.ToSqlParameter(Cd_AR, "@Cd_AR"),
                });
        }

        /// <summary>
        /// Metodo xmofn_CHS00012_Righe
        /// </summary>
        /// <param name="Terminale">Terminale</param>
        /// <param name="Cd_Operatore">Codice Opeartore</param>
        /// <returns>Datatable in formato JSON</returns>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json, UseHttpGet = false)]
        public static string xmofn_CHS00012_Righe(string Terminale, string Cd_Operatore)
        {
            return BLS.DB.GetDataTableJson(Queries.xmofn_CHS00012_Righe,
                new SqlParameter[]
                {
                    Utility.ToSqlParameter(Terminale, "@Terminale"),
                    Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore"),
                });
        }

        /// <summary>
        /// Metodo xmosp_CHS00012_Insert
        /// </summary>
        /// <param name="Terminale">Terminale</param>
        /// <param name="Cd_Operatore">Codice Operatore</param>
        /// <param name="Cd_AR_C">Codice Articolo Componente</param>
        /// <param name="Cd_ARLotto_C">Codice Lotto Componente</param>
        /// <param name="Quantita">Quantitòà</param>
        /// <param name="Cd_AR_P">Codice Articolo Padre</param>
        /// <param name="PackListRef">PackListRef</param>
        /// <returns>Datatable in formato JSON</returns>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json, UseHttpGet = false)]
        public static string xmosp_CHS00012_Insert(string Terminale, string Cd_Operatore, string Cd_AR_C, string Cd_ARLotto_C, decimal Quantita,
                                                    string Cd_AR_P, string PackListRef)
        {
            return BLS.DB.GetDataTableJson(Queries.xmosp_CHS00012_Insert,
                new SqlParameter[]
                {
                    Utility.ToSqlParameter(Terminale, "@Terminale"),
                    Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore"),
                    Utility.ToSqlParameter(Cd_AR_C, "@Cd_AR_C"),
                    Utility.ToSqlParameter(Cd_ARLotto_C, "@Cd_ARLotto_C"),
                    Utility.ToSqlParameter(Quantita, "@Quantita"),
                    Utility.ToSqlParameter(Cd_AR_P, "@Cd_AR_P"),
                    Utility.ToSqlParameter(PackListRef, "@PackListRef"),
                });
        }

        /// <summary>
        /// Metodo xmosp_CHS00012_Insert_ARLotto
        /// </summary>
        /// <param name="Terminale">Terminale</param>
        /// <param name="Cd_Operatore">Codice Operatore</param>
        /// <param name="Cd_AR_C">Codice Articolo Componente</param>
        /// <param name="Cd_ARLotto_C">Codice Lotto Componente</param>
        /// <returns>Datatable in formato JSON</returns>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json, UseHttpGet = false)]
        public static string xmosp_CHS00012_Insert_ARLotto(string Terminale, string Cd_Operatore, string Cd_AR_C, string Cd_ARLotto_C)
        {
            return BLS.DB.GetDataTableJson(Queries.xmosp_CHS00012_Insert_ARLotto,
                new SqlParameter[]
                {
                    Utility.ToSqlParameter(Terminale, "@Terminale"),
                    Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore"),
                    Utility.ToSqlParameter(Cd_AR_C, "@Cd_AR_C"),
                    Utility.ToSqlParameter(Cd_ARLotto_C, "@Cd_ARLotto_C"),
                });
        }

        /// <summary>
        /// Metodo xmosp_CHS00012_Update
        /// </summary>
        /// <param name="Terminale">Terminale</param>
        /// <param name="Cd_Operatore">Codice Operatore</param>
        /// <param name="Id_xMOCHS00012">Id Codice Articolo</param>
        /// <param name="Quantita">Quantità</param>
        /// <returns>Datatable in formato JSON</returns>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json, UseHttpGet = false)]
        public static string xmosp_CHS00012_Update(string Terminale, string Cd_Operatore, int Id_xMOCHS00012, decimal Quantita)
        {
            return BLS.DB.GetDataTableJson(Queries.xmosp_CHS00012_Update,
                new SqlParameter[]
                {
                    Utility.ToSqlParameter(Terminale, "@Terminale"),
                    Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore"),
                    Utility.ToSqlParameter(Id_xMOCHS00012, "@Id_xMOCHS00012"),
                    Utility.ToSqlParameter(Quantita, "@Quantita"),
                });
        }

        /// <summary>
        /// Metodo xmosp_CHS00012_Delete
        /// </summary>
        /// <param name="Terminale">Terminale</param>
        /// <param name="Cd_Operatore">Codice Operatore</param>
        /// <param name="PackListRef">PackListRef</param>
        /// <param name="Cd_ARLotto_C">Codice Lotto Compoenente</param>
        /// <param name="Cd_AR_C">Codice Articolo Componente</param>
        /// <returns>Datatable in formato JSON</returns>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json, UseHttpGet = false)]
        public static string xmosp_CHS00012_Delete(string Terminale, string Cd_Operatore, string PackListRef, string Cd_ARLotto_C, string Cd_AR_C)
        {
            return BLS.DB.GetDataTableJson(Queries.xmosp_CHS00012_Delete,
                new SqlParameter[]
                {
                    Utility.ToSqlParameter(Terminale, "@Terminale"),
                    Utility.ToSqlParameter(Cd_Operatore, "@Cd_Operatore"),
                    Utility.ToSqlParameter(PackListRef, "@PackListRef"),
                    Utility.ToSqlParameter(Cd_ARLotto_C, "@Cd_ARLotto_C"),
                    Utility.ToSqlParameter(Cd_AR_C, "@Cd_AR_C"),
                });
        }


        #endregion
    }
}
