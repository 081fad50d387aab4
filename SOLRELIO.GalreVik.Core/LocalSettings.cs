/*
 * Reads and writes one dossier's per-user settings under the current user's registry hive, grouped
 * into general values, preferences, default journal ids and mail options. The constructor builds
 * the three group objects and then loads at once, so a dossier with no registry key makes
 * construction throw. Load and Save walk the same subkeys and value names in the same order
 * through small typed helpers. Strings and Guid? values are stored as registry strings, and ints
 * and bools as DWords. Changes stay in memory until Save is called.
 */
using Microsoft.Win32;
using System;

namespace SOLRELIO.GalreVik.Core
{
    [Serializable]
    public class LocalSettings
    {
        #region CtorAndLoadSave

        /// <summary>
        /// Format string relative to HKEY_CURRENT_USER in which {0} is replaced by the dossier
        /// name. For example, dossier "D1" gives a path ending in Settings\D1\.
        /// </summary>
        private static readonly string SettingsRegKeyBase = @"Software\Example Vendor\GalreVik\Settings\{0}\";
        /// <summary>
        /// Set once by the constructor and read by every GetRegKey call, so Load and Save always
        /// target the same dossier key.
        /// </summary>
        private string _dossierName;

        public LocalSettings(string dossierName)
        {
            // The groups are created before Load because Load writes straight into their
            // properties; calling Load first would hit null references.
            this.Preferences = new PreferencesSettings();
            this.Journaux = new JournauxSettings();
            this.Mail = new MailSettings();
            _dossierName = dossierName;
            Load();
        }

        private void Load()
        {
            using (RegistryKey regDossier = GetRegKey())
            {
                // CreateSubKey opens the subkey or creates it, so a missing subkey yields default
                // values instead of failing. Each using disposes its key before the next group
                // opens one.
                using (RegistryKey regOptions = regDossier.CreateSubKey("Options"))
                {
                    this.LayoutFolder = GetString(regOptions, "UserReportsPath");
                    // DBDPITime has a private setter, so only Load assigns it. Save writes back
                    // whatever was read.
                    this.DBDPITime = GetString(regOptions, "DBDPITime");
                }

                using (RegistryKey regOptions = regDossier.CreateSubKey("Preferences"))
                {
                    this.Preferences.FinderMaxRecords = GetInt(regOptions, "UserReportsPath");
                    this.Preferences.DesactiverRefreshAuto = GetBool(regOptions, "DesactiverRefreshAuto");
                    this.Preferences.DocCliShowDateMaj = GetBool(regOptions, "DocCliShowDateMaj");
                    this.Preferences.DocFouShowDateMaj = GetBool(regOptions, "DocFouShowDateMaj");
                    this.Preferences.DocCashShowDateMaj = GetBool(regOptions, "DocCashShowDateMaj");
                    this.Preferences.DocStockShowDateMaj = GetBool(regOptions, "DocStockShowDateMaj");
                    this.Preferences.DocFinShowDateMaj = GetBool(regOptions, "DocFinShowDateMaj");
                    this.Preferences.DesactiverWarningRendu = GetBool(regOptions, "DesactiverWarningRendu");
                    this.Preferences.DocCliAutoShowInfoArtStock = GetBool(regOptions, "DocCliAutoShowInfoArtStock");
                    this.Preferences.DocFouAutoShowInfoArtStock = GetBool(regOptions, "DocFouAutoShowInfoArtStock");
                    this.Preferences.DocCashAutoShowInfoArtStock = GetBool(regOptions, "DocCashAutoShowInfoArtStock");
                    this.Preferences.DocStockAutoShowInfoArtStock = GetBool(regOptions, "DocStockAutoShowInfoArtStock");
                }

                // The journal and mail groups use the same Options subkey as the general values
                // and reopen it for each group. Their value names differ, so no group overwrites
                // another.
                using (RegistryKey regOptions = regDossier.CreateSubKey("Options"))
                {
                    // A missing or unparsable value loads as null rather than throwing.
                    this.Journaux.JouFacDef = GetGuid(regOptions, "JouFacDef");
                    this.Journaux.JouTcaDef = GetGuid(regOptions, "JouTcaDef");
                    this.Journaux.JouCaiDef = GetGuid(regOptions, "JouCaiDef");
                }

                using (RegistryKey regOptions = regDossier.CreateSubKey("Options"))
                {
                    this.Mail.UseDefaultMailClient = GetBool(regOptions, "UseDefMsgClient");
                    this.Mail.SenderName = GetString(regOptions, "SMTPDisplayName");
                    this.Mail.SenderMailAddress = GetString(regOptions, "SMTPEMailAddress");
                    this.Mail.CciAddress = GetString(regOptions, "SMTPCciAddress");
                    this.Mail.SmtpServer = GetString(regOptions, "SMTPServer");
                    this.Mail.SmtpPort = GetInt(regOptions, "SMTPServerPort");
                    // The stored integer is cast straight to the enum. A missing value gives 0.
                    this.Mail.SmtpEncrypt = (SmtpEncryption)GetInt(regOptions, "SMTPEncrypt");
                    this.Mail.SmtpUsername = GetString(regOptions, "SMTPUsername");
                    this.Mail.SmtpPassword = GetString(regOptions, "SMTPPassword");
                }
            }
        }

