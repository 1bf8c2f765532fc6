/*
 * Maps the MasseinheitenDb entity onto the MASSEINHEITEN table for Entity Framework Core, binding
 * properties to columns mostly prefixed with Mass, with a provider type and length where needed.
 * Configure runs as the context's model is built and sets a generated key, a concurrency token and
 * one foreign key from MassID2 to the entity behind Masseinheiten_MassID2. EF uses this mapping to
 * build the SQL for queries and saves.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.Configuration
{
    public class MasseinheitenDbConfiguration : IEntityTypeConfiguration<MasseinheitenDb>
    {
        public void Configure(EntityTypeBuilder<MasseinheitenDb> builder)
        {
            builder.ToTable("MASSEINHEITEN");
            // One member in the anonymous type, so MassID alone is the primary key.
            builder.HasKey(q => new {q.ID});
            // RadixNewIdValueGenerator supplies MassID when an entity is added with the key at its
            // default value; the value must fit the 14-character Char column.
            builder.Property(q => q.ID)
                .HasColumnName("MassID")
                .HasColumnType("Char")
                .HasMaxLength(14)
                .HasValueGenerator<RadixNewIdValueGenerator>();
            // Without HasColumnName the column takes the property's name, as for TxtID, MassID2,
            // CreateUser and UpdateUser.
            builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(q => q.Kode)
                .HasColumnName("MassKode")
                .HasColumnType("Char")
                .HasMaxLength(10);
            // Only a column name is set, so the provider chooses the column type from the
            // property's CLR type; Dezimalstellen, Gesperrt, Inaktiv and UmrechnungsFaktor work
            // the same way.
            builder.Property(q => q.Typ)
                .HasColumnName("MassTyp");
            builder.Property(q => q.Bezeichnung1)
                .HasColumnName("MassBezeichnung1")
                .HasColumnType("Varchar2")
                .HasMaxLength(50);
            builder.Property(q => q.Bezeichnung2)
                .HasColumnName("MassBezeichnung2")
                .HasColumnType("Varchar2")
                .HasMaxLength(50);
            builder.Property(q => q.Bezeichnung3)
                .HasColumnName("MassBezeichnung3")
                .HasColumnType("Varchar2")
                .HasMaxLength(50);
            builder.Property(q => q.TxtID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.MassID2).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.Dezimalstellen)
                .HasColumnName("MassDezimalstellen");
            builder.Property(q => q.Gesperrt)
                .HasColumnName("MassGesperrt");
            // The column is spelled MassInAktiv with a capital A, unlike the property, and this
            // spelling must match the column as the database names it.
            builder.Property(q => q.Inaktiv)
                .HasColumnName("MassInAktiv");
            // UpdateCnt is checked in the WHERE clause of UPDATE and DELETE; if the row changed
            // since it was read, nothing matches and SaveChanges throws
            // DbUpdateConcurrencyException.
            builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
            builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.UNKode)
                .HasColumnName("MassUNKode")
                .HasColumnType("Char")
                .HasMaxLength(3);
            builder.Property(q => q.UmrechnungsFaktor)
                .HasColumnName("MassUmrechnungsFaktor");
            // The column starts with Massme2 in lower case while the property reads Me2; renaming
            // the property leaves the column name unchanged.
            builder.Property(q => q.Me2Unabhaengig)
                .HasColumnName("Massme2Unabhaengig");
            // The fourteen VK and EK properties from here on each map to Mass plus the property
            // name, with the column type left to the provider.
            builder.Property(q => q.VKMengenUmrechnung)
                .HasColumnName("MassVKMengenUmrechnung");
            builder.Property(q => q.VKMengeVpk1ChangeMengeVpk2)
                .HasColumnName("MassVKMengeVpk1ChangeMengeVpk2");
            builder.Property(q => q.VKMengeVpk1ChangeMenge)
                .HasColumnName("MassVKMengeVpk1ChangeMenge");
            builder.Property(q => q.VKMengeVpk2ChangeMengeVpk1)
                .HasColumnName("MassVKMengeVpk2ChangeMengeVpk1");
            builder.Property(q => q.VKMengeVpk2ChangeMenge)
                .HasColumnName("MassVKMengeVpk2ChangeMenge");
            builder.Property(q => q.VKMengeChangeMengeVpk1)
                .HasColumnName("MassVKMengeChangeMengeVpk1");
            builder.Property(q => q.VKMengeChangeMengeVpk2)
                .HasColumnName("MassVKMengeChangeMengeVpk2");
            builder.Property(q => q.EKMengenUmrechnung)
                .HasColumnName("MassEKMengenUmrechnung");
            builder.Property(q => q.EKMengeVpk1ChangeMengeVpk2)
                .HasColumnName("MassEKMengeVpk1ChangeMengeVpk2");
            builder.Property(q => q.EKMengeVpk1ChangeMenge)
                .HasColumnName("MassEKMengeVpk1ChangeMenge");
            builder.Property(q => q.EKMengeVpk2ChangeMengeVpk1)
                .HasColumnName("MassEKMengeVpk2ChangeMengeVpk1");
            builder.Property(q => q.EKMengeVpk2ChangeMenge)
                .HasColumnName("MassEKMengeVpk2ChangeMenge");
            builder.Property(q => q.EKMengeChangeMengeVpk1)
                .HasColumnName("MassEKMengeChangeMengeVpk1");
            builder.Property(q => q.EKMengeChangeMengeVpk2)
                .HasColumnName("MassEKMengeChangeMengeVpk2");
            builder.Property(q => q.BezeichnungPlur1)
                .HasColumnName("MassBezeichnungPlur1")
                .HasColumnType("Varchar2")
                .HasMaxLength(50);
            builder.Property(q => q.BezeichnungPlur2)
                .HasColumnName("MassBezeichnungPlur2")
                .HasColumnType("Varchar2")
                .HasMaxLength(50);
            builder.Property(q => q.BezeichnungPlur3)
                .HasColumnName("MassBezeichnungPlur3")
                .HasColumnType("Varchar2")
                .HasMaxLength(50);
            builder.Property(q => q.ASWCode)
                .HasColumnName("MassASWCode")
                .HasColumnType("Varchar2")
                .HasMaxLength(10);
            builder.Property(q => q.XRecCode)
                .HasColumnName("MassXRecCode")
                .HasColumnType("Char")
                .HasMaxLength(5);

            // MassID2 is the foreign key for the Masseinheiten_MassID2 reference; WithMany()
            // without an argument means the related entity has no collection pointing back, so
            // only this side can navigate the link.
            builder.HasOne(q => q.Masseinheiten_MassID2)
                .WithMany()
                .HasForeignKey(q => q.MassID2);
        }
    }
}
