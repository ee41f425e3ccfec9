using System.Collections.Generic;

namespace Logistica
{
    /// <summary>
    /// Modello di barcode: i dati del codice e la struttura dei suoi campi, per codice campo.
    /// </summary>
    public class Barcode
    {
        public Barcode(string Cd_xMOBC, string Descrizione, int Tipo, string Cd_Tipo, bool Detail, int Posizione)
        {
            this.Cd_xMOBC = Cd_xMOBC;
            this.Descrizione = Descrizione;
            this.Tipo = Tipo;
            this.Cd_Tipo = Cd_Tipo;
            this.Detail = Detail;
            this.Posizione = Posizione;
            Struttura = new Dictionary<string, BarcodeStruttura>();
        }

        public string Cd_xMOBC { get; set; }
        public string Descrizione { get; set; }
        public int Tipo { get; set; }
        public string Cd_Tipo { get; set; }
        public bool Detail { get; set; }
        public int Posizione { get; set; }
        public Dictionary<string, BarcodeStruttura> Struttura { get; set; }

        /// <summary>
        /// Aggiunge la struttura di un campo sotto il suo codice.
        /// </summary>
        public void Add(string codice, BarcodeStruttura struttura)
        {
            Struttura.Add(codice, struttura);
        }
    }

    /// <summary>
    /// Struttura di un campo del barcode.
    /// </summary>
    public class BarcodeStruttura
    {
        public BarcodeStruttura(int Ordine, string CampoDb, string AI, int LunghezzaMin, int LunghezzaMax)
        {
            this.Ordine = Ordine;
            this.CampoDb = CampoDb;
            this.AI = AI;
            this.LunghezzaMin = LunghezzaMin;
            this.LunghezzaMax = LunghezzaMax;
        }

        public int Ordine { get; set; }
        public string CampoDb { get; set; }
        public string AI { get; set; }
        public int LunghezzaMin { get; set; }
        public int LunghezzaMax { get; set; }
    }
}
