/*
 * Maps AktivitaetenArtenDb onto the AKTIVITAETENARTEN table for Entity Framework Core: its key,
 * column names and types, a concurrency token and its many-to-one links. Several properties point
 * at the same principal type through different foreign keys. Each of them has its own navigation,
 * so EF keeps them as distinct relationships.
 */
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.Configuration
{
    public class AktivitaetenArtenDbConfiguration : IEntityTypeConfiguration<CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.AktivitaetenArtenDb>
    {
        public void Configure(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.AktivitaetenArtenDb> builder)
        {
            builder.ToTable("AKTIVITAETENARTEN");
            builder.HasKey( i => new { i.ID });
            // ID is stored in AktArtID. RadixNewIdValueGenerator fills it in when an entity is
            // added with ID still at its default value.
            builder.Property(i => i.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("AktArtID").HasValueGenerator<JalraRo.Core.BL.EntityFrameworkCore.RadixNewIdValueGenerator>();
            builder.Property(i => i.FirmaID).HasColumnType("Char").HasMaxLength(3);
            // Kode is a fixed 10-character CHAR, so shorter codes are stored blank-padded.
            builder.Property(i => i.Kode).HasColumnType("Char").HasMaxLength(10).HasColumnName("AktArtKode");
            builder.Property(i => i.Bezeichnung1).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("AktArtBezeichnung1");
            builder.Property(i => i.Bezeichnung2).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("AktArtBezeichnung2");
            builder.Property(i => i.Bezeichnung3).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("AktArtBezeichnung3");
            builder.Property(i => i.EingabeArt).HasColumnName("AktArtEingabeArt");
            builder.Property(i => i.Folge).HasColumnName("AktArtFolge");
            builder.Property(i => i.Farbe).HasColumnName("AktArtFarbe");
            builder.Property(i => i.PriorID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(i => i.SMZustandID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(i => i.SMFakArtID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(i => i.Bemerkung).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("AktArtBemerkung");
            builder.Property(i => i.Gesperrt).HasColumnName("AktArtGesperrt");
            builder.Property(i => i.Inaktiv).HasColumnName("AktArtInAktiv");
            // Optimistic concurrency on UpdateCnt: a stale original value makes the UPDATE or
            // DELETE match no row, and EF then throws DbUpdateConcurrencyException.
            builder.Property(i => i.UpdateCnt).IsConcurrencyToken(true);
            builder.Property(i => i.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(i => i.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            // Icon is stored as a BLOB with no length limit set here. The whole byte array is
            // therefore loaded with every entity read, unless a query projects it away.
            builder.Property(i => i.Icon).HasColumnType("Blob").HasColumnName("AktArtIcon");
            builder.Property(i => i.ErledigtAktSMZustandID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(i => i.ErledigtTckSMZustandID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(i => i.Barcode).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("AktArtBarcode");
            builder.Property(i => i.TckSMFakArtID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(i => i.OutlookKatTxt).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("AktArtOutlookKatTxt");
            // Colour, order and flag columns only get a column name. Their SQL type follows the
            // CLR type by EF convention.
            builder.Property(i => i.OutlookKatFarbe).HasColumnName("AktArtOutlookKatFarbe");
            builder.Property(i => i.AktSMZustandID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(i => i.Statistik).HasColumnName("AktArtStatistik");
            builder.Property(i => i.AufstStdPaketNurSumme).HasColumnName("AktArtAufstStdPaketNurSumme");
            builder.Property(i => i.BeiFaktZusammenfassen).HasColumnName("AktArtBeiFaktZusammenfassen");
            builder.Property(i => i.ArtIDBeiFaktZusammenfassen).HasColumnType("Char").HasMaxLength(14);
            builder.Property(i => i.KurzBezeich1).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("AktArtKurzBezeich1");
            builder.Property(i => i.KurzBezeich2).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("AktArtKurzBezeich2");
            builder.Property(i => i.KurzBezeich3).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("AktArtKurzBezeich3");
            builder.Property(i => i.ZustandNurbeiNeuanlage).HasColumnName("AktArtZustandNurbeiNeuanlage");
            // Many-to-one links with no collection navigation on the principal side. Each foreign
            // key targets the principal's primary key.
            builder.HasOne<CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.PrioritaetenDb>(q => q.Prioritaeten).WithMany().HasForeignKey(q => q.PriorID);
            // Four separate links go to SMZustaendeDb (SMZustandID, ErledigtAktSMZustandID,
            // ErledigtTckSMZustandID and AktSMZustandID), and two go to SMFakturierArtenDb.
            // Distinct navigations keep EF from merging them into one relationship, so each can
            // point at a different row.
            builder.HasOne<CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.SMZustaendeDb>(q => q.SMZustaende).WithMany().HasForeignKey(q => q.SMZustandID);
            builder.HasOne<CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.SMFakturierArtenDb>(q => q.SMFakturierArten).WithMany().HasForeignKey(q => q.SMFakArtID);
            builder.HasOne<CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.SMZustaendeDb>(q => q.SMZustaende_ErledigtAktSMZustandID).WithMany().HasForeignKey(q => q.ErledigtAktSMZustandID);
            builder.HasOne<CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.SMZustaendeDb>(q => q.SMZustaende_ErledigtTckSMZustandID).WithMany().HasForeignKey(q => q.ErledigtTckSMZustandID);
            builder.HasOne<CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.SMFakturierArtenDb>(q => q.SMFakturierArten_TckSMFakArtID).WithMany().HasForeignKey(q => q.TckSMFakArtID);
            builder.HasOne<CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.SMZustaendeDb>(q => q.SMZustaende_AktSMZustandID).WithMany().HasForeignKey(q => q.AktSMZustandID);
            // ArtIDBeiFaktZusammenfassen is an ArtikelDb reference with its own suffixed
            // navigation, Artikel_ArtIDBeiFaktZusammenfassen.
            builder.HasOne<CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.ArtikelDb>(q => q.Artikel_ArtIDBeiFaktZusammenfassen).WithMany().HasForeignKey(q => q.ArtIDBeiFaktZusammenfassen);
        } 
    }
}
