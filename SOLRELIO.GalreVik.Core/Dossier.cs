/*
 * Holds a named dossier's session state: the current IdePos and the id of the logged-in user.
 * Login opens a Context on the shared data service, looks the user up by name and stores its id
 * only when the password matches. Logout clears that id, and IsAuthenticated follows it.
 */
using System;

namespace SOLRELIO.GalreVik.Core {
    public class Dossier {
        private readonly IDataService _dataService;

        public int IdePos { get; private set; }
        public string Name { get; private set; }
        public Guid? IdUtilisateur { get; private set; }
        public bool IsAuthenticated { get => IdUtilisateur.HasValue; }

        public string ConnectionString {
            get { return _dataService.CurrentConnectionString; }
        }

        public Dossier(string name, IDataService dataService) {
            Name = name;
            // Every new dossier starts on IdePos 1 until SetPos changes it.
            IdePos = 1;
            IdUtilisateur = null;

            _dataService = dataService;
        }

        public void SetPos(int idePos) {
            IdePos = idePos;
        }

        public bool Login(string username, string password) {
            using (var context = OpenContext()) {
                var user = context.Utilisateurs.Get(username);
                // A null password is compared as an empty string, so SamePassword never gets a
                // null given value, and a failed login leaves any earlier IdUtilisateur in place.
                if (user == null || !SamePassword(user.Password, password ?? string.Empty)) {
                    return false;
                }
                IdUtilisateur = user.Id;
                return true;
            }
        }

        /// <summary>
        /// Compares every character, whatever the first difference, so the time taken does not
        /// tell how much of the password was right. A null stored password matches nothing.
        /// </summary>
        private static bool SamePassword(string stored, string given) {
            if (stored == null) {
                return false;
            }
            // The length XOR makes "ab" against "abc" fail (2 ^ 3 = 1) even though the shared
            // prefix matches; "abc" against "abd" fails inside the loop.
            int diff = stored.Length ^ given.Length;
            for (int i = 0; i < stored.Length && i < given.Length; i++) {
                diff |= stored[i] ^ given[i];
            }
            return diff == 0;
        }

        public void Logout() {
            IdUtilisateur = null;
        }

        public Context OpenContext() {
            try {
                return new Context(this, _dataService);

            } catch (Exception ex) {
                LogManager.LogError(ex, "OpenContext()");
                // The rethrow keeps the original stack trace after the error has been logged.
                throw;
            }
        }
    }
}
