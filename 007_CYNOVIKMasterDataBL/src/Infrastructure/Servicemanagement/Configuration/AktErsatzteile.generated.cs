/*
 * Maps the AktErsatzteileDb entity onto the AKTERSATZTEILE table for Entity Framework Core. EF
 * calls Configure once while it builds the model, and the fluent calls set the key, column names,
 * Oracle-style column types and lengths, the concurrency token and the foreign-key links.
 * Properties given no HasColumnName keep EF's default column name, which is the property name, so
 * those names must match the existing table. Nothing is read or written here; the settings only
 * shape the SQL that later queries and saves produce.
 */
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.Configuration
{
    /// <summary>
    /// Holds no state; its only job is to apply the mapping for AktErsatzteileDb when it is applied
    /// to the model builder.
    /// </summary>
    public class AktErsatzteileDbConfiguration : IEntityTypeConfiguration<CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.AktErsatzteileDb>
    {
        public void Configure(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.AktErsatzteileDb> builder)
        {
            builder.ToTable("AKTERSATZTEILE");
            // Single-column key on ID, which is stored in column AktErsatzID as mapped below.
            builder.HasKey( i => new { i.ID });
            // When a new entity is added with ID still at its default value, EF calls
            // RadixNewIdValueGenerator to fill it in before the insert. The value must fit the
            // fixed 14-character column, and CHAR is blank-padded by the database, so shorter
            // values come back with trailing spaces.
            builder.Property(i => i.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("AktErsatzID").HasValueGenerator<JalraRo.Core.BL.EntityFrameworkCore.RadixNewIdValueGenerator>();
            // FirmaID is only 3 characters wide, unlike the 14-character reference columns around
            // it, and the database rejects longer values.
            builder.Property(i => i.FirmaID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(i => i.AktID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(i => i.Snid).HasColumnType("Char").HasMaxLength(14);
            builder.Property(i => i.ArtID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(i => i.Text).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("AktErsatzText");
            // Amount, discount, quantity and flag columns only get a prefixed column name here.
            // Their SQL type and precision come from the CLR type and EF conventions.
            builder.Property(i => i.BetragOW).HasColumnName("AktErsatzBetragOW");
            builder.Property(i => i.SMFakArtID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(i => i.BetragHW).HasColumnName("AktErsatzBetragHW");
            builder.Property(i => i.Rabatt1).HasColumnName("AktErsatzRabatt1");
            builder.Property(i => i.Rabatt2).HasColumnName("AktErsatzRabatt2");
            builder.Property(i => i.Warenrabatt).HasColumnName("AktErsatzWarenrabatt");
            builder.Property(i => i.DepotID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(i => i.Stellplatz).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("AktErsatzStellplatz");
            builder.Property(i => i.GegenDepotID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(i => i.GegenStellplatz).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("AktErsatzGegenStellplatz");
            builder.Property(i => i.LagerSchabID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(i => i.LagerID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(i => i.LagerBewID).HasColumnType("Char").HasMaxLength(14);
            // UpdateCnt is a concurrency token. EF puts its original value in the WHERE clause of
            // each UPDATE and DELETE for this row, and if no row matches it throws
            // DbUpdateConcurrencyException. EF does not change the value itself, so stale-data
            // checks only catch a conflict when the count has been changed between load and save.
            builder.Property(i => i.UpdateCnt).IsConcurrencyToken(true);
            builder.Property(i => i.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(i => i.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(i => i.SMVertrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(i => i.MwStID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(i => i.MassID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(i => i.Menge).HasColumnName("AktErsatzMenge");
            builder.Property(i => i.GesamtBetragOW).HasColumnName("AktErsatzGesamtBetragOW");
            builder.Property(i => i.GesamtBetragHW).HasColumnName("AktErsatzGesamtBetragHW");
            builder.Property(i => i.StplID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(i => i.GegenStplID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(i => i.BuchungsDatum).HasColumnName("AktErsatzBuchungsDatum");
            builder.Property(i => i.Position).HasColumnName("AktErsatzPosition");
            builder.Property(i => i.PreisEinheit).HasColumnName("AktErsatzPreisEinheit");
            builder.Property(i => i.BetragEKOW).HasColumnName("AktErsatzBetragEKOW");
            builder.Property(i => i.BetragEKHW).HasColumnName("AktErsatzBetragEKHW");
            builder.Property(i => i.VaterSNID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(i => i.KoaID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(i => i.KoeID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(i => i.LagerAusgangManuell).HasColumnName("AktErsatzLagerAusgangManuell");
            builder.Property(i => i.AufBewID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(i => i.PreisSchlID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(i => i.VerrechnungsArtID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(i => i.Richtung).HasColumnName("AktErsatzRichtung");
            builder.Property(i => i.Fakturieren).HasColumnName("AktErsatzFakturieren");
            builder.Property(i => i.TextNoHTML).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("AktErsatzTextNoHTML");
            // Each HasOne/WithMany pair is a many-to-one link with no collection on the principal
            // side. No principal key is named, so each foreign key refers to the principal's
            // primary key.
            builder.HasOne<CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.AktivitaetenDb>(q => q.Aktivitaeten).WithMany().HasForeignKey(q => q.AktID);
            builder.HasOne<CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.SeriennummernDb>(q => q.Seriennummern).WithMany().HasForeignKey(q => q.Snid);
            builder.HasOne<CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.ArtikelDb>(q => q.Artikel).WithMany().HasForeignKey(q => q.ArtID);
            builder.HasOne<CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.SMFakturierArtenDb>(q => q.SMFakturierArten).WithMany().HasForeignKey(q => q.SMFakArtID);
            builder.HasOne<CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.DepotsDb>(q => q.Depots).WithMany().HasForeignKey(q => q.DepotID);
            // This is a second link to DepotsDb, through GegenDepotID. Its separate navigation,
            // Depots_GegenDepotID, keeps EF from folding it into the DepotID link. The same
            // pattern covers the second SeriennummernDb link (VaterSNID) and the second ArtikelDb
            // link (VerrechnungsArtID).
            builder.HasOne<CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.DepotsDb>(q => q.Depots_GegenDepotID).WithMany().HasForeignKey(q => q.GegenDepotID);
            builder.HasOne<CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.SMVertraegeDb>(q => q.SMVertraege).WithMany().HasForeignKey(q => q.SMVertrID);
            builder.HasOne<CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.MasseinheitenDb>(q => q.Masseinheiten).WithMany().HasForeignKey(q => q.MassID);
            builder.HasOne<CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.SeriennummernDb>(q => q.Seriennummern_VaterSNID).WithMany().HasForeignKey(q => q.VaterSNID);
            builder.HasOne<CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.ArtikelDb>(q => q.Artikel_VerrechnungsArtID).WithMany().HasForeignKey(q => q.VerrechnungsArtID);
        } 
    }
}
