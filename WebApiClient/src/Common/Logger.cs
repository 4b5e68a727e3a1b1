using System;
using System.IO;

namespace OutlookConnect.Common
{
    /// <summary>
    /// Schrijft regels met tijdstempel naar een logbestand in de lokale applicatiedata van de gebruiker.
    /// </summary>
    public static class Logger
    {
        private static readonly object logLock = new object();

        public static string LogBestand
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "OutlookConnect2", "OutlookConnect2.log");
            }
        }

        public static void Log(string regel)
        {
            try
            {
                lock (logLock)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(LogBestand));
                    File.AppendAllText(LogBestand, String.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1}{2}", DateTime.Now, regel, Environment.NewLine));
                }
            }
            catch
            {
                // loggen mag het programma nooit laten stoppen
            }
        }

        public static void LogError(Exception exc)
        {
            Log("FOUT: " + exc);
        }
    }
}
