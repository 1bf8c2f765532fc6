/*
 * Maps the BestellungenDb entity onto the BESTELLUNGEN table for Entity Framework Core, which
 * calls Configure once while building its model. The key is ID alone, and RadixNewIdValueGenerator
 * fills its 14-character value for newly added rows. Most properties get a Best-prefixed column
 * name and an explicit Char, Varchar2 or Clob store type with a length. UpdateCnt is marked as the
 * optimistic concurrency token. Three many-to-one references follow: one to the register, one to a
 * document and one back to another row of this same table.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using JalraRo.Core.BL.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Purchase.Configuration;

public class BestellungenDbConfiguration : IEntityTypeConfiguration<BestellungenDb>
{
    public void Configure(EntityTypeBuilder<BestellungenDb> builder)
    {
        builder.ToTable("BESTELLUNGEN");

        // The anonymous type has one member, so the key is the single ID column; adding members
        // here would turn it into a composite key.
        builder.HasKey(k => new {
                            k.ID,
                        });

        // EF Core only calls the generator when a row is added with ID still at its CLR default,
        // so an ID that is already set is kept.
        builder.Property(q => q.ID)
            .HasColumnName("BestID")
            .HasColumnType("Char")
            .HasMaxLength(14)
            .HasValueGenerator<RadixNewIdValueGenerator>();

        // Properties without HasColumnName keep a column named exactly like the property, here
        // FirmaID, by EF convention.
        builder.Property(q => q.FirmaID)
            .HasColumnType("Char")
            .HasMaxLength(3);

        builder.Property(q => q.BestRegID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(q => q.KJahr)
            .HasColumnName("BestKJahr")
            .HasColumnType("Char")
            .HasMaxLength(8);

        // Only the name is set here, so the store type comes from the provider's mapping for the
        // CLR type of Nummer.
        builder.Property(q => q.Nummer)
            .HasColumnName("BestNummer");

        builder.Property(q => q.NummerZusatz)
            .HasColumnName("BestNummerZusatz")
            .HasColumnType("Char")
            .HasMaxLength(1);

        builder.Property(q => q.DokID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(q => q.Art)
            .HasColumnName("BestArt");

        builder.Property(q => q.Automatisch)
            .HasColumnName("BestAutomatisch");

        builder.Property(q => q.Erledigt)
            .HasColumnName("BestErledigt");

        builder.Property(q => q.DokZustandErledigt)
            .HasColumnName("BestDokZustandErledigt");

        builder.Property(q => q.SortierDatum)
            .HasColumnName("BestSortierDatum");

        builder.Property(q => q.WunschTerminDatum)
            .HasColumnName("BestWunschTerminDatum");

        builder.Property(q => q.WunschTerminKW)
            .HasColumnName("BestWunschTerminKW");

        builder.Property(q => q.WunschTerminKWJahr)
            .HasColumnName("BestWunschTerminKWJahr");

        builder.Property(q => q.WunschTerminTage)
            .HasColumnName("BestWunschTerminTage");

        builder.Property(q => q.TerminDatum)
            .HasColumnName("BestTerminDatum");

        builder.Property(q => q.TerminKW)
            .HasColumnName("BestTerminKW");

        builder.Property(q => q.TerminKWJahr)
            .HasColumnName("BestTerminKWJahr");

        builder.Property(q => q.TerminTage)
            .HasColumnName("BestTerminTage");

        builder.Property(q => q.BestaetigtDatum)
            .HasColumnName("BestBestaetigtDatum");

        // Varchar2 and Clob are Oracle types, so this configuration assumes an Oracle store.
        builder.Property(q => q.BestaetigtNummer)
            .HasColumnName("BestBestaetigtNummer")
            .HasColumnType("Varchar2")
            .HasMaxLength(250);

        builder.Property(q => q.BestaetigtBemerkung)
            .HasColumnName("BestBestaetigtBemerkung")
            .HasColumnType("Varchar2")
            .HasMaxLength(100);

        builder.Property(q => q.MengeBestellung)
            .HasColumnName("BestMengeBestellung");

        builder.Property(q => q.MengeGeliefert)
            .HasColumnName("BestMengeGeliefert");

        builder.Property(q => q.MengeErledigt)
            .HasColumnName("BestMengeErledigt");

        // EF puts the loaded UpdateCnt value into the WHERE clause of every UPDATE and DELETE for
        // this row. If no row matches, SaveChanges throws DbUpdateConcurrencyException. This
        // configuration only compares the value and does not change it.
        builder.Property(q => q.UpdateCnt)
            .IsConcurrencyToken();

        builder.Property(q => q.CreateUser)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(q => q.UpdateUser)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(q => q.BestaetigtTermin)
            .HasColumnName("BestBestaetigtTermin");

        builder.Property(q => q.ArbSchID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(q => q.RBestID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        // The four text columns use Clob and have no maximum length.
        builder.Property(q => q.TextKopfVorlage)
            .HasColumnName("BestTextKopfVorlage")
            .HasColumnType("Clob");

        builder.Property(q => q.TextFussVorlage)
            .HasColumnName("BestTextFussVorlage")
            .HasColumnType("Clob");

        builder.Property(q => q.TextKopf)
            .HasColumnName("BestTextKopf")
            .HasColumnType("Clob");

        builder.Property(q => q.TextFuss)
            .HasColumnName("BestTextFuss")
            .HasColumnType("Clob");

        builder.Property(q => q.LiefID2)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(q => q.GutschriftJahr)
            .HasColumnName("BestGutschriftJahr");

        builder.Property(q => q.LfsNrKunde)
            .HasColumnName("BestLfsNrKunde")
            .HasColumnType("Varchar2")
            .HasMaxLength(25);

        builder.Property(q => q.BestFremdbSrcBestID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(q => q.KunAuftragNummer)
            .HasColumnName("BestKunAuftragNummer")
            .HasColumnType("Varchar2")
            .HasMaxLength(50);

        builder.Property(q => q.ExternalId)
            .HasColumnName("BestExternalId")
            .HasColumnType("Varchar2")
            .HasMaxLength(100);

        builder.Property(q => q.LieferterminStatus)
            .HasColumnName("BestLieferterminStatus");

        builder.Property(q => q.ExternalExportDate)
            .HasColumnName("BestExternalExportDate");

        builder.Property(q => q.ExternalReponseDate)
            .HasColumnName("BestExternalReponseDate");


        // WithMany() without a lambda means one register row can be referenced by many orders, but
        // no collection navigation exists on the register side.
        builder.HasOne(q => q.Register_BestRegID)
            .WithMany()
            .HasForeignKey(q => q.BestRegID);

        // DokID is the foreign key and is Char(14), like the other ID-style columns in this
        // mapping.
        builder.HasOne(q => q.Dokumente)
            .WithMany()
            .HasForeignKey(q => q.DokID);

        // This is a self-reference: BestFremdbSrcBestID holds the BestID of another row in
        // BESTELLUNGEN. Both are Char(14), so a key produced by the generator fits the foreign key
        // column.
        builder.HasOne(q => q.Bestellungen_BestFremdbSrcBestID)
            .WithMany()
            .HasForeignKey(q => q.BestFremdbSrcBestID);
    }
}
