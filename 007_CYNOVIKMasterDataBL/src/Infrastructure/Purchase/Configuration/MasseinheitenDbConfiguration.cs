/*
 * Maps the MasseinheitenDb entity onto the MASSEINHEITEN table for Entity Framework Core. Most
 * properties get a column name with the "Mass" prefix, and text properties get fixed-width Char or
 * variable Varchar2 column types with length limits. The key is filled by
 * RadixNewIdValueGenerator, UpdateCnt guards updates as an optimistic concurrency token, and
 * MassID2 links a row to another row of the same table.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Purchase.Configuration;

/// <summary>
/// Represents the configuration for the MasseinheitenDb entity.
/// </summary>
public class MasseinheitenDbConfiguration : IEntityTypeConfiguration<MasseinheitenDb>
{
    /// <summary>
    /// Configures the entity of type MasseinheitenDb.
    /// </summary>
    /// <param name="builder">The builder to be used to configure the entity type.</param>
    public void Configure(EntityTypeBuilder<MasseinheitenDb> builder)
    {
        builder.ToTable($"MASSEINHEITEN");

        // The key property ID is stored in the column MassID, which is renamed in the next
        // statement.
        builder.HasKey(entity => entity.ID);

        // EF Core calls the value generator when an entity is added with ID still at its default
        // value, so callers need not assign keys; Char(14) fixes the key width that the other
        // ID-like columns repeat.
        builder.Property(entity => entity.ID)
            .HasColumnType("Char")
            .HasMaxLength(14)
            .HasColumnName("MassID")
            .HasValueGenerator<RadixNewIdValueGenerator>();

        // Without HasColumnName the column keeps the property name FIRMAID-style default, as do
        // TxtID, MassID2, UpdateCnt, CreateUser and UpdateUser.
        builder.Property(entity => entity.FirmaID)
            .HasColumnType("Char")
            .HasMaxLength(3);

        // Char pads to full width, so a three-letter code stored in Kode reads back with seven
        // trailing spaces.
        builder.Property(entity => entity.Kode)
            .HasColumnType("Char")
            .HasMaxLength(10)
            .HasColumnName("MassKode");

        // Only the name is set here, so the column type follows the provider's default for the
        // property's CLR type, as for the other rename-only properties below.
        builder.Property(entity => entity.Typ)
            .HasColumnName("MassTyp");

        builder.Property(entity => entity.Bezeichnung1)
            .HasColumnType("Varchar2")
            .HasMaxLength(50)
            .HasColumnName("MassBezeichnung1");

        builder.Property(entity => entity.Bezeichnung2)
            .HasColumnType("Varchar2")
            .HasMaxLength(50)
            .HasColumnName("MassBezeichnung2");

        builder.Property(entity => entity.Bezeichnung3)
            .HasColumnType("Varchar2")
            .HasMaxLength(50)
            .HasColumnName("MassBezeichnung3");

        builder.Property(entity => entity.TxtID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        // MassID2 has the same Char(14) shape as ID because it is the foreign key configured at
        // the end of this method.
        builder.Property(entity => entity.MassID2)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(entity => entity.Dezimalstellen)
            .HasColumnName("MassDezimalstellen");
        builder.Property(entity => entity.Gesperrt)
            .HasColumnName("MassGesperrt");
        builder.Property(entity => entity.Inaktiv)
            .HasColumnName("MassInAktiv");

        // EF Core adds the original UpdateCnt to the WHERE clause of each UPDATE and DELETE; if no
        // row matches it throws DbUpdateConcurrencyException. Nothing in this configuration
        // changes the value.
        builder.Property(entity => entity.UpdateCnt)
            .IsConcurrencyToken();

        // The user columns use the same Char(14) width as the generated IDs.
        builder.Property(entity => entity.CreateUser)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(entity => entity.UpdateUser)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(entity => entity.UNKode)
            .HasColumnType("Char")
            .HasMaxLength(3)
            .HasColumnName("MassUNKode");
        // The unit conversion flags and factors below are mapped by name only and carry no type or
        // length rules.
        builder.Property(entity => entity.UmrechnungsFaktor)
            .HasColumnName("MassUmrechnungsFaktor");
        builder.Property(entity => entity.Me2Unabhaengig)
            .HasColumnName("Massme2Unabhaengig");
        builder.Property(entity => entity.VKMengenUmrechnung)
            .HasColumnName("MassVKMengenUmrechnung");
        builder.Property(entity => entity.VKMengeVpk1ChangeMengeVpk2)
            .HasColumnName("MassVKMengeVpk1ChangeMengeVpk2");
        builder.Property(entity => entity.VKMengeVpk1ChangeMenge)
            .HasColumnName("MassVKMengeVpk1ChangeMenge");
        builder.Property(entity => entity.VKMengeVpk2ChangeMengeVpk1)
            .HasColumnName("MassVKMengeVpk2ChangeMengeVpk1");
        builder.Property(entity => entity.VKMengeVpk2ChangeMenge)
            .HasColumnName("MassVKMengeVpk2ChangeMenge");
        builder.Property(entity => entity.VKMengeChangeMengeVpk1)
            .HasColumnName("MassVKMengeChangeMengeVpk1");
        builder.Property(entity => entity.VKMengeChangeMengeVpk2)
            .HasColumnName("MassVKMengeChangeMengeVpk2");
        builder.Property(entity => entity.EKMengenUmrechnung)
            .HasColumnName("MassEKMengenUmrechnung");
        builder.Property(entity => entity.EKMengeVpk1ChangeMengeVpk2)
            .HasColumnName("MassEKMengeVpk1ChangeMengeVpk2");
        builder.Property(entity => entity.EKMengeVpk1ChangeMenge)
            .HasColumnName("MassEKMengeVpk1ChangeMenge");
        builder.Property(entity => entity.EKMengeVpk2ChangeMengeVpk1)
            .HasColumnName("MassEKMengeVpk2ChangeMengeVpk1");
        builder.Property(entity => entity.EKMengeVpk2ChangeMenge)
            .HasColumnName("MassEKMengeVpk2ChangeMenge");
        builder.Property(entity => entity.EKMengeChangeMengeVpk1)
            .HasColumnName("MassEKMengeChangeMengeVpk1");
        builder.Property(entity => entity.EKMengeChangeMengeVpk2)
            .HasColumnName("MassEKMengeChangeMengeVpk2");

        // Plural labels mirror the three singular Bezeichnung columns, each Varchar2(50).
        builder.Property(entity => entity.BezeichnungPlur1)
            .HasColumnType("Varchar2")
            .HasMaxLength(50)
            .HasColumnName("MassBezeichnungPlur1");

        builder.Property(entity => entity.BezeichnungPlur2)
            .HasColumnType("Varchar2")
            .HasMaxLength(50)
            .HasColumnName("MassBezeichnungPlur2");

        builder.Property(entity => entity.BezeichnungPlur3)
            .HasColumnType("Varchar2")
            .HasMaxLength(50)
            .HasColumnName("MassBezeichnungPlur3");

        builder.Property(entity => entity.ASWCode)
            .HasColumnType("Varchar2")
            .HasMaxLength(10)
            .HasColumnName("MassASWCode");
        // XRecCode is fixed-width Char(5), unlike the variable-length ASWCode above.
        builder.Property(entity => entity.XRecCode)
            .HasColumnType("Char")
            .HasMaxLength(5)
            .HasColumnName("MassXRecCode");

        // Self-reference: MassID2 points at another MASSEINHEITEN row; WithMany has no argument,
        // so the referenced unit gets no collection navigation back.
        builder.HasOne(q => q.Masseinheiten_MassID2)
            .WithMany()
            .HasForeignKey(q => q.MassID2);
    }
}
