/*
 * Maps VKTransportgruendeDb onto the VKTRANSPORTGRUENDE table. It sets a generated Char(14) key in
 * column VKTransportID, code, flag and remark columns, a set of Char(14) references and an
 * UpdateCnt concurrency token. Five of those references get many-to-one links to template, account
 * and cost-level entities. TxtID, DepotID and GegenDepotID stay plain columns in this mapping. As
 * in the other sales configurations, EF Core runs Configure once while building the model.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales.Configuration;

public class VKTransportgruendeDbConfiguration : IEntityTypeConfiguration<VKTransportgruendeDb> {
    public void Configure(EntityTypeBuilder<VKTransportgruendeDb> builder) {
        builder
            .ToTable("VKTRANSPORTGRUENDE"); // TABELLE
        builder.HasKey(new string[] {
            "ID"
        });
        // With ID left at its default when the entity is added, RadixNewIdValueGenerator supplies
        // the key value stored in VKTransportID.
        builder
            .Property("ID")
            .HasColumnType("Char")
            .HasColumnName("VKTransportID")
            .HasMaxLength(14)
            .HasValueGenerator<RadixNewIdValueGenerator>();
        builder
            .Property("FirmaID")
            .HasColumnType("Char")
            .HasMaxLength(3);
        builder
            .Property("Kode")
            .HasColumnType("Char")
            .HasColumnName("VKTransportKode")
            .HasMaxLength(6);
        builder
            .Property("TxtID")
            .HasColumnType("Char")
            .HasMaxLength(14);
        // Name-only mappings like this one leave the column type to the provider's default for the
        // property's CLR type and only rename the column.
        builder
            .Property("Rechnung")
            .HasColumnName("VKTransportRechnung");
        builder
            .Property("LagerSchabID")
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder
            .Property("Gesperrt")
            .HasColumnName("VKTransportGesperrt");
        builder
            .Property("Inaktiv")
            .HasColumnName("VKTransportInAktiv");
        builder
            .Property("UpdateUser")
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder
            .Property("CreateUser")
            .HasColumnType("Char")
            .HasMaxLength(14);
        // The original UpdateCnt becomes part of the WHERE clause for updates and deletes, so
        // saving a stale entity raises DbUpdateConcurrencyException rather than overwriting a
        // newer row.
        builder
            .Property("UpdateCnt")
            .IsConcurrencyToken();
        // Bemerkung is variable-width Varchar2(500), so unlike the fixed-width Char code and ID
        // columns it is not padded to its full length.
        builder
            .Property("Bemerkung")
            .HasColumnType("Varchar2")
            .HasColumnName("VKTransportBemerkung")
            .HasMaxLength(500);
        builder
            .Property("NullPreisWarnung")
            .HasColumnName("VKTransportNullPreisWarnung");
        builder
            .Property("DepotID")
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder
            .Property("GegenDepotID")
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder
            .Property("LfsFakSchabID")
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder
            .Property("Vorgang")
            .HasColumnName("VKTransportVorgang");
        builder
            .Property("Dreieck")
            .HasColumnName("VKTransportDreieck");
        builder
            .Property("MeldungsZweck")
            .HasColumnName("VKTransportMeldungsZweck");
        builder
            .Property("PreisNegativ")
            .HasColumnName("VKTransportPreisNegativ");
        builder
            .Property("StornoEKKontoID")
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder
            .Property("VerbrauchKontoID")
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder
            .Property("VerbrauchKoeID")
            .HasColumnType("Char")
            .HasMaxLength(14);
        // The navigation names carry the foreign key as a suffix, e.g.
        // FakturierSchablonen_LfsFakSchabID, which tells which key column fills each reference.
        builder
            .HasOne(q => q.LagerSchablonen)
            .WithMany()
            .HasForeignKey(q => q.LagerSchabID);
        builder
            .HasOne(q => q.FakturierSchablonen_LfsFakSchabID)
            .WithMany()
            .HasForeignKey(q => q.LfsFakSchabID);
        // Two links go to the same Konten entity through different keys, StornoEKKontoID and
        // VerbrauchKontoID. Each needs its own navigation property and HasForeignKey, otherwise EF
        // Core could not tell the two relationships apart.
        builder
            .HasOne(q => q.Konten_StornoEKKontoID)
            .WithMany()
            .HasForeignKey(q => q.StornoEKKontoID);
        builder
            .HasOne(q => q.Konten_VerbrauchKontoID)
            .WithMany()
            .HasForeignKey(q => q.VerbrauchKontoID);
        // WithMany() with no argument, here and in the links above, leaves the principal entity
        // without a collection of transport reasons, so each relationship is reachable only from
        // this side.
        builder
            .HasOne(q => q.Kostenebenen_VerbrauchKoeID)
            .WithMany()
            .HasForeignKey(q => q.VerbrauchKoeID);
    }
}
