/*
 * Maps the KampagnenFilterDb entity onto the KAMPAGNENFILTER table for Entity Framework Core,
 * setting column names, database types and widths for its properties. EF Core runs Configure while
 * it builds the model, and every query and save for this entity then uses these settings. Keys are
 * generated in code on insert, UpdateCnt guards against lost updates, and KmpID links each filter
 * row to a Kampagnen entity.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using JalraRo.Core.BL.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;

public class KampagnenFilterDbConfiguration : IEntityTypeConfiguration<KampagnenFilterDb>
{
    public void Configure(EntityTypeBuilder<KampagnenFilterDb> builder)
    {
        builder.ToTable("KAMPAGNENFILTER");

        // ID is the primary key, held in a Char(14) column rather than a database identity, so its
        // value must exist before the INSERT; the generator below supplies it.
        builder.HasKey(e => e.ID);

        builder.Property(e => e.ID)
            .HasColumnName("KmpFilterID")
            .HasColumnType("Char")
            .HasMaxLength(14)
            .HasValueGenerator<RadixNewIdValueGenerator>();

        // Properties without HasColumnName map to a column of the same name, so FirmaID, KmpID,
        // BenID, CreateUser and UpdateUser rely on the property names matching the table.
        builder.Property(e => e.FirmaID)
            .HasColumnType("Char")
            .HasMaxLength(3);

        builder.Property(e => e.KmpID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        // Kode is fixed-width Char(10); on a database that blank-pads CHAR, as Oracle does, a
        // 6-character code reads back with four trailing spaces.
        builder.Property(e => e.Kode)
            .HasColumnName("KmpFilterKode")
            .HasColumnType("Char")
            .HasMaxLength(10);

        builder.Property(e => e.Reihenfolge)
            .HasColumnName("KmpFilterReihenfolge");

        builder.Property(e => e.Bezeichnung1)
            .HasColumnName("KmpFilterBezeichnung1")
            .HasColumnType("Varchar2")
            .HasMaxLength(100);

        builder.Property(e => e.Bezeichnung2)
            .HasColumnName("KmpFilterBezeichnung2")
            .HasColumnType("Varchar2")
            .HasMaxLength(100);

        builder.Property(e => e.Bezeichnung3)
            .HasColumnName("KmpFilterBezeichnung3")
            .HasColumnType("Varchar2")
            .HasMaxLength(100);

        builder.Property(e => e.Tabelle)
            .HasColumnName("KmpFilterTabelle");

        builder.Property(e => e.Art)
            .HasColumnName("KmpFilterArt");

        builder.Property(e => e.Auswahl)
            .HasColumnName("KmpFilterAuswahl");

        builder.Property(e => e.Kompetenz1)
            .HasColumnName("KmpFilterKompetenz1");

        builder.Property(e => e.Kompetenz2)
            .HasColumnName("KmpFilterKompetenz2");

        builder.Property(e => e.Kompetenz3)
            .HasColumnName("KmpFilterKompetenz3");

        builder.Property(e => e.Kompetenz4)
            .HasColumnName("KmpFilterKompetenz4");

        builder.Property(e => e.Kompetenz6)
            .HasColumnName("KmpFilterKompetenz6");

        builder.Property(e => e.Kompetenz7)
            .HasColumnName("KmpFilterKompetenz7");

        builder.Property(e => e.Kompetenz8)
            .HasColumnName("KmpFilterKompetenz8");

        builder.Property(e => e.Kompetenz9)
            .HasColumnName("KmpFilterKompetenz9");

        builder.Property(e => e.Kompetenz10)
            .HasColumnName("KmpFilterKompetenz10");

        // Anweisung, AnwKontakte and AnwDokumente are Clob columns and carry no length limit here,
        // unlike Bemerkung's 4000-character Varchar2.
        builder.Property(e => e.Anweisung)
            .HasColumnName("KmpFilterAnweisung")
            .HasColumnType("Clob");

        builder.Property(e => e.Bemerkung)
            .HasColumnName("KmpFilterBemerkung")
            .HasColumnType("Varchar2")
            .HasMaxLength(4000);

        builder.Property(e => e.BenID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(e => e.StartZeit)
            .HasColumnName("KmpFilterStartZeit");

        // Kompetenz5 is configured after StartZeit instead of beside the other Kompetenz columns;
        // the mapping does not depend on the order of these calls.
        builder.Property(e => e.Kompetenz5)
            .HasColumnName("KmpFilterKompetenz5");

        builder.Property(e => e.VertrUebernehmen)
            .HasColumnName("KmpFilterVertrUebernehmen");

        builder.Property(e => e.VertrLabel)
            .HasColumnName("KmpFilterVertrLabel")
            .HasColumnType("Char")
            .HasMaxLength(10);

        builder.Property(e => e.DuplicateEMail)
            .HasColumnName("KmpFilterDuplicateEMail");

        builder.Property(e => e.DuplicateFax)
            .HasColumnName("KmpFilterDuplicateFax");

        builder.Property(e => e.EMailAdressen)
            .HasColumnName("KmpFilterEMailAdressen");

        builder.Property(e => e.FaxNummern)
            .HasColumnName("KmpFilterFaxNummern");

        builder.Property(e => e.AnwKontakte)
            .HasColumnName("KmpFilterAnwKontakte")
            .HasColumnType("Clob");

        // The UpdateCnt value read with the entity is added to the WHERE clause of UPDATE and
        // DELETE, so if another writer changed it, no row matches and SaveChanges throws
        // DbUpdateConcurrencyException; this mapping does not change the value itself.
        builder.Property(e => e.UpdateCnt)
            .IsConcurrencyToken();

        builder.Property(e => e.CreateUser)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(e => e.UpdateUser)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(e => e.DuplicateSMS)
            .HasColumnName("KmpFilterDuplicateSMS");

        builder.Property(e => e.SmsNummern)
            .HasColumnName("KmpFilterSmsNummern");

        builder.Property(e => e.KontakteMehrfach)
            .HasColumnName("KmpFilterKontakteMehrfach");

        builder.Property(e => e.AnwDokumente)
            .HasColumnName("KmpFilterAnwDokumente")
            .HasColumnType("Clob");

        // WithMany() without arguments configures no inverse collection on the Kampagnen side, so
        // the link is followed from the filter through KmpID.
        builder.HasOne(q => q.Kampagnen)
            .WithMany()
            .HasForeignKey(q => q.KmpID);
    }
}
