namespace Logistica
{
    /// <summary>
    /// Richiesta di risveglio del listener per un comando accodato.
    /// </summary>
    public class Richiesta
    {
        public string ip { get; set; }
        public int port { get; set; }
        public int Id_xMOListenerCoda { get; set; }
    }
}
