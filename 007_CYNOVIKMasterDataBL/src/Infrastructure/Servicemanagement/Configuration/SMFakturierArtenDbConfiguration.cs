/*
 * Maps the SMFakturierArtenDb entity onto the SMFAKTURIERARTEN table for Entity Framework Core,
 * which calls Configure once while building the model and then uses this mapping for every query
 * and save of the entity. Most scalar properties are renamed to columns with the SMFakArt prefix.
 * Properties without HasColumnName, such as FirmaID, LagerSchabID, KoeID and the audit fields,
 * keep their property names as column names by convention. Text columns are set to fixed-width
 * Char or variable Varchar2 with explicit lengths.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.Configuration;

public class SMFakturierArtenDbConfiguration : IEntityTypeConfiguration<SMFakturierArtenDb>
{
    public void Configure(EntityTypeBuilder<SMFakturierArtenDb> builder)
    {
        builder.ToTable("SMFAKTURIERARTEN");
        // The key is a 14-character Char string. When an entity is added with its ID still null,
        // EF asks the configured value generator for a new one, so callers do not have to assign
        // IDs.
        builder.HasKey(q => q.ID);
        builder.Property(q => q.ID).HasColumnName("SMFakArtID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<JalraRo.Core.BL.EntityFrameworkCore.RadixNewIdValueGenerator>();
		// FirmaID is 3 characters wide, unlike the 14-character ID columns; a longer value does
		// not fit the column.
		builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
		builder.Property(q => q.Kode).HasColumnName("SMFakArtKode").HasColumnType("Char").HasMaxLength(10);
		builder.Property(q => q.Bezeichnung1).HasColumnName("SMFakArtBezeichnung1").HasColumnType("Varchar2").HasMaxLength(50);
		builder.Property(q => q.Bezeichnung2).HasColumnName("SMFakArtBezeichnung2").HasColumnType("Varchar2").HasMaxLength(50);
		builder.Property(q => q.Bezeichnung3).HasColumnName("SMFakArtBezeichnung3").HasColumnType("Varchar2").HasMaxLength(50);
		// The flags and numbers from here on have no column type, so the provider derives the
		// store type from each property's CLR type.
		builder.Property(q => q.Fakturieren).HasColumnName("SMFakArtFakturieren");
		builder.Property(q => q.Warenrabatt).HasColumnName("SMFakArtWarenrabatt");
		builder.Property(q => q.Dienstleistung).HasColumnName("SMFakArtDienstleistung");
		builder.Property(q => q.Material).HasColumnName("SMFakArtMaterial");
		builder.Property(q => q.LagerSchabID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(q => q.Bemerkung).HasColumnName("SMFakArtBemerkung").HasColumnType("Varchar2").HasMaxLength(500);
		builder.Property(q => q.Gesperrt).HasColumnName("SMFakArtGesperrt");
		builder.Property(q => q.Inaktiv).HasColumnName("SMFakArtInAktiv");
		// The original UpdateCnt value is added to the WHERE clause of UPDATE and DELETE. If
		// another writer changed it, no row matches and SaveChanges throws
		// DbUpdateConcurrencyException. This mapping does not increment the value.
		builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
		builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
		builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
		builder.Property(q => q.RundungZeit).HasColumnName("SMFakArtRundungZeit");
		builder.Property(q => q.Pauschalpreis).HasColumnName("SMFakArtPauschalpreis");
		builder.Property(q => q.FakturierenTeile).HasColumnName("SMFakArtFakturierenTeile");
		builder.Property(q => q.WarenrabattTeile).HasColumnName("SMFakArtWarenrabattTeile");
		builder.Property(q => q.WarenrabattEP).HasColumnName("SMFakArtWarenrabattEP");
		builder.Property(q => q.Toleranz).HasColumnName("SMFakArtToleranz");
		builder.Property(q => q.ToleranzBis).HasColumnName("SMFakArtToleranzBis");
		builder.Property(q => q.KoeID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(q => q.RundungZeit2Ab).HasColumnName("SMFakArtRundungZeit2Ab");
		builder.Property(q => q.RundungZeit2).HasColumnName("SMFakArtRundungZeit2");
		builder.Property(q => q.RundungTotZeit).HasColumnName("SMFakArtRundungTotZeit");
		builder.Property(q => q.RundungTotZeit2Ab).HasColumnName("SMFakArtRundungTotZeit2Ab");
		builder.Property(q => q.RundungTotZeit2).HasColumnName("SMFakArtRundungTotZeit2");
		builder.Property(q => q.ToleranzTot).HasColumnName("SMFakArtToleranzTot");
		builder.Property(q => q.ToleranzBisTot).HasColumnName("SMFakArtToleranzBisTot");
		builder.Property(q => q.Kulanz).HasColumnName("SMFakArtKulanz");
		// The property name already carries the SMFakArt prefix, so the column is named exactly
		// SMFakArtLagerSchabIDAusbau.
		builder.Property(q => q.SMFakArtLagerSchabIDAusbau).HasColumnType("Char").HasMaxLength(14);
    }
}
