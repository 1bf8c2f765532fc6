/*
 * Maps the ArtikelLagerSummenDb entity onto the ARTIKELLAGERSUMMEN table for Entity Framework
 * Core, once the model builder applies this configuration. It sets a single-column key whose value
 * is generated on insert and gives the stored columns their names, store types and widths. It
 * marks UpdateCnt as an optimistic concurrency token and links the row to a depot and a storage
 * place through DepotID and StplID. Most quantity and value columns are named "ArtLager" plus the
 * property name. Properties without HasColumnName keep EF's default column name, which is the
 * property name.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Warehouse.Configuration
{
    /// <summary>
    /// Holds no state, so the same instance can configure any model; all mapping rules sit in
    /// Configure.
    /// </summary>
    public class ArtikelLagerSummenDbConfiguration : IEntityTypeConfiguration<ArtikelLagerSummenDb>
    {
        /// <summary>
        /// Properties are picked by nameof strings, so a renamed property still compiles and keeps
        /// its fixed column name through HasColumnName. Properties without HasColumnName get the
        /// new name as their column.
        /// </summary>
        public void Configure(EntityTypeBuilder<ArtikelLagerSummenDb> builder)
        {
            // The store type strings used below ("Char", "Varchar2") are handed to the database
            // provider unchanged, so the provider in use must accept them.
            builder.ToTable("ARTIKELLAGERSUMMEN");

            // The key is ID alone, and no alternate key is declared here, so any uniqueness over
            // FirmaID, BJahr or ArtID is not part of this mapping.
            builder.HasKey(nameof(ArtikelLagerSummenDb.ID));

            // When an entity is added with ID still null, EF calls RadixNewIdValueGenerator to
            // fill it. An ID the caller set beforehand is kept. The column is declared as 14
            // characters wide, so key values must fit that width.
            builder.Property(nameof(ArtikelLagerSummenDb.ID))
                .HasColumnName("ArtLagerID")
                .HasColumnType("Char")
                .HasMaxLength(14)
                .HasValueGenerator<RadixNewIdValueGenerator>();

            // No HasColumnName here, so the column keeps the property name FirmaID and is declared
            // as Char(3).
            builder.Property(nameof(ArtikelLagerSummenDb.FirmaID))
                .HasColumnType("Char")
                .HasMaxLength(3);

            // BJahr is stored as text of width 8 in ArtLagerBJahr, while Jahr below gets no
            // explicit type and takes its store type from its CLR type.
            builder.Property(nameof(ArtikelLagerSummenDb.BJahr))
                .HasColumnName("ArtLagerBJahr")
                .HasColumnType("Char")
                .HasMaxLength(8);

            // ArtID, ArtMatrixID and DepotID use the same 14-character width as the key column, so
            // values of the key format fit them.
            builder.Property(nameof(ArtikelLagerSummenDb.ArtID))
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(nameof(ArtikelLagerSummenDb.ArtMatrixID))
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(nameof(ArtikelLagerSummenDb.DepotID))
                .HasColumnType("Char")
                .HasMaxLength(14);

            // Stellplatz is a variable-length column of up to 20 characters. It is separate from
            // StplID, which carries the relationship to storage places.
            builder.Property(nameof(ArtikelLagerSummenDb.Stellplatz))
                .HasColumnName("ArtLagerStellplatz")
                .HasColumnType("Varchar2")
                .HasMaxLength(20);

            // Jahr, Monat and KW only get a column name; their store types come from their CLR
            // types under the provider's conventions.
            builder.Property(nameof(ArtikelLagerSummenDb.Jahr))
                .HasColumnName("ArtLagerJahr");

            builder.Property(nameof(ArtikelLagerSummenDb.Monat))
                .HasColumnName("ArtLagerMonat");

            builder.Property(nameof(ArtikelLagerSummenDb.KW))
                .HasColumnName("ArtLagerKW");

            builder.Property(nameof(ArtikelLagerSummenDb.BJahrAbgeschlossen))
                .HasColumnName("ArtLagerBJahrAbgeschlossen");

            // HauptWaehrID is mapped only as a Char(14) column; no navigation or foreign key is
            // configured for it here.
            builder.Property(nameof(ArtikelLagerSummenDb.HauptWaehrID))
                .HasColumnType("Char")
                .HasMaxLength(14);

            // From here the quantity columns follow the pattern "ArtLager" + property name. A new
            // property left unmapped would get a column without that prefix.
            builder.Property(nameof(ArtikelLagerSummenDb.AusgangMenge))
                .HasColumnName("ArtLagerAusgangMenge");

            builder.Property(nameof(ArtikelLagerSummenDb.EingangMenge))
                .HasColumnName("ArtLagerEingangMenge");

            builder.Property(nameof(ArtikelLagerSummenDb.AnfangMenge))
                .HasColumnName("ArtLagerAnfangMenge");

            // The columns ending in WertHW store values beside their matching quantity columns,
            // for example AnfangMenge and AnfangWertHW.
            builder.Property(nameof(ArtikelLagerSummenDb.AnfangWertHW))
                .HasColumnName("ArtLagerAnfangWertHW");

            builder.Property(nameof(ArtikelLagerSummenDb.EinkaufMenge))
                .HasColumnName("ArtLagerEinkaufMenge");

            builder.Property(nameof(ArtikelLagerSummenDb.EinkaufWertHW))
                .HasColumnName("ArtLagerEinkaufWertHW");

            builder.Property(nameof(ArtikelLagerSummenDb.VerkaufMenge))
                .HasColumnName("ArtLagerVerkaufMenge");

            builder.Property(nameof(ArtikelLagerSummenDb.VerkaufWertHW))
                .HasColumnName("ArtLagerVerkaufWertHW");

            builder.Property(nameof(ArtikelLagerSummenDb.ProdEinMenge))
                .HasColumnName("ArtLagerProdEinMenge");

            builder.Property(nameof(ArtikelLagerSummenDb.ProdEinWertHW))
                .HasColumnName("ArtLagerProdEinWertHW");

            builder.Property(nameof(ArtikelLagerSummenDb.ProdAusMenge))
                .HasColumnName("ArtLagerProdAusMenge");

            builder.Property(nameof(ArtikelLagerSummenDb.ProdAusWertHW))
                .HasColumnName("ArtLagerProdAusWertHW");

            builder.Property(nameof(ArtikelLagerSummenDb.ProdAktuellMenge))
                .HasColumnName("ArtLagerProdAktuellMenge");

            builder.Property(nameof(ArtikelLagerSummenDb.AnsLiefEinMenge))
                .HasColumnName("ArtLagerAnsLiefEinMenge");

            builder.Property(nameof(ArtikelLagerSummenDb.AnsLiefAusMenge))
                .HasColumnName("ArtLagerAnsLiefAusMenge");

            builder.Property(nameof(ArtikelLagerSummenDb.AnsKunEinMenge))
                .HasColumnName("ArtLagerAnsKunEinMenge");

            builder.Property(nameof(ArtikelLagerSummenDb.AnsKunAusMenge))
                .HasColumnName("ArtLagerAnsKunAusMenge");

            builder.Property(nameof(ArtikelLagerSummenDb.AnsKunLiefEinMenge))
                .HasColumnName("ArtLagerAnsKunLiefEinMenge");

            builder.Property(nameof(ArtikelLagerSummenDb.AnsKunLiefAusMenge))
                .HasColumnName("ArtLagerAnsKunLiefAusMenge");

            builder.Property(nameof(ArtikelLagerSummenDb.BearbLiefEinMenge))
                .HasColumnName("ArtLagerBearbLiefEinMenge");

            builder.Property(nameof(ArtikelLagerSummenDb.BearbLiefAusMenge))
                .HasColumnName("ArtLagerBearbLiefAusMenge");

            builder.Property(nameof(ArtikelLagerSummenDb.BearbKunEinMenge))
                .HasColumnName("ArtLagerBearbKunEinMenge");

            builder.Property(nameof(ArtikelLagerSummenDb.BearbKunAusMenge))
                .HasColumnName("ArtLagerBearbKunAusMenge");

            builder.Property(nameof(ArtikelLagerSummenDb.ReparLiefEinMenge))
                .HasColumnName("ArtLagerReparLiefEinMenge");

            builder.Property(nameof(ArtikelLagerSummenDb.ReparLiefAusMenge))
                .HasColumnName("ArtLagerReparLiefAusMenge");

            builder.Property(nameof(ArtikelLagerSummenDb.ReparKunEinMenge))
                .HasColumnName("ArtLagerReparKunEinMenge");

            builder.Property(nameof(ArtikelLagerSummenDb.ReparKunAusMenge))
                .HasColumnName("ArtLagerReparKunAusMenge");

            builder.Property(nameof(ArtikelLagerSummenDb.ReparLagerEinMenge))
                .HasColumnName("ArtLagerReparLagerEinMenge");

            builder.Property(nameof(ArtikelLagerSummenDb.ReparLagerAusMenge))
                .HasColumnName("ArtLagerReparLagerAusMenge");

            builder.Property(nameof(ArtikelLagerSummenDb.KonsLiefEinMenge))
                .HasColumnName("ArtLagerKonsLiefEinMenge");

            builder.Property(nameof(ArtikelLagerSummenDb.KonsLiefAusMenge))
                .HasColumnName("ArtLagerKonsLiefAusMenge");

            builder.Property(nameof(ArtikelLagerSummenDb.KonsKunEinMenge))
                .HasColumnName("ArtLagerKonsKunEinMenge");

            builder.Property(nameof(ArtikelLagerSummenDb.KonsKunAusMenge))
                .HasColumnName("ArtLagerKonsKunAusMenge");

            builder.Property(nameof(ArtikelLagerSummenDb.LeiheKunEinMenge))
                .HasColumnName("ArtLagerLeiheKunEinMenge");

            builder.Property(nameof(ArtikelLagerSummenDb.LeiheKunAusMenge))
                .HasColumnName("ArtLagerLeiheKunAusMenge");

            builder.Property(nameof(ArtikelLagerSummenDb.LeiheMenge))
                .HasColumnName("ArtLagerLeiheMenge");

            // GleitDurchMenge and GleitDurchPreisHW form a pair of a quantity and a price, mapped
            // like the other columns with only a renamed column.
            builder.Property(nameof(ArtikelLagerSummenDb.GleitDurchMenge))
                .HasColumnName("ArtLagerGleitDurchMenge");

            builder.Property(nameof(ArtikelLagerSummenDb.GleitDurchPreisHW))
                .HasColumnName("ArtLagerGleitDurchPreisHW");

            builder.Property(nameof(ArtikelLagerSummenDb.ReservierteMenge))
                .HasColumnName("ArtLagerReservierteMenge");

            // EF adds the original UpdateCnt to the WHERE clause of each UPDATE and DELETE for
            // this row. If a row was loaded with UpdateCnt 5 and another writer saved 6 first, the
            // statement matches zero rows and SaveChanges throws DbUpdateConcurrencyException. No
            // value generation is set on UpdateCnt, so the check only detects other writers if the
            // value is changed on each save. The discard just drops the returned builder.
            _ = builder.Property(nameof(ArtikelLagerSummenDb.UpdateCnt)).IsConcurrencyToken();

            // CreateUser and UpdateUser share the 14-character width of the ID columns and keep
            // their property names as column names.
            builder.Property(nameof(ArtikelLagerSummenDb.CreateUser))
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(nameof(ArtikelLagerSummenDb.UpdateUser))
                .HasColumnType("Char")
                .HasMaxLength(14);

            // EndeMenge, EndeWertHW and EndeBewertung map to prefixed columns; EndeMenge2 further
            // down is a separate column with its own value.
            builder.Property(nameof(ArtikelLagerSummenDb.EndeMenge))
                .HasColumnName("ArtLagerEndeMenge");

            builder.Property(nameof(ArtikelLagerSummenDb.EndeWertHW))
                .HasColumnName("ArtLagerEndeWertHW");

            builder.Property(nameof(ArtikelLagerSummenDb.EndeBewertung))
                .HasColumnName("ArtLagerEndeBewertung");

            // StplID is declared as Char(14) and is the foreign key used by the Stellplaetze
            // navigation configured at the end.
            builder.Property(nameof(ArtikelLagerSummenDb.StplID))
                .HasColumnType("Char")
                .HasMaxLength(14);

            // The columns ending in 2 repeat the quantity columns under their own names, and only
            // quantities: no WertHW or price column has a second version here. They are listed in
            // a different order from the first set, and that order does not affect the mapping.
            builder.Property(nameof(ArtikelLagerSummenDb.AnfangMenge2))
                .HasColumnName("ArtLagerAnfangMenge2");

            builder.Property(nameof(ArtikelLagerSummenDb.AnsKunAusMenge2))
                .HasColumnName("ArtLagerAnsKunAusMenge2");

            builder.Property(nameof(ArtikelLagerSummenDb.AnsKunEinMenge2))
                .HasColumnName("ArtLagerAnsKunEinMenge2");

            builder.Property(nameof(ArtikelLagerSummenDb.AnsKunLiefAusMenge2))
                .HasColumnName("ArtLagerAnsKunLiefAusMenge2");

            builder.Property(nameof(ArtikelLagerSummenDb.AnsKunLiefEinMenge2))
                .HasColumnName("ArtLagerAnsKunLiefEinMenge2");

            builder.Property(nameof(ArtikelLagerSummenDb.AnsLiefAusMenge2))
                .HasColumnName("ArtLagerAnsLiefAusMenge2");

            builder.Property(nameof(ArtikelLagerSummenDb.AnsLiefEinMenge2))
                .HasColumnName("ArtLagerAnsLiefEinMenge2");

            builder.Property(nameof(ArtikelLagerSummenDb.AusgangMenge2))
                .HasColumnName("ArtLagerAusgangMenge2");

            builder.Property(nameof(ArtikelLagerSummenDb.BearbKunAusMenge2))
                .HasColumnName("ArtLagerBearbKunAusMenge2");

            builder.Property(nameof(ArtikelLagerSummenDb.BearbKunEinMenge2))
                .HasColumnName("ArtLagerBearbKunEinMenge2");

            builder.Property(nameof(ArtikelLagerSummenDb.BearbLiefAusMenge2))
                .HasColumnName("ArtLagerBearbLiefAusMenge2");

            builder.Property(nameof(ArtikelLagerSummenDb.BearbLiefEinMenge2))
                .HasColumnName("ArtLagerBearbLiefEinMenge2");

            builder.Property(nameof(ArtikelLagerSummenDb.EingangMenge2))
                .HasColumnName("ArtLagerEingangMenge2");

            builder.Property(nameof(ArtikelLagerSummenDb.EinkaufMenge2))
                .HasColumnName("ArtLagerEinkaufMenge2");

            builder.Property(nameof(ArtikelLagerSummenDb.GleitDurchMenge2))
                .HasColumnName("ArtLagerGleitDurchMenge2");

            builder.Property(nameof(ArtikelLagerSummenDb.KonsKunAusMenge2))
                .HasColumnName("ArtLagerKonsKunAusMenge2");

            builder.Property(nameof(ArtikelLagerSummenDb.KonsKunEinMenge2))
                .HasColumnName("ArtLagerKonsKunEinMenge2");

            builder.Property(nameof(ArtikelLagerSummenDb.KonsLiefAusMenge2))
                .HasColumnName("ArtLagerKonsLiefAusMenge2");

            builder.Property(nameof(ArtikelLagerSummenDb.KonsLiefEinMenge2))
                .HasColumnName("ArtLagerKonsLiefEinMenge2");

            builder.Property(nameof(ArtikelLagerSummenDb.LeiheKunAusMenge2))
                .HasColumnName("ArtLagerLeiheKunAusMenge2");

            builder.Property(nameof(ArtikelLagerSummenDb.LeiheKunEinMenge2))
                .HasColumnName("ArtLagerLeiheKunEinMenge2");

            builder.Property(nameof(ArtikelLagerSummenDb.LeiheMenge2))
                .HasColumnName("ArtLagerLeiheMenge2");

            builder.Property(nameof(ArtikelLagerSummenDb.ProdAktuellMenge2))
                .HasColumnName("ArtLagerProdAktuellMenge2");

            builder.Property(nameof(ArtikelLagerSummenDb.ProdAusMenge2))
                .HasColumnName("ArtLagerProdAusMenge2");

            builder.Property(nameof(ArtikelLagerSummenDb.ProdEinMenge2))
                .HasColumnName("ArtLagerProdEinMenge2");

            builder.Property(nameof(ArtikelLagerSummenDb.ReparKunAusMenge2))
                .HasColumnName("ArtLagerReparKunAusMenge2");

            builder.Property(nameof(ArtikelLagerSummenDb.ReparKunEinMenge2))
                .HasColumnName("ArtLagerReparKunEinMenge2");

            builder.Property(nameof(ArtikelLagerSummenDb.ReparLagerAusMenge2))
                .HasColumnName("ArtLagerReparLagerAusMenge2");

            builder.Property(nameof(ArtikelLagerSummenDb.ReparLagerEinMenge2))
                .HasColumnName("ArtLagerReparLagerEinMenge2");

            builder.Property(nameof(ArtikelLagerSummenDb.ReparLiefAusMenge2))
                .HasColumnName("ArtLagerReparLiefAusMenge2");

            builder.Property(nameof(ArtikelLagerSummenDb.ReparLiefEinMenge2))
                .HasColumnName("ArtLagerReparLiefEinMenge2");

            builder.Property(nameof(ArtikelLagerSummenDb.VerkaufMenge2))
                .HasColumnName("ArtLagerVerkaufMenge2");

            // EndeMenge2 closes the second set; like the others it only maps a column name.
            builder.Property(nameof(ArtikelLagerSummenDb.EndeMenge2))
                .HasColumnName("ArtLagerEndeMenge2");


            // WithMany() with no argument declares no collection on the depot side, so depots
            // cannot navigate back to these rows. IsRequired is not called, so whether a depot
            // must exist follows from the nullability of DepotID, and the delete behaviour follows
            // EF conventions.
            builder.HasOne(q => q.Depots)
                .WithMany()
                .HasForeignKey(q => q.DepotID);

            // Configured like the depot link, using StplID as the foreign key. The Stellplatz text
            // column is not tied to this relationship, so the two can hold different values.
            builder.HasOne(q => q.Stellplaetze)
                .WithMany()
                .HasForeignKey(q => q.StplID);
        }
    }
}
