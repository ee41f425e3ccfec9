/*
 * Pins the rules behind the jobs: how barcode models and descriptions are looked up, how a macro
 * code and IssueTipo are read, and what the site answers when an input is refused, unknown or
 * missing.
 */
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using Xunit;
using static Logistica.Tests.Site;

namespace Logistica.Tests
{
    /// <summary>
    /// The rules, branches and error paths that the jobs rest on.
    /// </summary>
    public class RuleTests
    {
        [Fact]
        public void BarcodeModelsAreKeyedByTrimmedUpperCaseCodeAndUnknownCodeGivesEmpty()
        {
            // Both pages must list GS1's structure fields as GTIN, LOTTO and QTA in that order,
            // and must answer an unknown code with the exact text "{}".
            foreach (string page in new[] { "Logistica", "testbc" })
            {
                JsonElement models = Json(page, "xmofn_xMOBarcode", new { Codice = "GS1" });
                Assert.Equal(new[] { "GS1" }, models.EnumerateObject().Select(p => p.Name));
                Assert.Equal(new[] { "GTIN", "LOTTO", "QTA" }, models.GetProperty("GS1").GetProperty("Struttura").EnumerateObject().Select(p => p.Name));
                Assert.Equal("{}", Call(page, "xmofn_xMOBarcode", new { Codice = "XX" }));
            }
        }

        [Fact]
        public void CdDesFiltersOnlyWhenFiltroIsGiven()
        {
            // "fr" matches code FR despite its case. "segna" is not part of "AS", so the filter
            // reaches beyond the Cd column. An empty filter returns both rows.
            Assert.Equal(new[] { "FR" }, Column(Rows("xmofn_CdDes", new { Context = "DoPorto", Filtro = "fr" }), "Cd"));
            Assert.Equal(new[] { "AS" }, Column(Rows("xmofn_CdDes", new { Context = "DoPorto", Filtro = "segna" }), "Cd"));
            Assert.Equal(new[] { "FR", "AS" }, Column(Rows("xmofn_CdDes", new { Context = "DoPorto", Filtro = "" }), "Cd"));
        }

        [Fact]
        public void MacroCodeKeepsOnlyNameCharactersAndUnknownMacroIsAnError()
        {
            // With its dash and space dropped, "UB-I 1" reads "UBI1", the macro run in
            // ReadingADocument, and it answers location A-01-01.
            Accepted("xmosp_xMOMacroUbi_execute", new { Cd_xMOMacroUbi = "UB-I 1", Id_xMORL = 101 }, ("Cd_MGUbicazione_a", "A-01-01"));
            // The request is posted directly rather than through Call, since Call asserts success.
            // Here an unknown macro, with no Id_xMORL, must give a failing status.
            HttpResponseMessage r = Http.PostAsync("Logistica.aspx/xmosp_xMOMacroUbi_execute",
                new StringContent("{\"Cd_xMOMacroUbi\":\"UBI2\",\"Terminale\":\"T01\",\"Cd_Operatore\":\"MARIO\"}", Encoding.UTF8, "application/json")).Result;
            Assert.False(r.IsSuccessStatusCode);
        }

        [Fact]
        public void IssueTipoLastLetterUpperCasedIsTheWarehouseSide()
        {
            // The ids are swapped against ProposedLocations, where cp gave 103 and ca gave 104, so
            // the last letter of IssueTipo, in either case, decides the answer rather than the
            // method called.
            Accepted("xmosp_xMORLRig_T_cp_Issue", new { Id_xMORL = 101, IssueTipo = "cpa" }, ("Id_xMORLRig_T", 104));
            Accepted("xmosp_xMORLRig_T_ca_Issue", new { Id_xMORL = 101, IssueTipo = "caP" }, ("Id_xMORLRig_T", 103));
        }

        [Fact]
        public void Chs00012DoListsOnlyKnownTypes()
        {
            Assert.Equal(new[] { "DOC12" }, Column(Rows("xmosp_CHS00012_DO", new { Tipo = "DOC" }), "Cd_DO"));
            // An unknown type answers with an empty string, not with an empty array.
            Assert.Equal("", Call("Logistica", "xmosp_CHS00012_DO", new { Tipo = "XYZ" }));
        }

        [Fact]
        public void RefusingRowReachesTheTerminal()
        {
            // Accepted cannot check a refusal: Result is -1 and Messaggio carries the text, here
            // naming the bad value KO.
            JsonElement row = Rows("xmosp_xMORL_Save", new { Cd_DO = "KO", Id_xMORL = 0 })[0];
            Assert.Equal(-1, row.GetProperty("Result").GetInt32());
            Assert.Equal("Valore non valido: KO", row.GetProperty("Messaggio").GetString());
            // Single also requires the refusal to be the only row.
            row = Rows("xmosp_xMOMPIU_Save", new { TipoIU = "X", Cd_AR = "AR001", Quantita = 2, Cd_ARMisura = "KG", Id_DORig = 701 }).EnumerateArray().Single();
            Assert.Equal(-1, row.GetProperty("Result").GetInt32());
        }

        [Fact]
        public void MissingFileOrDocumentAnswersEmpty()
        {
            // An empty folder holds no log file, so ReadFile answers "".
            Assert.Equal("", Call("Logistica", "ReadFile", new { PathName = Directory.CreateTempSubdirectory().FullName }));
            // An unknown document id answers "" instead of a path.
            Assert.Equal("", Call("Logistica", "xmofn_DMS_Download", new { Id_DmsDocument = 999 }));
        }
    }
}
