/*
 * Holds SQL text as public static strings: selects over table-valued functions, views and tables
 * with named @-parameters, and batches that run stored procedures. Most procedure batches come
 * from exec_sp. It wraps the call so that the return status and the @msgout message arrive as a
 * final one-row result with columns Result and Messaggio, followed by any output values the field
 * asks for. The fixed fields are built once when the type initializes, while
 * xmosp_xMOMacroUbi_execute builds its batch on each call. Apart from @r and @msgout, which the
 * wrapper declares, every @-name in the text must be bound by the code that runs it.
 */
using System.Text.RegularExpressions;

namespace Logistica
{
    /// <summary>
    /// The field initializers that call exec_sp run in textual order during type initialization.
    /// Because exec_sp reads no field, that order has no effect on the text any field receives.
    /// </summary>
    public static class Queries
    {
        public static string exec_sp(string sql_cmd, params string[] select_outpars)
        {
            // The template declares @r and @msgout itself, so a caller must not also bind
            // parameters with those names; SQL Server rejects a second declaration of the same
            // variable in one batch. A procedure that ends without a RETURN value leaves @r at 0.
            // A call that does not pass @msgout leaves Messaggio NULL. Result sets the procedure
            // produces on its own arrive before this final row.
            string exec_cmd =
            @" 
                declare @r      int
                declare @msgout varchar(max)
                exec @r = {0}
                select Result = @r, Messaggio = @msgout";

            // Only the template is parsed as a format, so braces inside sql_cmd are copied
            // unchanged. A null sql_cmd is inserted as an empty string, which leaves exec @r =
            // with no procedure, and the batch then fails when it runs.
            exec_cmd = string.Format(exec_cmd, sql_cmd);

            // Items are joined with a comma in the order given, so column order in the result row
            // follows argument order; with no items the row holds only Result and Messaggio. Each
            // item must be a valid select-list expression such as Name = @Name, and the variable
            // it reads must be bound by the caller. Passing an explicit null array makes the
            // foreach throw.
            foreach (string outpar in select_outpars)
            {
                exec_cmd = exec_cmd + ", " + outpar;
            }

            // Only text is produced here; no connection is opened and the SQL is not checked until
            // the database runs it.
            return exec_cmd;
        }

        public static string xmosp_xMOMacroUbi_execute(string Cd_xMOMacroUbi)
        {
            // The code is spliced into a procedure identifier, which cannot be a bound parameter,
            // so every character other than an ASCII letter, digit or underscore is removed, and
            // null becomes empty. For example, "A-1 b" becomes "A1b", giving
            // xmosp_xMOMacroUbi_A1b. Input made only of punctuation, or null, leaves the bare
            // prefix xmosp_xMOMacroUbi_ as the name called.
            string cd_macro = Regex.Replace(Cd_xMOMacroUbi ?? string.Empty, @"[^A-Za-z0-9_]", string.Empty);

            // Arguments are passed by position, so their order must match the procedure's
            // parameter list. The four variables marked output are the ones the procedure can
            // write back, and three of them are re-read by the trailing select. @msgout is the
            // variable declared by the exec_sp template. @Cd_MG_a, @Cd_MGUbicazione_a and @info
            // must still be bound by the caller, or the batch fails to compile.
            return exec_sp($@"xmosp_xMOMacroUbi_{cd_macro}
                                @Terminale					
	                            , @Cd_Operatore	
                                , @Id_xMORL
                                , @TSP
	                            , @Cd_AR					
	                            , @Cd_ARLotto			
                                , @Matricola			
	                            , @Cd_ARMisura				
	                            , @Quantita				
	                            , @Cd_DOSottoCommessa	
	                            , @Cd_MG_da					
	                            , @Cd_MGUbicazione_da		
	                            , @Cd_MG_a				output	
	                            , @Cd_MGUbicazione_a	output
                                , @info	                output
	                            , @msgout				output
                            "
                                        , "Cd_MG_a = @Cd_MG_a", "Cd_MGUbicazione_a = @Cd_MGUbicazione_a", "info = @info");
        }



        /// <summary>
        /// Runs the procedure directly rather than through exec_sp. No Result or Messaggio row is
        /// added and the return status is not captured, so the caller sees only the result sets the
        /// procedure itself returns.
        /// </summary>
        public static string xmosp_Login = "Exec xmosp_LogIn @Terminale, @Cd_Operatore, @Password";

        /// <summary>
        /// Queries in this form select every column of a table-valued function. Where no ORDER BY
        /// is written, SQL Server gives rows in no guaranteed order, so code needing a stable
        /// sequence must use one of the sorted queries.
        /// </summary>
        public static string xmofn_DO = "Select * From dbo.xmofn_DO(@Terminale, @Cd_Operatore)";
        public static string xmofn_xMOLinea = "Select * From dbo.xmofn_xMOLinea(@Terminale, @Cd_Operatore)";
        /// <summary>
        /// Sorted by Ordinamento, which must be a column of the function's output; rows with equal
        /// Ordinamento have no defined relative order.
        /// </summary>
        public static string xmofn_LSArticolo = "Select * From dbo.xmofn_LSArticolo(@Cd_CF, @Cd_AR) order by Ordinamento";
        public static string xmofn_xMOListener = "select * from dbo.xmofn_xMOListener(@Terminale, @Cd_Operatore)";
        public static string xmofn_AR = "Select * From dbo.xmofn_AR(@Terminale, @Cd_Operatore, @Id_xMORL, @Filtro, @Fittizio)";
        public static string xmovs_ARMisura = "Select * From xmovs_ARMisura";
        public static string xmofn_ARARMisura = "Select * From xmofn_ARARMisura(@Terminale, @Cd_Operatore, @Cd_AR, @TipoARMisura, @xMOUmDef) Order By Ordine";
        public static string xmofn_DoVettore = "Select * From xmofn_DoVettore(@Terminale, @Cd_Operatore, @Filtro)";
        /// <summary>
        /// Sorted by DataScadenza ascending; SQL Server places NULL dates before all others in
        /// ascending order.
        /// </summary>
        public static string xmofn_ARLotto = "Select * From dbo.xmofn_ARLotto(@Terminale, @Cd_Operatore, @Cd_AR, @Cd_MG, @Cd_MGUbicazione, @Id_xMORL, @Filtro, @GiacPositiva) order by DataScadenza";
        /// <summary>
        /// TOP 100 caps the result at 100 rows, and no ORDER BY is given to decide which rows fill
        /// the cap.
        /// </summary>
        public static string xmofn_CF = "Select top 100 * From dbo.xmofn_CF(@Terminale, @Cd_Operatore, @TipoCF, @Cd_DO, @TipoPrelievo, @Filtro)";
        /// <summary>
        /// Sorted by Ordine so that rows come back in the sequence the function numbers them.
        /// </summary>
        public static string xmofn_xMORLPrelievo_Azzera = "select * from dbo.xmofn_xMORLPrelievo_Azzera(@Terminale, @Cd_Operatore, @Id_xMORL) order by Ordine";
        public static string xmofn_CFDest = "Select * From dbo.xmofn_CFDest(@Terminale, @Cd_Operatore, @TipoCF, @Cd_CF, @Cd_DO, @TipoPrelievo, @Filtro)";
        public static string xmofn_MG = "select * from xmofn_MG (@Terminale, @Cd_Operatore, @Filtro)";
        public static string xmofn_MGUbicazione = "Select * From dbo.xmofn_MGUbicazione(@Terminale, @Cd_Operatore, @Cd_MG, @Cd_AR, @Filtro, @UbiNonCom)";
        public static string xmofn_DOCaricatore = "Select * From dbo.xmofn_DOCaricatore(@Terminale, @Cd_Operatore, @Filtro)";
        public static string xmofn_DoCommittente = "Select * From dbo.xmofn_DoCommittente(@Terminale, @Cd_Operatore, @Filtro)";
        public static string xmofn_DoProprietarioMerce = "Select * From dbo.xmofn_DoProprietarioMerce(@Terminale, @Cd_Operatore, @Filtro)";
        public static string xmofn_DoLuogoCarico = "Select * From dbo.xmofn_DoLuogoCarico(@Terminale, @Cd_Operatore, @Filtro)";
        public static string xmofn_DoLuogoScarico = "Select * From dbo.xmofn_DoLuogoScarico(@Terminale, @Cd_Operatore, @Filtro)";

        /// <summary>
        /// Sorted newest first by DataDoc. xmofn_DORistampa below sorts by Id_DOTes descending
        /// instead, so the highest ids come first there.
        /// </summary>
        public static string xmofn_DOAperti = "Select * From dbo.xmofn_DOAperti(@Terminale, @Cd_Operatore, @Filtro) Order By DataDoc Desc";
        public static string xmofn_DORistampa = "Select * From xmofn_DORistampa(@Terminale, @Cd_Operatore, @Filtro) Order By Id_DOTes Desc";

