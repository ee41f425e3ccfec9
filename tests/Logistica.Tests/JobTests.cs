/*
 * Drives the site's page methods over HTTP, one workflow per test, through the statically imported
 * Site helpers. Call posts JSON with the terminal and operator codes added, and returns the
 * answer's "d" text. Json and Rows parse that text, Column turns one field of each row into text,
 * and Accepted demands a single row with Result 1, an empty Messaggio and the listed outputs. The
 * expected values are fixed data the site answers with, so the tests pin exact codes, ids, row
 * order and number text.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.Json;
using Xunit;
using static Logistica.Tests.Site;

namespace Logistica.Tests
{
    /// <summary>
    /// One test a job: the page methods as the terminals call them, over HTTP.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// Each page is fetched with a GET relative to the client's base address, so a name maps to
        /// "&lt;name&gt;.aspx" at the site root; only the status code is checked, not the content.
        /// </summary>
        [Fact]
        public void PagesOpenAndAppSettingsAnswer()
        {
            foreach (string page in new[] { "Login", "Logistica", "Info", "testbc", "testcolli" })
            {
                Assert.Equal(HttpStatusCode.OK, Http.GetAsync(page + ".aspx").Result.StatusCode);
            }
            // Call reads "d" with GetString, so the setting must come back as a JSON string, here
            // the text "true", and not as a boolean.
            Assert.Equal("true", Call("Login", "GetAppSettings", new { key = "packinglist" }));
        }

        /// <summary>
        /// Both answers are plain strings from the Login page, with only the default terminal and
        /// operator codes in the body.
        /// </summary>
        [Fact]
        public void LoginSettingsAndCompany()
        {
            Assert.Equal("DEMO", Call("Login", "GetDitta"));
            Assert.Equal("1219.1", Call("Login", "ArcaVersion"));
        }

        [Fact]
        public void LoginValidate()
        {
            // LoginValidate answers with a JSON array encoded inside the "d" string, so Json
            // parses it a second time before the first row is read.
            JsonElement ok = Json("Login", "LoginValidate", new { Cd_Operatore = "LUCA", Password = "abcd" });
            Assert.Equal("10001", ok[0].GetProperty("LicF_Id").GetString());
            Assert.Equal("Luca Bianchi", ok[0].GetProperty("Descrizione").GetString());
            // With the wrong password the answer is the exact text of an empty array, not null and
            // not a failing status.
            Assert.Equal("[]", Call("Login", "LoginValidate", new { Cd_Operatore = "LUCA", Password = "1234" }));
        }

        [Fact]
        public void DocumentsOfTheOperator()
        {
            // No operator is named here, so Call adds the default Cd_Operatore "MARIO". The last
            // line of this test names "LUCA", which TryAdd keeps, and the list shrinks to the
            // single DDT document.
            JsonElement rows = Json("Login", "DO");
            Assert.Equal(new[] { "OVC", "DDT" }, Column(rows, "Cd_DO"));
            // Column uses JsonElement.ToString, which renders a JSON true as "True", so this holds
            // whether the flags come back as booleans or as those strings.
            Assert.Equal(new[] { "True", "False" }, Column(rows, "PkLstEnabled"));
            // xMOExtFld holds a JSON array as a string, so it is parsed again before its fields
            // can be read.
            JsonElement campi = JsonDocument.Parse(rows[0].GetProperty("xMOExtFld").GetString()).RootElement;
            Assert.Equal(new[] { "Colore", "Note" }, Column(campi, "Nome"));
            Assert.Equal("xMOColore", campi[0].GetProperty("Source").GetString());
            Assert.Equal(new[] { "DDT" }, Column(Json("Login", "DO", new { Cd_Operatore = "LUCA" }), "Cd_DO"));
        }

        [Fact]
        public void LinesListenersAndMenu()
        {
            // Assert.Equal on arrays compares element by element, so each expectation also fixes
            // the order in which the rows come back.
            Assert.Equal(new[] { "L1", "L2" }, Column(Json("Login", "xMOLinea"), "Cd_xMOLinea"));
            Assert.Equal(new[] { "9100", "9101" }, Column(Json("Login", "xMOListener"), "Porta"));
            Assert.Equal(new[] { "DO", "TI" }, Column(Json("Login", "xMOMenu"), "Cd_xMOProgramma"));
        }

        [Fact]
        public void ProgramsAndPages()
        {
            JsonElement rows = Json("Login", "xMOProgramma");
            // The local function finds a program by its "key" and reads its page list as one
            // comma-separated string; First throws, failing the test, if the key is absent.
            string Pages(string key) => rows.EnumerateArray().First(r => r.GetProperty("key").GetString() == key).GetProperty("pages").GetString();
            Assert.Equal("2, 7, 8, 24, 45, 10, 11", Pages("DO"));
            Assert.Equal("35, 36", Pages("TRMP"));
            Assert.Equal("52", Pages("TR-UBPA"));
            // CHSMPIU must be left out of the program list, while the other keys checked above are
            // present.
            Assert.DoesNotContain("CHSMPIU", Column(rows, "key"));
        }

        [Fact]
        public void Lookups()
        {
            // Every lookup goes to the Logistica page through Rows, and each anonymous-object
            // member is sent as a JSON property of the same name.
            Assert.Equal(new[] { "OVC", "DDT" }, Column(Rows("xmofn_DO"), "Cd_DO"));
            Assert.Equal(new[] { "BL", "RS" }, Column(Rows("ExtFld4Searc", new { ExtFldSource = "xMOColore" }), "Codice"));
            // With Filtro "DADO" the articles come back AR002 before AR001, and that order is part
            // of what is asserted.
            Assert.Equal(new[] { "AR002", "AR001" }, Column(Rows("xmofn_AR", new { Id_xMORL = 0, Filtro = "DADO", Fittizio = false }), "Cd_AR"));
            Assert.Equal(new[] { "PZ", "KG" }, Column(Rows("xmovs_ARMisura"), "Cd_ARMisura"));
            // Empty strings are still sent as properties; Call adds only Terminale and
            // Cd_Operatore to what is given.
            Assert.Equal(new[] { "PZ", "CF" }, Column(Rows("xmofn_ARARMisura", new { Cd_AR = "AR001", TipoARMisura = "", xMOUmDef = "" }), "Cd_ARMisura"));
            Assert.Equal(new[] { "V01", "V02" }, Column(Rows("xmofn_DoVettore", new { Filtro = "" }), "Cd_DoVettore"));
            Assert.Equal(new[] { "L2026A", "L2026B" }, Column(Rows("xmofn_ARLotto", new { Cd_AR = "AR001", Cd_MG = "MP", Cd_MGUbicazione = "", Id_xMORL = 0, Filtro = "", GiacPositiva = true }), "Cd_ARLotto"));
            Assert.Equal(new[] { "F001" }, Column(Rows("xmofn_CF", new { TipoCF = "F", Cd_DO = "OVC", TipoPrelievo = 0, Filtro = "" }), "Cd_CF"));
            Assert.Equal(new[] { "D01", "D02" }, Column(Rows("xmofn_CFDest", new { TipoCF = "C", Cd_CF = "C001", Cd_DO = "OVC", TipoPrelievo = 0, Filtro = "" }), "Cd_CFDest"));
            Assert.Equal(new[] { "MP", "PF" }, Column(Rows("xmofn_MG", new { Filtro = "" }), "Cd_MG"));
            Assert.Equal(new[] { "A-01-01", "A-01-02" }, Column(Rows("xmofn_MGUbicazione", new { Cd_MG = "MP", Cd_AR = "", Filtro = "", UbiNonCom = false }), "Cd_MGUbicazione"));
            Assert.Equal(new[] { "CAR1", "CAR2" }, Column(Rows("xmofn_DOCaricatore", new { Filtro = "" }), "Cd_DOCaricatore"));
            Assert.Equal(new[] { "CM1", "CM2" }, Column(Rows("xmofn_DoCommittente", new { Filtro = "" }), "Cd_DoCommittente"));
            Assert.Equal(new[] { "PM1", "PM2" }, Column(Rows("xmofn_DoProprietarioMerce", new { Filtro = "" }), "Cd_DoProprietarioMerce"));
            Assert.Equal(new[] { "LC1", "LC2" }, Column(Rows("xmofn_DoLuogoCarico", new { Filtro = "" }), "Cd_DoLuogoCarico"));
            Assert.Equal(new[] { "LS1", "LS2" }, Column(Rows("xmofn_DoLuogoScarico", new { Filtro = "" }), "Cd_DoLuogoScarico"));
            Assert.Equal(new[] { "Scatole", "Bancali" }, Column(Rows("xmofn_CdDes", new { Context = "DoAspBene", Filtro = "" }), "Des"));
            // The note lookup takes both a reading id and a document id, 101 and 703, ids that
            // also appear in the document lists below.
            Assert.Equal(new[] { "Fragile" }, Column(Rows("xmofn_DoTes_Note", new { Id_xMORL = 101, Id_DoTes = 703 }), "Note"));
        }

        [Fact]
        public void Stock()
        {
            // With location, lot and sub-order left empty, the stock comes back as two rows, 10
            // and 5.5.
            JsonElement giac = Rows("xmofn_xMOGiacenza", new { Cd_MGEsercizio = "2026", Cd_MG = "MP", Cd_AR = "AR001", Cd_MGUbicazione = "", Cd_ARLotto = "", Cd_DOSottoCommessa = "" });
            Assert.Equal(new[] { "10", "5.5" }, Column(giac, "Quantita"));
            JsonElement cont = Rows("xmofn_xMOMGGiacContabile", new { Cd_AR = "AR001", Cd_MG = "MP", Cd_MGUbicazione = "", Cd_ARLotto = "" });
            // GiacContabile is read as raw number text; 15.5 is the sum of the two stock rows
            // above, 10 + 5.5.
            Assert.Equal("15.5", cont[0].GetProperty("GiacContabile").ToString());
            Assert.Equal("PZ", cont[0].GetProperty("Cd_ARMisura").GetString());
            // Naming location A-01-01 gives 10, the value of the first stock row alone.
            cont = Rows("xmofn_xMOMGGiacContabile", new { Cd_AR = "AR001", Cd_MG = "MP", Cd_MGUbicazione = "A-01-01", Cd_ARLotto = "" });
            Assert.Equal("10", cont[0].GetProperty("GiacContabile").ToString());
        }

        [Fact]
        public void BarcodeModels()
        {
            // These barcode answers are JSON objects keyed by model code, not arrays, so the names
            // of their properties are compared in order.
            Assert.Equal(new[] { "EAN13", "GS1" }, Rows("xmofn_DOBarcode", new { Cd_DO = "OVC" }).EnumerateObject().Select(p => p.Name));
            Assert.Equal(new[] { "EAN13", "GS1" }, Rows("xmofn_MovIntBarcode").EnumerateObject().Select(p => p.Name));
            Assert.Equal(new[] { "EAN13" }, Rows("xmofn_MovTraBarcode_P").EnumerateObject().Select(p => p.Name));
            Assert.Equal(new[] { "GS1" }, Rows("xmofn_MovTraBarcode_A").EnumerateObject().Select(p => p.Name));
            // A model's Posizione and Struttura are read from the object under its code; each
            // Struttura field, such as LOTTO, carries its own settings, such as the AI text "10".
            JsonElement gs1 = Rows("xmofn_xMOBarcode", new { Codice = "GS1" }).GetProperty("GS1");
            Assert.Equal(1, gs1.GetProperty("Posizione").GetInt32());
            Assert.Equal("10", gs1.GetProperty("Struttura").GetProperty("LOTTO").GetProperty("AI").GetString());
            // The same method on the testbc page answers with other settings for GS1, Posizione 0
            // and LunghezzaMax 20, so which page is called changes the result.
            JsonElement test = Json("testbc", "xmofn_xMOBarcode", new { Codice = "GS1" }).GetProperty("GS1");
            Assert.Equal(0, test.GetProperty("Posizione").GetInt32());
            Assert.Equal(20, test.GetProperty("Struttura").GetProperty("LOTTO").GetProperty("LunghezzaMax").GetInt32());
        }

        [Fact]
        public void DocumentLists()
        {
            // Open readings and reprintable documents both come back with the higher id first: 102
            // before 101, and 703 before 702.
            Assert.Equal(new[] { "102", "101" }, Column(Rows("xmofn_DOAperti", new { Filtro = "" }), "Id_xMORL"));
            Assert.Equal(new[] { "703", "702" }, Column(Rows("xmofn_DORistampa", new { Filtro = "" }), "Id_DOTes"));
            Assert.Equal(new[] { "OVC" }, Column(Rows("xmovs_xMORL", new { Id_xMORL = 101 }), "Cd_DO"));
            // Documents for picking are listed by id descending too, 704, 703, 702.
            Assert.Equal(new[] { "704", "703", "702" }, Column(Rows("xmofn_DOTes_Prel", new { Cd_DO = "OVC", Cd_CF = "C001", Cd_CFDest = "", Cd_DOSottoCommessa = "", Id_xMORL = 0 }), "Id_DOTes"));
        }

        [Fact]
        public void Dms()
        {
            // Attachments are listed for one entity, given by a table name and by an id as text,
            // "DOTes" and "702".
            Assert.Equal(new[] { "12", "13" }, Column(Rows("xmofn_DMS_List", new { EntityTable = "DOTes", EntityId = "702", Tipo = "" }), "Id_DmsDocument"));
            // The download answer is a site-relative path. Http resolves it against its base
            // address, so the next step fetches the file from the same site.
            string url = Call("Logistica", "xmofn_DMS_Download", new { Id_DmsDocument = 13 });
            Assert.Equal("DMS/13_scheda.pdf", url);
            Assert.Equal("%PDF-1.4 scheda", Http.GetStringAsync(url).Result);
        }

        [Fact]
        public void ReadingADocument()
        {
            // Accepted turns each expected output to text with the invariant culture and compares
            // it with the row field's text, so 101 must come back as "101".
            Accepted("xmosp_xMORL_Save", new { Cd_DO = "OVC", DataDoc = "2026-12-14", Cd_CF = "C001", Id_xMORL = 0 }, ("Id_xMORL", 101));
            Accepted("xmosp_xMORL_Delete", new { Id_xMORL = 101 });
            // The row save returns the new row id 102 and a StepCtrl of 0; ExtFld is sent as an
            // XML fragment inside a string.
            Accepted("xmosp_xMORLRig_Save", new { Id_xMORL = 101, Cd_AR = "AR001", Quantita = 2.5, Cd_ARMisura = "PZ", ExtFld = "<r/>" }, ("Id_xMORLRig", 102), ("StepCtrl", 0));
            Accepted("xmosp_xMORLLast_Del", new { Id_xMORL_Del = 101 });
            Accepted("xmosp_xMORLRig_Del", new { Id_xMORLRig_Del = 102 });
            // id_lettura 5 is expected back unchanged, while StepCtrl, sent as 1, comes back as 0.
            Accepted("xmosp_Sscc_Validate_xMORLRig_Save", new { Id_xMORL = 101, Cd_xMOBC = "GS1", Sscc = "0038", id_lettura = 5, StepCtrl = 1 }, ("Id_xMORLRig", 102), ("id_lettura", 5), ("StepCtrl", 0));
            Accepted("xmosp_xMORLRig_InfoEx", new { Id_xMORL = 101, Cd_AR = "AR001", Quantita = 1 }, ("extra_info", "Ubicazione consigliata A-01-01"));
            Accepted("xmosp_xMOMacroUbi_execute", new { Cd_xMOMacroUbi = "UBI1", Id_xMORL = 101, Cd_AR = "AR001", Quantita = 1 }, ("Cd_MG_a", "MP"), ("info", "Ubicazione da macro UBI1"));
            // A read from a document row with Id_xMORL 0 answers with reading 101.
            Accepted("xmosp_xMORLRig_FIDOR_Save", new { Barcode = "8001", Id_DORig = 701, Id_xMORL = 0, Cd_DO = "OVC", Quantita = 1 }, ("Id_xMORL", 101));
            // Id_DOTess is text: one id here, while picking sends comma-separated ids such as
            // "702,703".
            Accepted("xmosp_xMOSpedizione_SaveRL", new { Id_DOTess = "702", Cd_DO = "DDT" }, ("Id_xMORL", 101));
        }

        /// <summary>
        /// Picking validates, creates a reading and then saves the chosen documents, each step a
        /// separate call checked on its own.
        /// </summary>
        [Fact]
        public void PickingFromDocuments()
        {
            Accepted("xmosp_xMORLPrelievo_Validate", new { Cd_DO = "OVC", Id_DOTess = "702,703" });
            Accepted("xmosp_xMORLPrelievo_SaveRL", new { Cd_DO = "OVC", Id_DOTess = "702,703", Id_xMORL = 0 }, ("Id_xMORL", 101));
            // The save names reading 101, returned by the step before, and only document 702 of
            // the two validated.
            Accepted("xmosp_xMORLPrelievo_Save", new { Id_xMORL = 101, Id_DOTess = "702" });
        }

        [Fact]
        public void FooterAndTotals()
        {
            Accepted("xmosp_xMORLPiede_Controlli_Before", new { Id_xMORL = 101 });
            Accepted("xmosp_xMORLPiede_Save", new { Id_xMORL = 101, Colli = 3, PesoLordo = 120.5, NotePiede = "ok", Cd_DoPorto = "FR" });
            // Result is read as raw number text, so the value must come back as 2.25 exactly.
            Assert.Equal("2.25", Rows("xmofn_xMORLPiede_PesoVolume", new { Id_xMORL = 101, LNV = "V" })[0].GetProperty("Result").ToString());
            // Two totals are expected, 150 then 48.8, in that order.
            Assert.Equal(new[] { "150", "48.8" }, Column(Rows("xmofn_xMORLRig_R_PagamentoTotale", new { Id_xMORL = 101 }), "Totale"));
        }

        [Fact]
        public void PackingList()
        {
            // Row ids are passed here as JSON strings rather than numbers, unlike most other
            // calls.
            Accepted("xmosp_xMORLRigPackList_Del", new { Id_xMORLRig = "102", Id_xMORLRigPackList_Del = "1", Qta_Del = 1 });
            Accepted("xmosp_xMORLRigPackList_Shift", new { Id_xMORL = "101", Id_xMORLRig = "102", Id_xMORLRigPackList = "1", PackListRef_New = "PK2", Qta_New = 1 });
            Accepted("xmosp_xMORLPackListRef_P_Save", new { Id_xMORL = 101, PackListRef = "PK1", PackListRef_P = "PAL1" });
            Accepted("xmosp_xMORLPackListRef_Update", new { Id_xMORL = 101, PackListRef = "PK1", Cd_xMOUniLog = "EPAL" });
            // Adding unit PK3 returns its id 104, which the next call uses to save that unit's
            // details.
            Accepted("xmosp_xMORLPackListRef_Add", new { Id_xMORL = 101, PackListRef = "PK3", Cd_xMOUniLog = "EPAL", PackListRef_P = "" }, ("Id_xMORLPackListRef", 104));
            Accepted("xmosp_xMORLPackListRef_Save", new { Id_xMORLPackListRef = 104, Cd_xMOUniLog = "EPAL", PesoLordoMks = "25" });
        }

        [Fact]
        public void ProposedLocations()
        {
            // The cp issue returns proposed row 103 and the ca issue returns 104; row 104 is then
            // read back as article AR002.
            Accepted("xmosp_xMORLRig_T_cp_Issue", new { Id_xMORL = 101, Cd_MG_da = "MP", Cd_AR = "AR001", Quantita = 4, IssueTipo = "cp" }, ("Id_xMORLRig_T", 103));
            Accepted("xmosp_xMORLRig_T_ca_Issue", new { Id_xMORL = 101, Cd_MG_da = "MP", IssueTipo = "ca" }, ("Id_xMORLRig_T", 104));
            Accepted("xmosp_xMORLRig_T_Save", new { Id_xMORL = 101 });
            Assert.Equal(new[] { "AR002" }, Column(Rows("xmofn_xMORLRig_T_GetSingle", new { Id_xMORL = 101, Id_xMORLRig_T = 104 }), "Cd_AR"));
            // Skipping row 103 with Skip_AR true, and the restart after it, are plain status calls
            // with no outputs.
            Accepted("xmosp_xMORLRig_T_Issue_Skip", new { Id_xMORL = 101, Id_xMORLRig_T = 103, Skip_AR = true });
            Accepted("xmosp_xMORLRig_T_Issue_Restart", new { Id_xMORL = 101 });
            // Moving proposed rows to the reading answers with document row 701, the row used for
            // the read in ReadingADocument, and quantity 5.
            Accepted("xmosp_xMORLRig_T_To_xMORLRig", new { Id_xMORL = 101, Cd_xMOMatricola = "MAT0001" }, ("Id_DORig", 701), ("Qta", 5));
        }

        /// <summary>
        /// Follows transfer 201 through its _P and _A rows to stock movement 501, and then to its
        /// deletion.
        /// </summary>
        [Fact]
        public void Transfers()
        {
            // Both header saves return transfer 201, one given a program code and the other a
            // listener code.
            Accepted("xmosp_xMOTR_Save", new { Descrizione = "Tr", DataMov = "2026-12-14", Cd_MG_P = "MP", Cd_MG_A = "PF", Id_xMOTR = 0, Cd_xMOProgramma = "TI" }, ("Id_xMOTR", 201));
            Accepted("xmosp_xMOTR_UBPA_Save", new { Descrizione = "Tr", DataMov = "2026-12-14", Cd_MG_P = "MP", Cd_MG_A = "PF", Cd_xMOListener = "LST1" }, ("Id_xMOTR", 201));
            Accepted("xmosp_xMOTRRig_P_Save", new { Id_xMOTR = 201, Cd_AR = "AR001", Quantita = 2, Cd_ARMisura = "PZ", Cd_MG_P = "MP", Id_xMOTRRig_P = 0 }, ("Id_xMOTRRig_P", 202));
            Accepted("xmosp_xMOTRRig_P_Last_Del", new { Id_xMOTR_Del = 201 });
            Accepted("xmosp_xMOTRRig_P_Del", new { Id_xMOTRRig_P_Del = 202 });
            // The save with Id_xMOTRRig_A 0 is checked only on its status; the delete below names
            // row 203.
            Accepted("xmosp_xMOTRRig_A_Save", new { Id_xMOTR = 201, Id_xMOTRRig_P = 202, Quantita = 2, Cd_MG_A = "PF", UbiCompleta = true, Id_xMOTRRig_A = 0 });
            Accepted("xmosp_xMOTRRig_A_Last_Del", new { Id_xMOTR_Del = 201 });
            Accepted("xmosp_xMOTRRig_A_Del", new { Id_xMOTRRig_A_Del = 203 });
            Accepted("xmosp_xMOTRPiede_Save", new { Id_xMOTR = 201 });
            Accepted("xmosp_xMOTR_To_MGMov_Save", new { Descrizione = "Tr", Cd_MG_P = "MP", Cd_MG_A = "PF", xMOCompleta = true, Cd_AR = "AR001", Quantita = 1 }, ("Id_MGMovInt", 501));
            // Excluding location A-01-02 makes the search answer A-01-01.
            Accepted("xmosp_xMOTRRig_T_RicercaUbicazione_Escludi", new { Id_xMOTRRig_P = 202, Cd_MG_A = "MP", Cd_MGUbicazione_A_Escludi = "A-01-02" }, ("Cd_MGUbicazione", "A-01-01"));
            Accepted("xmosp_xMOTRRig_P_To_MGMov_Save", new { Id_xMOTR = 201, Id_xMOTRRig_P = 202, Cd_xMOMatricola = "MAT0001" }, ("Id_MGMovInt", 501));
            // MatricolaJson comes back as a JSON array inside a string, and the expected text must
            // match it character for character, key order included.
            Accepted("xmosp_xMOTRRig_PT_SM_Save", new { Cd_xMOMatricola = "MAT0001" }, ("Id_xMOTRRig_T", 203), ("MatricolaJson", "[{\"Cd_xMOMatricola\":\"MAT0001\"}]"));
            Accepted("xmosp_xMOTRRig_A_MGMovInt_Save", new { Id_xMOTR = 201, Id_xMOTRRig_P = 202, Cd_MG_A = "PF", xMOCompleta = true }, ("Cd_xMOMatricola", "MAT0001"));
            Accepted("xmosp_xMOTR_Delete", new { Id_xMOTR_Del = 201 });
        }

        [Fact]
        public void ProductionMaterials()
        {
            // One call returns both the transfer header 201 and its first _P row 202.
            Accepted("xmosp_xMOTR_MP_Save", new { Id_DORig_P = 701, Id_DORig_C = 0, Cd_xMOProgramma = "TRMP" }, ("Id_xMOTR", 201), ("Id_xMOTRRig_P", 202));
            Accepted("xmosp_TRMP_xMOMatricola_Validate", new { Id_xMOTR = 201, Id_xMOTRRig_P = 202, Cd_xMOMatricola = "MAT0001", Cd_ARLotto = "L2026A" }, ("Cd_MGUbicazione", "A-01-01"));
            // QtaEvadibile 12.5 becomes "12.5" through the invariant culture, so the comparison
            // does not depend on the machine's decimal separator.
            Accepted("xmosp_TRRM_xMOTRRig_PT_Save", new { Cd_xMOMatricola = "MAT0001", Cd_xMOLinea = "L1" }, ("AR_Descrizione", "Vite M6"), ("QtaEvadibile", 12.5));
            Accepted("xmosp_TRRM_xMOTRRig_A_MGMovInt_Save", new { Id_xMOTR = 201, Id_xMOTRRig_P = 202, Quantita = 1, Cd_MG_A = "PF", xMOCompleta = false }, ("Id_MGMovInt", 501));
            Accepted("xmosp_xMORL_To_CPI", new { Cd_xMOLinea = "L1", Cd_xMOMatricola = "MAT0001" }, ("Id_DOTes", 702));
            // DataOra is sent as date-time text with no time zone.
            Accepted("xmosp_xMOConsumo_Save", new { Cd_xMOLinea = "L1", DataOra = "2026-12-14 10:00", Cd_AR = "AR001", Cd_ARLotto = "L2026A" }, ("Id_xMOConsumo", 601));
            Accepted("xmosp_xMOConsumoFromRL_Save", new { Id_xMORL = 101 });
        }

        [Fact]
        public void Inventory()
        {
            // Count 301 is created with Top 0 and Id_xMOIN 0; the calls after it add article rows
            // and record quantity 9 on row 302.
            Accepted("xmosp_xMOIN_Save", new { Descrizione = "Inv", Cd_MGEsercizio = "2026", DataOra = "2026-12-14", Cd_MG = "MP", Top = 0, Id_xMOIN = 0 }, ("Id_xMOIN", 301));
            Accepted("xmosp_xMOINRig_AR", new { Id_xMOIN = 301, Cd_MGEsercizio = "2026", Cd_MG = "MP" });
            Accepted("xmosp_xMOINRig_AR_Add", new { Id_xMOIN = 301, Cd_MGEsercizio = "2026", Cd_MG = "MP", Cd_AR = "AR001" }, ("Id_xMOINRig", 302));
            Accepted("xmosp_xMOINRig_AR_Save", new { Id_xMOINRig = 302, QtaRilevata = 9 });
            // The output column is spelled Id_MgMovInt here, and GetProperty matches names
            // case-sensitively, so the spelling must match the answer exactly.
            Accepted("xmosp_xMOIN_Make_MGMov", new { Id_xMOIN = 301, INRig_AllOut = false, IN_Chiudi = true }, ("Id_MgMovInt", 501));
            // The one-shot counts, by article or by serial code, also answer with count 301.
            Accepted("xmosp_xMOIN_MakeOne_MGMov", new { Descrizione = "Inv", Cd_MGEsercizio = "2026", Cd_MG = "MP", Cd_AR = "AR001", QtaRilevata = 3 }, ("Id_xMOIN", 301));
            Accepted("xmosp_xMOIN_Delete", new { Id_xMOIN = 301 });
            Accepted("xmosp_xMOINSSCC_MakeOne_MGMov", new { Cd_MGEsercizio = "2026", Descrizione = "Inv", Cd_MG = "MP", Cd_xMOMatricola = "MAT0001", QtaRilevata = 3 }, ("Id_xMOIN", 301));
        }

        /// <summary>
        /// The _M2 methods run a count through creation, an active entry for an article, a recorded
        /// quantity, closing and deletion.
        /// </summary>
        [Fact]
        public void SharedInventory()
        {
            Accepted("xmosp_xMOIN_Save_M2", new { Descrizione = "Inv", Cd_MGEsercizio = "2026", DataOra = "2026-12-14", Cd_MG = "MP" }, ("Id_xMOIN", 301));
            // UltimoOp 1 is the value returned after the article is marked active.
            Accepted("xmosp_xMOIN_Op_Save_M2", new { Id_xMOIN = 301, Cd_AR = "AR001", Attivo = true }, ("UltimoOp", 1));
            // ModSum true with QtaRilevata 4 is checked only on its status, not on any resulting
            // quantity.
            Accepted("xmosp_xMOINRig_AR_Save_M2", new { Id_xMOIN = 301, Cd_MG = "MP", Cd_AR = "AR001", QtaRilevata = 4, ModSum = true });
            Accepted("xmosp_xMOIN_Close_M2", new { Id_xMOIN = 301 });
            Accepted("xmosp_xMOIN_Delete_M2", new { Id_xMOIN = 301 });
            // The serial-code check answers with the article and its quantity, compared as "AR001"
            // and "12.5".
            Accepted("xmosp_Sscc_Validate_M2", new { Id_xMOIN = 301, Sscc = "0038", Cd_MG = "MP" }, ("Cd_AR", "AR001"), ("QtaEvadibile", 12.5));
        }

        [Fact]
        public void AliasCustomerCodesAndCustomerCheck()
        {
            Accepted("xmosp_ARAlias_Save", new { Cd_AR = "AR001", Cd_ARMisura = "PZ", Alias = "8001" });
            Accepted("xmosp_ARCodCF_Save", new { Cd_AR = "AR001", Cd_CF = "C001", ARCodCF = "X1", Descrizione = "Vite" });
            // Besides the empty Messaggio that every Accepted row needs, the customer check must
            // give TipoStato 0 and an empty Msg.
            Accepted("xmosp_CF_Validate", new { Cd_CF = "C001" }, ("TipoStato", 0), ("Msg", ""));
        }

        [Fact]
        public void Restock()
        {
            // Restock rows are saved with the fixed ids 1, 2 and 3.
            Accepted("xmosp_xMORS_P_Save", new { Id_xMORS = 1, Id_xMORS_P = 2, Cd_MGUbicazione_P = "A-01-01", Escluso = false });
            Accepted("xmosp_xMORS_A_Save", new { Id_xMORS = 1, Id_xMORS_P = 2, Id_xMORS_A = 3, Cd_MGUbicazione_A = "A-01-02" });
        }

        [Fact]
        public void ListenerQueue()
        {
            // Adding a print command for reading 102 returns queue entry 401; the next line reads
            // reading 102 back with Stato 1.
            Accepted("ListenerCoda_Add", new { Cd_xMOListener = "LST1", Comando = "STAMPA", Id_xMORL2Close = 102 }, ("Id_xMOListenerCoda", 401));
            Assert.Equal(new[] { "1" }, Column(Rows("xmovs_xMORL", new { Id_xMORL = 102 }), "Stato"));

            // Port 0 lets the OS pick a free loopback port, which is read back from the endpoint
            // below.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                int port = ((IPEndPoint)listener.LocalEndpoint).Port;
                // The site is asked to connect to this port for queue entry 401; the text of its
                // answer is not checked.
                Call("Logistica", "ListenerCoda_WakeUp", new { IP = "127.0.0.1", Port = port, Id_xMOListenerCoda = 401 });
                // Accepting only after the call returns still works, because the started listener
                // queues the pending connection.
                var accept = listener.AcceptTcpClientAsync();
                // Waiting at most ten seconds makes the test fail instead of hanging if no
                // connection arrives.
                Assert.True(accept.Wait(TimeSpan.FromSeconds(10)));
                using (StreamReader reader = new StreamReader(accept.Result.GetStream()))
                {
                    // The first line the site writes on the connection must be the queue id,
                    // "401".
                    Assert.Equal("401", reader.ReadLine());
                }
            }
            finally
            {
                // Stopping the listener in finally frees the port even when an assertion above
                // fails.
                listener.Stop();
            }
        }

        [Fact]
        public void WeighingScaleAndLabels()
        {
            Assert.Equal("2", Rows("xmofn_xMOMPIU_Aperte")[0].GetProperty("PesateAperte").ToString());
            Assert.Equal(new[] { "AR002" }, Column(Rows("xmofn_xMOMPIU_IDDORig_DO_Info", new { Id_DORig = 705 }), "Cd_AR"));
            Assert.Equal(new[] { "1.25" }, Column(Rows("xmofn_xMOMPIU_AR_Info", new { Cd_AR = "AR002", Id_DORig = 705 }), "QtaPesata"));
            // The save is read as rows, not through Accepted, and must answer with one row whose
            // Id_xMOMPIU is 801.
            Assert.Equal(new[] { "801" }, Column(Rows("xmosp_xMOMPIU_Save", new { TipoIU = "I", Cd_AR = "AR001", Quantita = 2, Cd_ARMisura = "KG", Id_DORig = 701 }), "Id_xMOMPIU"));
            Assert.Equal(new[] { "B1", "B2" }, Column(Rows("xmofn_xMOBilancia"), "Cd_xMOBilancia"));

            // A fresh temporary folder holds one log named "data" plus today's local date as
            // yyyyMMdd plus ".log", and the folder is passed to ReadFile.
            string folder = Directory.CreateTempSubdirectory().FullName;
            File.WriteAllLines(Path.Combine(folder, "data" + DateTime.Now.ToString("yyyyMMdd") + ".log"),
                new[] { "1,B1, 10.0 ,x,y, kg", "2,B1, 12 .5 ,x,y, k g" });
            // The answer is a JSON array inside the "d" string. The expected pair is the last
            // line's third and sixth comma fields with all spaces removed: " 12 .5 " gives "12.5"
            // and " k g" gives "kg".
            Assert.Equal(new[] { "12.5", "kg" }, JsonSerializer.Deserialize<string[]>(Call("Logistica", "ReadFile", new { PathName = folder })));

            // Labels for reading 101 come back as ids 901 and 902, and saving two labels on 901
            // answers Result 1.
            Assert.Equal(new[] { "901", "902" }, Column(Rows("xmosp_xMOAREtichette_AR", new { Id_xMORL = 101 }), "Id_xMOAREtichette"));
            Assert.Equal(new[] { "1" }, Column(Rows("xmosp_xMOAREtichette_Save", new { Cd_AR = "AR001", Cd_ARLotto = "L2026A", Etichette = 2, Id_xMOAREtichette = 901, Id_xMORL = 101 }), "Result"));
        }

        [Fact]
        public void SortingAndAdjustments()
        {
            // The lot lookup for L2026B gives 5.5, the same value as the second stock row in
            // Stock.
            Assert.Equal(new[] { "5.5" }, Column(Rows("xmofn_CHS00012_LottoC", new { Cd_ARLotto = "L2026B", Cd_AR = "AR001" }), "Quantita"));
            Assert.Equal(new[] { "1001", "1002" }, Column(Rows("xmofn_CHS00012_Righe"), "Id_xMOCHS00012"));
            // The steps insert, add a lot, set row 1001 to 3, delete by unit PK1 and save as
            // DOC12, and each is checked on its status only.
            Accepted("xmosp_CHS00012_Insert", new { Cd_AR_C = "AR001", Cd_ARLotto_C = "L2026A", Quantita = 1, Cd_AR_P = "AR002", PackListRef = "PK1" });
            Accepted("xmosp_CHS00012_Insert_ARLotto", new { Cd_AR_C = "AR001", Cd_ARLotto_C = "L2026C" });
            Accepted("xmosp_CHS00012_Update", new { Id_xMOCHS00012 = 1001, Quantita = 3 });
            Accepted("xmosp_CHS00012_Delete", new { PackListRef = "PK1", Cd_ARLotto_C = "L2026A", Cd_AR_C = "AR001" });
            Accepted("xmosp_CHS00012_Save", new { Cd_DO = "DOC12", Cd_CF = "C001", PackListRef = "PK1", NotePiede = "", Cd_xMOListener = "LST1" });
            // Listing type RET gives only RET14, the document type the two saves below use.
            Assert.Equal(new[] { "RET14" }, Column(Rows("xmosp_CHS00012_DO", new { Tipo = "RET" }), "Cd_DO"));
            Accepted("xmosp_CHS00014_Save", new { Cd_DO = "RET14", Cd_CF = "C001", Cd_AR = "AR001", Quantita = 1, Cd_ARMisura = "PZ" }, ("Id_xMORL", 101));
            // The adjustment is sent with a negative quantity, -1.
            Accepted("xmosp_xMORL_AR_Rettifica_Save", new { Cd_DO = "RET14", Cd_CF = "C001", Cd_AR = "AR001", Quantita = -1, Cd_ARMisura = "PZ" }, ("Id_xMORL", 101));
        }

        [Fact]
        public void UnlockCode()
        {
            // "SBL-4711" gives Res 1 and "0000" gives 0; Res is compared as raw number text.
            Assert.Equal("1", Rows("xmofn_xMOSblocco", new { CodSblocco = "SBL-4711" })[0].GetProperty("Res").ToString());
            Assert.Equal("0", Rows("xmofn_xMOSblocco", new { CodSblocco = "0000" })[0].GetProperty("Res").ToString());
        }

        [Fact]
        public void ExternalWarehouseExchange()
        {
            // Single fails unless exactly one row comes back. Accepted is not used because
            // Messaggio is JSON null here, and GetString on null gives null, not "".
            JsonElement sent = Rows("xsp_WHS_Invio_Lista_Id", new { Id = 101, Tipo = "DO" }).EnumerateArray().Single();
            Assert.Equal(1, sent.GetProperty("Result").GetInt32());
            Assert.Equal(JsonValueKind.Null, sent.GetProperty("Messaggio").ValueKind);
            // The remaining exchange calls are status calls keyed by activity 5 or by reading 101.
            Accepted("xsp_WHS_Leggi_PR", new { Id_PRBLAttivita = 5 });
            Accepted("xsp_WHS_Invia_DO", new { Id_xMORL = 101 });
            Accepted("xsp_WHS_Leggi_DO", new { Id_xMORL = 101 });
            Accepted("xsp_WHS_PrelevaTutti", new { Id_PRBLAttivita = 5 });
        }
    }
}