        /// <summary>
        /// Mirrors Load key for key, so whatever Save writes, the next Load reads back into the
        /// same property.
        /// </summary>
        internal void Save()
        {
            using (RegistryKey regDossier = GetRegKey())
            {
                using (RegistryKey regOptions = regDossier.CreateSubKey("Options"))
                {
                    Save(regOptions, "UserReportsPath", this.LayoutFolder);
                    Save(regOptions, "DBDPITime", this.DBDPITime);
                }

                using (RegistryKey regOptions = regDossier.CreateSubKey("Preferences"))
                {
                    Save(regOptions, "UserReportsPath", this.Preferences.FinderMaxRecords);
                    Save(regOptions, "DesactiverRefreshAuto", this.Preferences.DesactiverRefreshAuto);
                    Save(regOptions, "DocCliShowDateMaj", this.Preferences.DocCliShowDateMaj);
                    Save(regOptions, "DocFouShowDateMaj", this.Preferences.DocFouShowDateMaj);
                    Save(regOptions, "DocCashShowDateMaj", this.Preferences.DocCashShowDateMaj);
                    Save(regOptions, "DocStockShowDateMaj", this.Preferences.DocStockShowDateMaj);
                    Save(regOptions, "DocFinShowDateMaj", this.Preferences.DocFinShowDateMaj);
                    Save(regOptions, "DesactiverWarningRendu", this.Preferences.DesactiverWarningRendu);
                    Save(regOptions, "DocCliAutoShowInfoArtStock", this.Preferences.DocCliAutoShowInfoArtStock);
                    Save(regOptions, "DocFouAutoShowInfoArtStock", this.Preferences.DocFouAutoShowInfoArtStock);
                    Save(regOptions, "DocCashAutoShowInfoArtStock", this.Preferences.DocCashAutoShowInfoArtStock);
                    Save(regOptions, "DocStockAutoShowInfoArtStock", this.Preferences.DocStockAutoShowInfoArtStock);
                }

                using (RegistryKey regOptions = regDossier.CreateSubKey("Options"))
                {
                    Save(regOptions, "JouFacDef", this.Journaux.JouFacDef);
                    Save(regOptions, "JouTcaDef", this.Journaux.JouTcaDef);
                    Save(regOptions, "JouCaiDef", this.Journaux.JouCaiDef);
                }

                using (RegistryKey regOptions = regDossier.CreateSubKey("Options"))
                {
                    Save(regOptions, "UseDefMsgClient", this.Mail.UseDefaultMailClient);
                    Save(regOptions, "SMTPDisplayName", this.Mail.SenderName);
                    Save(regOptions, "SMTPEMailAddress", this.Mail.SenderMailAddress);
                    Save(regOptions, "SMTPCciAddress", this.Mail.CciAddress);
                    Save(regOptions, "SMTPServer", this.Mail.SmtpServer);
                    Save(regOptions, "SMTPServerPort", this.Mail.SmtpPort);
                    Save(regOptions, "SMTPEncrypt", (int)this.Mail.SmtpEncrypt);
                    Save(regOptions, "SMTPUsername", this.Mail.SmtpUsername);
                    Save(regOptions, "SMTPPassword", this.Mail.SmtpPassword);
                }
            }
        }

        #endregion

        #region RegReadWrite

