/*
 * Describes to Entity Framework Core how SteuergruppenDb is stored in table STEUERGRUPPEN: a
 * generated 14-character key, Oracle-style column types, widths and column names for its scalar
 * properties, a concurrency token, and one foreign key per reference navigation. Configure runs
 * while the model is built, not on each query or save. The resulting model then drives the SQL
 * that EF generates, key generation on insert and the concurrency check on update. Property
 * settings come first and relationships second, and each relationship names an FK property that is
 * mapped in the first block, so the two blocks must stay in step.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;

public class SteuergruppenDbConfiguration : IEntityTypeConfiguration<SteuergruppenDb>
{
    public void Configure(EntityTypeBuilder<SteuergruppenDb> builder)
    {
        // Without this call EF would derive the table name from the DbSet or class name, which
        // would not match STEUERGRUPPEN.
        builder.ToTable("STEUERGRUPPEN");
        builder.HasKey(q => q.ID);
        // EF runs the generator when an entity is added with ID still at its default, so callers
        // may leave ID unset, and a value they assign is kept. Char is fixed-length, so a value
        // shorter than 14 would be stored blank-padded.
        builder.Property(q => q.ID)
            .HasColumnType("Char")
            .HasColumnName("StGrpID")
            .HasMaxLength(14)
            .HasValueGenerator<RadixNewIdValueGenerator>();
        // No column name is set here, so FirmaID gets its column name from EF's naming convention
        // rather than an StGrp-prefixed one. Its 3-character width differs from the 14 used for
        // record IDs.
        builder.Property(q => q.FirmaID)
            .HasColumnType("Char")
            .HasMaxLength(3);
        // Kode, the descriptions and the flags carry the StGrp prefix in the database. Renaming
        // such a column string breaks the mapping, while renaming the C# property does not.
        builder.Property(q => q.Kode)
            .HasColumnType("Char")
            .HasColumnName("StGrpKode")
            .HasMaxLength(10);
        // Varchar2 stores text without trailing padding, unlike the Char columns. EF does not
        // shorten values longer than 100 characters, so the database rejects them when changes are
        // saved.
        builder.Property(q => q.Bezeichnung1)
            .HasColumnType("Varchar2")
            .HasColumnName("StGrpBezeichnung1")
            .HasMaxLength(100);
        builder.Property(q => q.Bezeichnung2)
            .HasColumnType("Varchar2")
            .HasColumnName("StGrpBezeichnung2")
            .HasMaxLength(100);
        builder.Property(q => q.Bezeichnung3)
            .HasColumnType("Varchar2")
            .HasColumnName("StGrpBezeichnung3")
            .HasMaxLength(100);
        // This and the other 14-character Char ID columns that have a HasOne call below serve as
        // FK columns for those relationships. Their width equals this table's own generated key
        // width.
        builder.Property(q => q.MwStID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        // The SchabID columns, here and further down, have no HasOne in the relationship block, so
        // EF maps them as plain strings with no navigation to load.
        builder.Property(q => q.LfsFakSchabID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.RecFakSchabID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        // Only the column name is set for the flag properties, so their database type follows from
        // the CLR property type through the provider's default mapping.
        builder.Property(q => q.LfsFakturieren)
            .HasColumnName("StGrpLfsFakturieren");
        builder.Property(q => q.Bemerkung)
            .HasColumnType("Varchar2")
            .HasColumnName("StGrpBemerkung")
            .HasMaxLength(500);
        builder.Property(q => q.Gesperrt)
            .HasColumnName("StGrpGesperrt");
        builder.Property(q => q.Inaktiv)
            .HasColumnName("StGrpInAktiv");
        // EF adds the original UpdateCnt to the WHERE clause of every UPDATE and DELETE for this
        // row. If the stored value differs, no row matches and SaveChanges throws
        // DbUpdateConcurrencyException. Nothing here changes the value itself.
        builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
        // No navigation is configured for CreateUser or UpdateUser below, so EF treats both as
        // plain 14-character values.
        builder.Property(q => q.CreateUser)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.UpdateUser)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.DEGRecFakSchabID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.LfsKomprimieren)
            .HasColumnName("StGrpLfsKomprimieren");
        builder.Property(q => q.PreiseNeuSuchen)
            .HasColumnName("StGrpPreiseNeuSuchen");
        builder.Property(q => q.BuchSchabID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.KunID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.GutLfsFakSchabID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.GutFakSchabID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.LieferSpesenMwStID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.VerpackSpesenMwStID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.BankSpesenMwStID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.StempelSpesenMwStID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.LeergutKautionenMwStID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.KontoID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.SkontoKontoID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.ZeilenSkontoKontoID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.LieferSpesenKontoID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.VerpackSpesenKontoID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.BankSpesenKontoID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.StempelSpesenKontoID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.LeergutKautionenKontoID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.DEGLfsFakSchabID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.EkMwStID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.LieferSpesenEkMwStID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.VerpackSpesenEkMwStID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.BankSpesenEkMwStID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.StempelSpesenEkMwStID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.AufwandKontoID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.SkontoEkKontoID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.ZeilenSkontoEkKontoID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.LieferSpesenEkKontoID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.VerpackSpesenEkKontoID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.BankSpesenEkKontoID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.StempelSpesenEkKontoID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.AuchAlsKundeEintragen)
            .HasColumnName("StGrpAuchAlsKundeEintragen");
        builder.Property(q => q.LfsRabattNeuSuchen)
            .HasColumnName("StGrpLfsRabattNeuSuchen");
        builder.Property(q => q.VertrID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        // This column name is written in upper case, unlike the others, and EF uses the string as
        // given when it generates SQL.
        builder.Property(q => q.SUMZEILEAUFNULLSTELLEN)
            .HasColumnName("STGRPSUMZEILEAUFNULLSTELLEN");
        // WithMany() without an argument declares no collection on MwStKodesDb, so the
        // relationship can be navigated only from this side. HasForeignKey binds it to the mapped
        // MwStID column instead of a shadow FK that EF would otherwise add.
        builder.HasOne<MwStKodesDb>(q => q.MwStKodes).WithMany().HasForeignKey(q => q.MwStID);
        builder.HasOne<KundenDb>(q => q.Kunden).WithMany().HasForeignKey(q => q.KunID);
        // MwStKodesDb is the target of many relationships here. Each one has its own navigation
        // and FK property so EF can tell them apart. Pairing a navigation with the wrong FK would
        // load a different MwStKodesDb row without any error.
        builder.HasOne<MwStKodesDb>(q => q.MwStKodes_LieferSpesenMwStID).WithMany().HasForeignKey(q => q.LieferSpesenMwStID);
        builder.HasOne<MwStKodesDb>(q => q.MwStKodes_VerpackSpesenMwStID).WithMany().HasForeignKey(q => q.VerpackSpesenMwStID);
        builder.HasOne<MwStKodesDb>(q => q.MwStKodes_BankSpesenMwStID).WithMany().HasForeignKey(q => q.BankSpesenMwStID);
        builder.HasOne<MwStKodesDb>(q => q.MwStKodes_StempelSpesenMwStID).WithMany().HasForeignKey(q => q.StempelSpesenMwStID);
        builder.HasOne<MwStKodesDb>(q => q.MwStKodes_LeergutKautionenMwStID).WithMany().HasForeignKey(q => q.LeergutKautionenMwStID);
        // KontenDb follows the same pattern: each Konto column has its own Konten_ navigation,
        // except KontoID, which goes with the plain Konten navigation.
        builder.HasOne<KontenDb>(q => q.Konten).WithMany().HasForeignKey(q => q.KontoID);
        builder.HasOne<KontenDb>(q => q.Konten_SkontoKontoID).WithMany().HasForeignKey(q => q.SkontoKontoID);
        builder.HasOne<KontenDb>(q => q.Konten_ZeilenSkontoKontoID).WithMany().HasForeignKey(q => q.ZeilenSkontoKontoID);
        builder.HasOne<KontenDb>(q => q.Konten_LieferSpesenKontoID).WithMany().HasForeignKey(q => q.LieferSpesenKontoID);
        builder.HasOne<KontenDb>(q => q.Konten_VerpackSpesenKontoID).WithMany().HasForeignKey(q => q.VerpackSpesenKontoID);
        builder.HasOne<KontenDb>(q => q.Konten_BankSpesenKontoID).WithMany().HasForeignKey(q => q.BankSpesenKontoID);
        builder.HasOne<KontenDb>(q => q.Konten_StempelSpesenKontoID).WithMany().HasForeignKey(q => q.StempelSpesenKontoID);
        builder.HasOne<KontenDb>(q => q.Konten_LeergutKautionenKontoID).WithMany().HasForeignKey(q => q.LeergutKautionenKontoID);
        // The Ek relationships use separate FK columns and navigations. LeergutKautionen has no Ek
        // counterpart among them.
        builder.HasOne<MwStKodesDb>(q => q.MwStKodes_EkMwStID).WithMany().HasForeignKey(q => q.EkMwStID);
        builder.HasOne<MwStKodesDb>(q => q.MwStKodes_LieferSpesenEkMwStID).WithMany().HasForeignKey(q => q.LieferSpesenEkMwStID);
        builder.HasOne<MwStKodesDb>(q => q.MwStKodes_VerpackSpesenEkMwStID).WithMany().HasForeignKey(q => q.VerpackSpesenEkMwStID);
        builder.HasOne<MwStKodesDb>(q => q.MwStKodes_BankSpesenEkMwStID).WithMany().HasForeignKey(q => q.BankSpesenEkMwStID);
        builder.HasOne<MwStKodesDb>(q => q.MwStKodes_StempelSpesenEkMwStID).WithMany().HasForeignKey(q => q.StempelSpesenEkMwStID);
        builder.HasOne<KontenDb>(q => q.Konten_AufwandKontoID).WithMany().HasForeignKey(q => q.AufwandKontoID);
        builder.HasOne<KontenDb>(q => q.Konten_SkontoEkKontoID).WithMany().HasForeignKey(q => q.SkontoEkKontoID);
        builder.HasOne<KontenDb>(q => q.Konten_ZeilenSkontoEkKontoID).WithMany().HasForeignKey(q => q.ZeilenSkontoEkKontoID);
        builder.HasOne<KontenDb>(q => q.Konten_LieferSpesenEkKontoID).WithMany().HasForeignKey(q => q.LieferSpesenEkKontoID);
        builder.HasOne<KontenDb>(q => q.Konten_VerpackSpesenEkKontoID).WithMany().HasForeignKey(q => q.VerpackSpesenEkKontoID);
        builder.HasOne<KontenDb>(q => q.Konten_BankSpesenEkKontoID).WithMany().HasForeignKey(q => q.BankSpesenEkKontoID);
        builder.HasOne<KontenDb>(q => q.Konten_StempelSpesenEkKontoID).WithMany().HasForeignKey(q => q.StempelSpesenEkKontoID);
        // VertrID is the only FK here pointing at VertreterDb.
        builder.HasOne<VertreterDb>(q => q.Vertreter).WithMany().HasForeignKey(q => q.VertrID);
    }
}
