/*
 * Hands out sequential numbers on the session's own connection and transaction: document numbers
 * per journal, and EAN-13 code bars per kind of entity. NumDocFactory reads the journal's
 * numbering mode and derives a number range from the document date. It then either bumps the
 * journal counter or takes one above the highest number already used in that range. CodeBarFactory
 * starts from the highest existing code bar of a region, or from a stored counter for articles,
 * and steps it with EAN13.GetNext. Each query has a SQL Server form using output parameters and a
 * PostgreSQL form returning a value, picked by AppConfig.UsePostgreSql.
 */
using System;
using System.Data;
using System.Data.Common;
using SOLRELIO.GalreVik.Core;
using SOLRELIO.Special;
using NHibernate;

namespace SOLRELIO.GalreVik.Data.Mapping.Factories
{
    /// <summary>
    /// Classe de base pour les utilitaires liés à la base de données.
    /// </summary>
    internal abstract class DbAwareFactory
    {
        /// <summary>
        /// Session whose connection, and current transaction if any, each command from
        /// CreateCommand uses.
        /// </summary>
        protected ISession Session;
        public DbAwareFactory(ISession session)
        {
            // A null session is rejected here, so CreateCommand can rely on it.
            Session = session ?? throw new ArgumentNullException(nameof(session));
        }

        protected IDbCommand CreateCommand()
        {
            DbCommand cmd = Session.Connection.CreateCommand();
            // Enlisting ties the command to the session's open transaction, so counter reads and
            // updates commit or roll back with the rest of that work.
            if (Session.GetCurrentTransaction() != null)
            {
                Session.GetCurrentTransaction().Enlist(cmd);
            }
            return cmd;
        }
    }

    /// <summary>
    /// Factory pour la génération des numéros de documents.
    /// </summary>
    internal class NumDocFactory : DbAwareFactory
    {
        /// <summary>
        /// Gets the mode.
        /// </summary>
        /// <value>
        /// The mode.
        /// </value>
        public NewNumDocMode Mode { get; private set; }

        public NumDocFactory(ISession session) : base(session)
        {
        }

        /// <summary>
        /// Obtient le prochain numéro de document dans le journal et à la date spécifiés.
        /// </summary>
        /// <param name="idJournal">IdJournal du journal dans lequel se trouve le document.</param>
        /// <param name="dateDoc">Date du document.</param>
        /// <returns>Le prochain numéro de document à utiliser.</returns>
        public int GetNext(Guid idJournal, DateTime dateDoc)
        {
            using (IDbCommand cmd = CreateCommand())
            {
                cmd.CommandType = CommandType.Text;
                cmd.CommandText =
                    @"SELECT NumDocMode FROM Journaux WHERE IdJournal = @IdJournal";

                var p = cmd.CreateParameter();
                p.DbType = DbType.Guid;
                p.ParameterName = "@IdJournal";
                p.Value = idJournal;
                p.Direction = ParameterDirection.Input;
                cmd.Parameters.Add(p);

                // No row for the journal gives null and an exception. Otherwise the same command
                // is reused for the numbering query and keeps its @IdJournal parameter.
                object o = cmd.ExecuteScalar();
                if (o == null)
                {
                    throw new Exception(string.Format("Unknown Folder : Id={0}", idJournal));
                }
                // Mode stays readable after the call and reflects the journal of the last GetNext.
                Mode = (NewNumDocMode) o;

                // For Never the range is [0, 0], and the range parameters added below are not
                // referenced by the Never statements.
                int[] range = GetNumDocRange(Mode, dateDoc);
                cmd.CommandText = AppConfig.UsePostgreSql ? GetCommandTextPostgreSql(Mode) : GetCommandText(Mode);

                p = cmd.CreateParameter();
                p.DbType = DbType.Int32;
                p.ParameterName = "@NumDocMin";
                p.Value = range[0];
                p.Direction = ParameterDirection.Input;
                cmd.Parameters.Add(p);

                p = cmd.CreateParameter();
                p.DbType = DbType.Int32;
                p.ParameterName = "@NumDocMax";
                p.Value = range[1];
                p.Direction = ParameterDirection.Input;
                cmd.Parameters.Add(p);

                // The SQL Server statements assign the number to this output parameter, which is
                // read back after ExecuteNonQuery.
                p = cmd.CreateParameter();
                p.DbType = DbType.Int32;
                p.ParameterName = "@NumDoc";
                p.Value = 0;
                p.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(p);

                // PostgreSQL has no output parameters: its statement returns the number.
                if (AppConfig.UsePostgreSql)
                    return Convert.ToInt32(cmd.ExecuteScalar());

                // In Never mode the read and increment happen in one UPDATE, so two sessions can't
                // read the same counter.
                cmd.ExecuteNonQuery();

                return (int) p.Value;
            }
        }

