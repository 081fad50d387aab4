using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using SOLRELIO.GalreVik.Business;
using SOLRELIO.GalreVik.Core;

namespace DFExtensTest
{
    /// <summary>
    /// Logique d'interaction pour MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window, INotifyPropertyChanged
    {

        #region Variables

        /// <summary>
        /// Stays null if the constructor fails before assigning it.
        /// </summary>
        GalreVikApp _galrevikApp;
        IEnumerable _dossiers;
        /// <summary>
        /// Null until the user picks an entry; it is passed to OpenDossier as it stands.
        /// </summary>
        string _selectedDossier;
        string _username;
        ParamSoc _paramSoc;

        #endregion

        #region Propriétés

        /// <summary>
        /// Dossiers enregistrés.
        /// </summary>
        public IEnumerable Dossiers
        {
            get { return _dossiers; }
            set
            {
                _dossiers = value;
                OnPropertyChanged("Dossiers");
            }
        }

        /// <summary>
        /// Dossier sélectionné.
        /// </summary>
        public string SelectedDossier
        {
            get { return _selectedDossier; }
            set
            {
                _selectedDossier = value;
                OnPropertyChanged("SelectedDossier");
            }
        }

        /// <summary>
        /// Nom d'utilisateur.
        /// </summary>
        public string Username
        {
            get { return _username; }
            set
            {
                _username = value;
                OnPropertyChanged("Username");
            }
        }

        /// <summary>
        /// Paramètres de la société.
        /// </summary>
        public ParamSoc ParamSoc
        {
            get { return _paramSoc; }
            set 
            {
                _paramSoc = value;
                OnPropertyChanged("ParamSoc");
            }
        }

        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur.
        /// </summary>
        public MainWindow()
        {
            // Set before InitializeComponent so the bindings in MainWindow.xaml resolve against
            // this window from the start; each setter raises PropertyChanged so later assignments
            // reach the controls.
            DataContext = this;
            InitializeComponent();

            // OrderBy is deferred, so the sort by name runs when the ComboBox enumerates Dossiers,
            // after this try block has ended.
            try
            {
                // Création de l'instance GalreVikApp :
                _galrevikApp = new GalreVikApp();

                // Charge les dossiers enregistrés :
                Dossiers = _galrevikApp.GetRegistredDossiers().OrderBy(name => name);
            }
            catch (Exception ex)
            {
                // Affiche le message d'erreur :
                MessageBox.Show(ex.Message, 
                    Title, 
                    MessageBoxButton.OK, 
                    MessageBoxImage.Hand);

                // Ferme la fenêtre, une fois affichée (la fermer ici ferait échouer son Show) :
                Dispatcher.BeginInvoke(new Action(Close));
            }
        }

        #endregion

        #region Méthodes évènementielles

        /// <summary>
        /// Ouvre le dossier sélectionné.
        /// </summary>
        /// <param name="sender">Déclencheur de l'évènement.</param>
        /// <param name="e">Arguments de l'évènement.</param>
        private void OpenButton_Click(object sender, RoutedEventArgs e)
        {
            // The password box is cleared as soon as OpenDossier returns, whether the sign-in
            // succeeds or is rejected; if OpenDossier throws, the box keeps its content. ParamSoc
            // is still shown after the context is disposed.
            try
            {
                // Ouvre le dossier et le charge en session :
                Dossier dossier = _galrevikApp.OpenDossier(SelectedDossier, Username, passwordBox.Password);

                // Descontruit le mot de passe :
                passwordBox.Password = string.Empty;

                // A null dossier is reported as a bad username or password; other failures arrive
                // as exceptions and are shown by the catch below.
                if(dossier == null)
                {
                    // Error: invalid username or password
                    MessageBox.Show("Nom d'utilisateur ou mot de passe invalide.", 
                        Title, 
                        MessageBoxButton.OK, 
                        MessageBoxImage.Exclamation);

                    // Stope la lecture du code :
                    return;
                }

                // Ouvre le contexte du dossier :
                using (Context context = dossier.OpenContext())
                {
                    // Charge les paramètres de la société :
                    ParamSoc = context.ParamSoc.Get();
                }
            }
            catch (Exception ex)
            {
                // Affiche le message d'erreur :
                MessageBox.Show(ex.Message, Title, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }


        #endregion

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Propriété a changé.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Informe que la propriété a changé.
        /// </summary>
        /// <param name="propertyName">Nom de la propriété.</param>
        private void OnPropertyChanged(string propertyName)
        {
            // The event is null until a handler is attached, for example when the bindings
            // subscribe.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
