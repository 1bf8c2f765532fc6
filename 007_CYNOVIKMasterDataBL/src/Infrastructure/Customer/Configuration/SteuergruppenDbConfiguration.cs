/*
 * Maps the SteuergruppenDb entity onto the STEUERGRUPPEN table for Entity Framework Core.
 * Configure sets the table, the key and each column's store type, length and name, then wires
 * several ID columns to navigations on MwStKodesDb, KundenDb and VertreterDb. The key is a
 * 14-character Char value produced by RadixNewIdValueGenerator. UpdateCnt acts as an optimistic
 * concurrency token. Properties without HasColumnName keep their property name as the column name,
 * so renaming such a property also renames the column it maps to.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Customer.Configuration;

public class SteuergruppenDbConfiguration : IEntityTypeConfiguration<SteuergruppenDb>
{
    /// <summary>
    /// EF Core calls this while building the model once the configuration is applied to a context,
    /// and the resulting model is reused, so changes here only take effect in a newly built model.
    /// </summary>
    public void Configure(EntityTypeBuilder<SteuergruppenDb> builder)
    {
        builder.ToTable("STEUERGRUPPEN");

        // The key column StGrpID is filled by RadixNewIdValueGenerator when an entity is added
        // with ID still at its default value, so callers need not assign IDs themselves.
        builder.HasKey(x => x.ID);

        // ID Fields
        builder.Property(x => x.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("StGrpID").HasValueGenerator<RadixNewIdValueGenerator>();
        // FirmaID is only 3 characters wide, unlike the 14-character IDs, and keeps its property
        // name as the column name.
        builder.Property(x => x.FirmaID).HasColumnType("Char").HasMaxLength(3);
        // Natural Keys
        builder.Property(x => x.Kode).HasColumnType("Char").HasMaxLength(10).HasColumnName("StGrpKode");
        // The three descriptions are variable-length Varchar2 of up to 100 characters, whereas the
        // Char columns are fixed-width.
        builder.Property(x => x.Bezeichnung1).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("StGrpBezeichnung1");
        builder.Property(x => x.Bezeichnung2).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("StGrpBezeichnung2");
        builder.Property(x => x.Bezeichnung3).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("StGrpBezeichnung3");
        // MwStID is the foreign key for the MwStKodes navigation configured at the end of this
        // method.
        builder.Property(x => x.MwStID).HasColumnType("Char").HasMaxLength(14);
        // Fremdschlüssel
        builder.Property(x => x.LfsFakSchabID).HasColumnType("Char").HasMaxLength(14);
        // LfsFakSchabID and RecFakSchabID get no relationship in this method, so EF treats them as
        // plain string columns here.
        builder.Property(x => x.RecFakSchabID).HasColumnType("Char").HasMaxLength(14);

        // Properties
        builder.Property(x => x.LfsFakturieren).HasColumnName("StGrpLfsFakturieren");
        // The remark allows up to 500 characters, the widest column in this table.
        builder.Property(x => x.Bemerkung).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("StGrpBemerkung");
        // Gesperrt and Inaktiv set only a column name, so their store type is the provider's
        // default for the property's CLR type.
        builder.Property(x => x.Gesperrt).HasColumnName("StGrpGesperrt");
        builder.Property(x => x.Inaktiv).HasColumnName("StGrpInAktiv");

        // Concurrency
        builder.Property(x => x.UpdateCnt).IsConcurrencyToken();
        // UpdateCnt above is a concurrency token: EF puts its original value into the WHERE clause
        // of UPDATE and DELETE, and if no row matches, SaveChanges throws
        // DbUpdateConcurrencyException. This configuration does not change the value itself.
        builder.Property(x => x.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.UpdateUser).HasColumnType("Char").HasMaxLength(14);


        // These columns get no navigation in this method and are mapped only as values.
        builder.Property(x => x.DEGRecFakSchabID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.LfsKomprimieren).HasColumnName("StGrpLfsKomprimieren");
        builder.Property(x => x.PreiseNeuSuchen).HasColumnName("StGrpPreiseNeuSuchen");
        builder.Property(x => x.BuchSchabID).HasColumnType("Char").HasMaxLength(14);


        // KunID is the foreign key for the Kunden navigation.
        builder.Property(x => x.KunID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.GutLfsFakSchabID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.GutFakSchabID).HasColumnType("Char").HasMaxLength(14);
        // Each sales-side Spesen VAT ID from here through LeergutKautionenMwStID has its own
        // MwStKodesDb navigation below. LeergutKautionen has no purchase-side (Ek) counterpart.
        builder.Property(x => x.LieferSpesenMwStID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.VerpackSpesenMwStID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.BankSpesenMwStID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.StempelSpesenMwStID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.LeergutKautionenMwStID).HasColumnType("Char").HasMaxLength(14);
        // None of the Konto IDs gets a relationship in this method.
        builder.Property(x => x.KontoID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.SkontoKontoID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.ZeilenSkontoKontoID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.LieferSpesenKontoID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.VerpackSpesenKontoID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.BankSpesenKontoID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.StempelSpesenKontoID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.LeergutKautionenKontoID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.DEGLfsFakSchabID).HasColumnType("Char").HasMaxLength(14);
        // EkMwStID and the four Spesen Ek VAT IDs are each linked to their own MwStKodesDb
        // navigation below.
        builder.Property(x => x.EkMwStID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.LieferSpesenEkMwStID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.VerpackSpesenEkMwStID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.BankSpesenEkMwStID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.StempelSpesenEkMwStID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.AufwandKontoID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.SkontoEkKontoID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.ZeilenSkontoEkKontoID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.LieferSpesenEkKontoID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.VerpackSpesenEkKontoID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.BankSpesenEkKontoID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.StempelSpesenEkKontoID).HasColumnType("Char").HasMaxLength(14);
        // These two properties set only a column name, so their store type is inferred from the
        // CLR type.
        builder.Property(x => x.AuchAlsKundeEintragen).HasColumnName("StGrpAuchAlsKundeEintragen");
        builder.Property(x => x.LfsRabattNeuSuchen).HasColumnName("StGrpLfsRabattNeuSuchen");
        // VertrID is the foreign key for the Vertreter navigation.
        builder.Property(x => x.VertrID).HasColumnType("Char").HasMaxLength(14);

        // The property and column names are both written in capitals, so they stay the same as
        // given here.
        builder.Property(x => x.SUMZEILEAUFNULLSTELLEN).HasColumnName("STGRPSUMZEILEAUFNULLSTELLEN");

        // WithMany() with no argument declares no inverse collection on MwStKodesDb. HasForeignKey
        // is required because several navigations point to the same type, and EF could not tell by
        // convention which ID column belongs to which navigation.
        builder.HasOne<MwStKodesDb>(q => q.MwStKodes).WithMany().HasForeignKey(q => q.MwStID);
        builder.HasOne<KundenDb>(q => q.Kunden).WithMany().HasForeignKey(q => q.KunID);
        // Each line pairs one navigation with one ID column, so swapping a pair would load the
        // wrong VAT code into that navigation.
        builder.HasOne<MwStKodesDb>(q => q.MwStKodes_LieferSpesenMwStID).WithMany().HasForeignKey(q => q.LieferSpesenMwStID);
        builder.HasOne<MwStKodesDb>(q => q.MwStKodes_VerpackSpesenMwStID).WithMany().HasForeignKey(q => q.VerpackSpesenMwStID);
        builder.HasOne<MwStKodesDb>(q => q.MwStKodes_BankSpesenMwStID).WithMany().HasForeignKey(q => q.BankSpesenMwStID);
        builder.HasOne<MwStKodesDb>(q => q.MwStKodes_StempelSpesenMwStID).WithMany().HasForeignKey(q => q.StempelSpesenMwStID);
        builder.HasOne<MwStKodesDb>(q => q.MwStKodes_LeergutKautionenMwStID).WithMany().HasForeignKey(q => q.LeergutKautionenMwStID);
        builder.HasOne<MwStKodesDb>(q => q.MwStKodes_EkMwStID).WithMany().HasForeignKey(q => q.EkMwStID);
        builder.HasOne<MwStKodesDb>(q => q.MwStKodes_LieferSpesenEkMwStID).WithMany().HasForeignKey(q => q.LieferSpesenEkMwStID);
        builder.HasOne<MwStKodesDb>(q => q.MwStKodes_VerpackSpesenEkMwStID).WithMany().HasForeignKey(q => q.VerpackSpesenEkMwStID);
        builder.HasOne<MwStKodesDb>(q => q.MwStKodes_BankSpesenEkMwStID).WithMany().HasForeignKey(q => q.BankSpesenEkMwStID);
        builder.HasOne<MwStKodesDb>(q => q.MwStKodes_StempelSpesenEkMwStID).WithMany().HasForeignKey(q => q.StempelSpesenEkMwStID);
        builder.HasOne<VertreterDb>(q => q.Vertreter).WithMany().HasForeignKey(q => q.VertrID);
    }
}