        public static string xmofn_DOTes_Prel = @"
                Select 
                    * 
                From 
                    xmofn_DOTes_Prel(@Terminale, @Cd_Operatore, @Cd_DO, @Cd_DO_Prel, @Cd_CF, @Cd_CFDest, @Cd_DOSottoCommessa, @Id_xMORL, null) 
                Order by 
                    Selezionato desc
                    , isnull(DataConsegna, DataDoc) asc
                ";
        
            public static string xmofn_DOTes_Prel_4PR = @"
                   Select top 200
                       * 
                   From 
                       xmofn_DOTes_Prel(@Terminale, @Cd_Operatore, @Cd_DO, @Cd_DO_Prel, @Cd_CF, null, null, @Id_xMORL, @xCd_xMOProgramma) 
                   where 
        -- SOLO doc prelevabili da doc con programma PR
        Cd_DO IN (
        		select Distinct
        			DODOPrel.Cd_DO_Prelevabile 
        		from 
        			DODOPrel inner join dbo.xmofn_DO(@Terminale, @Cd_Operatore)	DO	on DODOPrel.Cd_DO = DO.Cd_DO
        		where 
        			DO.xCd_xMOProgramma = @xCd_xMOProgramma
        		)
        And 
                           (isnull(@Cd_CFDest, '') = '' Or Cd_CFDest = @Cd_CFDest) 
                       And 
                           (isnull(@DataConsegna, '') = '' Or DataConsegna = Convert(Datetime, @DataConsegna, 102))
                       And
                           (isnull(@Id_DOTes, '') = '' Or Id_DOTes = @Id_DOTes)
                   Order by 
                       Selezionato desc
                       , isnull(DataConsegna, DataDoc) asc
                   ";

            
        /// <summary>
        /// A view filtered on one key returns zero rows, not an error, when the key does not exist,
        /// so callers must treat an empty result as "not found".
        /// </summary>
        public static string xmovs_xMORL = "Select * From xmovs_xMORL where Id_xMORL = @Id_xMORL";
        public static string xmofn_xMOCodSpe = "Select * From xmofn_xMOCodSpe(@Terminale, @Cd_Operatore, @F_Cd_xMOCodSpe, @F_FinoAOggi, @Ordinamento)";
        public static string xmofn_xMOCodSpe_Search = "Select * From xmofn_xMOCodSpe_Search(@Terminale, @Cd_Operatore, @F_Cd_xMOCodSpe, @F_FinoAOggi)";

        public static string xmofn_xMORLRig_AR = "Select * From xmofn_xMORLRig_AR (@Terminale, @Cd_Operatore, @Id_xMORL)";
        public static string xmofn_xMOTRRig_P_AR = "Select * From xmofn_xMOTRRig_P_AR (@Terminale, @Cd_Operatore, @Id_xMOTR)";
        public static string xmofn_xMOTRRig_A_AR = "Select * From xmofn_xMOTRRig_A_AR (@Terminale, @Cd_Operatore, @Id_xMOTR)";
        public static string xmofn_ARMGUbicazione_Giac = "Select * From xmofn_ARMGUbicazione_Giac (@Terminale, @Cd_Operatore, @Cd_AR, @Cd_MG)";
        public static string xmofn_MGUbicazioneAR_Giac = "Select * From xmofn_MGUbicazioneAR_Giac (@Terminale, @Cd_Operatore, @Cd_MG, @Cd_MGUbicazione)";

        public static string xmofn_xMOListenerDevice = "Select * From xmofn_xMOListenerDevice (@Terminale, @Cd_Operatore, @Cd_xMOListener)";
        public static string xmofn_xMOListener_Moduli = "Select * From xmofn_xMOListener_Moduli(@Terminale, @Cd_Operatore, @Cd_xMOListener, @Cd_DO)";

        public static string xmovs_CF = "Select * From xmovs_CF where Cd_CF = @Cd_CF";
        public static string xmovs_CFDest = "Select * From xmovs_CFDest where Cd_CF = @Cd_CF And Cd_CFDest = @Cd_CFDest";
        public static string xmovs_DOTes = "Select * From xmovs_DOTes Where Id_DOTes = @Id_DOTes";
        public static string xmovs_DORig = "Select * From xmovs_DORig Where Id_DOTes = @Id_DOTes";
        public static string xmofn_xMORLRig_Totali = "Select * From xmofn_xMORLRig_Totali(@Terminale, @Cd_Operatore, @Id_xMORL)";
        public static string xmovs_xMORLRig = "Select * From xmovs_xMORLRig where Id_xMORL = @Id_xMORL";
        public static string xmofn_xMORLRig_Info_Letture_AR = "Select * from xmofn_xMORLRig_Info_Letture_AR(@Terminale, @Cd_Operatore, @Id_xMORL)";

        /// <summary>
        /// count(*) always yields exactly one row, with NRows 0 when Id_xMOTR has no rows, so the
        /// value can be read without checking for an empty result. The _A query below works the
        /// same way on xMOTRRig_A.
        /// </summary>
        public static string select_xMOTRRig_P_NRows = "Select NRows = count(*) From xMOTRRig_P Where Id_xMOTR = @Id_xMOTR";
        public static string select_xMOTRRig_A_NRows = "SELECT NRows = count(*) FROM xMOTRRig_A Where Id_xMOTR = @Id_xMOTR";


        public static string xmofn_xMODOSottoCommessa = "Select * From xmofn_xMODOSottoCommessa(@Filtro)";
        public static string xmovs_xMOTRRig_P = "Select * From xmovs_xMOTRRig_P where Id_xMOTR = @Id_xMOTR";
        public static string xmofn_xMOTR_To_Edit = "Select * From xmofn_xMOTR_To_Edit(@Terminale, @Cd_Operatore, @Id_xMOTR)";


        public static string xmofn_xMOTRRig_Totali = "Select * From xmofn_xMOTRRig_Totali(@Terminale, @Cd_Operatore, @Id_xMOTR)";

        public static string xmovs_xMOTRRig_A = "Select * From xmovs_xMOTRRig_A where Id_xMOTR = @Id_xMOTR";

        public static string xmofn_Get_AR_From_AAA = "Select * from dbo.xmofn_Get_AR_From_AAA(@Cd_AR, @Cd_CF)";
        /// <summary>
        /// Matches Cd_AR and Cd_ARLotto exactly, so the result is empty when the lot is not
        /// recorded for that article. A non-empty result also supplies the lot's Descrizione.
        /// </summary>
        public static string query_ARLottoValidate = "Select Cd_ARLotto, Descrizione from ARLotto WHERE Cd_AR = @Cd_AR AND Cd_ARLotto = @Cd_ARLotto";
        public static string xmofn_xMORLRigPackingList = "Select * From xmofn_xMORLRigPackingList(@Terminale, @Cd_Operatore, @Id_xMORL)";
        /// <summary>
        /// Selects a scalar function with no alias, so the single result column has no name and
        /// must be read by position.
        /// </summary>
        public static string xmofn_xMORLRigPackingList_GetNew = "Select dbo.xmofn_xMORLRigPackingList_GetNew(@Terminale, @Cd_Operatore, @Id_xMORL, @Cd_xMOUniLog)";
        public static string xmofn_xMORLRigPackingList_AR = "Select * From xmofn_xMORLRigPackingList_AR(@Terminale, @Cd_Operatore, @Id_xMORL)";

        public static string xmofn_xMOINRig_AR = "Select * From xmofn_xMOINRig_AR(@Terminale, @Cd_Operatore, @Id_xMOIN, @Cd_MG, @Cd_MGUbicazione, @Id_XMOINRig)";
        public static string xmofn_xMOMGEsercizio = "Select * From xmofn_xMOMGEsercizio(@Terminale, @Cd_Operatore, @All)";
        public static string xmofn_xMOIN_Aperti = "Select * From xmofn_xMOIN_Aperti(@Terminale, @Cd_Operatore, @Id_xMOIN)";
        /// <summary>
        /// Takes the same eight arguments in the same order as xmofn_xMOGiacenza further down; only
        /// the function called differs.
        /// </summary>
        public static string xmofn_xMOGiacenza_IN = "Select * From xmofn_xMOGiacenza_IN(@Terminale, @Cd_Operatore, @Cd_MGEsercizio, @Cd_MG, @Cd_AR, @Cd_MGUbicazione, @Cd_ARLotto, @Cd_DOSottoCommessa)";

