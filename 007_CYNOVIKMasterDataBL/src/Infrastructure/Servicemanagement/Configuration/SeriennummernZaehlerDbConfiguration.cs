/*
 * Maps SeriennummernZaehlerDb onto the SERIENNUMMERNZAEHLER table and ties each counter row to a
 * serial number, a counter type and an article through one-to-many relationships with no inverse
 * collection. The rows mapped by SeriennummernZaehlerBewDbConfiguration point back here through
 * SNZaehlID, which is this table's key column. Formula and description texts get Varchar2 columns
 * of up to 4000 characters.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.Configuration;

public class SeriennummernZaehlerDbConfiguration : IEntityTypeConfiguration<SeriennummernZaehlerDb>
{
    public void Configure(EntityTypeBuilder<SeriennummernZaehlerDb> builder)
    {
        builder.ToTable("SERIENNUMMERNZAEHLER");
        builder.HasKey(q => q.ID);
        builder.Property(q => q.ID).HasColumnName("SNZaehlID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<JalraRo.Core.BL.EntityFrameworkCore.RadixNewIdValueGenerator>();
		builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
		// Snid, ZaehlTypID and SNZaehlArtID are the foreign keys configured below and use the same
		// Char(14) type as this table's key.
		builder.Property(q => q.Snid).HasColumnType("Char").HasMaxLength(14);
		builder.Property(q => q.ZaehlTypID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(q => q.SNZaehlArtID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(q => q.Position).HasColumnName("SNZaehlPosition");
		builder.Property(q => q.Bemerkung).HasColumnName("SNZaehlBemerkung").HasColumnType("Varchar2").HasMaxLength(500);
		builder.Property(q => q.Inaktiv).HasColumnName("SNZaehlInaktiv");
		builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
		builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
		builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
		// The ACV values and TypFarbe have no explicit store type, so the provider picks one from
		// each CLR type.
		builder.Property(q => q.ACV).HasColumnName("SNZaehlACV");
		builder.Property(q => q.ACVMin).HasColumnName("SNZaehlACVMin");
		builder.Property(q => q.ACVMax).HasColumnName("SNZaehlACVMax");
		builder.Property(q => q.ACV2).HasColumnName("SNZaehlACV2");
		builder.Property(q => q.BerechnungFormel).HasColumnName("SNZaehlBerechnungFormel").HasColumnType("Varchar2").HasMaxLength(4000);
		builder.Property(q => q.BeschrACVBerechnung).HasColumnName("SNZaehlBeschrACVBerechnung").HasColumnType("Varchar2").HasMaxLength(4000);
		builder.Property(q => q.BeschrACV2Berechnung).HasColumnName("SNZaehlBeschrACV2Berechnung").HasColumnType("Varchar2").HasMaxLength(4000);
		builder.Property(q => q.TypFarbe).HasColumnName("SNZaehlTypFarbe");

		builder.HasOne(q => q.Seriennummern)
			.WithMany()
			.HasForeignKey(q => q.Snid);

		builder.HasOne(q => q.ZaehlerTypen)
			.WithMany()
			.HasForeignKey(q => q.ZaehlTypID);

		// The navigation name includes its foreign key column. WithMany() is left empty, so the
		// article side gets no collection of counters.
		builder.HasOne(q => q.Artikel_SNZaehlArtID)
			.WithMany()
			.HasForeignKey(q => q.SNZaehlArtID);

    }
}
