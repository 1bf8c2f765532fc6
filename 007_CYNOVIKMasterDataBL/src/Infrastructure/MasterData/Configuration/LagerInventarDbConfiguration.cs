/*
 * Maps the LagerInventarDb entity onto the LAGERINVENTAR table for Entity Framework Core, which
 * calls Configure while building its model. Each property call sets a column name, database type
 * or length, and most columns get a LagerInv prefix while the rest keep their property names.
 * Three many-to-one relationships link an inventory record to a depot and to a plus and a minus
 * template.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration
{
    public class LagerInventarDbConfiguration : IEntityTypeConfiguration<LagerInventarDb>
    {
        public void Configure(EntityTypeBuilder<LagerInventarDb> builder)
        {
            builder.ToTable("LAGERINVENTAR");

            builder.HasKey(e => e.ID);
            // When an entity is added without a key, RadixNewIdValueGenerator fills it; the key is
            // stored as a fixed 14-character column, the same width used below for DepotID, the
            // user columns and both template keys.
            builder.Property(e => e.ID).HasValueGenerator<RadixNewIdValueGenerator>()
                                       .HasColumnType("Char").HasMaxLength(14)
                                       .HasColumnName("LagerInvID");
            builder.Property(e => e.FirmaID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(e => e.Kode).HasColumnType("Char").HasMaxLength(10)
                                       .HasColumnName("LagerInvKode");
            // Varchar2 and Clob are Oracle column types, so this mapping targets an Oracle
            // database.
            builder.Property(e => e.Bezeichnung1).HasColumnType("Varchar2").HasMaxLength(50)
                                       .HasColumnName("LagerInvBezeichnung1");
            builder.Property(e => e.Bezeichnung2).HasColumnType("Varchar2").HasMaxLength(50)
                                       .HasColumnName("LagerInvBezeichnung2");
            builder.Property(e => e.Bezeichnung3).HasColumnType("Varchar2").HasMaxLength(50)
                                       .HasColumnName("LagerInvBezeichnung3");
            builder.Property(e => e.DepotID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(e => e.DatumVon).HasColumnName("LagerInvDatumVon");
            builder.Property(e => e.DatumBis).HasColumnName("LagerInvDatumBis");
            builder.Property(e => e.BuchungsDatum).HasColumnName("LagerInvBuchungsDatum");
            builder.Property(e => e.BestandNeuBerechnen).HasColumnName("LagerInvBestandNeuBerechnen");
            builder.Property(e => e.Bemerkung).HasColumnType("Varchar2").HasMaxLength(500)
                                       .HasColumnName("LagerInvBemerkung");
            // As a concurrency token, the original UpdateCnt value is added to the WHERE clause of
            // updates and deletes, and EF Core throws DbUpdateConcurrencyException when no row
            // matches, for example after another session saved first.
            builder.Property(e => e.UpdateCnt).IsConcurrencyToken();
            builder.Property(e => e.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(e => e.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(e => e.LagerInvPlusLagerSchabID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(e => e.LagerInvMinusLagerSchabID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(e => e.CheckMehrfachEingabe).HasColumnName("LagerInvCheckMehrfachEingabe");
            builder.Property(e => e.Erledigt).HasColumnName("LagerInvErledigt");
            builder.Property(e => e.Mengeneingabe).HasColumnName("LagerInvMengeneingabe");
            builder.Property(e => e.BarcodeVpk1).HasColumnName("LagerInvBarcodeVpk1");
            builder.Property(e => e.Art).HasColumnName("LagerInvArt");
            builder.Property(e => e.ArtLagerSumBerechnen).HasColumnName("LagerInvArtLagerSumBerechnen");
            builder.Property(e => e.LagerBewegungen).HasColumnName("LagerInvLagerBewegungen");
            // Both filter columns are Clob with no HasMaxLength, so they can hold text longer than
            // the 500-character Bemerkung.
            builder.Property(e => e.ArtIDFilter).HasColumnType("Clob");
            builder.Property(e => e.StplIDFilter).HasColumnType("Clob");
            builder.Property(e => e.Sn0BestBewArt).HasColumnName("LagerInvSn0BestBewArt");
            // WithMany() without an argument declares the link with no collection on the other
            // entity.
            builder.HasOne<DepotsDb>(q => q.Depots)
                                       .WithMany()
                                       .HasForeignKey(q => q.DepotID);
            // Naming each foreign key explicitly ties the plus navigation to
            // LagerInvPlusLagerSchabID and the minus navigation to LagerInvMinusLagerSchabID, so
            // the two template links do not share a column.
            builder.HasOne(q => q.LagerSchablonen_LagerInvPlusLagerSchabID)
                                       .WithMany()
                                       .HasForeignKey(q => q.LagerInvPlusLagerSchabID);
            builder.HasOne(q => q.LagerSchablonen_LagerInvMinusLagerSchabID)
                                       .WithMany()
                                       .HasForeignKey(q => q.LagerInvMinusLagerSchabID);
        }
    }
}
