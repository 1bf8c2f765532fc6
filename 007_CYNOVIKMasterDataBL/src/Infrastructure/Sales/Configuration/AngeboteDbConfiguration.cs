/*
 * Maps the AngeboteDb entity onto the ANGEBOTE table for Entity Framework Core. Configure sets the
 * key and its value generator, the column type, length and name of each listed property, a
 * concurrency token, and five relationships that have no inverse collection navigation. Properties
 * without HasColumnName keep their property name as the column name. The key and every foreign key
 * configured here use the same Char(14) width.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales.Configuration
{
    /// <summary>
    /// Holds no state; all mapping happens in Configure.
    /// </summary>
    public class AngeboteDbConfiguration : IEntityTypeConfiguration<AngeboteDb>
    {
        #region Public Methods and Operators

        /// <summary>
        /// Runs when this configuration is applied to a ModelBuilder and only records model
        /// metadata, so no database access happens here.
        /// </summary>
        public void Configure(EntityTypeBuilder<AngeboteDb> builder)
        {
            builder.ToTable("ANGEBOTE");
            builder.HasKey(q => q.ID);

            // The key lives in column AngID; when an entity is added with ID still at its default,
            // EF Core takes the value from RadixNewIdValueGenerator before the insert, so callers
            // need not set it.
            builder.Property(q => q.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("AngID").HasValueGenerator<RadixNewIdValueGenerator>();
            // FirmaID has no HasColumnName and no relationship, so it maps to a column named
            // FirmaID and is stored as a plain three-character value.
            builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(q => q.AngRegID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.KJahr).HasColumnType("Char").HasMaxLength(8).HasColumnName("AngKJahr");
            // Without HasColumnType the provider chooses the column type from the CLR type of
            // Nummer; only the column name is overridden.
            builder.Property(q => q.Nummer).HasColumnName("AngNummer");
            builder.Property(q => q.NummerZusatz).HasColumnType("Char").HasMaxLength(1).HasColumnName("AngNummerZusatz");
            builder.Property(q => q.DokID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.KunAnfrageDatum).HasColumnName("AngKunAnfrageDatum");
            builder.Property(q => q.KunAnfrageNummer).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("AngKunAnfrageNummer");
            builder.Property(q => q.KunAngebotVersion).HasColumnType("Char").HasMaxLength(25).HasColumnName("AngKunAngebotVersion");
            builder.Property(q => q.GueltigkeitTage).HasColumnName("AngGueltigkeitTage");
            builder.Property(q => q.AntwortTage).HasColumnName("AngAntwortTage");
            builder.Property(q => q.TeillieferungErlaubt).HasColumnName("AngTeillieferungErlaubt");
            builder.Property(q => q.VKRecGruppeID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.Erledigt).HasColumnName("AngErledigt");
            builder.Property(q => q.DokZustandErledigt).HasColumnName("AngDokZustandErledigt");
            builder.Property(q => q.SortierDatum).HasColumnName("AngSortierDatum");
            builder.Property(q => q.ErsetztAngID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.WunschTerminDatum).HasColumnName("AngWunschTerminDatum");
            builder.Property(q => q.WunschTerminKW).HasColumnName("AngWunschTerminKW");
            builder.Property(q => q.WunschTerminKWJahr).HasColumnName("AngWunschTerminKWJahr");
            builder.Property(q => q.WunschTerminTage).HasColumnName("AngWunschTerminTage");
            builder.Property(q => q.TerminDatum).HasColumnName("AngTerminDatum");
            builder.Property(q => q.TerminKW).HasColumnName("AngTerminKW");
            builder.Property(q => q.TerminKWJahr).HasColumnName("AngTerminKWJahr");
            builder.Property(q => q.TerminTage).HasColumnName("AngTerminTage");
            builder.Property(q => q.MengeAngebot).HasColumnName("AngMengeAngebot");
            builder.Property(q => q.MengeGeliefert).HasColumnName("AngMengeGeliefert");
            builder.Property(q => q.MengeErledigt).HasColumnName("AngMengeErledigt");
            // EF Core puts the originally read UpdateCnt into the WHERE clause of every UPDATE and
            // DELETE for this entity; if no row matches, SaveChanges throws
            // DbUpdateConcurrencyException instead of overwriting.
            builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
            builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.DokZustandBemerk).HasColumnType("Varchar2").HasMaxLength(80).HasColumnName("AngDokZustandBemerk");
            builder.Property(q => q.Betreff).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AngBetreff");
            // The four text columns are Clob without HasMaxLength, so no length limit is set for
            // them in the model.
            builder.Property(q => q.TextKopfVorlage).HasColumnType("Clob").HasColumnName("AngTextKopfVorlage");
            builder.Property(q => q.TextFussVorlage).HasColumnType("Clob").HasColumnName("AngTextFussVorlage");
            builder.Property(q => q.TextKopf).HasColumnType("Clob").HasColumnName("AngTextKopf");
            builder.Property(q => q.TextFuss).HasColumnType("Clob").HasColumnName("AngTextFuss");
            builder.Property(q => q.Gueltigkeit).HasColumnName("AngGueltigkeit");
            builder.Property(q => q.Antwort).HasColumnName("AngAntwort");
            builder.Property(q => q.AngAbsID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.Repliziert).HasColumnName("AngRepliziert");
            builder.Property(q => q.SMVertrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.GruppierungLieferung).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("AngGruppierungLieferung");
            builder.Property(q => q.AngVerantwMitArbID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.AngAktMitArbID).HasColumnType("Char").HasMaxLength(14);

            // WithMany() without an argument means the principal side has no collection back to
            // offers; the foreign key reuses the Char(14) property configured above instead of a
            // shadow property.
            builder.HasOne(q => q.Register_AngRegID).WithMany().HasForeignKey(q => q.AngRegID);
            builder.HasOne(q => q.Dokumente).WithMany().HasForeignKey(q => q.DokID);
            builder.HasOne(q => q.VKRechnungsGruppen).WithMany().HasForeignKey(q => q.VKRecGruppeID);
            // Both staff navigations get their own foreign key, so EF Core does not have to decide
            // which column belongs to which navigation.
            builder.HasOne(q => q.Mitarbeiter_AngVerantwMitArbID).WithMany().HasForeignKey(q => q.AngVerantwMitArbID);
            builder.HasOne(q => q.Mitarbeiter_AngAktMitArbID).WithMany().HasForeignKey(q => q.AngAktMitArbID);
        }

        #endregion
    }
}
