/*
 * Maps the IntrastatgruppenDb entity onto the INTRASTATGRUPPEN table for Entity Framework Core,
 * which calls Configure while building the model. Properties are named by string, so each name
 * must match a member of the entity, and a wrong name fails when the model is built rather than at
 * compile time. Most columns carry an IntraGrp prefix, while MassID, FirmaID, UpdateCnt and the
 * two user columns keep the property name as column name.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;

public class IntrastatgruppenDbConfiguration : IEntityTypeConfiguration<IntrastatgruppenDb>
{
    public void Configure(EntityTypeBuilder<IntrastatgruppenDb> builder)
    {
        builder.ToTable("INTRASTATGRUPPEN");
        builder.HasKey("ID");
        // The key is a fixed-width Char(14) column that RadixNewIdValueGenerator fills when a new
        // entity is added. MassID, CreateUser and UpdateUser use the same width.
        builder.Property("ID").HasMaxLength(14).HasColumnType("Char").HasColumnName("IntraGrpID").HasValueGenerator<RadixNewIdValueGenerator>();
        builder.Property("MassID").HasMaxLength(14).HasColumnType("Char");
        builder.Property("FirmaID").HasMaxLength(3).HasColumnType("Char");
        builder.Property("Kode").HasMaxLength(10).HasColumnType("Char").HasColumnName("IntraGrpKode");
        builder.Property("Bezeichnung1").HasMaxLength(4000).HasColumnType("Varchar2").HasColumnName("IntraGrpBezeichnung1");
        builder.Property("Bezeichnung2").HasMaxLength(4000).HasColumnType("Varchar2").HasColumnName("IntraGrpBezeichnung2");
        builder.Property("Bezeichnung3").HasMaxLength(4000).HasColumnType("Varchar2").HasColumnName("IntraGrpBezeichnung3");
        builder.Property("Zolltarif").HasMaxLength(10).HasColumnType("Char").HasColumnName("IntraGrpZolltarif");
        builder.Property("Bemerkung").HasMaxLength(500).HasColumnType("Varchar2").HasColumnName("IntraGrpBemerkung");
        builder.Property("Gesperrt").HasColumnName("IntraGrpGesperrt");
        builder.Property("Inaktiv").HasColumnName("IntraGrpInaktiv");
        // EF Core puts the loaded UpdateCnt into the WHERE clause of each update and delete. If
        // another writer has changed it, no row matches and SaveChanges throws
        // DbUpdateConcurrencyException.
        builder.Property("UpdateCnt").IsConcurrencyToken();
        builder.Property("CreateUser").HasMaxLength(14).HasColumnType("Char");
        builder.Property("UpdateUser").HasMaxLength(14).HasColumnType("Char");
        builder.Property("Ursprungsland").HasMaxLength(2).HasColumnType("Char").HasColumnName("IntraGrpUrsprungsland");
        builder.Property("GewichtPflicht").HasColumnName("IntraGrpGewichtPflicht");
        builder.Property("ZusatzME").HasMaxLength(20).HasColumnType("Varchar2").HasColumnName("IntraGrpZusatzME");
        builder.Property("Typ").HasColumnName("IntraGrpTyp");
        builder.Property("DienstleistungsKode").HasMaxLength(6).HasColumnType("Char").HasColumnName("IntraGrpDienstleistungsKode");
        builder.Property("ArtLieferung").HasColumnName("IntraGrpArtLieferung");
        builder.Property("ZeilePruefen").HasColumnName("IntraGrpZeilePruefen");
        // Many groups can point to one MasseinheitenDb row through MassID. WithMany() gives the
        // unit no collection back to the groups.
        builder.HasOne<MasseinheitenDb>(q => q.Masseinheiten).WithMany().HasForeignKey(q => q.MassID);
    }
}
