#nullable disable

using System.Collections.Generic;
using System.Data.Common;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Microsoft.EntityFrameworkCore;
using CYNOVIK.MasterData.BL.Infrastructure.Classification.Configuration;

namespace CYNOVIK.MasterData.BL.Infrastructure.Classification
{
    /// <summary>
    /// Writable context for the classification tables. The comment blocks above each set list the
    /// mapped columns and navigations of that entity.
    /// </summary>
    public class ClassificationContext : DbContext
    {
        public ClassificationContext(DbContextOptions<ClassificationContext> options) : base(options)
        {
        }

        /// <summary>
        /// Runs before the model is built, so the removed conventions never apply to any entity
        /// configuration in this context.
        /// </summary>
        protected override void ConfigureConventions(ModelConfigurationBuilder configurationBuilder)
        {
            // Without this convention EF Core creates no index for foreign keys, so the model does
            // not ask for indexes the existing schema may not have.
            configurationBuilder.Conventions.Remove(typeof(Microsoft.EntityFrameworkCore.Metadata.Conventions.ForeignKeyIndexConvention));
            // With discovery off, EF Core never infers a foreign key from a property name such as
            // KlaID; every relationship has to be declared in the entity configurations, or the
            // navigation stays unmapped.
            configurationBuilder.Conventions.Remove(typeof(Microsoft.EntityFrameworkCore.Metadata.Conventions.ForeignKeyPropertyDiscoveryConvention));
        }

        #region Generated Code

        /*
         ID
         ArtID
         KlaID
         FirmaID
         CreateDate
         UpdateDate
         ModifyDate
         UpdateCnt
         CreateUser
         UpdateUser
         Folge
         NumOption5
         NumOption1
         NumOption2
         NumOption3
         NumOption4
         StrOption1
         StrOption2
         StrOption3
         StrOption4
         StrOption5
         Klassifizierungen
        */

        public DbSet<ArtikelKlassifizierungenDb> ArtikelKlassifizierungen { get { return this.Set<ArtikelKlassifizierungenDb>(); } }

        /*
         ID
         FirmaID
         KlaDefID
         KlaVaterID
         Kode1
         Kode2
         Kode3
         Kode4
         Kode5
         Kode6
         Kode7
         Kode8
         Kode9
         Kode10
         TxtID
         Gesperrt
         Inaktiv
         CreateDate
         UpdateDate
         ModifyDate
         UpdateCnt
         CreateUser
         UpdateUser
         Gliederung
         Farbe
         AnzeigeInternet
         Bemerkung
         OutlookKatTxt
         OutlookKatFarbe
         ITscopeID
         Abschlusswahrsch
         COPGroupID
         KennZSlaEditierbar
         KlassifizierungsDef
         Klassifizierungen_KlaVaterID
        */

        public DbSet<KlassifizierungenDb> Klassifizierungen { get { return this.Set<KlassifizierungenDb>(); } }

        /*
         ID
         FirmaID
         Kode
         Typ
         Art
         Ebenen
         Folge
         Bezeichnung1
         Bezeichnung2
         Bezeichnung3
         Ebene1Bez1
         Ebene1Bez2
         Ebene1Bez3
         Ebene2Bez1
         Ebene2Bez2
         Ebene2Bez3
         Ebene3Bez1
         Ebene3Bez2
         Ebene3Bez3
         Ebene4Bez1
         Ebene4Bez2
         Ebene4Bez3
         Ebene5Bez1
         Ebene5Bez2
         Ebene5Bez3
         Ebene6Bez1
         Ebene6Bez2
         Ebene6Bez3
         Ebene7Bez1
         Ebene7Bez2
         Ebene7Bez3
         Ebene8Bez1
         Ebene8Bez2
         Ebene8Bez3
         Ebene9Bez1
         Ebene9Bez2
         Ebene9Bez3
         Ebene10Bez1
         Ebene10Bez2
         Ebene10Bez3
         Zone
         WarenGruppe
         InventarGruppe
         PreisGruppe
         PreisListeKunde
         PreisListeLieferant
         ProvisionsGrp
         DispositionsGrp
         EigenschaftGrp
         Gesperrt
         Inaktiv
         CreateDate
         UpdateDate
         ModifyDate
         UpdateCnt
         CreateUser
         UpdateUser
         InternetSuche
         TxtID
         MitarbeiterFunktion
         Abteilung
         Zertifikat
         Provisionsklasse
         Einsatzpauschale
         Farbe
         Verrechnungsart
         KalkGruppe
         AmortisatiosDaten
         TourenplanKunde
         ServiceVertraege
         SN
         OutlookKategorie
         Artikeltyp
         WartungsTyp
         Vertrag
         Kopieren
         QualMerkGrp
         Jahreskalender
         Stichwortparameter
         ZugriffslevelKunde
         CallsTyp
         Bonuspunkte
         Abschlusswahrsch
         SortimentCluster
         ServiceKatalog
         KennZSla
         InPivotTable
         ZugriffslevelLieferant
        */

