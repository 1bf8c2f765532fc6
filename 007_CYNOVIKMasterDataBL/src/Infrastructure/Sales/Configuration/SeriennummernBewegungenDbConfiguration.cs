/*
 * Maps the serial-number movement entity onto the SERIENNUMMERNBEWEGUNGEN table for Entity
 * Framework Core. Configure runs while the model is built, once this configuration is applied to a
 * ModelBuilder. It fixes the key and its value generator, column names, database types and
 * lengths, the concurrency token, and eight single-reference relationships. Properties without a
 * HasColumnName call keep their own name as the column name, by convention.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Ardalis.GuardClauses;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
 
namespace CYNOVIK.MasterData.BL.Infrastructure.Sales.Configuration
{
    /// <summary>
    /// Implements the generic configuration interface, so the mappings here apply only to
    /// SeriennummernBewegungenDb.
    /// </summary>
    public class SeriennummernBewegungenDbConfiguration : IEntityTypeConfiguration<SeriennummernBewegungenDb>
    {
        /// <summary>
        /// Each call adjusts the same builder, so a later call on a property adds to or overrides
        /// earlier settings for it.
        /// </summary>
        public void Configure(EntityTypeBuilder<SeriennummernBewegungenDb> builder)
        {
            builder.ToTable("SERIENNUMMERNBEWEGUNGEN");
            builder.HasKey(_ => _.ID);
            // The key lives in column SNBewID as a fixed-length 14-character value. Every other
            // Char(14) column here uses the same width, so stored references line up with key
            // values of that shape.
            builder.Property(_ => _.ID).HasColumnName(@"SNBewID").HasColumnType("Char").HasMaxLength(14);
            // EF Core fills ID from this generator when a new entity is added without a key value
            // already set.
            builder.Property(_ => _.ID).HasValueGenerator<RadixNewIdValueGenerator>();
            // Char columns are fixed-length, so the database blank-pads shorter values to the
            // declared length.
            builder.Property(_ => _.FirmaID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(_ => _.Snid).HasColumnType("Char").HasMaxLength(14);
            // Here the property name differs from the column name. Renaming the property without
            // keeping this call would point EF at a column that the SNBew-prefixed schema does not
            // have.
            builder.Property(_ => _.Datum).HasColumnName(@"SNBewDatum");
            builder.Property(_ => _.LagerBewID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(_ => _.VKLfsBewID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(_ => _.VKRecBewID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(_ => _.EKLfsBewID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(_ => _.EKRecBewID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(_ => _.MassID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(_ => _.Menge).HasColumnName(@"SNBewMenge");
            builder.Property(_ => _.LagerSchabID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(_ => _.Buchung).HasColumnName(@"SNBewBuchung");
            builder.Property(_ => _.Richtung).HasColumnName(@"SNBewRichtung");
            builder.Property(_ => _.Vorzeichen).HasColumnName(@"SNBewVorzeichen");
            builder.Property(_ => _.DepotID).HasColumnType("Char").HasMaxLength(14);
            // Varchar2 columns are variable-length. A value longer than 20 characters is rejected
            // by the database on save rather than cut short by EF.
            builder.Property(_ => _.Stellplatz).HasColumnName(@"SNBewStellplatz").HasColumnType("Varchar2").HasMaxLength(20);
            builder.Property(_ => _.GegenDepotID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(_ => _.GegenStellplatz).HasColumnName(@"SNBewGegenStellplatz").HasColumnType("Varchar2").HasMaxLength(20);
            builder.Property(_ => _.Bemerkung).HasColumnName(@"SNBewBemerkung").HasColumnType("Varchar2").HasMaxLength(500);
            // EF puts the loaded UpdateCnt value into the WHERE clause of every UPDATE and DELETE
            // for this row. If another writer changed it first, no row matches and SaveChanges
            // throws DbUpdateConcurrencyException.
            builder.Property(_ => _.UpdateCnt).IsConcurrencyToken();
            builder.Property(_ => _.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(_ => _.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(_ => _.VKLfsStuID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(_ => _.VKRecStuID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(_ => _.EKLfsStuID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(_ => _.EKRecStuID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(_ => _.ProdAktuell).HasColumnName(@"SNBewProdAktuell");
            builder.Property(_ => _.FremdeWare).HasColumnName(@"SNBewFremdeWare");
            builder.Property(_ => _.SNAufID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(_ => _.KassBewID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(_ => _.KassStuID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(_ => _.StplID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(_ => _.GegenStplID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(_ => _.ProdID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(_ => _.ProdStuID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(_ => _.PackStNrNummerVon).HasColumnName(@"SNBewPackStNrNummerVon");
            builder.Property(_ => _.PackStNrNummerBis).HasColumnName(@"SNBewPackStNrNummerBis");
            builder.Property(_ => _.SNBewVaterSNID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(_ => _.ArtikelTyp).HasColumnName(@"SNBewArtikelTyp");
            builder.Property(_ => _.GesamtBetragVKHW).HasColumnName(@"SNBewGesamtBetragVKHW");
            builder.Property(_ => _.GesamtBetragEKHW).HasColumnName(@"SNBewGesamtBetragEKHW");
            builder.Property(_ => _.SNBewReservSNID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(_ => _.DokDatum).HasColumnName(@"SNBewDokDatum");
            builder.Property(_ => _.TonerEingebaut).HasColumnName(@"SNBewTonerEingebaut");
            // This column and SMVertrIDSNStatistik allow up to 4000 characters, far more than the
            // 14-character single-ID columns.
            builder.Property(_ => _.VaterSNIDMehrfach).HasColumnName(@"SNBewVaterSNIDMehrfach").HasColumnType("Varchar2").HasMaxLength(4000);
            builder.Property(_ => _.History).HasColumnName(@"SNBewHistory");
            builder.Property(_ => _.GegenBuchung).HasColumnName(@"SNBewGegenBuchung");
            builder.Property(_ => _.NichtZuFakturieren).HasColumnName(@"SNBewNichtZuFakturieren");
            builder.Property(_ => _.SNBestID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(_ => _.SMVertrIDSNStatistik).HasColumnName(@"SNBewSMVertrIDSNStatistik").HasColumnType("Varchar2").HasMaxLength(4000);
            // WithMany() with no argument gives the principal no collection navigation back to
            // these movements. Each relationship here is reachable only from the movement side.
            builder.HasOne(q => q.Seriennummern).WithMany().HasForeignKey(q => q.Snid);
            builder.HasOne(q => q.VKLieferscheineBewegungen).WithMany().HasForeignKey(q => q.VKLfsBewID);
            builder.HasOne(q => q.VKRechnungenBewegungen).WithMany().HasForeignKey(q => q.VKRecBewID);
            builder.HasOne(q => q.Masseinheiten).WithMany().HasForeignKey(q => q.MassID);
            builder.HasOne(q => q.LagerSchablonen).WithMany().HasForeignKey(q => q.LagerSchabID);
            builder.HasOne(q => q.VKLieferscheineStuecklisten).WithMany().HasForeignKey(q => q.VKLfsStuID);
            // Seriennummern is the target of three relationships, each with its own navigation and
            // foreign key: Snid, SNBewVaterSNID and SNBewReservSNID. Without a distinct navigation
            // per key, EF could not tell these relationships apart.
            builder.HasOne(q => q.Seriennummern_SNBewVaterSNID).WithMany().HasForeignKey(q => q.SNBewVaterSNID);
            builder.HasOne(q => q.Seriennummern_SNBewReservSNID).WithMany().HasForeignKey(q => q.SNBewReservSNID);
        }
    }
}
