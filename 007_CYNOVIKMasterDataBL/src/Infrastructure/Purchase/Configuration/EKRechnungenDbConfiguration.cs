/*
 * Maps the EKRechnungenDb entity onto the Oracle table EKRECHNUNGEN for Entity Framework Core.
 * Configure runs once when the model is built. It sets the key, the column names, the fixed and
 * variable string sizes and the concurrency token, then declares five one-way references to
 * register, document, template and invoice rows. Properties without HasColumnName keep a column
 * named exactly like the property.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYNOVIK.MasterData.BL.Infrastructure.Purchase.Configuration;

/// <summary>
/// This only takes effect once it is applied to the context's model builder, and any change here
/// alters the model, so the mapped schema must match.
/// </summary>
public class EKRechnungenDbConfiguration : IEntityTypeConfiguration<EKRechnungenDb>
{
    public void Configure(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<EKRechnungenDb> builder)
    {
        builder.ToTable("EKRECHNUNGEN");
        builder.HasKey(x => x.ID);
        // The key is a fixed-length CHAR(14) stored as EKRecID. RadixNewIdValueGenerator fills it
        // on the client when a new entity is added without a key, so inserts don't depend on a
        // database sequence.
        builder.Property(x => x.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("EKRecID").HasValueGenerator<RadixNewIdValueGenerator>();

        builder.Property(x => x.FirmaID).HasColumnType("Char").HasMaxLength(3);

        builder.Property(x => x.EKRecRegID).HasColumnType("Char").HasMaxLength(14);

        // Oracle CHAR columns are blank-padded to their length, so shorter values come back padded
        // up to 8 characters.
        builder.Property(x => x.KJahr).HasColumnType("Char").HasMaxLength(8).HasColumnName("EKRecKJahr");

        // With only a column name given, the store type comes from the provider's default for the
        // property's CLR type.
        builder.Property(x => x.Nummer).HasColumnName("EKRecNummer");

        builder.Property(x => x.NummerZusatz).HasColumnType("Char").HasMaxLength(1).HasColumnName("EKRecNummerZusatz");

        builder.Property(x => x.DokID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(x => x.EKSchabID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(x => x.DokumentArt).HasColumnName("EKRecDokumentArt");

        builder.Property(x => x.LagerDatum).HasColumnName("EKRecLagerDatum");

        builder.Property(x => x.BuchungDatum).HasColumnName("EKRecBuchungDatum");

        builder.Property(x => x.IntraBezugsMonat).HasColumnName("EKRecIntraBezugsMonat");

        builder.Property(x => x.ZusatzSpesenValOW).HasColumnName("EKRecZusatzSpesenValOW");

        builder.Property(x => x.ZusatzSpesenValHW).HasColumnName("EKRecZusatzSpesenValHW");

        builder.Property(x => x.ZusatzSpesenHW).HasColumnName("EKRecZusatzSpesenHW");

        // EF adds UpdateCnt's original value to the WHERE clause of each UPDATE and DELETE. If
        // another writer changed the row, zero rows match and SaveChanges throws
        // DbUpdateConcurrencyException.
        builder.Property(x => x.UpdateCnt).IsConcurrencyToken();

        builder.Property(x => x.CreateUser).HasColumnType("Char").HasMaxLength(14);

        builder.Property(x => x.UpdateUser).HasColumnType("Char").HasMaxLength(14);

        builder.Property(x => x.MwStBehandlung).HasColumnName("EKRecMwStBehandlung");

        builder.Property(x => x.ZollDokID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(x => x.ZollBetragHW).HasColumnName("EKRecZollBetragHW");

        builder.Property(x => x.ZollSpBetragHW).HasColumnName("EKRecZollSpBetragHW");

        builder.Property(x => x.AnzahlGegenkonten).HasColumnName("EKRecAnzahlGegenkonten");

        builder.Property(x => x.AnzahlKOA).HasColumnName("EKRecAnzahlKOA");

        builder.Property(x => x.AnzahlKOE).HasColumnName("EKRecAnzahlKOE");

        builder.Property(x => x.AnzahlVTS).HasColumnName("EKRecAnzahlVTS");

        builder.Property(x => x.AufloesenDatum).HasColumnName("EKRecAufloesenDatum");

        builder.Property(x => x.AufloesenDokNummer).HasColumnType("Char").HasMaxLength(10).HasColumnName("EKRecAufloesenDokNummer");

        // Varchar2 is variable-length, so unlike the CHAR columns no padding is added; the 50
        // limit also drives EF's length checks.
        builder.Property(x => x.AufloesenGrund).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("EKRecAufloesenGrund");

        builder.Property(x => x.GutschriftJahr).HasColumnName("EKRecGutschriftJahr");

        builder.Property(x => x.EKRecIDVermittler).HasColumnType("Char").HasMaxLength(14);

        builder.Property(x => x.IntraBezugsJahr).HasColumnName("EKRecIntraBezugsJahr");

        builder.Property(x => x.IntraBisTer).HasColumnName("EKRecIntraBisTer");

        builder.Property(x => x.IntraPeriodizitaetTer).HasColumnName("EKRecIntraPeriodizitaetTer");

        builder.Property(x => x.IntraUebertragen).HasColumnName("EKRecIntraUebertragen");

        builder.Property(x => x.GutschriftMonat).HasColumnName("EKRecGutschriftMonat");

        builder.Property(x => x.AnzahlAbgrenzDatum).HasColumnName("EKRecAnzahlAbgrenzDatum");

        builder.Property(x => x.PlafondMonat).HasColumnName("EKRecPlafondMonat");

        builder.Property(x => x.PlafondJahr).HasColumnName("EKRecPlafondJahr");

        // Column names are passed through exactly as written, including this one's casing.
        builder.Property(x => x.FatPaSdiID).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("EkRecFatPaSdiID");

        builder.Property(x => x.FatPaDataRic).HasColumnName("EKRecFatPaDataRic");

        builder.Property(x => x.FatPaTyp).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("EKRecFatPaTyp");

        builder.Property(x => x.Descrizione).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("EKRecDescrizione");

        builder.Property(x => x.FatPaSdiIDCoop).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("EkRecFatPaSdiIDCoop");

        builder.Property(x => x.FatPAStatus).HasColumnName("EKRecFatPAStatus");


        // Each relationship has a navigation only on this side (WithMany without a collection).
        // The foreign key's nullability decides whether the reference is required.
        builder.HasOne<RegisterDb>(q => q.Register_EKRecRegID).WithMany().HasForeignKey(q => q.EKRecRegID);

        builder.HasOne<DokumenteDb>(q => q.Dokumente).WithMany().HasForeignKey(q => q.DokID);

        builder.HasOne<EKSchablonenDb>(q => q.EKSchablonen).WithMany().HasForeignKey(q => q.EKSchabID);

        // This second link to DokumenteDb is kept apart from Dokumente by its own navigation and
        // its own foreign key, ZollDokID.
        builder.HasOne<DokumenteDb>(q => q.Dokumente_ZollDokID).WithMany().HasForeignKey(q => q.ZollDokID);


        // A self-reference: EKRecIDVermittler points to another row of this same table by its
        // EKRecID.
        builder.HasOne<EKRechnungenDb>(q => q.EKRechnungen_EKRecIDVermittler).WithMany().HasForeignKey(q => q.EKRecIDVermittler);
    }


}