        /// <summary>
        /// Opened with write access, which Save needs for SetValue and CreateSubKey. The caller
        /// owns the returned key and disposes it through its using block.
        /// </summary>
        private RegistryKey GetRegKey()
        {
            RegistryKey regDossier = Registry.CurrentUser.OpenSubKey(string.Format(SettingsRegKeyBase, _dossierName), true);

            // OpenSubKey returns null when the dossier key does not exist. Turning that into an
            // ApplicationException stops both Load and Save before any subkey is touched.
            if (regDossier == null)
                throw new ApplicationException(string.Format("Le dossier {0} n'est pas enregistré sur ce poste", _dossierName));

            return regDossier;
        }
        private string GetString(RegistryKey key, string valueName)
        {
            // Returns an empty string when the value is missing. A value stored as another
            // registry kind fails the string cast with an InvalidCastException.
            return (string)key.GetValue(valueName, string.Empty);
        }
        private int GetInt(RegistryKey key, string valueName)
        {
            // Returns 0 when the value is missing. A DWord comes back as a boxed int; a string
            // value makes the cast throw.
            return (int)key.GetValue(valueName, 0);
        }
        private bool GetBool(RegistryKey key, string valueName)
        {
            // Any non-zero DWord counts as true. For example, 1 or 5 gives true, while 0 or a
            // missing value gives false.
            return ((int)key.GetValue(valueName, 0) != 0);
        }
        private Guid? GetGuid(RegistryKey key, string valueName)
        {
            // The as cast gives null for a missing or non-string value, and TryParse returns false
            // for null or an empty string, so both cases leave the result null.
            Guid? guid = null;
            Guid parsed;
            if (Guid.TryParse(key.GetValue(valueName) as string, out parsed))
                guid = parsed;
            return guid;
        }

        private void Save(RegistryKey key, string valueName, string value)
        {
            key.SetValue(valueName, value, RegistryValueKind.String);
        }
        private void Save(RegistryKey key, string valueName, int value)
        {
            key.SetValue(valueName, value, RegistryValueKind.DWord);
        }
        private void Save(RegistryKey key, string valueName, bool value)
        {
            // Writes 1 for true and 0 for false, which GetBool reads back to the same bool.
            key.SetValue(valueName, value ? 1 : 0, RegistryValueKind.DWord);
        }
        private void Save(RegistryKey key, string valueName, Guid? value)
        {
            // Null is written as an empty string, and GetGuid reads that back as null, so a
            // cleared id survives a save and load.
            string strValue = string.Empty;
            if (value.HasValue)
                strValue = value.ToString();
            key.SetValue(valueName, strValue, RegistryValueKind.String);
        }

        #endregion

        #region Properties

        #region General

        /// <summary>
        /// Persisted under the UserReportsPath name in the Options subkey.
        /// </summary>
        public string LayoutFolder { get; set; }
        public string DBDPITime { get; private set; }

        #endregion

        #region Groupes de parametres

        /// <summary>
        /// The private setters keep each group reference fixed after construction, while the
        /// group's own members stay writable and are what Save persists.
        /// </summary>
        public PreferencesSettings Preferences { get; private set; }
        public JournauxSettings Journaux { get; private set; }
        public MailSettings Mail { get; private set; }

        #endregion

        #region Classes internes

        /// <summary>
        /// Plain holders with no logic of their own; all reading and writing of their values is
        /// done by LocalSettings.
        /// </summary>
        public class PreferencesSettings
        {
            public int FinderMaxRecords { get; set; }
            public bool DesactiverRefreshAuto { get; set; }
            public bool DocCliShowDateMaj { get; set; }
            public bool DocFouShowDateMaj { get; set; }
            public bool DocCashShowDateMaj { get; set; }
            public bool DocStockShowDateMaj { get; set; }
            public bool DocFinShowDateMaj { get; set; }
            public bool DesactiverWarningRendu { get; set; }
            public bool DocCliAutoShowInfoArtStock { get; set; }
            public bool DocFouAutoShowInfoArtStock { get; set; }
            public bool DocCashAutoShowInfoArtStock { get; set; }
            public bool DocStockAutoShowInfoArtStock { get; set; }
        }
        public class JournauxSettings
        {
            public Guid? JouFacDef { get; set; }
            public Guid? JouTcaDef { get; set; }
            public Guid? JouCaiDef { get; set; }
        }
        public class MailSettings
        {
            public bool UseDefaultMailClient { get; set; }
            public string SenderName { get; set; }
            public string SenderMailAddress { get; set; }
            public string CciAddress { get; set; }
            public string SmtpServer { get; set; }
            /// <summary>
            /// Loads as 0 when no SMTPServerPort value is stored.
            /// </summary>
            public int SmtpPort { get; set; }
            public SmtpEncryption SmtpEncrypt { get; set; }
            public string SmtpUsername { get; set; }
            public string SmtpPassword { get; set; }
        }

        #endregion

        #endregion
    }
}
