-- Demo dossier for PostgreSQL: one user (admin / demo), the company parameters, the options
-- and the reference rows the program's jobs read. Run after schema.postgresql.sql.

insert into Langues (IdLangue, Code, LibelleFR) values
    ('6b1d6b0a-0000-4000-8000-000000000001', 'FR', 'Français'),
    ('6b1d6b0a-0000-4000-8000-000000000002', 'NL', 'Néerlandais');

insert into Pays (IdPays, Code, LibelleFR) values
    ('6b1d6b0a-0000-4000-8000-000000000011', 'BE', 'Belgique'),
    ('6b1d6b0a-0000-4000-8000-000000000012', 'F', 'France');

insert into Devises (IdDevise, Code, DernierTaux, NbrDecimales) values
    ('6b1d6b0a-0000-4000-8000-000000000021', 'EUR', 1, 2);

insert into CodesTva (IdCodeTva, UsageTva, Code, LibelleFR, TauxTva, DateDebut, DateFin) values
    ('6b1d6b0a-0000-4000-8000-000000000031', 'V', '21', 'TVA 21 %', 21, '2000-01-01', '9999-12-31'),
    ('6b1d6b0a-0000-4000-8000-000000000032', 'V', '6', 'TVA 6 %', 6, '2000-01-01', '9999-12-31'),
    ('6b1d6b0a-0000-4000-8000-000000000033', 'V', '0', 'Exonéré', 0, '2000-01-01', '9999-12-31'),
    ('6b1d6b0a-0000-4000-8000-000000000034', 'A', 'A21', 'TVA achats 21 %', 21, '2000-01-01', '9999-12-31');

insert into Parametres (Nom, Valeur) values
    ('TvaPortVen', '21'), ('TvaFAdmVen', '21'), ('TvaPortAch', 'A21'), ('TvaFAdmAch', 'A21');

-- UsageJou: 0 Client, 1 Fournisseur. NumDocMode: 0 Never (running counter), 1 Month, 2 Year.
insert into JouTypes (Code, UsageJou, SigneQu, LibelleFR) values
    ('FAC', 0, -1, 'Facture'),
    ('CDF', 1, 1, 'Commande fournisseur');

insert into Journaux (IdJournal, CodeJou, TypeJou, NumDocMode, NumProchainDocument, NombreExemplaires, LibelleJouFR, LibelleDocFR) values
    ('6b1d6b0a-0000-4000-8000-000000000041', 'FAC', 'FAC', 0, 1, 1, 'Factures', 'Facture'),
    ('6b1d6b0a-0000-4000-8000-000000000042', 'FACM', 'FAC', 1, 0, 1, 'Factures mensuelles', 'Facture');

insert into Options (Ide, IdOption, CodeDeviseReference, TauxDeviseReference, NombreDecimalesDeviseReference, NombreDecimalesQu, NombreDecimalesPU, DefaultCliDelaiPaiement, ProchainCodebar) values
    (1, '6b1d6b0a-0000-4000-8000-000000000051', 'EUR', 1, 2, 2, 2, '30', '200000000000');

insert into ParametresSociete (Ide, NomAbrege, Denomination, Adresse, CodePostal, Localite, CodePays, AssujettiTva, CodePaysTva, NumTva, CodeLangueSoc1) values
    (1, 'DEMO', 'Société de démonstration', 'Rue de la Loi 1', '1000', 'Bruxelles', 'BE', true, 'BE', '0123456749', 'FR'),
    (2, 'DEMO2', 'Point de vente 2', 'Place Verte 2', '4000', 'Liège', 'BE', true, 'BE', '0123456749', 'FR');
select setval(pg_get_serial_sequence('ParametresSociete', 'ide'), 2);

insert into GroupesUtilisateurs (IdGroupeUtilisateurs, LibelleFR, System, DeletedOn) values
    ('6b1d6b0a-0000-4000-8000-000000000061', 'Administrateurs', true, null);

insert into Utilisateurs (IdUtilisateur, IdGroupeUtilisateurs, Utilisateur, NomComplet, MotDePasse, CodeLangue, System, DeletedOn) values
    ('6b1d6b0a-0000-4000-8000-000000000071', '6b1d6b0a-0000-4000-8000-000000000061', 'admin', 'Administrateur', 'demo', 'FR', true, null);