        /// <summary>
        /// In Never mode, the SET clause reads NumProchainDocument before the increment, so the
        /// caller gets the current counter and the row keeps counter + 1. In Month and Year mode,
        /// the result is one above the highest NumDoc of the journal within the range, or NumDocMin
        /// + 1 when the range is empty. For example, with min 24030000 and no documents the result
        /// is 24030001, and with 24030007 already used it is 24030008.
        /// </summary>
        private string GetCommandText(NewNumDocMode mode)
        {
            switch (mode)
            {
                case NewNumDocMode.Never:
                    return
                        @"UPDATE Journaux SET @NumDoc = NumProchainDocument, NumProchainDocument = NumProchainDocument + 1 WHERE IdJournal = @IdJournal";
                case NewNumDocMode.Month:
                case NewNumDocMode.Year:
                    return
                        @"SELECT @NumDoc = IsNull(max(NumDoc), @NumDocMin) + 1
FROM Documents
WHERE IdJournal = @IdJournal
AND NumDoc Between @NumDocMin and @NumDocMax
";
                default:
                    throw new ArgumentOutOfRangeException("mode");
            }
        }

        /// <summary>
        /// The same work as GetCommandText, as PostgreSQL statements that return the number.
        /// </summary>
        private static string GetCommandTextPostgreSql(NewNumDocMode mode)
        {
            switch (mode)
            {
                // RETURNING yields the incremented counter, so subtracting 1 gives the value
                // before the increment, the same number the SQL Server form returns.
                case NewNumDocMode.Never:
                    return
                        @"UPDATE Journaux SET NumProchainDocument = NumProchainDocument + 1 WHERE IdJournal = @IdJournal
RETURNING NumProchainDocument - 1";
                case NewNumDocMode.Month:
                case NewNumDocMode.Year:
                    return
                        @"SELECT COALESCE(max(NumDoc), @NumDocMin) + 1
FROM Documents
WHERE IdJournal = @IdJournal
AND NumDoc BETWEEN @NumDocMin AND @NumDocMax";
                default:
                    throw new ArgumentOutOfRangeException("mode");
            }
        }

        /// <summary>
        /// Puts the period in the upper digits of the number. Month formats the date as yyMM0000
        /// and allows 9999 more numbers, and Year formats it as yy000000 and allows 999999. With
        /// year digits 24 and month digits 03, Month gives 24030000 to 24039999 and Year gives
        /// 24000000 to 24999999. The largest possible value, 99999999, fits in an int.
        /// </summary>
        private static int[] GetNumDocRange(NewNumDocMode mode, DateTime dateDoc)
        {
            int min, max;

            switch (mode)
            {
                case NewNumDocMode.Never:

                    return new int[2];

                case NewNumDocMode.Month:

                    min = int.Parse(dateDoc.ToString("yyMM0000"));
                    max = min + 9999;

                    return new[] {min, max};

                case NewNumDocMode.Year:

                    min = int.Parse(dateDoc.ToString("yy000000"));
                    max = min + 999999;

                    return new[] { min, max };

                default:
                    throw new ArgumentOutOfRangeException("mode");
            }
        }
    }

