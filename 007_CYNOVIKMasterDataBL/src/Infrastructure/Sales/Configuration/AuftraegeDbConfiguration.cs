/*
 * Maps the AuftraegeDb entity onto the Oracle table AUFTRAEGE for Entity Framework Core, which
 * calls Configure once while it builds its model. The method sets the table and key, then the
 * type, length and column name of each property, and marks UpdateCnt for optimistic concurrency
 * checks. It ends with five many-to-one relationships that reuse foreign key properties typed
 * earlier in the same method.
 */
using JalraRo.Core.BL.EntityFrameworkCore;


using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales.Configuration;

public class AuftraegeDbConfiguration : IEntityTypeConfiguration<AuftraegeDb>
{
    public void Configure(EntityTypeBuilder<AuftraegeDb> builder)
    {
        builder.ToTable("AUFTRAEGE");

        // The single-column key is ID alone; FirmaID is not part of it, so two companies cannot
        // share an ID value.
        builder.HasKey(q => q.ID);

        // New rows get their key from RadixNewIdValueGenerator when they are added with no key
        // set. The fixed 14-character width matches the other Char(14) ID columns configured
        // below.
        builder.Property(q => q.ID)
            .HasColumnType("Char")
            .HasMaxLength(14)
            .HasColumnName("AufID")
            .HasValueGenerator<RadixNewIdValueGenerator>();

        // Properties without HasColumnName keep their property name as the column name, so this
        // maps to column FirmaID, not AufFirmaID.
        builder.Property(q => q.FirmaID)
            .HasColumnType("Char")
            .HasMaxLength(3);

        builder.Property(q => q.AufRegID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        // Char columns are fixed-length, so Oracle pads shorter values with blanks. For example, a
        // six-character value stored in AufKJahr reads back as eight characters unless it is
        // trimmed.
        builder.Property(q => q.KJahr)
            .HasColumnType("Char")
            .HasMaxLength(8)
            .HasColumnName("AufKJahr");

        // Only the column name is set here, so EF Core takes the database type from the CLR type
        // of the property.
        builder.Property(q => q.Nummer)
            .HasColumnName("AufNummer");

        builder.Property(q => q.NummerZusatz)
            .HasColumnType("Char")
            .HasMaxLength(1)
            .HasColumnName("AufNummerZusatz");

        builder.Property(q => q.DokID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(q => q.KunAuftragDatum)
            .HasColumnName("AufKunAuftragDatum");

        // Varchar2 keeps values at their own length up to 50 characters. Unlike the Char columns,
        // it adds no trailing blanks.
        builder.Property(q => q.KunAuftragNummer)
            .HasColumnType("Varchar2")
            .HasMaxLength(50)
            .HasColumnName("AufKunAuftragNummer");

        builder.Property(q => q.KunAuftragVersion)
            .HasColumnType("Char")
            .HasMaxLength(25)
            .HasColumnName("AufKunAuftragVersion");

        builder.Property(q => q.TeillieferungErlaubt)
            .HasColumnName("AufTeillieferungErlaubt");

        builder.Property(q => q.VKRecGruppeID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(q => q.Erledigt)
            .HasColumnName("AufErledigt");

        builder.Property(q => q.SortierDatum)
            .HasColumnName("AufSortierDatum");

        builder.Property(q => q.WunschTerminDatum)
            .HasColumnName("AufWunschTerminDatum");

        builder.Property(q => q.WunschTerminKW)
            .HasColumnName("AufWunschTerminKW");

        builder.Property(q => q.WunschTerminKWJahr)
            .HasColumnName("AufWunschTerminKWJahr");

        builder.Property(q => q.WunschTerminTage)
            .HasColumnName("AufWunschTerminTage");

        builder.Property(q => q.BestaetigtDatum)
            .HasColumnName("AufBestaetigtDatum");

        builder.Property(q => q.BestaetigtTerminDatum)
            .HasColumnName("AufBestaetigtTerminDatum");

        builder.Property(q => q.BestaetigtTerminKW)
            .HasColumnName("AufBestaetigtTerminKW");

        builder.Property(q => q.BestaetigtTerminKWJahr)
            .HasColumnName("AufBestaetigtTerminKWJahr");

        builder.Property(q => q.BestaetigtTerminTage)
            .HasColumnName("AufBestaetigtTerminTage");

        builder.Property(q => q.TerminDatum)
            .HasColumnName("AufTerminDatum");

        builder.Property(q => q.TerminKW)
            .HasColumnName("AufTerminKW");

        builder.Property(q => q.TerminKWJahr)
            .HasColumnName("AufTerminKWJahr");

        builder.Property(q => q.TerminTage)
            .HasColumnName("AufTerminTage");

        builder.Property(q => q.MengeAuftrag)
            .HasColumnName("AufMengeAuftrag");

        builder.Property(q => q.MengeGeliefert)
            .HasColumnName("AufMengeGeliefert");

        // EF Core puts the loaded value of UpdateCnt into the WHERE clause of each UPDATE and
        // DELETE. If no row matches, SaveChanges throws DbUpdateConcurrencyException. Nothing here
        // increments the counter, so it changes only when the application assigns a new value.
        builder.Property(q => q.UpdateCnt)
            .IsConcurrencyToken();

        builder.Property(q => q.CreateUser)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(q => q.UpdateUser)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(q => q.MengeErledigt)
            .HasColumnName("AufMengeErledigt");

        builder.Property(q => q.DokZustandErledigt)
            .HasColumnName("AufDokZustandErledigt");

        // The header and footer texts and their templates use Clob, which sets no length limit.
        // That is why none of these four has HasMaxLength.
        builder.Property(q => q.TextKopfVorlage)
            .HasColumnType("Clob")
            .HasColumnName("AufTextKopfVorlage");

        builder.Property(q => q.TextFussVorlage)
            .HasColumnType("Clob")
            .HasColumnName("AufTextFussVorlage");


        builder.Property(q => q.TextKopf)
            .HasColumnType("Clob")
            .HasColumnName("AufTextKopf");

        builder.Property(q => q.TextFuss)
            .HasColumnType("Clob")
            .HasColumnName("AufTextFuss");

        builder.Property(q => q.ArbSchID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        // RAufID has the same Char(14) shape as the key, but no relationship is configured for it
        // below.
        builder.Property(q => q.RAufID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(q => q.Repliziert)
            .HasColumnName("AufRepliziert");

        builder.Property(q => q.GutschriftJahr)
            .HasColumnName("AufGutschriftJahr");

        builder.Property(q => q.GutschriftMonat)
            .HasColumnName("AufGutschriftMonat");

        builder.Property(q => q.SMVertrID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(q => q.KeineExtraLieferungBis)
            .HasColumnName("AufKeineExtraLieferungBis");

        builder.Property(q => q.GruppierungLieferung)
            .HasColumnType("Varchar2")
            .HasMaxLength(50)
            .HasColumnName("AufGruppierungLieferung");

        builder.Property(q => q.Betreff)
            .HasColumnType("Varchar2")
            .HasMaxLength(100)
            .HasColumnName("AufBetreff");

        builder.Property(q => q.AufVerantwMitArbID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(q => q.AufAktMitArbID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        // The three Stripe columns are Varchar2 with different limits: 500 characters for the
        // invoice ID and the URL, and 50 for the payment intent ID.
        builder.Property(q => q.StripeInvoiceID)
            .HasColumnType("Varchar2")
            .HasMaxLength(500)
            .HasColumnName("AufStripeInvoiceID");

        builder.Property(q => q.StripeHostedInvoiceUrl)
            .HasColumnType("Varchar2")
            .HasMaxLength(500)
            .HasColumnName("AufStripeHostedInvoiceUrl");

        builder.Property(q => q.StripePaymentIntentId)
            .HasColumnType("Varchar2")
            .HasMaxLength(50)
            .HasColumnName("AufStripePaymentIntentId");

        // Each relationship uses WithMany() with no collection on the other side, so RegisterDb
        // and the other principals have no way to reach their orders. The foreign key is the
        // AufRegID property typed above, not a shadow property.
        builder.HasOne<RegisterDb>(q => q.Register_AufRegID)
            .WithMany()
            .HasForeignKey(q => q.AufRegID);

        builder.HasOne<DokumenteDb>(q => q.Dokumente)
            .WithMany()
            .HasForeignKey(q => q.DokID);

        builder.HasOne<VKRechnungsGruppenDb>(q => q.VKRechnungsGruppen)
            .WithMany()
            .HasForeignKey(q => q.VKRecGruppeID);

        // The two MitarbeiterDb relationships each name their own navigation and foreign key.
        // Without that, EF Core could not tell the responsible employee from the current employee,
        // because both point at the same entity type.
        builder.HasOne<MitarbeiterDb>(q => q.Mitarbeiter_AufVerantwMitArbID)
            .WithMany()
            .HasForeignKey(q => q.AufVerantwMitArbID);

        builder.HasOne<MitarbeiterDb>(q => q.Mitarbeiter_AufAktMitArbID)
            .WithMany()
            .HasForeignKey(q => q.AufAktMitArbID);
    }
}
