/*
 * Maps the JahreDb entity onto the JAHRE table using the same pattern as the neighbouring
 * configurations: string-named properties, a generated Char(14) key and Jahr-prefixed column
 * names. No relationships are declared, so this model enforces no link from a year row to other
 * entities.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;

public class JahreDbConfiguration : IEntityTypeConfiguration<JahreDb>
{
    public void Configure(EntityTypeBuilder<JahreDb> builder)
    {
        builder.ToTable("JAHRE");
        builder.HasKey("ID");
        // JahrID is filled by RadixNewIdValueGenerator when the entity is added, so callers do not
        // need to set it.
        builder.Property("ID").HasMaxLength(14).HasColumnType("Char").HasColumnName("JahrID").HasValueGenerator<RadixNewIdValueGenerator>();
        builder.Property("FirmaID").HasMaxLength(3).HasColumnType("Char");
        builder.Property("Typ").HasColumnName("JahrTyp");
        builder.Property("Kode").HasMaxLength(8).HasColumnType("Char").HasColumnName("JahrKode");
        // Only the code and exporteur text fields get explicit lengths. The dates, flags and rates
        // take their column types from the CLR property types by convention.
        builder.Property("DatumBeginn").HasColumnName("JahrDatumBeginn");
        builder.Property("DatumEnde").HasColumnName("JahrDatumEnde");
        // UpdateCnt is compared on every update and delete. A stale copy of the row therefore
        // makes SaveChanges fail instead of overwriting newer data.
        builder.Property("UpdateCnt").IsConcurrencyToken();
        builder.Property("CreateUser").HasMaxLength(14).HasColumnType("Char");
        builder.Property("UpdateUser").HasMaxLength(14).HasColumnType("Char");
        builder.Property("EroeffKunMitOP").HasColumnName("JahrEroeffKunMitOP");
        builder.Property("EroeffLiefMitOP").HasColumnName("JahrEroeffLiefMitOP");
        builder.Property("ExporteurNummer").HasMaxLength(15).HasColumnType("Varchar2").HasColumnName("JahrExporteurNummer");
        builder.Property("ExporteurDatum").HasColumnName("JahrExporteurDatum");
        builder.Property("ExporteurPosition").HasMaxLength(5).HasColumnType("Char").HasColumnName("JahrExporteurPosition");
        builder.Property("ExporteurPlafondhw").HasColumnName("JahrExporteurPlafondhw");
        builder.Property("MwStLiqPeriodeArt").HasColumnName("JahrMwStLiqPeriodeArt");
        builder.Property("MwStLiqZinsensatz").HasColumnName("JahrMwStLiqZinsensatz");
        builder.Property("MwStLiqEinzUeberHW").HasColumnName("JahrMwStLiqEinzUeberHW");
        builder.Property("MwstLiqProratasatz").HasColumnName("JahrMwstLiqProratasatz");
        builder.Property("Exporteur").HasColumnName("JahrExporteur");
        builder.Property("ExporteurArtPlafond").HasColumnName("JahrExporteurArtPlafond");
        builder.Property("EroeffKontoMitOP").HasColumnName("JahrEroeffKontoMitOP");
    }
}
