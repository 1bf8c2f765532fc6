/*
 * Maps the campaign entity onto the KAMPAGNEN table for Entity Framework Core, with a generated
 * 14-character key in column KmpID, typed and sized columns, an optimistic concurrency token on
 * UpdateCnt, and five many-to-one links. The campaign-address mapping refers to this key through
 * its own KmpID foreign key.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration
{
    public class KampagnenDbConfiguration : IEntityTypeConfiguration<KampagnenDb>
    {
        public void Configure(EntityTypeBuilder<KampagnenDb> builder)
        {
            builder.ToTable("KAMPAGNEN");

            //Primarykeys
            builder.HasKey(q => new { q.ID });

            // As in the campaign-address mapping, the generator fills the key when a new entity
            // with no ID is added, and the column name equals the foreign key column name used by
            // KAMPAGNENADRESSEN.
            builder.Property(q => q.ID).HasColumnName("KmpID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
            builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(q => q.RegID).HasColumnType("Char").HasMaxLength(14);
            // KJahr is a fixed-width Char of eight characters, narrower than the 14-character ID
            // columns.
            builder.Property(q => q.KJahr).HasColumnName("KmpKJahr").HasColumnType("Char").HasMaxLength(8);
            builder.Property(q => q.Nummer).HasColumnName("KmpNummer");
            builder.Property(q => q.Bezeichnung1).HasColumnName("KmpBezeichnung1").HasColumnType("Varchar2").HasMaxLength(100);
            builder.Property(q => q.Bezeichnung2).HasColumnName("KmpBezeichnung2").HasColumnType("Varchar2").HasMaxLength(100);
            builder.Property(q => q.Bezeichnung3).HasColumnName("KmpBezeichnung3").HasColumnType("Varchar2").HasMaxLength(100);
            builder.Property(q => q.Startdatum).HasColumnName("KmpStartdatum");
            builder.Property(q => q.Endedatum).HasColumnName("KmpEndedatum");
            builder.Property(q => q.MitArbID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.VertrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.DokZustandID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.Erledigt).HasColumnName("KmpErledigt");
            builder.Property(q => q.Bemerkung).HasColumnName("KmpBemerkung").HasColumnType("Varchar2").HasMaxLength(500);
            // As with the campaign addresses, a stale UpdateCnt makes SaveChanges fail with a
            // concurrency exception rather than overwrite another change.
            builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
            builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.KmpFBID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.PrjID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.TxtID).HasColumnType("Char").HasMaxLength(14);

            //AssociationNavigations

            builder.HasOne<RegisterDb>(q => q.Register).WithMany().HasForeignKey(q => q.RegID);
            builder.HasOne<MitarbeiterDb>(q => q.Mitarbeiter).WithMany().HasForeignKey(q => q.MitArbID);
            builder.HasOne<VertreterDb>(q => q.Vertreter).WithMany().HasForeignKey(q => q.VertrID);
            builder.HasOne<DokumenteZustaendeDb>(q => q.DokumenteZustaende).WithMany().HasForeignKey(q => q.DokZustandID);
            // KmpFBID and TxtID get no link here, so they remain plain columns, and none of the
            // configured links has an inverse collection.
            builder.HasOne<ProjekteDb>(q => q.Projekte).WithMany().HasForeignKey(q => q.PrjID);
        }
    }
}