    /// <summary>
    /// Factory pour la génération des codes bar.
    /// </summary>
    internal class CodeBarFactory : DbAwareFactory
    {
        /// <summary>
        /// Kind of entity whose code bar sequence is continued; it selects both the region prefix
        /// and the table queried.
        /// </summary>
        private readonly EanEntityType _entityType;

        public CodeBarFactory(EanEntityType entityType, ISession session) : base(session)
        {
            _entityType = entityType;
        }

        /// <summary>
        /// Maps a CLR type by its name, so Tiers and Contact share one sequence.
        /// </summary>
        public CodeBarFactory(Type entityType, ISession session) : base(session)
        {
            _entityType = GetEntityType(entityType);
        }

        public EAN13 GetNext()
        {
            string region = CodeBarManager.GetRegion(_entityType);
            string lastCodeBar = GetCodeBar();

            // For articles, the stored counter value is returned as is, and the following code is
            // written back, so the counter then holds the next code to hand out.
            if (_entityType == EanEntityType.Article)
            {
                // Un peu particulier pour les articles, on gère un codebar à part.
                if (string.IsNullOrEmpty(lastCodeBar) || lastCodeBar.Length != 12)
                {
                    // A missing counter, or one that is not 12 characters long, restarts at the
                    // region followed by ten zeros.
                    lastCodeBar = region + "0000000000";
                }
                // The first two characters are taken as the region and the remaining ten as the
                // data part.
                EAN13 r = new EAN13(lastCodeBar.Substring(0,2), lastCodeBar.Substring(2));
                UpdateCounter(EanEntityType.Article, r.GetNext());
                return r;
            }

            // ATTENTION : A l'appel, le Session est supposé dans un état déterminé ! Voir méthode appelante.
            return (!string.IsNullOrEmpty(lastCodeBar) ? new EAN13(lastCodeBar) 
                : new EAN13(region, "0000000000")).GetNext();
        }

        /// <summary>
        /// Yields the highest existing code bar of the region for the entity kind, or the stored
        /// counter for articles. SQL Server returns it through an output parameter and PostgreSQL
        /// as a scalar; the result is null when nothing matches.
        /// </summary>
        private string GetCodeBar()
        {
            using (IDbCommand cmd = CreateCommand())
            {
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = AppConfig.UsePostgreSql ? GetCommandTextPostgreSql(_entityType) : GetCommandText(_entityType);
                IDbDataParameter p = cmd.CreateParameter();
                p.DbType = DbType.String;
                // The region is two characters wide, the same length GetNext assumes when it
                // splits an article code.
                p.Size = 2;
                p.ParameterName = "@Region";
                p.Value = CodeBarManager.GetRegion(_entityType);
                p.Direction = ParameterDirection.Input;
                cmd.Parameters.Add(p);
                p = cmd.CreateParameter();
                p.DbType = DbType.String;
                p.Size = 25;
                p.ParameterName = "@CodeBar";
                p.Value = null;
                p.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(p);
                // PostgreSQL has no output parameters: its statement returns the code.
                if (AppConfig.UsePostgreSql)
                    return cmd.ExecuteScalar() as string;
                cmd.ExecuteNonQuery();
                return p.Value as string;
            }
        }

