/*
 * Maps the VKChancenDb entity onto the VKCHANCEN table for Entity Framework Core. When EF Core
 * builds its model it calls Configure. Configure gives most properties VKChn-prefixed column names
 * and sets the widths of the 14-character key and reference columns. It also attaches a key
 * generator and a concurrency token, and declares ten foreign-key relationships whose navigation
 * exists only on this entity's side.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales.Configuration;

public class VKChancenDbConfiguration : IEntityTypeConfiguration<VKChancenDb>
{
    public void Configure(EntityTypeBuilder<VKChancenDb> builder)
    {
      builder.ToTable("VKCHANCEN");

      // The key is the single ID property; every other ...ID column below is an ordinary column,
      // not part of the key.
      builder.HasKey(x => x.ID);

      // EF Core runs RadixNewIdValueGenerator when a new entity is added while ID still holds its
      // default value, so callers need not set the key; an ID set beforehand is kept.
      builder.Property(x => x.ID).HasColumnName("VKChnID")
      .HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
      // Properties without HasColumnName, such as FirmaID, map to a column of the same name by
      // convention.
      builder.Property(x => x.FirmaID).HasColumnType("Char").HasMaxLength(3);
      builder.Property(x => x.VKChnRegID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(x => x.KJahr).HasColumnName("VKChnKJahr").HasColumnType("Char").HasMaxLength(8);
      // No column type is given for Nummer, Volumen, the flags or the dates, so the provider
      // derives it from each property's CLR type.
      builder.Property(x => x.Nummer).HasColumnName("VKChnNummer");
      builder.Property(x => x.NummerZusatz).HasColumnName("VKChnNummerZusatz").HasColumnType("Char").HasMaxLength(1);
      builder.Property(x => x.Bezeichnung1).HasColumnName("VKChnBezeichnung1").HasColumnType("Varchar2").HasMaxLength(100);
      builder.Property(x => x.Bezeichnung2).HasColumnName("VKChnBezeichnung2").HasColumnType("Varchar2").HasMaxLength(100);
      builder.Property(x => x.Bezeichnung3).HasColumnName("VKChnBezeichnung3").HasColumnType("Varchar2").HasMaxLength(100);
      builder.Property(x => x.VKChnStatusID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(x => x.Volumen).HasColumnName("VKChnVolumen");
      builder.Property(x => x.Bemerkung).HasColumnName("VKChnBemerkung").HasColumnType("Varchar2").HasMaxLength(4000);
      builder.Property(x => x.DatumErstellung).HasColumnName("VKChnDatumErstellung");
      builder.Property(x => x.MitArbID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(x => x.VertrID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(x => x.ProvisionsListe).HasColumnName("VKChnProvisionsListe");
      builder.Property(x => x.HauptProvUeberschreiben).HasColumnName("VKChnHauptProvUeberschreiben");
      // KunKontaktID, KorrAdrID, KorrAdrKontaktID, PreisListeKlaID, PreisSchlID and
      // PreisSchlIDMontage get no HasOne call in this method, unlike KunID and KzusAdrID.
      builder.Property(x => x.KunID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(x => x.KzusAdrID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(x => x.KunKontaktID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(x => x.KorrAdrID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(x => x.KorrAdrKontaktID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(x => x.WaehrID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(x => x.PreisListeKlaID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(x => x.PreisSchlID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(x => x.PreisSchlIDMontage).HasColumnType("Char").HasMaxLength(14);
      builder.Property(x => x.MwStID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(x => x.KursDivi).HasColumnName("VKChnKursDivi");
      builder.Property(x => x.KursMulti).HasColumnName("VKChnKursMulti");
      builder.Property(x => x.HauptWaehrID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(x => x.Erledigt).HasColumnName("VKChnErledigt");
      builder.Property(x => x.CIG).HasColumnName("VKChnCIG").HasColumnType("Varchar2").HasMaxLength(20);
      builder.Property(x => x.CUP).HasColumnName("VKChnCUP").HasColumnType("Varchar2").HasMaxLength(20);
      builder.Property(x => x.Inaktiv).HasColumnName("VKChnInAktiv");
      builder.Property(x => x.Reihenfolge).HasColumnName("VKChnReihenfolge");
      builder.Property(x => x.CreateUser).HasColumnType("Char").HasMaxLength(14);
      // UpdateCnt's original value is added to the WHERE clause of updates and deletes; if another
      // writer changed the row, nothing matches and SaveChanges throws
      // DbUpdateConcurrencyException.
      builder.Property(x => x.UpdateCnt).IsConcurrencyToken();
      builder.Property(x => x.UpdateUser).HasColumnType("Char").HasMaxLength(14);
      builder.Property(x => x.AbschlussWahrsch).HasColumnName("VKChnAbschlussWahrsch");
      builder.Property(x => x.MitarbIDSachbearbeiter).HasColumnType("Char").HasMaxLength(14);
      builder.Property(x => x.GeplanterAbschluss).HasColumnName("VKChnGeplanterAbschluss"); // geplanter Abschluss
 

      // WithMany() without an argument leaves the principal type with no collection pointing back
      // here, and HasForeignKey binds the relationship to the existing column rather than to a
      // shadow key property.
      builder.HasOne(q => q.Register_VKChnRegID)
        .WithMany()
        .HasForeignKey(q => q.VKChnRegID);

      builder.HasOne(q => q.VKChancenStati)
        .WithMany()
        .HasForeignKey(q => q.VKChnStatusID);

      builder.HasOne(q => q.Mitarbeiter)
        .WithMany()
        .HasForeignKey(q => q.MitArbID);

      builder.HasOne(q => q.Vertreter)
        .WithMany()
        .HasForeignKey(q => q.VertrID);

      builder.HasOne(q => q.Kunden)
        .WithMany()
        .HasForeignKey(q => q.KunID);

      builder.HasOne(q => q.KundenZusatzAdressen)
        .WithMany()
        .HasForeignKey(q => q.KzusAdrID);

      // Each relationship names its own navigation and foreign key, so WaehrID and HauptWaehrID
      // stay two distinct relationships rather than being merged, as do MitArbID and
      // MitarbIDSachbearbeiter.
      builder.HasOne(q => q.Waehrungen)
        .WithMany()
        .HasForeignKey(q => q.WaehrID);

      builder.HasOne(q => q.MwStKodes)
        .WithMany()
        .HasForeignKey(q => q.MwStID);

      builder.HasOne(q => q.Waehrungen_HauptWaehrID)
        .WithMany()
        .HasForeignKey(q => q.HauptWaehrID);

      builder.HasOne(q => q.Mitarbeiter_MitarbIDSachbearbeiter)
        .WithMany()
        .HasForeignKey(q => q.MitarbIDSachbearbeiter);
    }
}
