/*
 * Maps the MasseinheitenDb entity onto the MASSEINHEITEN table for Entity Framework Core.
 * Configure sets a single-column key filled by a value generator, renames most properties to
 * columns with a Mass prefix, and fixes string column types and lengths. It also marks a
 * concurrency token and adds a reference from each row to another row of the same table. EF Core
 * runs Configure while it builds the model, so these settings apply to every query and save made
 * through that model, not per call.
 */
#region Usings

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

using DBO = CYNOVIK.MasterData.BL.Infrastructure.Article;

#endregion

namespace CYNOVIK.MasterData.BL.Infrastructure.Article.Configuration
{
    /// <summary>
    /// Holds no state; the model builder only calls Configure with the builder for MasseinheitenDb.
    /// </summary>
    public class MasseinheitenDbConfiguration
        : IEntityTypeConfiguration<DBO.MasseinheitenDb>
    {
        public void Configure(EntityTypeBuilder<DBO.MasseinheitenDb> builder)
        {
            builder.ToTable("MASSEINHEITEN");
            // The key is an anonymous type with the single member ID, so it is a one-column key.
            // The ID is a fixed-width Char(14) column named MassID, filled by the Radix value
            // generator when a new entity is added.
            builder.HasKey(l => new { l.ID });
            // Radix Database-Mapping
            builder.Property(x => x.ID)
                .HasColumnType("Char")
                .HasMaxLength(14)
                .HasColumnName("MassID")
                .HasValueGenerator<JalraRo.Core.BL.EntityFrameworkCore.RadixNewIdValueGenerator>();
            // FirmaID has no HasColumnName, so by EF Core convention its column keeps the property
            // name; Char(3) makes it fixed width.
            builder.Property(x => x.FirmaID)
                .HasColumnType("Char")
                .HasMaxLength(3);
            builder.Property(x => x.Kode)
                .HasColumnType("Char")
                .HasMaxLength(10)
                .HasColumnName("MassKode");
            // For Typ and the other properties given only a column name, the database type comes
            // from the CLR property type by convention.
            builder.Property(x => x.Typ)
                .HasColumnName("MassTyp");
            builder.Property(x => x.Bezeichnung1)
                .HasColumnType("Varchar2")
                .HasMaxLength(50)
                .HasColumnName("MassBezeichnung1");
            builder.Property(x => x.Bezeichnung2)
                .HasColumnType("Varchar2")
                .HasMaxLength(50)
                .HasColumnName("MassBezeichnung2");
            builder.Property(x => x.Bezeichnung3)
                .HasColumnType("Varchar2")
                .HasMaxLength(50)
                .HasColumnName("MassBezeichnung3");
            builder.Property(x => x.TxtID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            // MassID2 has the same Char(14) shape as the key because the self-reference at the end
            // uses it to hold the ID of another unit row.
            builder.Property(x => x.MassID2)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(x => x.Dezimalstellen)
                .HasColumnName("MassDezimalstellen");
            builder.Property(x => x.Gesperrt)
                .HasColumnName("MassGesperrt");
            builder.Property(x => x.Inaktiv)
                .HasColumnName("MassInAktiv");

            // EF Core puts the original UpdateCnt value into the WHERE clause of each UPDATE and
            // DELETE. If no row matches, it throws DbUpdateConcurrencyException instead of
            // overwriting a row that changed since it was read. This mapping does not set the
            // value.
            builder.Property(l => l.UpdateCnt)
                .IsConcurrencyToken();
            // CreateUser and UpdateUser use the same Char(14) width as the IDs.
            builder.Property(x => x.CreateUser)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(x => x.UpdateUser)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(x => x.UNKode)
                .HasColumnType("Char")
                .HasMaxLength(3)
                .HasColumnName("MassUNKode");
            builder.Property(x => x.UmrechnungsFaktor)
                .HasColumnName("MassUmrechnungsFaktor");
            builder.Property(x => x.Me2Unabhaengig)
                .HasColumnName("Massme2Unabhaengig");
            // The VK group here and the EK group below each map seven columns that differ only in
            // the VK or EK part of the name, so a new column for one group has to be added to the
            // other by hand.
            builder.Property(x => x.VKMengenUmrechnung)
                .HasColumnName("MassVKMengenUmrechnung");
            builder.Property(x => x.VKMengeVpk1ChangeMengeVpk2)
                .HasColumnName("MassVKMengeVpk1ChangeMengeVpk2");
            builder.Property(x => x.VKMengeVpk1ChangeMenge)
                .HasColumnName("MassVKMengeVpk1ChangeMenge");
            builder.Property(x => x.VKMengeVpk2ChangeMengeVpk1)
                .HasColumnName("MassVKMengeVpk2ChangeMengeVpk1");
            builder.Property(x => x.VKMengeVpk2ChangeMenge)
                .HasColumnName("MassVKMengeVpk2ChangeMenge");
            builder.Property(x => x.VKMengeChangeMengeVpk1)
                .HasColumnName("MassVKMengeChangeMengeVpk1");
            builder.Property(x => x.VKMengeChangeMengeVpk2)
                .HasColumnName("MassVKMengeChangeMengeVpk2");
            builder.Property(x => x.EKMengenUmrechnung)
                .HasColumnName("MassEKMengenUmrechnung");
            builder.Property(x => x.EKMengeVpk1ChangeMengeVpk2)
                .HasColumnName("MassEKMengeVpk1ChangeMengeVpk2");
            builder.Property(x => x.EKMengeVpk1ChangeMenge)
                .HasColumnName("MassEKMengeVpk1ChangeMenge");
            builder.Property(x => x.EKMengeVpk2ChangeMengeVpk1)
                .HasColumnName("MassEKMengeVpk2ChangeMengeVpk1");
            builder.Property(x => x.EKMengeVpk2ChangeMenge)
                .HasColumnName("MassEKMengeVpk2ChangeMenge");
            builder.Property(x => x.EKMengeChangeMengeVpk1)
                .HasColumnName("MassEKMengeChangeMengeVpk1");
            builder.Property(x => x.EKMengeChangeMengeVpk2)
                .HasColumnName("MassEKMengeChangeMengeVpk2");
            // The plural labels keep the same 50-character Varchar2 limit as Bezeichnung1 to
            // Bezeichnung3.
            builder.Property(x => x.BezeichnungPlur1)
                .HasColumnType("Varchar2")
                .HasMaxLength(50)
                .HasColumnName("MassBezeichnungPlur1");
            builder.Property(x => x.BezeichnungPlur2)
                .HasColumnType("Varchar2")
                .HasMaxLength(50)
                .HasColumnName("MassBezeichnungPlur2");
            builder.Property(x => x.BezeichnungPlur3)
                .HasColumnType("Varchar2")
                .HasMaxLength(50)
                .HasColumnName("MassBezeichnungPlur3");
            builder.Property(x => x.ASWCode)
                .HasColumnType("Varchar2")
                .HasMaxLength(10)
                .HasColumnName("MassASWCode");
            builder.Property(x => x.XRecCode)
                .HasColumnType("Char")
                .HasMaxLength(5)
                .HasColumnName("MassXRecCode");

            
            // Navigation Masseinheiten_MassID2 follows MassID2 to another MASSEINHEITEN row.
            // WithMany with a null name declares no collection on the target side, so a unit
            // cannot list the units that point to it.
            builder.HasOne<DBO.MasseinheitenDb>(q => q.Masseinheiten_MassID2)
                .WithMany((string)null)
                .HasForeignKey(q => q.MassID2)
                ;

        }
    }
}
