using System;
using System.Text;

namespace SOLRELIO
{
    public static class ExceptionExtensions
    {
        /// <summary>
        /// Récupère concaténés tous les messages des exceptions internes.
        /// </summary>
        /// <param name="ex">L'exception dont les messages sont à récupérer</param>
        /// <returns>Concaténation des messages dees exceptions internes.</returns>
        public static string GetMessageDeep(this Exception ex)
        {
            StringBuilder sbResult = new StringBuilder();

            // Walks the InnerException chain from the outermost exception inward, one message per
            // line. A null exception yields an empty string.
            while (ex != null)
            {
                // The separator goes only between messages, so there is never a trailing line
                // break.
                if (sbResult.Length > 0)
                    sbResult.Append("\r\n");
                sbResult.Append(ex.Message);
                ex = ex.InnerException;
            }

            return sbResult.ToString();
        }
    }
}
