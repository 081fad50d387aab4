/*
 * Appends error entries to a log file, one file per day, in a GalreVik folder under the common
 * application data directory. The folder is created on first use, and any I/O failure reaches the
 * caller.
 */
using System;
using System.IO;

namespace SOLRELIO.GalreVik.Core {
    public static class LogManager {
        public static void LogError(Exception ex, string message) {
            // Fichier log
            string logDir = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                "GalreVik");
            if (!Directory.Exists(logDir)) {
                Directory.CreateDirectory(logDir);
            }
            // The file name comes from today's date, so entries written on the same day go to the
            // same file.
            string logFile = Path.Combine(logDir, string.Format("GalreVik {0:yyyy.MM.dd}.log", DateTime.Today));

            // Contenu de l'enregistrement à écrire dans le fichier log
            string log = string.Format(
                "{0:yyyy-MM-dd HH:mm:ss} : ***Error : {1}\r\n{2}\r\n",
                DateTime.Now,
                message,
                ex);
            // Formatting the exception writes its ToString text, which includes the type, message
            // and stack trace, after the message line.
            File.AppendAllText(logFile, log);
        }
    }
}