        public DbSet<KlassifizierungsDefDb> KlassifizierungsDef { get { return this.Set<KlassifizierungsDefDb>(); } }

        /*
         ID
         KorrAdrID
         KlaID
         FirmaID
         CreateDate
         UpdateDate
         ModifyDate
         UpdateCnt
         CreateUser
         UpdateUser
         Klassifizierungen
        */

        public DbSet<KorrAdressenKlassifizierungDb> KorrAdressenKlassifizierung { get { return this.Set<KorrAdressenKlassifizierungDb>(); } }

        /*
         KunID
         KlaID
         FirmaID
         CreateDate
         UpdateDate
         ModifyDate
         UpdateCnt
         CreateUser
         UpdateUser
         ID
         Klassifizierungen
        */

        public DbSet<KundenKlassifizierungDb> KundenKlassifizierung { get { return this.Set<KundenKlassifizierungDb>(); } }

        /*
         ID
         KontaktID
         KlaID
         FirmaID
         Folge
         CreateDate
         UpdateDate
         ModifyDate
         UpdateCnt
         CreateUser
         UpdateUser
         Klassifizierungen
        */

        public DbSet<KunKontKlassifizierungenDb> KunKontKlassifizierungen { get { return this.Set<KunKontKlassifizierungenDb>(); } }

        /*
         LiefID
         KlaID
         FirmaID
         CreateDate
         UpdateDate
         ModifyDate
         UpdateCnt
         CreateUser
         UpdateUser
         ID
         Klassifizierungen
        */

        public DbSet<LieferantenKlassifizierungDb> LieferantenKlassifizierung { get { return this.Set<LieferantenKlassifizierungDb>(); } }

        /*
         ID
         FirmaID
         MitArbID
         KlaID
         Datum
         MirArbKlaGueltigBis
         Bemerkung
         UpdateUser
         CreateUser
         UpdateCnt
         ModifyDate
         UpdateDate
         CreateDate
         Klassifizierungen
        */

        public DbSet<MitarbeiterKlassifizierungenDb> MitarbeiterKlassifizierungen { get { return this.Set<MitarbeiterKlassifizierungenDb>(); } }

        /*
         ID
         Snid
         KlaID
         FirmaID
         Folge
         CreateDate
         UpdateDate
         ModifyDate
         UpdateCnt
         CreateUser
         UpdateUser
         Klassifizierungen
        */

        public DbSet<SNKlassifizierungenDb> SNKlassifizierungen { get { return this.Set<SNKlassifizierungenDb>(); } }

        /// <summary>
        /// Unlike the other sets, this one has no column list above it, and its entity type is not
        /// among these entities.
        /// </summary>
        public DbSet<TicketsKlassifizierungenDb> TicketsKlassifizierungen { get { return this.Set<TicketsKlassifizierungenDb>(); } }

        /// <summary>
        /// Applies the entity configurations when the model is created
        /// </summary>
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // The base call comes first so the explicit configurations below can override anything
            // it sets up.
            base.OnModelCreating(modelBuilder);

            // Call the configuration for each generated entity type
            modelBuilder.ApplyConfiguration(new ArtikelKlassifizierungenDbConfiguration());
            // The value and definition configurations follow the assignment tables, but order does
            // not matter here, since ApplyConfiguration only records settings and EF Core resolves
            // the model after this method returns.
            modelBuilder.ApplyConfiguration(new KlassifizierungenDbConfiguration());
            modelBuilder.ApplyConfiguration(new KlassifizierungsDefDbConfiguration());
            modelBuilder.ApplyConfiguration(new KorrAdressenKlassifizierungDbConfiguration());
            modelBuilder.ApplyConfiguration(new KundenKlassifizierungDbConfiguration());
            modelBuilder.ApplyConfiguration(new KunKontKlassifizierungenDbConfiguration());
            modelBuilder.ApplyConfiguration(new LieferantenKlassifizierungDbConfiguration());
            modelBuilder.ApplyConfiguration(new MitarbeiterKlassifizierungenDbConfiguration());
            modelBuilder.ApplyConfiguration(new SNKlassifizierungenDbConfiguration());
            modelBuilder.ApplyConfiguration(new TicketsKlassifizierungenDbConfiguration());
        }

        #endregion
    }
}
