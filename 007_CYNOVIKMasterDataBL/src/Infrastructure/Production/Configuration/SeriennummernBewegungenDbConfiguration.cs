/*
 * Maps SeriennummernBewegungenDb onto the SERIENNUMMERNBEWEGUNGEN table. It names columns, fixes
 * Char and Varchar2 sizes, generates the key, and uses UpdateCnt as a concurrency token. It links
 * each row to LagerBewegungen, Masseinheiten, SeriennummernAuftraege, Stellplaetze, Produktionen
 * and ProduktionenStuecklisten. One link goes through SNAufID to the table that the
 * SeriennummernAuftraegeDb configuration maps, and two separate links go to Stellplaetze. Every ID
 * column is declared as Char 14, except FirmaID at Char 3. Most other renamed properties gain the
 * SNBew prefix on their column names.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using JalraRo.Core.BL.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Production.Configuration
{
    public class SeriennummernBewegungenDbConfiguration : IEntityTypeConfiguration<SeriennummernBewegungenDb>
    {
        public void Configure(EntityTypeBuilder<SeriennummernBewegungenDb> builder)
        {
            builder.ToTable(@"SERIENNUMMERNBEWEGUNGEN");
            // The anonymous type holds only ID, so SNBewID is the single-column primary key.
            builder.HasKey(p => new { p.ID });

            // New rows get their ID from RadixNewIdValueGenerator when it is not set before the
            // add. The value has to fit in 14 characters.
            builder.Property(p => p.ID)
                .HasColumnName(@"SNBewID")
                .HasColumnType("Char")
                .HasMaxLength(14)
                .HasValueGenerator<RadixNewIdValueGenerator>();

            builder.Property(p => p.FirmaID)
                .HasColumnType("Char")
                .HasMaxLength(3);

            builder.Property(p => p.Snid)
                .HasColumnType("Char")
                .HasMaxLength(14);

            // Datum maps to SNBewDatum. DokDatum further down maps to its own column,
            // SNBewDokDatum, so the two values are stored separately.
            builder.Property(p => p.Datum)
                .HasColumnName(@"SNBewDatum");

            builder.Property(p => p.LagerBewID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            // VKLfsBewID, VKRecBewID, EKLfsBewID and EKRecBewID are mapped only as Char 14
            // columns. No relationship is configured for them here, so EF Core does not load or
            // join anything through them from this configuration. The same holds for DepotID,
            // GegenDepotID and the StuID columns.
            builder.Property(p => p.VKLfsBewID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(p => p.VKRecBewID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(p => p.EKLfsBewID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(p => p.EKRecBewID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(p => p.MassID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(p => p.Menge)
                .HasColumnName(@"SNBewMenge");

            builder.Property(p => p.LagerSchabID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(p => p.Buchung)
                .HasColumnName(@"SNBewBuchung");

            builder.Property(p => p.Richtung)
                .HasColumnName(@"SNBewRichtung");

            builder.Property(p => p.Vorzeichen)
                .HasColumnName(@"SNBewVorzeichen");

            builder.Property(p => p.DepotID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            // Stellplatz is a variable-length Varchar2 of up to 20 characters. StplID, which holds
            // a Stellplaetze key, is a separate column.
            builder.Property(p => p.Stellplatz)
                .HasColumnName(@"SNBewStellplatz")
                .HasColumnType("Varchar2")
                .HasMaxLength(20);

            builder.Property(p => p.GegenDepotID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(p => p.GegenStellplatz)
                .HasColumnName(@"SNBewGegenStellplatz")
                .HasColumnType("Varchar2")
                .HasMaxLength(20);

            builder.Property(p => p.Bemerkung)
                .HasColumnName(@"SNBewBemerkung")
                .HasColumnType("Varchar2")
                .HasMaxLength(500);

            // The original UpdateCnt is compared on every UPDATE and DELETE. A stale value makes
            // SaveChanges throw DbUpdateConcurrencyException instead of overwriting the row.
            builder.Property(p => p.UpdateCnt)
                .IsConcurrencyToken();

            builder.Property(p => p.CreateUser)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(p => p.UpdateUser)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(p => p.VKLfsStuID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(p => p.VKRecStuID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(p => p.EKLfsStuID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(p => p.EKRecStuID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(p => p.ProdAktuell)
                .HasColumnName(@"SNBewProdAktuell");

            builder.Property(p => p.FremdeWare)
                .HasColumnName(@"SNBewFremdeWare");

            builder.Property(p => p.SNAufID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(p => p.KassBewID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(p => p.KassStuID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(p => p.StplID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(p => p.GegenStplID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(p => p.ProdID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(p => p.ProdStuID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            // PackStNrNummerVon and PackStNrNummerBis are two separate columns with no type or
            // length set here, so the provider's default mapping for the property types applies.
            builder.Property(p => p.PackStNrNummerVon)
                .HasColumnName(@"SNBewPackStNrNummerVon");

            builder.Property(p => p.PackStNrNummerBis)
                .HasColumnName(@"SNBewPackStNrNummerBis");

            // SNBewVaterSNID and SNBewReservSNID already carry the prefix in the property name, so
            // they need no HasColumnName.
            builder.Property(p => p.SNBewVaterSNID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(p => p.ArtikelTyp)
                .HasColumnName(@"SNBewArtikelTyp");

            builder.Property(p => p.GesamtBetragVKHW)
                .HasColumnName(@"SNBewGesamtBetragVKHW");

            builder.Property(p => p.GesamtBetragEKHW)
                .HasColumnName(@"SNBewGesamtBetragEKHW");

            builder.Property(p => p.SNBewReservSNID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(p => p.DokDatum)
                .HasColumnName(@"SNBewDokDatum");

            builder.Property(p => p.TonerEingebaut)
                .HasColumnName(@"SNBewTonerEingebaut");

            // VaterSNIDMehrfach and SMVertrIDSNStatistik are text columns of up to 4000
            // characters. They are not keys, so no relationship can be built on them.
            builder.Property(p => p.VaterSNIDMehrfach)
                .HasColumnName(@"SNBewVaterSNIDMehrfach")
                .HasColumnType("Varchar2")
                .HasMaxLength(4000);

            builder.Property(p => p.History)
                .HasColumnName(@"SNBewHistory");

            builder.Property(p => p.GegenBuchung)
                .HasColumnName(@"SNBewGegenBuchung");

            builder.Property(p => p.NichtZuFakturieren)
                .HasColumnName(@"SNBewNichtZuFakturieren");

            builder.Property(p => p.SNBestID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(p => p.SMVertrIDSNStatistik)
                .HasColumnName(@"SNBewSMVertrIDSNStatistik")
                .HasColumnType("Varchar2")
                .HasMaxLength(4000);

            // Each relationship uses WithMany() with no argument. The dependent side gets a
            // navigation, but the principal entity gets no collection back to these movement rows.
            builder.HasOne(a => a.LagerBewegungen)
                .WithMany()
                .HasForeignKey(b => b.LagerBewID);

            builder.HasOne(a => a.Masseinheiten)
                .WithMany()
                .HasForeignKey(b => b.MassID);

            // SNAufID links a movement to a row of SERIENNUMMERNAUFTRAEGE, whose key SNAufID is
            // configured as Char 14 to match.
            builder.HasOne(a => a.SeriennummernAuftraege)
                .WithMany()
                .HasForeignKey(b => b.SNAufID);

            // Stellplaetze is referenced twice. StplID and GegenStplID each need their own
            // navigation and HasOne call, because EF Core cannot pair two foreign keys to the same
            // type on its own.
            builder.HasOne(a => a.Stellplaetze)
                .WithMany()
                .HasForeignKey(b => b.StplID);

            builder.HasOne(a => a.Stellplaetze_GegenStplID)
                .WithMany()
                .HasForeignKey(b => b.GegenStplID);

            builder.HasOne(a => a.Produktionen)
                .WithMany()
                .HasForeignKey(b => b.ProdID);

            // ProdID and ProdStuID point to different principal entities, Produktionen and
            // ProduktionenStuecklisten.
            builder.HasOne(a => a.ProduktionenStuecklisten)
                .WithMany()
                .HasForeignKey(b => b.ProdStuID);
        }
    }
}