        public static string xmofn_xMORLPackListRef_P = "Select * From xmofn_xMORLPackListRef_P(@Terminale, @Cd_Operatore, @Id_xMORL)";
        public static string xmofn_xMOUniLog = "Select * From xmofn_xMOUniLog(@Terminale, @Cd_Operatore)";
        public static string xmofn_xMORLPackListRef = "Select * From xmofn_xMORLPackListRef(@Terminale, @Cd_Operatore, @Id_xMORL, @PackListRef)";
        /// <summary>
        /// Returns at most one row: the DbFullVersion of the Version row with the highest
        /// Id_Version. It returns no row when the table is empty.
        /// </summary>
        public static string xmofn_ArcaVersion = "select top 1 DbFullVersion from Version order by Id_Version desc";


        public static string xmofn_xMOGiacenza = "select * from xmofn_xMOGiacenza (@Terminale, @Cd_Operatore, @Cd_MGEsercizio, @Cd_MG, @Cd_AR, @Cd_MGUbicazione, @Cd_ARLotto, @Cd_DOSottoCommessa)";

        /// <summary>
        /// Sorted by OrdineBC and then Ordine, so rows sharing an OrdineBC keep their Ordine
        /// sequence. xmofn_xMOBarcode and the three Mov...Barcode queries further down use the same
        /// two-key order.
        /// </summary>
        public static string xmofn_DOBarcode = "Select * from xmofn_DOBarcode(@Terminale, @Cd_Operatore, @Cd_DO) Order by OrdineBC, Ordine";
        public static string xmofn_xMOBarcode = "Select * from xmofn_xMOBarcode(@Cd_xMOBC) Order By OrdineBC, Ordine";

        public static string xmofn_xMORLRig_FIDOR_Dati = "Select * from xmofn_xMORLRig_FIDOR_Dati (@Terminale, @Cd_Operatore, @Id_DORig, @Id_xMORL)";
        public static string xmofn_xMORLRig_FIDOR_AR = "Select * From xmofn_xMORLRig_FIDOR_AR (@Terminale, @Cd_Operatore, @Id_xMORL) order by Ordinamento";





        /// <summary>
        /// The _T_AR and _T_List functions take identical arguments and both sort by Ordine
        /// ascending.
        /// </summary>
        public static string xmofn_xMORLRig_T_AR = "Select * From xmofn_xMORLRig_T_AR(@Terminale, @Cd_Operatore, @Id_xMORL) order by Ordine ASC";

        /// <summary>
        /// order by 1 sorts by whatever column the function returns first, so a change in the
        /// function's column order changes the sort.
        /// </summary>
        public static string xmofn_DMS_List = "Select * From xmofn_DMS_List(@Terminale, @Cd_Operatore, @EntityTable, @EntityId, @Tipo) order by 1";
        public static string xmofn_DoTes_Note = "Select * From xmofn_DoTes_Note(@Terminale, @Cd_Operatore, @Id_xMORL, @Id_DoTes)";

        public static string xmofn_xMORLRig_T_List = "Select * From xmofn_xMORLRig_T_List(@Terminale, @Cd_Operatore, @Id_xMORL) order by Ordine ASC";
        public static string xmofn_xMOMatricola_Info = "Select * From xmofn_xMOMatricola_Info(@Terminale, @Cd_Operatore, @Cd_xMOMatricola)";

        public static string xmofn_INTMG_AR = "Select * from xmofn_INTMG_AR(@Terminale, @Cd_Operatore, @Cd_MG, @Cd_MGUbicazione, @Cd_AR, @QtaPositiva)";
        public static string xmofn_INTMG_UbiMat = "Select * from xmofn_INTMG_UbiMat(@Terminale, @Cd_Operatore, @Cd_MG, @Cd_MGUbicazione, @Cd_AR, @Cd_xMOMatricola)";

        public static string xmofn_DORig_GetP = "Select * from xmofn_DORig_GetP(@Terminale, @Cd_Operatore, @Cd_xMOLinea) order by DataConsegna asc";
        public static string xmofn_DORig_GetC = "Select * from xmofn_DORig_GetC(@Terminale, @Cd_Operatore, @Id_DOTes, @id_DORig_P, @P_From, @P_To)";
        public static string xmofn_TRMP_xMOTRRig_P_AR = "Select * from xmofn_TRMP_xMOTRRig_P_AR(@Terminale, @Cd_Operatore, @Id_xMOTR)";
        public static string xmofn_xMOMGGiacContabile = "select GiacContabile = SUM(Quantita), Cd_ARMisura = upper(um.Cd_ARMisura) from dbo.MGGiacEx(dbo.afn_MGEsercizio(getdate())) mgg inner join ARARMisura um on mgg.Cd_AR = um.Cd_AR And um.DefaultMisura = 1 where mgg.Cd_MG = @Cd_MG And mgg.Cd_AR = @Cd_AR And Cd_DoSottoCommessa is null And (ISNULL(@Cd_MGUbicazione,'') = '' OR mgg.Cd_MGUbicazione = @Cd_MGUbicazione) AND (ISNULL(@Cd_ARLotto,'') = '' OR mgg.Cd_ARLotto = @Cd_ARLotto) group by um.Cd_ARMisura";

        /// <summary>
        /// Returns one row whose Cd_ARMisura column holds the scalar result, which can be NULL.
        /// </summary>
        public static string xmofn_ARAlias_ARMisura = "select Cd_ARMisura = dbo.xmofn_ARAlias_ARMisura (@Cd_AR, @Alias)";
        public static string xmofn_xMORLPrelievo_NotePiede = "select * from xmofn_xMORLPrelievo_NotePiede (@Id_xMORL)";

        public static string xmofn_xMOPRBLAttivita = "Select * from xmofn_xMOPRBLAttivita(@Terminale, @Cd_Operatore)";
        public static string xmofn_xMOPRBLMateriali = "Select * from xmofn_xMOPRBLMateriali(@Terminale, @Cd_Operatore, @Id_PRBLAttivita) order by Ordinamento";

        public static string xmofn_MovIntBarcode = "Select * from xmofn_MovIntBarcode(@Terminale, @Cd_Operatore) Order by OrdineBC, Ordine";
        public static string xmofn_MovTraBarcode_P = "Select * from xmofn_MovTraBarcode_P(@Terminale, @Cd_Operatore) Order by OrdineBC, Ordine";
        public static string xmofn_MovTraBarcode_A = "Select * from xmofn_MovTraBarcode_A(@Terminale, @Cd_Operatore) Order by OrdineBC, Ordine";
        public static string xmofn_xMOIN_Aperti_M2 = "Select * From xmofn_xMOIN_Aperti_M2(@Terminale, @Cd_Operatore, @Id_xMOIN)";
        public static string xmofn_xMOINRig_M2 = "Select * From xmofn_xMOINRig_M2(@Terminale, @Cd_Operatore, @All, @Id_xMOIN)";
        public static string xmofn_xMOIN_Aperti_Operatori_M2 = "Select * From xmofn_xMOIN_Aperti_Operatori_M2(@Terminale, @Cd_Operatore, @Id_xMOIN)";

        public static string xmofn_xMOIN_AR_Giac_M2 = "Select * From xmofn_xMOIN_AR_Giac_M2(@Terminale, @Cd_Operatore, @Cd_MGEsercizio, @Cd_MG, @Cd_MGUbicazione, @Cd_AR, @Cd_xMOMatricola, @Id_xMOIN)";
        /// <summary>
        /// Selects a scalar with no alias, so its single column has no name and is read by
        /// position.
        /// </summary>
        public static string xmofn_xMOIN_Op_AR_Validate_M2 = "Select dbo.xmofn_xMOIN_Op_AR_Validate_M2(@Terminale, @Cd_Operatore, @Id_xMOIN, @Cd_MGUbicazione, @Cd_xMOMatricola, @Cd_AR)";

        public static string xmofn_xMORS_Get = "select * from dbo.xmofn_xMORS_Get (@Terminale, @Cd_Operatore)";
        public static string xmofn_xMORS_P_Get = "select * from dbo.xmofn_xMORS_P_Get (@Terminale, @Cd_Operatore, @Id_xMORS)";
        public static string xmofn_xMORS_A_Get = "select * from dbo.xmofn_xMORS_A_Get (@Terminale, @Cd_Operatore, @Id_xMORS)";

