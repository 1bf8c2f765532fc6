/*
 * Maps SeriennummernZaehlerBewDb onto the SERIENNUMMERNZAEHLERBEW table and links each row to a
 * counter, a ticket and an activity through one-to-many relationships that have no collection on
 * the other side. The scalar columns follow the same pattern as the other mappings here: prefixed
 * column names, Char or Varchar2 types with set lengths, a generated 14-character key, and
 * UpdateCnt as a concurrency token.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.Configuration;

public class SeriennummernZaehlerBewDbConfiguration : IEntityTypeConfiguration<SeriennummernZaehlerBewDb>
{
    public void Configure(EntityTypeBuilder<SeriennummernZaehlerBewDb> builder)
    {
        builder.ToTable("SERIENNUMMERNZAEHLERBEW");
        builder.HasKey(q => q.ID);
        builder.Property(q => q.ID).HasColumnName("SNZaehlBewID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<JalraRo.Core.BL.EntityFrameworkCore.RadixNewIdValueGenerator>();
		builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
		builder.Property(q => q.SNZaehlID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(q => q.Datum).HasColumnName("SNZaehlBewDatum");
		builder.Property(q => q.Typ).HasColumnName("SNZaehlBewTyp");
		builder.Property(q => q.ZaehlerStand).HasColumnName("SNZaehlBewZaehlerStand");
		// The VKLfs and VKRec ID columns are plain Char(14) values. Unlike SNZaehlID, TckID and
		// AktID, they have no relationship configured here, so EF gives them no navigation or
		// foreign key.
		builder.Property(q => q.VKLfsID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(q => q.VKLfsBewID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(q => q.VKRecID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(q => q.VKRecBewID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(q => q.TckID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(q => q.UnGueltig).HasColumnName("SNZaehlBewUnGueltig");
		builder.Property(q => q.Bemerkung).HasColumnName("SNZaehlBewBemerkung").HasColumnType("Varchar2").HasMaxLength(500);
		builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
		builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
		builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
		builder.Property(q => q.AktID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(q => q.Fakturiert).HasColumnName("SNZaehlBewFakturiert");
		builder.Property(q => q.Deckung).HasColumnName("SNZaehlBewDeckung");
		builder.Property(q => q.Fehlerhaft).HasColumnName("SnZaehlBewFehlerhaft");
		builder.Property(q => q.ProzentInklMenge).HasColumnName("SnZaehlBewProzentInklMenge");

		// WithMany() without an argument leaves SeriennummernZaehlerDb without a collection of
		// these rows. SNZaehlID is used as the foreign key, so EF creates no shadow property for
		// it.
		builder.HasOne(q => q.SeriennummernZaehler)
			.WithMany()
			.HasForeignKey(q => q.SNZaehlID);

        // Tickets and Aktivitaeten are single references. TckID and AktID have to hold a key of
        // the referenced entity or stay empty for the row to save against the foreign key.
        builder.HasOne(q => q.Tickets)
            .WithMany()
            .HasForeignKey(q => q.TckID);

        builder.HasOne(q => q.Aktivitaeten)
            .WithMany()
            .HasForeignKey(q => q.AktID);
    }
}
