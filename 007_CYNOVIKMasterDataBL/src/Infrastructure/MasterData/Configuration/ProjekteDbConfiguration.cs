/*
 * Maps the ProjekteDb entity onto the PROJEKTE table through the EF Core fluent API. Configure
 * runs when this configuration is applied to the model builder, and EF Core then uses the
 * resulting model for every query and save of this entity. It sets the single-column key and how
 * new key values are produced, gives properties their store types, lengths and column names, marks
 * UpdateCnt for optimistic concurrency, and declares twenty-one many-to-one relationships to
 * lookup entities without inverse collections.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using JalraRo.Core.BL.EntityFrameworkCore;


namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration
{
    /// <summary>
    /// Implementing IEntityTypeConfiguration keeps all mapping rules for ProjekteDb in one class,
    /// so renaming a column or changing a length happens here rather than in the entity.
    /// </summary>
    public class ProjekteDbConfiguration : IEntityTypeConfiguration<ProjekteDb>
    {
        public void Configure(EntityTypeBuilder<ProjekteDb> builder)
        {
            // Every property below maps to a column of this table unless it is ignored elsewhere;
            // properties without HasColumnName keep their property name as the column name by EF
            // convention, so FirmaID maps to column FirmaID while Bezeichnung1 maps to
            // PrjBezeichnung1.
            builder.ToTable("PROJEKTE");

            // The anonymous-type form with a single member still yields a one-column primary key,
            // equivalent to HasKey(e => e.ID).
            builder.HasKey(e => new { e.ID });
            // When a ProjekteDb is added and its ID still holds the CLR default, EF Core asks
            // RadixNewIdValueGenerator for the value before insert; an ID set by the caller is
            // kept as is, so callers must not preset an ID unless it fits the 14-character key
            // column.
            builder.Property(e => e.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("PrjID").HasValueGenerator<RadixNewIdValueGenerator>(); ;
            // Char, Varchar2 and Clob are Oracle store types passed to the provider verbatim; CHAR
            // columns are fixed length, so a value shorter than the declared length is
            // blank-padded by the database, which matters when comparing IDs read back against
            // unpadded strings.
            builder.Property(e => e.FirmaID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(e => e.Bezeichnung1).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("PrjBezeichnung1");
            builder.Property(e => e.Bezeichnung2).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("PrjBezeichnung2");
            builder.Property(e => e.Bezeichnung3).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("PrjBezeichnung3");
            // Date, time, number and flag properties get no explicit column type, so their store
            // type comes from the provider's default mapping for the property's CLR type.
            builder.Property(e => e.DatumErstellung).HasColumnName("PrjDatumErstellung");
            builder.Property(e => e.DatumBeginn).HasColumnName("PrjDatumBeginn");
            builder.Property(e => e.DatumEnde).HasColumnName("PrjDatumEnde");
            builder.Property(e => e.ErstellMitArbID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(e => e.PvMitArbID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(e => e.Vertrid).HasColumnType("Char").HasMaxLength(14);
            builder.Property(e => e.ProvisionsListe).HasColumnName("PrjProvisionsListe");
            builder.Property(e => e.KunID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(e => e.Liefid).HasColumnType("Char").HasMaxLength(14);
            builder.Property(e => e.DokZustandID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(e => e.Erledigt).HasColumnName("PrjErledigt");
            builder.Property(e => e.Bemerkung).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("PrjBemerkung");
            // As a concurrency token, the originally loaded UpdateCnt is added to the WHERE clause
            // of each UPDATE and DELETE; if another writer changed it in the meantime, no row
            // matches and SaveChanges throws DbUpdateConcurrencyException. Nothing in this mapping
            // changes the value, so code that saves a project must change it on each update or
            // concurrent edits go undetected.
            builder.Property(e => e.UpdateCnt).IsConcurrencyToken();
            builder.Property(e => e.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(e => e.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(e => e.ArtID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(e => e.ArtSuchText).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("PrjArtSuchText");
            builder.Property(e => e.ArtEinsatzbereich).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("PrjArtEinsatzbereich");
            builder.Property(e => e.ArtPlanMenge).HasColumnName("PrjArtPlanMenge");
            builder.Property(e => e.Typ).HasColumnName("PrjTyp");
            builder.Property(e => e.ZeitErstellung).HasColumnName("PrjZeitErstellung");
            builder.Property(e => e.KunKontaktID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(e => e.LiefKontaktID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(e => e.EreignisText).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("PrjEreignisText");
            builder.Property(e => e.UrsacheText).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("PrjUrsacheText");
            builder.Property(e => e.AbschlussMitArbID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(e => e.AbschlussDatum).HasColumnName("PrjAbschlussDatum");
            builder.Property(e => e.AbschlussZeit).HasColumnName("PrjAbschlussZeit");
            builder.Property(e => e.AbschlussText1).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("PrjAbschlussText1");
            builder.Property(e => e.AbschlussText2).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("PrjAbschlussText2");
            builder.Property(e => e.AbschlussPruefung).HasColumnName("PrjAbschlussPruefung");
            builder.Property(e => e.PrjRegID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(e => e.KJahr).HasColumnType("Char").HasMaxLength(8).HasColumnName("PrjKJahr");
            builder.Property(e => e.Nummer).HasColumnName("PrjNummer");
            builder.Property(e => e.NummerZusatz).HasColumnType("Char").HasMaxLength(1).HasColumnName("PrjNummerZusatz");
            builder.Property(e => e.KzusAdrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(e => e.LZusAdrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(e => e.DepotID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(e => e.IntKode).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("PrjIntKode");
            builder.Property(e => e.KoeID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(e => e.Prioritaet).HasColumnName("PrjPrioritaet");
            builder.Property(e => e.AbschlussPruefDatum).HasColumnName("PrjAbschlussPruefDatum");
            builder.Property(e => e.AbschlussPruefNotiz).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("PrjAbschlussPruefNotiz");
            builder.Property(e => e.KorrAdrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(e => e.KorrAdrKontaktID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(e => e.ArtZieldefinition).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("PrjArtZieldefinition");
            builder.Property(e => e.WaehrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(e => e.KursDivi).HasColumnName("PrjKursDivi");
            builder.Property(e => e.KursMulti).HasColumnName("PrjKursMulti");
            builder.Property(e => e.HauptWaehrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(e => e.PreisListeKlaID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(e => e.PreisSchlID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(e => e.MwStID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(e => e.CIG).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("PrjCIG");
            builder.Property(e => e.CUP).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("PrjCUP");
            builder.Property(e => e.BnkGrpID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(e => e.HauptProvUeberschreiben).HasColumnName("PrjHauptProvUeberschreiben");
            builder.Property(e => e.Nummerkunde).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("PrjNummerkunde");
            builder.Property(e => e.RUP).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("PrjRUP");
            builder.Property(e => e.DEC).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("PrjDEC");
            builder.Property(e => e.KodeAusschr).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("PrjKodeAusschr");
            builder.Property(e => e.PspNeuBerechnen).HasColumnName("PrjPspNeuBerechnen");
            builder.Property(e => e.DatumBerechEffDatenAbrechn).HasColumnName("PrjDatumBerechEffDatenAbrechn");
            builder.Property(e => e.PreisSchlIDMontage).HasColumnType("Char").HasMaxLength(14);
            builder.Property(e => e.EinstAbrAbrechnungsart).HasColumnName("PrjEinstAbrAbrechnungsart");
            builder.Property(e => e.EinstAbrTransferKalkArt).HasColumnName("PrjEinstAbrTransferKalkArt");
            builder.Property(e => e.EinstAbrLimitLevel2Transfer).HasColumnName("PrjEinstAbrLimitLevel2Transfer");
            builder.Property(e => e.ZktrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(e => e.EinstAbrKalkZeilenText).HasColumnName("PrjEinstAbrKalkZeilenText");
            builder.Property(e => e.HerstellID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(e => e.WrkFlowMitArbZuweisung).HasColumnName("PrjWrkFlowMitArbZuweisung");
            builder.Property(e => e.MitArbIDWrkFlow).HasColumnType("Char").HasMaxLength(14).HasColumnName("PrjMitArbIDWrkFlow");
            // Clob columns carry no maximum length, unlike the Varchar2 columns capped at 4000
            // characters such as the filter-where column below.
            builder.Property(e => e.MitArbIDWrkFlowFilter).HasColumnType("Clob").HasColumnName("PrjMitArbIDWrkFlowFilter");
            builder.Property(e => e.MitArbIDWrkFlowFilterWhere).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("PrjMitArbIDWrkFlowFilterWhere");
            builder.Property(e => e.EreignisTextLong).HasColumnType("Clob").HasColumnName("PrjEreignisTextLong");
            builder.Property(e => e.UrsacheTextLong).HasColumnType("Clob").HasColumnName("PrjUrsacheTextLong");

            // Each HasOne/WithMany pair makes ProjekteDb the dependent side of a many-to-one link
            // whose principal key is the target entity's primary key, since no HasPrincipalKey is
            // given; WithMany() without an argument means the target entity exposes no collection
            // of projects.
            builder.HasOne(e => e.Mitarbeiter_ErstellMitArbID).WithMany().HasForeignKey(q => q.ErstellMitArbID);
            // The two links to employees, ErstellMitArbID and PvMitArbID, need separate
            // navigations and foreign keys; without explicit foreign keys EF Core could not tell
            // which column belongs to which navigation.
            builder.HasOne(e => e.Mitarbeiter_PvMitArbID).WithMany().HasForeignKey(q => q.PvMitArbID);
            builder.HasOne(e => e.Vertreter_Vertrid).WithMany().HasForeignKey(q => q.Vertrid);
            builder.HasOne(e => e.Kunden).WithMany().HasForeignKey(q => q.KunID);
            builder.HasOne(e => e.Lieferanten).WithMany().HasForeignKey(q => q.Liefid);
            builder.HasOne(e => e.DokumenteZustaende).WithMany().HasForeignKey(q => q.DokZustandID);
            builder.HasOne(e => e.Artikel).WithMany().HasForeignKey(q => q.ArtID);
            // Three navigations point at contacts, through KunKontaktID, LiefKontaktID and
            // KorrAdrKontaktID, each paired with its own foreign key for the same reason.
            builder.HasOne(e => e.Kontakte_KunKontaktID).WithMany().HasForeignKey(q => q.KunKontaktID);
            builder.HasOne(e => e.Kontakte_LiefKontaktID).WithMany().HasForeignKey(q => q.LiefKontaktID);
            builder.HasOne(e => e.Register_PrjRegID).WithMany().HasForeignKey(q => q.PrjRegID);
            builder.HasOne(e => e.KundenZusatzAdressen).WithMany().HasForeignKey(q => q.KzusAdrID);
            builder.HasOne(e => e.LieferantenZusatzAdressen).WithMany().HasForeignKey(q => q.LZusAdrID);
            builder.HasOne(e => e.Depots).WithMany().HasForeignKey(q => q.DepotID);
            builder.HasOne(e => e.Kostenebenen).WithMany().HasForeignKey(q => q.KoeID);
            builder.HasOne(e => e.KorrespondenzAdressen).WithMany().HasForeignKey(q => q.KorrAdrID);
            builder.HasOne(e => e.Kontakte_KorrAdrKontaktID).WithMany().HasForeignKey(q => q.KorrAdrKontaktID);
            builder.HasOne(e => e.Klassifizierungen_PreisListeKlaID).WithMany().HasForeignKey(q => q.PreisListeKlaID);
            // PreisSchlID and PreisSchlIDMontage, two lines below, both reference price keys, so
            // each gets its own navigation.
            builder.HasOne(e => e.PreisSchluessel).WithMany().HasForeignKey(q => q.PreisSchlID);
            builder.HasOne(e => e.MwStKodes).WithMany().HasForeignKey(q => q.MwStID);
            builder.HasOne(e => e.PreisSchluessel_PreisSchlIDMontage).WithMany().HasForeignKey(q => q.PreisSchlIDMontage);
            // ID-like columns such as FirmaID, CreateUser, UpdateUser, WaehrID, HauptWaehrID,
            // BnkGrpID, ZktrID and MitArbIDWrkFlow get no relationship here, so the model treats
            // them as plain values: they are neither loaded through navigations nor ordered by EF
            // Core's dependency sorting when saving.
            builder.HasOne(e => e.Hersteller).WithMany().HasForeignKey(q => q.HerstellID);
        }
    }
}