        public static string xmofn_xMORS_AR = "select * from dbo.xmofn_xMORS_AR(@Terminale, @Cd_Operatore, @Id_xMORS, @Cd_AR_F)";
        /// <summary>
        /// With no extra items, this batch returns Result and Messaggio only.
        /// xmosp_xMORS_Trasferisci below passes exactly the same arguments in the same order to a
        /// different procedure.
        /// </summary>
        public static string xmosp_xMORS_Abbassa = exec_sp(@"xmosp_xMORS_Abbassa
	            @Terminale
	            , @Cd_Operatore
                , @Id_xMORS
                , @Cd_MG_da
                , @Cd_MGUbicazione_da
                , @Cd_AR_F
	            , @msgout				output
            ");
        public static string xmosp_xMORS_Trasferisci = exec_sp(@"xmosp_xMORS_Trasferisci
	            @Terminale
	            , @Cd_Operatore
                , @Id_xMORS
                , @Cd_MG_da
                , @Cd_MGUbicazione_da
                , @Cd_AR_F
	            , @msgout				output
            ");

        public static string xmosp_xMORS_DoTess_Save = exec_sp(@"xmosp_xMORS_DoTess_Save
	            @Terminale
	            , @Cd_Operatore
                , @Id_xMORS
                , @CaricaOrdini
                , @Id_DOTess
	            , @msgout				output
            ");
        public static string xmosp_xMORS_P_Save = exec_sp(@"xmosp_xMORS_P_Save
	            @Terminale
	            , @Cd_Operatore
                , @Id_xMORS
                , @Id_xMORS_P
                , @Cd_MGUbicazione_P
                , @Escluso
	            , @msgout				output
            ");
        public static string xmosp_xMORS_A_Save = exec_sp(@"xmosp_xMORS_A_Save
	            @Terminale
	            , @Cd_Operatore
                , @Id_xMORS
                , @Id_xMORS_P
                , @Id_xMORS_A
                , @Cd_MGUbicazione_A
	            , @msgout				output
            ");

        /// <summary>
        /// Aliases the scalar as PesateAperte so the value can be read by column name.
        /// </summary>
        public static string xmofn_xMOMPIU_Aperte = "Select PesateAperte = dbo.xmofn_xMOMPIU_Aperte (@Terminale, @Cd_Operatore)";
        public static string xmofn_xMOMPIU_IDDORig_DO_Info = "Select * From xmofn_xMOMPIU_IDDORig_DO_Info(@Terminale, @Cd_Operatore, @Id_DORig)";
        public static string xmofn_xMOMPIU_AR_Info = "Select * From xmofn_xMOMPIU_AR_Info(@Terminale, @Cd_Operatore, @Cd_AR, @Id_DORig)";
        public static string xmofn_xMOBilancia = "Select * From xmofn_xMOBilancia(@Terminale, @Cd_Operatore)";

        public static string xmosp_xMORL_AR_Rettifica_Save = exec_sp(@"xmosp_xMORL_AR_Rettifica_Save
                @Terminale
	            , @Cd_Operatore
	            , @Cd_DO
	            , @Cd_CF
                , @Cd_AR
                , @Cd_ARLotto
                , @Quantita
	            , @Cd_ARMisura
	            , @NotePiede
	            , @Cd_xMOListener
	            , @msgout				output
                , @Id_xMORL				output
            ", "Id_xMORL = @Id_xMORL");

        public static string xmofn_CHS00012_LottoC = "Select * From xmofn_CHS00012_LottoC(@Terminale, @Cd_Operatore, @Cd_AR, @Cd_ARLotto)";
        public static string xmofn_CHS00012_Righe = "Select * From xmofn_CHS00012_Righe(@Terminale, @Cd_Operatore)";
        public static string xmosp_CHS00012_Insert = exec_sp(@"xmosp_CHS00012_Insert
	            @Terminale
	            , @Cd_Operatore
                , @Cd_AR_C
	            , @Cd_ARLotto_C
	            , @Quantita
	            , @Cd_AR_P
	            , @PackListRef
	            , @msgout				output
            ");
        public static string xmosp_CHS00012_Insert_ARLotto = exec_sp(@"xmosp_CHS00012_Insert_ARLotto
	            @Terminale
	            , @Cd_Operatore
	            , @Cd_AR_C
	            , @Cd_ARLotto_C
	            , @msgout				output
            ");
        
        public static string xmosp_CHS00012_Update = exec_sp(@"xmosp_CHS00012_Update
                @Terminale
	            , @Cd_Operatore
	            , @Id_xMOCHS00012
	            , @Quantita
	            , @msgout				output
            ");
        public static string xmosp_CHS00012_Delete = exec_sp(@"xmosp_CHS00012_Delete
                @Terminale
	            , @Cd_Operatore
	            , @PackListRef
	            , @Cd_ARLotto_C
	            , @Cd_AR_C
	            , @msgout				output
            ");
        public static string xmosp_CHS00012_Save = exec_sp(@"xmosp_CHS00012_Save
                @Terminale
	            , @Cd_Operatore
	            , @Cd_DO
	            , @Cd_CF
	            , @PackListRef
	            , @NotePiede
	            , @Cd_xMOListener
	            , @msgout				output
            ");

        public static string xmosp_CHS00014_Save = exec_sp(@"xmosp_CHS00014_Save
                @Terminale
	            , @Cd_Operatore
	            , @Cd_DO
	            , @Cd_CF
                , @Cd_AR
                , @Cd_ARLotto
                , @Quantita
	            , @Cd_ARMisura
	            , @NotePiede
	            , @Cd_xMOListener
	            , @msgout				output
                , @Id_xMORL				output
            ", "Id_xMORL = @Id_xMORL");

        /// <summary>
        /// Aliases the scalar result as Res, so the single column can be read by name.
        /// </summary>
        public static string xmofn_xMOSblocco = "select Res = dbo.xmofn_xMOSblocco(@Terminale, @Cd_Operatore, @CodSblocco)";
        /// <summary>
        /// Lists DO rows for which dbo.xmofn_xMOPers_Test4DO returns 1 for the literal 'CHS012'. It
        /// takes no parameters and is a plain select, not a procedure call. xmosp_CHS00014_RET
        /// below is identical except for the literal.
        /// </summary>
        public static string xmosp_CHS00012_DO = "select Cd_DO, Descrizione from DO where dbo.xmofn_xMOPers_Test4DO(Cd_DO, 'CHS012') = 1";

        public static string xmosp_CHS00014_RET = "select Cd_DO, Descrizione from DO where dbo.xmofn_xMOPers_Test4DO(Cd_DO, 'CHS014') = 1";

        public static string xsp_WHS_Invio_Lista_Id = exec_sp("xsp_WHS_Invio_Lista_Id @Id, @Tipo");
        public static string xsp_WHS_Leggi_PR = exec_sp("xsp_WHS_Leggi_PR @Terminale, @Cd_Operatore, @Id_PRBLAttivita, @msgout output");
        public static string xsp_WHS_Invia_DO = exec_sp("xsp_WHS_Invia_DO @Terminale, @Cd_Operatore, @Id_xMORL, @msgout output");
        public static string xsp_WHS_Leggi_DO = exec_sp("xsp_WHS_Leggi_DO @Terminale, @Cd_Operatore, @Id_xMORL, @msgout output");
        public static string xsp_WHS_PrelevaTutti = exec_sp("xsp_WHS_PrelevaTutti @Terminale, @Cd_Operatore, @Id_PRBLAttivita, @msgout output");
        public static string xmosp_xMORLRig_InfoEx = exec_sp(@"xmosp_xMORLRig_InfoEx
	            @Terminale					
	            , @Cd_Operatore	
                , @Id_xMORL
	            , @Cd_AR					
	            , @Cd_MG_P					
	            , @Cd_MGUbicazione_P		
	            , @Cd_MG_A					
	            , @Cd_MGUbicazione_A		
	            , @Cd_ARLotto			
	            , @DataScadenza			
	            , @Matricola			
	            , @Cd_ARMisura				
	            , @Quantita				
	            , @Cd_DOSottoCommessa	
	            , @extra_info			output
	            , @msgout				output
            ", "extra_info = @extra_info"
                                    );
        /// <summary>
        /// The verbatim string ends right after the last argument without a newline. This does no
        /// harm, because the template places the select on its own line. Id_PRTRAttivita comes back
        /// as the third column.
        /// </summary>
        public static string xmosp_xMOPRTRMateriale_Save = exec_sp(@"xmosp_xMOPRTRMateriale_Save
                            @Terminale
                            , @Cd_Operatore
                            , @Cd_PrRisorsa
                            , @Id_PrBLAttivita
                            , @Id_PrBLMateriale
                            , @Cd_ARLotto
                            , @Quantita
                            , @Cd_ARMisura
                            , @FattoreToUM1
                            , @Cd_MG_P
                            , @Cd_MGUbicazione_P
                            , @Cd_MG_A
                            , @Cd_MGUbicazione_A
                            , @Note
                            , @msgout           output
                            , @Id_PRTRAttivita  output", "Id_PRTRAttivita = @Id_PRTRAttivita");

        public static string xmosp_xMOConsumo_Save = exec_sp(@"xmosp_xMOConsumo_Save 
                    @Terminale
		            , @Cd_Operatore			
		            , @Cd_xMOLinea			
		            , @DataOra				
		            , @Cd_AR				
		            , @Cd_ARLotto
                    , null  
                    , null
                    , null
                    , @msgout           output
                    , @Id_xMOConsumo    output
            ", "Id_xMOConsumo = @Id_xMOConsumo");

        public static string xmosp_xMOConsumoFromRL_Save = exec_sp(@"xmosp_xMOConsumoFromRL_Save 
                    @Terminale
		            , @Cd_Operatore					
		            , @Id_xMORL
                    , @msgout       output
            ");

        public static string xmosp_xMORL_Save = exec_sp(@"xmosp_xMORL_Save  
                    @Terminale                    
                    , @Cd_Operatore
                    , @Cd_DO
                    , @DataDoc
                    , @Cd_CF
                    , @Cd_CFDest
                    , @Cd_xMOLinea
                    , @NumeroDocRif
                    , @DataDocRif
                    , @Cd_MG_P
                    , @Cd_MG_A
                    , @Cd_DOSottoCommessa
                    , @msgout       output
                    , @Id_xMORL     output
            ", "Id_xMORL = @Id_xMORL");

        public static string xmosp_xMORL_Delete = exec_sp(@"xmosp_xMORL_Delete 
                    @Terminale
                    , @Cd_Operatore
                    , @Id_xMORL
                    , @msgout       output
            ");

        public static string xmosp_xMOSpedizione_SaveRL = exec_sp(@"xmosp_xMOSpedizione_SaveRL 
                    @Terminale
                    , @Cd_Operatore
                    , @Id_DOTess
                    , @Cd_DO
                    , @msgout       output
                    , @Id_xMORL     output
            ", "Id_xMORL = @Id_xMORL");

        /// <summary>
        /// Aliases the scalar result as xMOCheckEAN so it can be read by name.
        /// </summary>
        public static string xmofn_xMOCheckEAN = "select xMOCheckEAN = dbo.xmofn_xMOCheckEAN(@Cd_xMOMatricola)";

        public static string xmosp_xMORLPrelievo_AzzeraSave = exec_sp(@"xmosp_xMORLPrelievo_AzzeraSave 
                @Terminale
                , @Cd_Operatore
                , @Id_xMORL 
                , @Id_DORig
                , @Azzera
                , @msgout   output
            ");

        public static string xmosp_xMOMatricola_CPI_Validate = exec_sp(@"xmosp_xMOMatricola_CPI_Validate 
                    @Cd_xMOLinea
                    , @Cd_xMOMatricola
                    , @EAN
                    , @msgout       output
            ");
        public static string xmosp_xMORLPrelievo_Save = exec_sp(@"xmosp_xMORLPrelievo_Save 
                    @Terminale
                    , @Cd_Operatore
                    , @Id_xMORL
                    , @Id_DOTess
                    , @msgout   output
            ");

        /// <summary>
        /// Passes nineteen inputs followed by four outputs. Three of the outputs are selected back,
        /// so the row reads Result, Messaggio, msguserinfo, Id_xMORLRig, StepCtrl in that order.
        /// </summary>
        public static string xmosp_xMORLRig_Save = exec_sp(@"xmosp_xMORLRig_Save 
                    @Terminale			
                    , @Cd_Operatore		
                    , @Id_xMORL			
                    , @Cd_AR			
                    , @Cd_MG_P			
                    , @Cd_MGUbicazione_P
                    , @Cd_MG_A			
                    , @Cd_MGUbicazione_A
                    , @Cd_ARLotto	
                    , @DataScadenza
                    , @Matricola		
                    , @Cd_ARMisura		
                    , @Quantita			
                    , @Barcode
                    , @Cd_DOSottoCommessa
                    , @PackListRef
                    , @Id_DORig
                    , @Id_xMORLRig_T
                    , @ExtFld
                    , @msgout       output
                    , @msguserinfo  output
                    , @Id_xMORLRig  output
                    , @StepCtrl     output
            ", "msguserinfo = @msguserinfo", "Id_xMORLRig = @Id_xMORLRig", "StepCtrl = @StepCtrl");

        public static string xmosp_xMORLLast_Del = exec_sp(@"xmosp_xMORLLast_Del 
                @Terminale
                , @Cd_Operatore
                , @Id_xMORL_Del
                , @msgout       output
            ");

        public static string xmosp_xMORLRig_Del = exec_sp(@"xmosp_xMORLRig_Del  
                @Terminale
                , @Cd_Operatore
                , @Id_xMORLRig_Del
                --, @Cd_xMOProgramma
                , @msgout   output
            ");

        public static string xmosp_xMORLPiede_Controlli_Before = exec_sp(@"xmosp_xMORLPiede_Controlli_Before 
                @Terminale			
                , @Cd_Operatore		
                , @Id_xMORL
                , @msgout   output
            ");

        public static string xmosp_xMORLPiede_Save = exec_sp(@"xmosp_xMORLPiede_Save 
                @Terminale
                , @Cd_Operatore
                , @Id_xMORL 
                , @Targa 
                , @Cd_DOCaricatore
                , @PesoExtraMks
                , @VolumeExtraMks
	            , @Colli			
	            , @PesoLordo		
	            , @PesoNetto		
	            , @VolumeTotale		
                , @NotePiede
                , @Cd_DoVettore_1
                , @Vettore1DataOra
                , @Cd_DoVettore_2
                , @Vettore2DataOra
                , @Cd_DoTrasporto
                , @TrasportoDataora
                , @Cd_DoSped
                , @Cd_DoPorto
                , @Cd_DoAspBene
                , @Cd_DoCommittente
                , @Cd_DoProprietarioMerce
                , @Cd_DoLuogoCarico
                , @Cd_DoLuogoScarico
                , @msgout   output
            ");

        /// <summary>
        /// This is a plain select, not an exec_sp batch, so its Result column holds the function's
        /// value rather than a procedure return status.
        /// </summary>
        public static string xmofn_xMORLPiede_PesoVolume = "Select Result = dbo.xmofn_xMORLPiede_PesoVolume(@Terminale, @Cd_Operatore, @Id_xMORL, @LNV)";

        /// <summary>
        /// Validate and SaveRL below take the same four inputs in the same order. SaveRL also
        /// returns Id_xMORL, so the same bound values can be used for both calls.
        /// </summary>
        public static string xmosp_xMORLPrelievo_Validate = exec_sp(@"xmosp_xMORLPrelievo_Validate 
                @Terminale
                , @Cd_Operatore
                , @Cd_DO 
                , @Id_DOTess
                , @msgout output
            ");

        public static string xmosp_xMORLPrelievo_SaveRL = exec_sp(@"xmosp_xMORLPrelievo_SaveRL 
                @Terminale
                , @Cd_Operatore
                , @Cd_DO 
                , @Id_DOTess
	            , @msgout			output
	            , @Id_xMORL			output
            ", "Id_xMORL = @Id_xMORL");

        /// <summary>
        /// Returns Id_xMOTR as an extra column. Its first eight inputs match xmosp_xMOTR_UBPA_Save
        /// below.
        /// </summary>
        public static string xmosp_xMOTR_Save = exec_sp(@"xmosp_xMOTR_Save 
                @Terminale
                , @Cd_Operatore
                , @Descrizione
                , @DataMov
                , @Cd_MG_P
                , @Cd_MGUbicazione_P
                , @Cd_MG_A
                , @Cd_MGUbicazione_A
                , @Cd_DOSottoCommessa
                , @Cd_xMOProgramma
                , null	-- Codice linea
	            , @msgout				output
	            , @Id_xMOTR				output
            ", "Id_xMOTR = @Id_xMOTR");

        public static string xmosp_xMOTR_UBPA_Save = exec_sp(@"xmosp_xMOTR_UBPA_Save 
                @Terminale
                , @Cd_Operatore
                , @Descrizione
                , @DataMov
                , @Cd_MG_P
                , @Cd_MGUbicazione_P
                , @Cd_MG_A
                , @Cd_MGUbicazione_A
                , @NotePiede
                , @Cd_xMOProgramma
                , @Cd_xMOListener
	            , @msgout				output
	            , @Id_xMOTR				output
            ", "Id_xMOTR = @Id_xMOTR");

        /// <summary>
        /// The literal nulls and zeros fill four positional slots. The zeros are numeric literals,
        /// so those parameters receive 0, not NULL. Id_xMOTRRig_P is returned as a column.
        /// </summary>
        public static string xmosp_xMOTRRig_P_Save = exec_sp(@"xmosp_xMOTRRig_P_Save
                @Terminale
                , @Cd_Operatore
                , @Id_xMOTR
                , @Cd_AR
                , @Cd_ARLotto
                , @Quantita
                , @Cd_ARMisura
                , @Cd_MG_P
                , @Cd_MGUbicazione_P
                , null                  -- @Esclusioni
                , null                  -- @Cd_xMOMatricola
                , 0                     -- @Id_DORig_P 
                , 0                     -- @Id_DORig_C
	            , @msgout				output
	            , @Id_xMOTRRig_P		output
            ", "Id_xMOTRRig_P = @Id_xMOTRRig_P");

        public static string xmosp_xMOTRRig_P_Last_Del = exec_sp(@"xmosp_xMOTRRig_P_Last_Del
                @Terminale
                , @Cd_Operatore
                , @Id_xMOTR_Del
	            , @msgout				output
            ");

        public static string xmosp_xMOTRRig_P_Del = exec_sp(@"xmosp_xMOTRRig_P_Del
                @Terminale
                , @Cd_Operatore
                , @Id_xMOTRRig_P_Del
	            , @msgout               output
            ");

        public static string xmosp_xMOTRRig_A_Save = exec_sp(@"xmosp_xMOTRRig_A_Save
                @Terminale
                , @Cd_Operatore
                , @Id_xMOTR
                , @Id_xMOTRRig_P
                , @Quantita
                , @Cd_ARMisura
                , @Cd_MG_A
                , @Cd_MGUbicazione_A
                , @UbiCompleta
                , @Id_xMOTRRig_A
	            , @msgout output
            ");

        public static string xmosp_xMOTRRig_A_Last_Del = exec_sp(@"xmosp_xMOTRRig_A_Last_Del
                @Terminale
                , @Cd_Operatore
                , @Id_xMOTR_Del
	            , @msgout output
            ");

        public static string xmosp_xMOTRRig_A_Del = exec_sp(@"xmosp_xMOTRRig_A_Del
                @Terminale
                , @Cd_Operatore
                , @Id_xMOTRRig_A_Del
	            , @msgout output
            ");

        public static string xmosp_xMOTRPiede_Save = exec_sp(@"xmosp_xMOTRPiede_Save 
                @Terminale
                , @Cd_Operatore
                , @Id_xMOTR
	            , @msgout output
            ");

        public static string xmosp_xMORLRigPackList_Del = exec_sp(@"xmosp_xMORLRigPackList_Del 
                @Terminale
                , @Cd_Operatore
                , @Id_xMORLRig
                , @Id_xMORLRigPackList_Del
                , @Qta_Del
	            , @msgout output
            ");
        public static string xmosp_xMORLRigPackList_Shift = exec_sp(@"xmosp_xMORLRigPackList_Shift 
                @Terminale
                , @Cd_Operatore
                , @Id_xMORL
                , @Id_xMORLRig
                , @Id_xMORLRigPackList
                , @PackListRef_New
                , @Qta_New
	            , @msgout output
            ");

        public static string xmosp_xMOIN_Save = exec_sp(@"xmosp_xMOIN_Save 
                @Terminale                    
                , @Cd_Operatore
                , @Descrizione
                , @Cd_MGEsercizio
                , @DataOra
                , @Cd_MG
                , @Cd_MGUbicazione
                , @Top
	            , @msgout       output
                , @Id_xMOIN     output
            ", "Id_xMOIN = @Id_xMOIN");

        public static string xmosp_xMOINRig_AR = exec_sp(@"xmosp_xMOINRig_AR 
                @Terminale
		        , @Cd_Operatore		
		        , @Id_xMOIN	
                , @Cd_MGEsercizio
		        , @Cd_MG			
		        , @Cd_MGUbicazione	
	            , @msgout   output
            ");

        public static string xmosp_xMOINRig_AR_Add = exec_sp(@"xmosp_xMOINRig_AR_Add 
                @Terminale                    
                , @Cd_Operatore
                , @Id_xMOIN
                , @Cd_AR
                , @Cd_MGEsercizio
                , @Cd_MG
                , @Cd_MGUbicazione
                , @Cd_ARLotto
                , @Cd_DOSottoCommessa
	            , @msgout           output
                , @Id_xMOINRig      output
            ", "Id_xMOINRig = @Id_xMOINRig");

        public static string xmosp_xMOINRig_AR_Save = exec_sp(@"xmosp_xMOINRig_AR_Save 
                @Terminale                    
                , @Cd_Operatore
                , @Id_xMOINRig
                , @QtaRilevata
	            , @msgout   output
            ");
        public static string xmosp_xMOIN_Make_MGMov = exec_sp(@"xmosp_xMOIN_Make_MGMov
                @Terminale                    
                , @Cd_Operatore
                , @Id_xMOIN
                , @INRig_AllOut
                , @IN_Chiudi
	            , @msgout           output
                , @Id_MgMovInt      output
            ", "Id_MgMovInt = @Id_MgMovInt");

        public static string xmosp_xMOIN_MakeOne_MGMov = exec_sp(@"xmosp_xMOIN_MakeOne_MGMov  
                @Terminale				
                , @Cd_Operatore			
                , @Descrizione			
                , @Cd_MGEsercizio
                , @DataOra
                , @Cd_MG				
                , @Cd_MGUbicazione		
                , @Cd_ARLotto			
                , @Cd_DOSottoCommessa	
                , @Cd_AR				
                , @QtaRilevata
	            , @msgout       output
                , @Id_xMOIN     output
            ", "Id_xMOIN = @Id_xMOIN");

        public static string xmosp_xMOIN_Delete = exec_sp(@"xmosp_xMOIN_Delete  
                @Terminale				
                , @Cd_Operatore			
                , @Id_xMOIN
	            , @msgout   output
            ");

        /// <summary>
        /// Returns Id_xMORLPackListRef as a column. The _P_Save, _Update and _Save calls below
        /// return only Result and Messaggio.
        /// </summary>
        public static string xmosp_xMORLPackListRef_Add = exec_sp(@"xmosp_xMORLPackListRef_Add
                @Terminale				
                , @Cd_Operatore			
                , @Id_xMORL
                , @PackListRef_P
                , @Cd_xMOUniLog
                , @PackListRef
	            , @msgout               output
                , @Id_xMORLPackListRef  output
            ", "Id_xMORLPackListRef = @Id_xMORLPackListRef");

        public static string xmosp_xMORLPackListRef_P_Save = exec_sp(@"xmosp_xMORLPackListRef_P_Save
                @Terminale				
                , @Cd_Operatore			
                , @Id_xMORL
                , @PackListRef
                , @PackListRef_P
	            , @msgout               output
            ");

        public static string xmosp_xMORLPackListRef_Update = exec_sp(@"xmosp_xMORLPackListRef_Update
                @Terminale				
                , @Cd_Operatore			
                , @Id_xMORL
                , @PackListRef
                , @Cd_xMOUniLog
	            , @msgout               output
            ");

        public static string xmosp_xMORLPackListRef_Save = exec_sp(@"xmosp_xMORLPackListRef_Save
                @Terminale				
                , @Cd_Operatore			
                , @Id_xMORLPackListRef	
                , @Cd_xMOUniLog			
                , @PesoTaraMks			
                , @PesoNettoMks			
                , @PesoLordoMks			
                , @AltezzaMks			
                , @LunghezzaMks			
                , @LarghezzaMks
	            , @msgout   output
            ");

        /// <summary>
        /// The ARAlias and ARCodCF save calls return only Result and Messaggio.
        /// </summary>
        public static string xmosp_ARAlias_Save = exec_sp(@"xmosp_ARAlias_Save
                @Terminale
                , @Cd_Operatore
                , @Cd_AR
                , @Cd_ARMisura
                , @Alias
	            , @msgout output
            ");

        public static string xmosp_ARCodCF_Save = exec_sp(@"xmosp_ARCodCF_Save
                @Terminale
                , @Cd_Operatore
                , @Cd_AR
                , @Cd_CF
                , @ARCodCF
                , @Descrizione
	            , @msgout output
            ");

        public static string xmosp_xMORLRig_FIDOR_Save = exec_sp(@"xmosp_xMORLRig_FIDOR_Save
                @Terminale		
                , @Cd_Operatore
                , @Barcode		
                , @Id_DORig		
                , @Cd_DO		
                , @Quantita		
                , @Cd_ARMisura
                , @Cd_ARLotto
                , @DataScadenza
                , @Cd_DOSottoCommessa
                , @ExtFld
                , @msgout       output
                , @Id_xMORL     output
            ", "Id_xMORL = @Id_xMORL");

        public static string xmosp_Sscc_Validate_xMORLRig_Save = exec_sp(@"xmosp_Sscc_Validate_xMORLRig_Save 
                @Terminale
                , @Cd_Operatore
                , @Id_xMORL 
                , @Cd_xMOBC 
                , @Sscc 
                , @id_lettura
                , @msgout           output
                , @Id_xMORLRig      output
                , @StepCtrl         output
            ", "Id_xMORLRig = @Id_xMORLRig", "id_lettura = @id_lettura", "StepCtrl = @StepCtrl");

        /// <summary>
        /// Four outputs come back as columns Cd_AR, Cd_ARLotto, QtaEvadibile and Cd_ARMisura, after
        /// Result and Messaggio and in the order listed.
        /// </summary>
        public static string xmosp_Sscc_Validate_M2 = exec_sp(@"xmosp_Sscc_Validate_M2 
                @Terminale
                , @Cd_Operatore
                , @Id_xMOIN
                , @Sscc 
                , @Cd_MG
                , @msgout           output
                , @Cd_AR            output
                , @Cd_ARLotto       output
                , @QtaEvadibile     output
                , @Cd_ARMisura      output
            ", "Cd_AR = @Cd_AR", "Cd_ARLotto = @Cd_ARLotto", "QtaEvadibile = @QtaEvadibile", "Cd_ARMisura = @Cd_ARMisura");

        public static string xmosp_ListenerCoda_Add = exec_sp(@"xmosp_ListenerCoda_Add
                @Terminale
                , @Cd_Operatore
                , @Cd_xMOListener
                , @Comando
                , @Id_xMORL
                , @Id_xMOTR
                , @msgout               output
                , @Id_xMOListenerCoda   output
            ", "Id_xMOListenerCoda = @Id_xMOListenerCoda");

        public static string xmosp_xMOTRRig_PT_SM_Save = exec_sp(@"xmosp_xMOTRRig_PT_SM_Save
                @Terminale
                , @Cd_Operatore
                , @Cd_xMOMatricola
                , @msgout           output
                , @Id_xMOTRRig_P    output
                , @Id_xMOTRRig_T    output
                , @MatricolaJson    output
            ", "Id_xMOTRRig_P = @Id_xMOTRRig_P", "Id_xMOTRRig_T = @Id_xMOTRRig_T", "MatricolaJson = @MatricolaJson");

        /// <summary>
        /// Returns Id_MGMovInt and Cd_xMOMatricola as the third and fourth columns.
        /// </summary>
        public static string xmosp_xMOTRRig_A_MGMovInt_Save = exec_sp(@"xmosp_xMOTRRig_A_MGMovInt_Save
                @Terminale
                , @Cd_Operatore
                , @Id_xMOTR
                , @Id_xMOTRRig_P
                , @Cd_MG_A
                , @Cd_MGUbicazione_A
                , @xMOCompleta
	            , @msgout           output
                , @Id_MGMovInt      output
                , @Cd_xMOMatricola  output
            ", "Id_MGMovInt = @Id_MGMovInt", "Cd_xMOMatricola = @Cd_xMOMatricola");

        public static string xmosp_xMOTR_Delete = exec_sp(@"xmosp_xMOTR_Delete
                @Terminale
                , @Cd_Operatore
                , @Id_xMOTR_Del
	            , @msgout   output
            ");

        public static string xmosp_xMORLRig_T_Save = exec_sp(@"xmosp_xMORLRig_T_Save
                @Terminale
                , @Cd_Operatore
                , @Id_xMORL
                , 0 -- TipoRicerca
	            , @msgout output
            ");
        public static string xmosp_xMORLRig_T_cp_Issue = exec_sp(@"xmosp_xMORLRig_T_cp_Issue
                @Terminale
                , @Cd_Operatore
                , @Id_xMORL
                , @Cd_MG_da
                , @Cd_MGUbicazione_da
	            , @Cd_AR			
	            , @Cd_ARLotto		
	            , @Quantita			
	            , @Cd_ARMisura		
                , @MG_PA
	            , @msgout output
                , @Id_xMORLRig_T OUTPUT
            ", "Id_xMORLRig_T = @Id_xMORLRig_T");

        public static string xmosp_xMORLRig_T_ad_Issue = exec_sp(@"xmosp_xMORLRig_T_ad_Issue
                @Terminale
                , @Cd_Operatore
                , @Id_xMORL
                , @Cd_MG_da
                , @Cd_MGUbicazione_da
                , @MG_PA
	            , @msgout output
                , @Id_xMORLRig_T OUTPUT
            ", "Id_xMORLRig_T = @Id_xMORLRig_T");

        public static string xmosp_xMORLRig_T_ca_Issue = exec_sp(@"xmosp_xMORLRig_T_ca_Issue
                @Terminale
                , @Cd_Operatore
                , @Id_xMORL
                , @Cd_MG_da
                , @Cd_MGUbicazione_da
                , @MG_PA
                , @msgout output
                , @Id_xMORLRig_T OUTPUT
            ", "Id_xMORLRig_T = @Id_xMORLRig_T");

        public static string xmofn_xMORLRig_T_GetSingle = "select * from xmofn_xMORLRig_T_GetSingle(@Terminale, @Cd_Operatore, @Id_xMORL, @Id_xMORLRig_T)";

        public static string xmosp_xMORLRig_T_Issue_Skip = exec_sp(@"xmosp_xMORLRig_T_Issue_Skip
                @Terminale
                , @Cd_Operatore
                , @Id_xMORL
                , @Id_xMORLRig_T
                , @Skip_AR
	            , @msgout output
            ");
        public static string xmosp_xMORLRig_T_Issue_Restart = exec_sp(@"xmosp_xMORLRig_T_Issue_Restart
                @Terminale
                , @Cd_Operatore
                , @Id_xMORL
	            , @msgout output
            ");

        /// <summary>
        /// Returns four outputs as the columns Id_DORig, Id_xMORLRig, Id_xMORLRig_T and Qta.
        /// </summary>
        public static string xmosp_xMORLRig_T_To_xMORLRig = exec_sp(@"xmosp_xMORLRig_T_To_xMORLRig
                @Terminale
                , @Cd_Operatore
                , @Id_xMORL
                , @Cd_xMOMatricola
                , @msgout           output
                , @Id_DORig         output
                , @Id_xMORLRig      output
                , @Id_xMORLRig_T    output
                , @Qta              output
            ", "Id_DORig = @Id_DORig", "Id_xMORLRig = @Id_xMORLRig", "Id_xMORLRig_T = @Id_xMORLRig_T", "Qta = @Qta");
        public static string xmosp_xMOINSSCC_MakeOne_MGMov = exec_sp(@"xmosp_xMOINSSCC_MakeOne_MGMov
                @Terminale
                , @Cd_Operatore
                , @Descrizione
                , @Cd_MGEsercizio
                , @DataOra
                , @Cd_MG
                , @Cd_MGUbicazione
                , @Cd_xMOMatricola
                , @QtaRilevata
                , @Cd_ARMisura
                , @msgout       output
                , @Id_xMOIN     output
            ", "Id_xMOIN = @Id_xMOIN");
        // Trasferimento
        public static string xmosp_xMOTR_To_MGMov_Save = exec_sp(@"xmosp_xMOTR_To_MGMov_Save
                @Terminale
                , @Cd_Operatore			
                , @Descrizione			
                , @Cd_MG_P				
                , @Cd_MGUbicazione_P	    
                , @Cd_MG_A				
                , @Cd_MGUbicazione_A	    
                , @xMOCompleta			
                , @Cd_DOSottoCommessa	    
                , @Cd_xMOProgramma	
                , @Cd_xMOMatricola
                , @Cd_AR				    
                , @Cd_ARLotto			    
                , @Quantita				
                , @Cd_ARMisura			
                , @Mode					
                , @msgout			output	
                , @Id_xMOTR		    output	
                , @Id_MGMovInt	    output	

            ", "Id_MGMovInt = @Id_MGMovInt");

        public static string xmosp_xMOTRRig_T_RicercaUbicazione_Escludi = exec_sp(@"xmosp_xMOTRRig_T_RicercaUbicazione_Escludi
                @Terminale
                , @Cd_Operatore			
                , @Id_xMOTRRig_P			
                , @Cd_MG_A				
                , @Cd_MGUbicazione_A_Escludi	    
                , @msgout			output	
                , @Cd_MGUbicazione  output	
            ", "Cd_MGUbicazione = @Cd_MGUbicazione");

        /// <summary>
        /// Returns both Id_xMOTR and Id_xMOTRRig_P as columns, in that order.
        /// </summary>
        public static string xmosp_xMOTR_MP_Save = exec_sp(@"xmosp_xMOTR_MP_Save
                @Terminale
                , @Cd_Operatore			
                , @Id_DORig_P			
                , @Id_DORig_C			
                , @Cd_xMOProgramma
                , @msgout			output	
                , @Id_xMOTR         output	
                , @Id_xMOTRRig_P    output
            ", "Id_xMOTR = @Id_xMOTR", "Id_xMOTRRig_P = @Id_xMOTRRig_P");

        // Controllo barcode per linea di trasferimento
        public static string xmosp_TRMP_xMOMatricola_Validate = exec_sp(@"xmosp_TRMP_xMOMatricola_Validate
                @Terminale			
                , @Cd_Operatore			
                , @Id_xMOTR				
                , @Id_xMOTRRig_P		
                , @Cd_xMOMatricola	
                , @Cd_ARLotto
                , @msgout		    output	
                , @Cd_MGUbicazione  output
            ", "Cd_MGUbicazione = @Cd_MGUbicazione");

        /// <summary>
        /// Returns Id_MGMovInt as the third column.
        /// </summary>
        public static string xmosp_xMOTRRig_P_To_MGMov_Save = exec_sp(@"xmosp_xMOTRRig_P_To_MGMov_Save
                @Terminale			
                , @Cd_Operatore			
                , @Id_xMOTR				
                , @Id_xMOTRRig_P		
                , @Cd_xMOMatricola	
                , @Cd_xMOLinea		
                , @Cd_xMOProgramma	
                , @msgout		    output	
                , @Id_MGMovInt		output
            ", "Id_MGMovInt = @Id_MGMovInt");

        /// <summary>
        /// Eleven extra items follow Result and Messaggio, thirteen columns in all. The runs of
        /// spaces inside each item don't matter in T-SQL, and each column is named by the text left
        /// of the equals sign.
        /// </summary>
        public static string xmosp_TRRM_xMOTRRig_PT_Save = exec_sp(@"xmosp_TRRM_xMOTRRig_PT_Save
                @Terminale			
                , @Cd_Operatore			
                , @Cd_xMOMatricola	
                , @Cd_xMOLinea		
                , @msgout		        output	
                , @Id_xMOTR			    output	
                , @Id_xMOTRRig_P	    output	
                , @Id_xMOTRRig_T	    output	
                , @Cd_AR			    output
	            , @AR_Descrizione		output
	            , @Cd_ARLotto			output
	            , @DataScadenza			output
	            , @Cd_ARMisura			output
	            , @QtaEvadibile			output
	            , @Cd_MG_A				output
	            , @Cd_MGUbicazione_A	output
             ", "Id_xMOTR             = @Id_xMOTR", "Id_xMOTRRig_P        = @Id_xMOTRRig_P", "Id_xMOTRRig_T        = @Id_xMOTRRig_T", "Cd_AR                = @Cd_AR", "AR_Descrizione       = @AR_Descrizione", "Cd_ARLotto           = @Cd_ARLotto", "DataScadenza         = @DataScadenza", "Cd_ARMisura          = @Cd_ARMisura", "QtaEvadibile         = @QtaEvadibile", "Cd_MG_A              = @Cd_MG_A", "Cd_MGUbicazione_A    = @Cd_MGUbicazione_A");

        public static string xmosp_TRRM_xMOTRRig_A_MGMovInt_Save = exec_sp(@"xmosp_TRRM_xMOTRRig_A_MGMovInt_Save
                @Terminale			
                , @Cd_Operatore			
                , @Id_xMOTR				
                , @Id_xMOTRRig_P		
                , @Quantita	
                , @Cd_ARMisura	
                , @Cd_MG_A
                , @Cd_MGUbicazione_A
                , @xMOCompleta
                , @msgout		    output	
                , @Id_MGMovInt		output
            ", "Id_MGMovInt = @Id_MGMovInt");

        public static string xmosp_xMORL_To_CPI = exec_sp(@"xmosp_xMORL_To_CPI
                @Terminale			
                , @Cd_Operatore			
                , @Cd_xMOLinea
                , @Cd_xMOMatricola
                , @msgout output
                , @CPI_Id_DOTes output
            ", "Id_DOTes = @CPI_Id_DOTes");

        public static string xmosp_CF_Validate = exec_sp(@"xmosp_CF_Validate
                @Terminale			
                , @Cd_Operatore			
                , @Cd_CF				
                , @msgout       output	
                , @TipoStato    output
                , @Msg          output
            ", "TipoStato = @TipoStato", "Msg = @Msg");

        public static string xmosp_xMOIN_Delete_M2 = exec_sp(@"xmosp_xMOIN_Delete_M2
                @Terminale			
                , @Cd_Operatore			
                , @Id_xMOIN
                , @msgout output
            ");

        public static string xmosp_xMOIN_Save_M2 = exec_sp(@"xmosp_xMOIN_Save_M2 
                @Terminale                    
                , @Cd_Operatore
                , @Descrizione
                , @Cd_MGEsercizio
                , @DataOra
                , @Cd_MG
                , @Cd_MGUbicazione
	            , @msgout       output
                , @Id_xMOIN     output
            ", "Id_xMOIN = @Id_xMOIN");
        public static string xmosp_xMOIN_Op_Save_M2 = exec_sp(@"xmosp_xMOIN_Op_Save_M2 
                @Terminale                    
                , @Cd_Operatore
                , @Id_xMOIN 
                , @Cd_AR
                , @Cd_MGUbicazione
                , @Cd_xMOMatricola
                , @Attivo
                , @msgout   output
                , @UltimoOp output
            ", "UltimoOp = @UltimoOp");
        public static string xmosp_xMOINRig_AR_Save_M2 = exec_sp(@"xmosp_xMOINRig_AR_Save_M2 
                @Terminale                    
                , @Cd_Operatore
                , @Id_xMOIN 
                , @Cd_MG
                , @Cd_MGUbicazione
                , @Cd_AR
                , @Cd_ARLotto
                , @Cd_DOSottoCommessa
                , @QtaRilevata
                , @Cd_ARMisura
                , @Cd_xMOMatricola
                , @ModSum
                , @msgout   output
            ");
        public static string xmosp_xMOIN_Close_M2 = exec_sp(@"xmosp_xMOIN_Close_M2 
                @Terminale                    
                , @Cd_Operatore
                , @Id_xMOIN 
                , @msgout   output
            ");

        public static string xmosp_xMOMPIU_Save = @"
                EXEC xmosp_xMOMPIU_Save
                    @Terminale
                    , @Cd_Operatore
                    , @TipoIU
                    , @Cd_AR
                    , @Cd_ARLotto
                    , @Quantita
                    , @Cd_ARMisura
                    , @Id_DORig";

        public static string xmosp_xMOAREtichette_AR = @"
                EXEC xmosp_xMOAREtichette_AR
                    @Terminale
                    , @Cd_Operatore
                    , @Id_xMORL";

        public static string xmosp_xMOAREtichette_Save = @"
                EXEC xmosp_xMOAREtichette_Save
                    @Terminale
                    , @Cd_Operatore
                    , @Cd_AR
                    , @Cd_ARLotto
                    , @Etichette
                    , @Id_xMOAREtichette
                    , @Id_xMORL";

        public static string xmosp_xMORLPackListRef_R_FirstValidate = exec_sp(@"xmosp_xMORLPackListRef_R_FirstValidate
                   @Terminale
                  ,@Cd_Operatore
                  ,@Cd_DO
                  ,@PackListRef_R_First
                  ,@msgout OUTPUT
                  ,@Id_DoTes OUTPUT
            ", "Id_DoTes = @Id_DoTes");

        /// <summary>
        /// Returns Id_xMORL, which the _R_Check call and xmosp_xMORLRig_R_Save below are keyed by.
        /// </summary>
        public static string xmosp_xMORLPackListRef_R_Load = exec_sp(@"xmosp_xMORLPackListRef_R_Load
                   @Terminale
                  ,@Cd_Operatore
                  ,@Cd_DO
                  ,@Id_DoTes
                  ,@PackListRef_R_Check
                  ,@msgout OUTPUT
                  ,@Id_xMORL OUTPUT
            ", "Id_xMORL = @Id_xMORL");

        /// <summary>
        /// The verbatim string closes right after OUTPUT with no extras, so only Result and
        /// Messaggio return.
        /// </summary>
        public static string xmosp_xMORLPackListRef_R_Check = exec_sp(@"xmosp_xMORLPackListRef_R_Check
                   @Terminale
                  ,@Cd_Operatore
                  ,@Id_xMORL
                  ,@PackListRef_R_Check
                  ,@msgout OUTPUT");

        /// <summary>
        /// Returns Id_DoTes as a column, read from the procedure's output.
        /// </summary>
        public static string xmosp_xMORLRig_R_Save = exec_sp(@"xmosp_xMORLRig_R_Save
                   @Terminale
                  ,@Cd_Operatore
                  ,@Id_xMORL
                  ,@msgout OUTPUT
                  ,@Id_DoTes OUTPUT
            ", "Id_DoTes = @Id_DoTes");

        /// <summary>
        /// Sorted by PackListRef_R for the given Id_xMORL.
        /// </summary>
        public static string xmovs_xMORLPackListRef_R = "Select * From xmovs_xMORLPackListRef_R where Id_xMORL = @Id_xMORL ORDER BY PackListRef_R";
        public static string xmofn_xMORLRig_R_PagamentoTotale = "Select * From xmofn_xMORLRig_R_PagamentoTotale(@Terminale, @Cd_Operatore, @Id_xMORL)";
    }
}
