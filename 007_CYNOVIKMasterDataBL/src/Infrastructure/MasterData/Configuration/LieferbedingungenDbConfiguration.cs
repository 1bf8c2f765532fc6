/*
 * Maps the LieferbedingungenDb entity onto the LIEFERBEDINGUNGEN table for Entity Framework Core.
 * Configure gives most properties a column prefixed LiefBed, fixes types and lengths for the
 * character columns, sets the key and its generator, marks UpdateCnt for optimistic concurrency
 * and links each row to one Fraechter through FraID.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration
{
    public class LieferbedingungenDbConfiguration : IEntityTypeConfiguration<LieferbedingungenDb>
    {
        public void Configure(EntityTypeBuilder<LieferbedingungenDb> builder)
        {

            builder.ToTable(@"LIEFERBEDINGUNGEN");

            builder.HasKey(e => e.ID);

            // When an entity is added with ID still at its default value, EF asks
            // RadixNewIdValueGenerator for the key, so callers need not set the 14-character ID
            // themselves.
            builder.Property(e => e.ID)
                .HasColumnType("Char")
                .HasMaxLength(14)
                .HasColumnName("LiefBedID")
                .HasValueGenerator<RadixNewIdValueGenerator>();

            // Properties without HasColumnName, such as FirmaID here, keep their property name as
            // the column name by EF convention.
            builder.Property(e => e.FirmaID)
                .HasColumnType("Char")
                .HasMaxLength(3);

            builder.Property(e => e.Kode)
                .HasColumnType("Char")
                .HasMaxLength(6)
                .HasColumnName("LiefBedKode");

            builder.Property(e => e.TxtID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(e => e.Grundlage)
                .HasColumnName("LiefBedGrundlage");

            builder.Property(e => e.GrundlageStaffel)
                .HasColumnName("LiefBedGrundlageStaffel");

            builder.Property(e => e.Bemerkung)
                .HasColumnType("Varchar2")
                .HasMaxLength(500)
                .HasColumnName("LiefBedBemerkung");

            builder.Property(e => e.Gesperrt)
                .HasColumnName("LiefBedGesperrt");

            builder.Property(e => e.Inaktiv)
                .HasColumnName("LiefBedInAktiv");

            builder.Property(e => e.UpdateUser)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(e => e.CreateUser)
                .HasColumnType("Char")
                .HasMaxLength(14);

            // As a concurrency token, the original UpdateCnt value is added to the WHERE clause of
            // every update and delete; if no row matches, SaveChanges throws
            // DbUpdateConcurrencyException instead of overwriting the row.
            builder.Property(e => e.UpdateCnt)
                .IsConcurrencyToken();

            builder.Property(e => e.ProzentAuf)
                .HasColumnName("LiefBedProzentAuf");

            builder.Property(e => e.BisSummenFeld)
                .HasColumnName("LiefBedBisSummenFeld");

            builder.Property(e => e.SpesenGetrennt)
                .HasColumnName("LiefBedSpesenGetrennt");

            builder.Property(e => e.BetraegeInklMwSt)
                .HasColumnName("LiefBedBetraegeInklMwSt");

            builder.Property(e => e.AnzDezEinzelPreis)
                .HasColumnName("LiefBedAnzDezEinzelPreis");

            builder.Property(e => e.FraID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            // Clob lets the macro text grow past the length limits set on the Varchar2 and Char
            // columns above.
            builder.Property(e => e.MakroNachberechnung)
                .HasColumnType("Clob")
                .HasColumnName("LiefBedMakroNachberechnung");
            


            // WithMany() without an argument declares no inverse collection on the Fraechter side;
            // FraID is the foreign key, so Include(q => q.Fraechter) resolves the carrier through
            // it.
            builder.HasOne(q => q.Fraechter)
                .WithMany()
                .HasForeignKey(q => q.FraID);

        }


    }



}
