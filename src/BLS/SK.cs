using System;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Logistica;

namespace BLS
{
    /// <summary>
    /// Risveglio del listener: gli invia l'id del comando accodato.
    /// </summary>
    public static class SK
    {
        /// <summary>
        /// In background apre una connessione TCP verso ip:port, invia Id_xMOListenerCoda seguito da
        /// un a capo e chiude.
        /// </summary>
        public static void AddRequest(Richiesta r)
        {
            Task.Run(() =>
            {
                try
                {
                    using (TcpClient client = new TcpClient(r.ip, r.port))
                    {
                        byte[] data = Encoding.ASCII.GetBytes(r.Id_xMOListenerCoda + "\n");
                        client.GetStream().Write(data, 0, data.Length);
                    }
                }
                catch (Exception ex)
                {
                    Utility.ErrOut(ex, "SK.AddRequest");
                }
            });
        }
    }
}