        /// <summary>
        /// Only the article kind has a stored counter. The other kinds recompute from the highest
        /// code bar in their tables on each call, so nothing is written for them.
        /// </summary>
        private void UpdateCounter(EanEntityType entityType, EAN13 ean)
        {
            if (entityType == EanEntityType.Article)
            {
                // Un peu particulier pour les articles :
                using (IDbCommand cmd = CreateCommand())
                {
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandText = @"UPDATE Options SET ProchainCodebar = @CodeBar WHERE Ide = 1";
                    IDbDataParameter p = cmd.CreateParameter();
                    p.DbType = DbType.String;
                    p.Size = 25;
                    p.ParameterName = "@CodeBar";
                    // GetNext reads this value back on its next call and restarts from the region
                    // and zeros unless it is 12 characters long.
                    p.Value = ean.CountryData;
                    p.Direction = ParameterDirection.Input;
                    cmd.Parameters.Add(p);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        private static string GetCommandText(EanEntityType entityType)
        {
            // Eleven single-digit classes follow the two-character region, so only 13-character
            // code bars of that region match. Since all matches have the same length, the string
            // Max is also the numerically highest.
            const string PLAGE_OPTIONNELLE = "[0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9]";

            switch (entityType)
            {
                case EanEntityType.Article:
                    return @"SELECT @CodeBar = ProchainCodebar FROM Options WHERE Ide = 1";

                case EanEntityType.Tiers:
                    // Tiers and contacts draw from one range, so the highest code bar across both
                    // tables is taken.
                    return string.Format(@";WITH AllTiers As
(
  SELECT CodeBar FROM Tiers
  UNION
  SELECT CodeBar FROM Contacts
)
SELECT @CodeBar = Max(CodeBar)
FROM AllTiers
WHERE Codebar LIKE @Region + '{0}'
", PLAGE_OPTIONNELLE);

                case EanEntityType.Document:
                    return String.Format(@"SELECT @CodeBar = Max(CodeBar)
FROM Documents
WHERE CodeBar LIKE @Region + '{0}'
", PLAGE_OPTIONNELLE);

                case EanEntityType.Casier:
                    return String.Format(@"SELECT @CodeBar = Max(CodeBar)
FROM Casiers
WHERE CodeBar LIKE @Region + '{0}'
", PLAGE_OPTIONNELLE);

                default:
                    throw new ArgumentOutOfRangeException("entityType");
            }
        }

        /// <summary>
        /// The same work as GetCommandText, as PostgreSQL statements that return the code.
        /// </summary>
        private static string GetCommandTextPostgreSql(EanEntityType entityType)
        {
            // The same 13-character match, written as a regular expression anchored at both ends.
            const string PLAGE_OPTIONNELLE = "'^' || @Region || '[0-9]{11}$'";

            switch (entityType)
            {
                case EanEntityType.Article:
                    return @"SELECT ProchainCodebar FROM Options WHERE Ide = 1";

                case EanEntityType.Tiers:
                    return string.Format(@"SELECT Max(CodeBar)
FROM (SELECT CodeBar FROM Tiers UNION SELECT CodeBar FROM Contacts) AllTiers
WHERE CodeBar ~ ({0})", PLAGE_OPTIONNELLE);

                case EanEntityType.Document:
                    return string.Format(@"SELECT Max(CodeBar) FROM Documents WHERE CodeBar ~ ({0})", PLAGE_OPTIONNELLE);

                case EanEntityType.Casier:
                    return string.Format(@"SELECT Max(CodeBar) FROM Casiers WHERE CodeBar ~ ({0})", PLAGE_OPTIONNELLE);

                default:
                    throw new ArgumentOutOfRangeException("entityType");
            }
        }

        private static EanEntityType GetEntityType(Type entityType)
        {
            // HACK : Attention aux Manual Proxy
            string name = entityType.Name;
            // Everything from "Proxy" onward is cut, so a type named ArticleProxy maps like
            // Article. The error message still shows the uncut name.
            int proxyIdx = name.IndexOf("Proxy");
            if (proxyIdx >= 0)
            {
                name = name.Substring(0, proxyIdx);
            }
            switch (name)
            {
                case "Article":
                    return EanEntityType.Article;
                case "Tiers":
                case "Contact":
                    return EanEntityType.Tiers;
                case "Document":
                    return EanEntityType.Document;
                case "Casier":
                    return EanEntityType.Casier;
                default:
                    throw new ArgumentException(string.Format("Invalid EntityType : {0}", entityType.Name));
            }
        }
    }
}
