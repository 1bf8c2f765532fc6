using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales.Configuration;

/// <summary>
/// Fluent mapping for MasseinheitenDb onto the MASSEINHEITEN table. Column names, Oracle types and
/// lengths here must match the table, because EF Core sends them as parameter sizes and types. A
/// value longer than the stated length fails on save instead of being cut short.
/// </summary>
public class MasseinheitenDbConfiguration : IEntityTypeConfiguration<MasseinheitenDb>
{
    /// <summary>
    /// Called once by EF Core while the model is built. Changes take effect only when the model is
    /// built again, not per query.
    /// </summary>
    public void Configure(EntityTypeBuilder<MasseinheitenDb> builder)
    {
        // Properties with no HasColumnName keep their C# name as the column name, for example
        // FirmaID, TxtID, MassID2, CreateUser and UpdateUser.
        builder.ToTable("MASSEINHEITEN");

        // The key is the single ID property. Any row loaded or attached with the same ID is
        // tracked as the same entity, so two units must never share an ID.
        builder.HasKey(x => new { x.ID });

        // Maps to the 'MassID' column.
        builder.Property(x => x.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("MassID").HasValueGenerator<RadixNewIdValueGenerator>();

        // Maps to the 'FirmaID' column.
        builder.Property(x => x.FirmaID).HasColumnType("Char").HasMaxLength(3);

        // Maps to the 'MassKode' column.
        builder.Property(x => x.Kode).HasColumnType("Char").HasMaxLength(10).HasColumnName("MassKode");

        // Maps to the 'MassTyp' column.
        builder.Property(x => x.Typ).HasColumnName("MassTyp");

        // Maps to the 'MassBezeichnung1' column.
        builder.Property(x => x.Bezeichnung1).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("MassBezeichnung1");

        // Maps to the 'MassBezeichnung2' column.
        builder.Property(x => x.Bezeichnung2).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("MassBezeichnung2");

        // Maps to the 'MassBezeichnung3' column.
        builder.Property(x => x.Bezeichnung3).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("MassBezeichnung3");

        // Maps to the 'TxtID' column.
        builder.Property(x => x.TxtID).HasColumnType("Char").HasMaxLength(14);

        // Maps to the 'MassID2' column.
        builder.Property(x => x.MassID2).HasColumnType("Char").HasMaxLength(14);

        // Maps to the 'MassDezimalstellen' column.
        builder.Property(x => x.Dezimalstellen).HasColumnName("MassDezimalstellen");

        // Maps to the 'MassGesperrt' column.
        builder.Property(x => x.Gesperrt).HasColumnName("MassGesperrt");

        // Maps to the 'MassInAktiv' column.
        builder.Property(x => x.Inaktiv).HasColumnName("MassInAktiv");

        // ConcurrencyCheck
        builder.Property(x => x.UpdateCnt).IsConcurrencyToken();

        // Maps to the 'CreateUser' column.
        builder.Property(x => x.CreateUser).HasColumnType("Char").HasMaxLength(14);

        // Maps to the 'UpdateUser' column.
        builder.Property(x => x.UpdateUser).HasColumnType("Char").HasMaxLength(14);

        // Maps to the 'MassUNKode' column.
        builder.Property(x => x.UNKode).HasColumnType("Char").HasMaxLength(3).HasColumnName("MassUNKode");

        // Maps to the 'MassUmrechnungsFaktor' column.
        builder.Property(x => x.UmrechnungsFaktor).HasColumnName("MassUmrechnungsFaktor");

        // Maps to the 'Massme2Unabhaengig' column.
        builder.Property(x => x.Me2Unabhaengig).HasColumnName("Massme2Unabhaengig");

        // Maps to the 'MassVKMengenUmrechnung' column.
        builder.Property(x => x.VKMengenUmrechnung).HasColumnName("MassVKMengenUmrechnung");

        // Maps to the 'MassVKMengeVpk1ChangeMengeVpk2' column.
        builder.Property(x => x.VKMengeVpk1ChangeMengeVpk2).HasColumnName("MassVKMengeVpk1ChangeMengeVpk2");

        // Maps to the 'MassVKMengeVpk1ChangeMenge' column.
        builder.Property(x => x.VKMengeVpk1ChangeMenge).HasColumnName("MassVKMengeVpk1ChangeMenge");

        // Maps to the 'MassVKMengeVpk2ChangeMengeVpk1' column.
        builder.Property(x => x.VKMengeVpk2ChangeMengeVpk1).HasColumnName("MassVKMengeVpk2ChangeMengeVpk1");

        // Maps to the 'MassVKMengeVpk2ChangeMenge' column.
        builder.Property(x => x.VKMengeVpk2ChangeMenge).HasColumnName("MassVKMengeVpk2ChangeMenge");

        // Maps to the 'MassVKMengeChangeMengeVpk1' column.
        builder.Property(x => x.VKMengeChangeMengeVpk1).HasColumnName("MassVKMengeChangeMengeVpk1");

        // Maps to the 'MassVKMengeChangeMengeVpk2' column.
        builder.Property(x => x.VKMengeChangeMengeVpk2).HasColumnName("MassVKMengeChangeMengeVpk2");

        // Maps to the 'MassEKMengenUmrechnung' column.
        builder.Property(x => x.EKMengenUmrechnung).HasColumnName("MassEKMengenUmrechnung");

        // Maps to the 'MassEKMengeVpk1ChangeMengeVpk2' column.
        builder.Property(x => x.EKMengeVpk1ChangeMengeVpk2).HasColumnName("MassEKMengeVpk1ChangeMengeVpk2");

        // Maps to the 'MassEKMengeVpk1ChangeMenge' column.
        builder.Property(x => x.EKMengeVpk1ChangeMenge).HasColumnName("MassEKMengeVpk1ChangeMenge");

        // Maps to the 'MassEKMengeVpk2ChangeMengeVpk1' column.
        builder.Property(x => x.EKMengeVpk2ChangeMengeVpk1).HasColumnName("MassEKMengeVpk2ChangeMengeVpk1");

        // Maps to the 'MassEKMengeVpk2ChangeMenge' column.
        builder.Property(x => x.EKMengeVpk2ChangeMenge).HasColumnName("MassEKMengeVpk2ChangeMenge");

        // Maps to the 'MassEKMengeChangeMengeVpk1' column.
        builder.Property(x => x.EKMengeChangeMengeVpk1).HasColumnName("MassEKMengeChangeMengeVpk1");

        // Maps to the 'MassEKMengeChangeMengeVpk2' column.
        builder.Property(x => x.EKMengeChangeMengeVpk2).HasColumnName("MassEKMengeChangeMengeVpk2");

        // Maps to the 'MassBezeichnungPlur1' column.
        builder.Property(x => x.BezeichnungPlur1).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("MassBezeichnungPlur1");

        // Maps to the 'MassBezeichnungPlur2' column.
        builder.Property(x => x.BezeichnungPlur2).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("MassBezeichnungPlur2");

        // Maps to the 'MassBezeichnungPlur3' column.
        builder.Property(x => x.BezeichnungPlur3).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("MassBezeichnungPlur3");

        // Maps to the 'MassASWCode' column.
        builder.Property(x => x.ASWCode).HasColumnType("Varchar2").HasMaxLength(10).HasColumnName("MassASWCode");

        // Maps to the 'MassXRecCode' column.
        builder.Property(x => x.XRecCode).HasColumnType("Char").HasMaxLength(5).HasColumnName("MassXRecCode");

        // MassID2 is the foreign key to another MASSEINHEITEN row, so a unit points at a second
        // unit in the same table. WithMany() with no navigation means the referenced unit has no
        // collection of units pointing at it. MassID2 is declared as Char(14), the same type and
        // length as MassID, so key values compare equal. Because the mapping gives no IsRequired,
        // a null MassID2 leaves the unit without a secondary unit.
        builder.HasOne(q => q.Masseinheiten_MassID2).WithMany().HasForeignKey(q => q.MassID2);

    }

}
