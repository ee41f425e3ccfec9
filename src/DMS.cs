using System;
using System.Data;
using System.IO;
using System.Web.Hosting;

namespace Logistica
{
    /// <summary>
    /// Documenti del DMS dell'ERP.
    /// </summary>
    public static class DMS
    {
        /// <summary>
        /// Scrive il documento nella cartella DMS/ del sito e ne restituisce l'indirizzo relativo
        /// (es. DMS/12_etichetta.pdf); stringa vuota se non riesce.
        /// </summary>
        public static string BinaryToFile(int Id_DmsDocument)
        {
            try
            {
                DataTable dt = BLS.DB.GetDataTable(
                    "Select FileName, Documento From DmsDocument Where Id_DmsDocument = @Id_DmsDocument",
                    Utility.ToSqlParameter(Id_DmsDocument, "@Id_DmsDocument"));
                DataRow dr = dt.Rows[0];
                string name = Id_DmsDocument + "_" + Path.GetFileName(dr.Field<string>("FileName"));
                string folder = Path.Combine(HostingEnvironment.ApplicationPhysicalPath, "DMS");
                Directory.CreateDirectory(folder);
                File.WriteAllBytes(Path.Combine(folder, name), dr.Field<byte[]>("Documento"));
                return "DMS/" + name;
            }
            catch (Exception ex)
            {
                Utility.ErrOut(ex, "DMS.BinaryToFile");
                return string.Empty;
            }
        }
    }
}
