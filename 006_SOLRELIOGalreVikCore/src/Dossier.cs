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
                if (user == null || user.Password != (password ?? string.Empty)) {
                    return false;
                }
                IdUtilisateur = user.Id;
                return true;
            }
        }

        public void Logout() {
            IdUtilisateur = null;
        }

        public Context OpenContext() {
            try {
                return new Context(this, _dataService);

            } catch (Exception ex) {
                LogManager.LogError(ex, "OpenContext()");
                throw;
            }
        }
    }
}
