/*
 * Maps the MasseinheitenDb entity onto the MASSEINHEITEN table for Entity Framework Core.
 * Configure gives most properties a column name prefixed Mass, fixes types and lengths for the
 * character columns, sets the generated key and the UpdateCnt concurrency token, and ties each row
 * through MassID2 to another row of the same table. The many VK and EK properties are only
 * renamed, so their column types follow EF's defaults for each property type.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration
{
    public class MasseinheitenDbConfiguration : IEntityTypeConfiguration<MasseinheitenDb>
    {
        public void Configure(EntityTypeBuilder<MasseinheitenDb> builder)
        {

            builder.ToTable(@"MASSEINHEITEN");

            builder.HasKey(e => e.ID);

            // When an entity is added with ID still at its default value, RadixNewIdValueGenerator
            // supplies the 14-character key stored in MassID.
            builder.Property(e => e.ID)
                .HasColumnType("Char")
                .HasMaxLength(14)
                .HasColumnName("MassID")
                .HasValueGenerator<RadixNewIdValueGenerator>();

            // Properties without HasColumnName, such as FirmaID, keep their property name as the
            // column name by EF convention.
            builder.Property(e => e.FirmaID)
                .HasColumnType("Char")
                .HasMaxLength(3);

            builder.Property(e => e.Kode)
                .HasColumnType("Char")
                .HasMaxLength(10)
                .HasColumnName("MassKode");

            builder.Property(e => e.Typ)
                .HasColumnName("MassTyp");

            // Bezeichnung1 to 3 are three separate columns of up to 50 characters each, not one
            // list; BezeichnungPlur1 to 3 further down repeat the same layout.
            builder.Property(e => e.Bezeichnung1)
                .HasColumnType("Varchar2")
                .HasMaxLength(50)
                .HasColumnName("MassBezeichnung1");

            builder.Property(e => e.Bezeichnung2)
                .HasColumnType("Varchar2")
                .HasMaxLength(50)
                .HasColumnName("MassBezeichnung2");

            builder.Property(e => e.Bezeichnung3)
                .HasColumnType("Varchar2")
                .HasMaxLength(50)
                .HasColumnName("MassBezeichnung3");

            builder.Property(e => e.TxtID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            // MassID2 has the same Char(14) shape as the key column MassID because it holds
            // another row's key; the relationship at the end of Configure uses it as the foreign
            // key.
            builder.Property(e => e.MassID2)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(e => e.Dezimalstellen)
                .HasColumnName("MassDezimalstellen");

            builder.Property(e => e.Gesperrt)
                .HasColumnName("MassGesperrt");

            builder.Property(e => e.Inaktiv)
                .HasColumnName("MassInAktiv");

            // The original UpdateCnt value goes into the WHERE clause of updates and deletes, so a
            // row changed meanwhile makes SaveChanges throw DbUpdateConcurrencyException.
            builder.Property(e => e.UpdateCnt)
                .IsConcurrencyToken();

            builder.Property(e => e.CreateUser)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(e => e.UpdateUser)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(e => e.UNKode)
                .HasColumnType("Char")
                .HasMaxLength(3)
                .HasColumnName("MassUNKode");

            builder.Property(e => e.UmrechnungsFaktor)
                .HasColumnName("MassUmrechnungsFaktor");

            // The column name is given as Massme2Unabhaengig, so the mapping uses that exact
            // spelling rather than one derived from the property name.
            builder.Property(e => e.Me2Unabhaengig)
                .HasColumnName("Massme2Unabhaengig");

            // From here down to EKMengeChangeMengeVpk2 each property only gets a column name, its
            // property name with a Mass prefix; type and size come from EF's defaults for the
            // property type.
            builder.Property(e => e.VKMengenUmrechnung)
                .HasColumnName("MassVKMengenUmrechnung");

            builder.Property(e => e.VKMengeVpk1ChangeMengeVpk2)
                .HasColumnName("MassVKMengeVpk1ChangeMengeVpk2");

            builder.Property(e => e.VKMengeVpk1ChangeMenge)
                .HasColumnName("MassVKMengeVpk1ChangeMenge");

            builder.Property(e => e.VKMengeVpk2ChangeMengeVpk1)
                .HasColumnName("MassVKMengeVpk2ChangeMengeVpk1");

            builder.Property(e => e.VKMengeVpk2ChangeMenge)
                .HasColumnName("MassVKMengeVpk2ChangeMenge");

            builder.Property(e => e.VKMengeChangeMengeVpk1)
                .HasColumnName("MassVKMengeChangeMengeVpk1");

            builder.Property(e => e.VKMengeChangeMengeVpk2)
                .HasColumnName("MassVKMengeChangeMengeVpk2");

            builder.Property(e => e.EKMengenUmrechnung)
                .HasColumnName("MassEKMengenUmrechnung");

            builder.Property(e => e.EKMengeVpk1ChangeMengeVpk2)
                .HasColumnName("MassEKMengeVpk1ChangeMengeVpk2");

            builder.Property(e => e.EKMengeVpk1ChangeMenge)
                .HasColumnName("MassEKMengeVpk1ChangeMenge");

            builder.Property(e => e.EKMengeVpk2ChangeMengeVpk1)
                .HasColumnName("MassEKMengeVpk2ChangeMengeVpk1");

            builder.Property(e => e.EKMengeVpk2ChangeMenge)
                .HasColumnName("MassEKMengeVpk2ChangeMenge");

            builder.Property(e => e.EKMengeChangeMengeVpk1)
                .HasColumnName("MassEKMengeChangeMengeVpk1");

            builder.Property(e => e.EKMengeChangeMengeVpk2)
                .HasColumnName("MassEKMengeChangeMengeVpk2");

            builder.Property(e => e.BezeichnungPlur1)
                .HasColumnType("Varchar2")
                .HasMaxLength(50)
                .HasColumnName("MassBezeichnungPlur1");

            builder.Property(e => e.BezeichnungPlur2)
                .HasColumnType("Varchar2")
                .HasMaxLength(50)
                .HasColumnName("MassBezeichnungPlur2");

            builder.Property(e => e.BezeichnungPlur3)
                .HasColumnType("Varchar2")
                .HasMaxLength(50)
                .HasColumnName("MassBezeichnungPlur3");

            builder.Property(e => e.ASWCode)
                .HasColumnType("Varchar2")
                .HasMaxLength(10)
                .HasColumnName("MassASWCode");

            builder.Property(e => e.XRecCode)
                .HasColumnType("Char")
                .HasMaxLength(5)
                .HasColumnName("MassXRecCode");


            // A self-reference: each unit can point through MassID2 to one other MASSEINHEITEN
            // row, and WithMany() without an argument means the target row exposes no collection
            // of the units pointing to it.
            builder.HasOne(q => q.Masseinheiten_MassID2)
                .WithMany()
                .HasForeignKey(q => q.MassID2);

        }


    }



}
