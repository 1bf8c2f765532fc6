/*
 * Maps JahreDb onto the JAHRE table for Entity Framework Core with a generated Char(14) key,
 * Jahr-prefixed column names and a concurrency counter. Unlike the two classification mappings
 * beside it, it declares no relationships, so the entity is loaded and saved on its own; any
 * property not named here keeps EF's conventions for column name and type.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.QualityControl.Configuration;

public class JahreDbConfiguration : IEntityTypeConfiguration<JahreDb>
{
    public void Configure(EntityTypeBuilder<JahreDb> builder)
    {
        builder.ToTable("JAHRE");

        builder.HasKey(x => x.ID);
        // Same key scheme as the other tables: column JahrID, filled by RadixNewIdValueGenerator
        // when an added entity still has the default ID.
        builder.Property(x => x.ID).HasColumnName("JahrID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
        builder.Property(x => x.FirmaID).HasColumnType("Char").HasMaxLength(3);
        builder.Property(m => m.Typ).HasColumnName("JahrTyp");
        // Kode is fixed-width Char(8); under Oracle CHAR semantics a shorter code is stored padded
        // with blanks up to eight characters.
        builder.Property(m => m.Kode).HasColumnName("JahrKode").HasColumnType("Char").HasMaxLength(8);        
        builder.Property(m => m.DatumBeginn).HasColumnName("JahrDatumBeginn");
        builder.Property(m => m.DatumEnde).HasColumnName("JahrDatumEnde");
        // Used for optimistic concurrency: a save fails with DbUpdateConcurrencyException if
        // another writer changed UpdateCnt after this row was read.
        builder.Property(m => m.UpdateCnt).IsConcurrencyToken();
        builder.Property(m => m.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(m => m.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(m => m.EroeffKunMitOP).HasColumnName("JahrEroeffKunMitOP");
        builder.Property(m => m.EroeffLiefMitOP).HasColumnName("JahrEroeffLiefMitOP");
        // Only the string columns carry a store type and length; numeric, date and flag columns
        // such as ExporteurDatum or ExporteurPlafondhw get their store type from the CLR property
        // type by convention.
        builder.Property(m => m.ExporteurNummer).HasColumnName("JahrExporteurNummer").HasColumnType("Varchar2").HasMaxLength(15);
        builder.Property(m => m.ExporteurDatum).HasColumnName("JahrExporteurDatum");
        builder.Property(m => m.ExporteurPosition).HasColumnName("JahrExporteurPosition").HasColumnType("Char").HasMaxLength(5);
        builder.Property(m => m.ExporteurPlafondhw).HasColumnName("JahrExporteurPlafondhw");
        builder.Property(m => m.MwStLiqPeriodeArt).HasColumnName("JahrMwStLiqPeriodeArt");
        builder.Property(m => m.MwStLiqZinsensatz).HasColumnName("JahrMwStLiqZinsensatz");
        builder.Property(m => m.MwStLiqEinzUeberHW).HasColumnName("JahrMwStLiqEinzUeberHW");
        builder.Property(m => m.MwstLiqProratasatz).HasColumnName("JahrMwstLiqProratasatz");
        builder.Property(m => m.Exporteur).HasColumnName("JahrExporteur");
        builder.Property(m => m.ExporteurArtPlafond).HasColumnName("JahrExporteurArtPlafond");
        builder.Property(m => m.EroeffKontoMitOP).HasColumnName("JahrEroeffKontoMitOP");        
    }
}
