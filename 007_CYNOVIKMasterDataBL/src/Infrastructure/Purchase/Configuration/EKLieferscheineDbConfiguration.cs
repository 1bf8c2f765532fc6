/*
 * Maps the EKLieferscheineDb entity onto the EKLIEFERSCHEINE table for Entity Framework Core.
 * Configure first sets the table and key, then the column names, storage types and lengths, then
 * five many-to-one links driven by foreign key properties. It runs once, when this configuration
 * is applied while the model is built, and the resulting mapping governs every query and save of
 * this entity.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Purchase.Configuration;

public class EKLieferscheineDbConfiguration : IEntityTypeConfiguration<EKLieferscheineDb>
{
    public void Configure(EntityTypeBuilder<EKLieferscheineDb> builder)
    {
        builder.ToTable("EKLIEFERSCHEINE");
        builder.HasKey(q => q.ID);
        // The key is stored in the fixed 14-character column EKLfsID, and RadixNewIdValueGenerator
        // supplies its value when an entity is added without a key already set.
        builder.Property(q => q.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("EKLfsID").HasValueGenerator<JalraRo.Core.BL.EntityFrameworkCore.RadixNewIdValueGenerator>();
        // A property without HasColumnName keeps its own name as the column name, so FirmaID maps
        // to column FirmaID. Char columns are fixed width, so shorter values come back
        // space-padded.
        builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
        builder.Property(q => q.EKLfsRegID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.KJahr).HasColumnType("Char").HasMaxLength(8).HasColumnName("EKLfsKJahr");
        builder.Property(q => q.Nummer).HasColumnName("EKLfsNummer");
        builder.Property(q => q.NummerZusatz).HasColumnType("Char").HasMaxLength(1).HasColumnName("EKLfsNummerZusatz");
        builder.Property(q => q.DokID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.EKSchabID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.DokumentArt).HasColumnName("EKLfsDokumentArt");
        builder.Property(q => q.FakturierStatus).HasColumnName("EKLfsFakturierStatus");
        builder.Property(q => q.LagerDatum).HasColumnName("EKLfsLagerDatum");
        builder.Property(q => q.ZusatzSpesenValOW).HasColumnName("EKLfsZusatzSpesenValOW");
        builder.Property(q => q.ZusatzSpesenValHW).HasColumnName("EKLfsZusatzSpesenValHW");
        builder.Property(q => q.ZusatzSpesenHW).HasColumnName("EKLfsZusatzSpesenHW");
        builder.Property(q => q.AufloesenDatum).HasColumnName("EKLfsAufloesenDatum");
        builder.Property(q => q.AufloesenDokNummer).HasColumnType("Char").HasMaxLength(10).HasColumnName("EKLfsAufloesenDokNummer");
        // Varchar2 is variable width, unlike the Char columns, so text up to 50 characters is
        // stored without padding.
        builder.Property(q => q.AufloesenGrund).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("EKLfsAufloesenGrund");
        builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
        // EF Core adds the loaded UpdateCnt value to the WHERE clause of every UPDATE and DELETE.
        // If no row matches, the save fails with DbUpdateConcurrencyException. This line does not
        // change the value.
        builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
        builder.Property(q => q.VKLfsID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.EKRecID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.GutschriftJahr).HasColumnName("EKLfsGutschriftJahr");
        builder.Property(q => q.IntraBezugsMonat).HasColumnName("EKLfsIntraBezugsMonat");
        builder.Property(q => q.IntraBezugsJahr).HasColumnName("EKLfsIntraBezugsJahr");
        builder.Property(q => q.IntraPeriodizitaetTer).HasColumnName("EKLfsIntraPeriodizitaetTer");
        builder.Property(q => q.IntraBisTer).HasColumnName("EKLfsIntraBisTer");
        builder.Property(q => q.IntraUebertragen).HasColumnName("EKLfsIntraUebertragen");
        builder.Property(q => q.GutschriftMonat).HasColumnName("EKLfsGutschriftMonat");
        builder.Property(q => q.GruppierungLieferung).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("EKLfsGruppierungLieferung");
        builder.Property(q => q.VorablieferscheinStatus).HasColumnName("EKLfsVorablieferscheinStatus");
        builder.Property(q => q.EKLfsIDVorablieferschein).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.AnzahlBewGesamt).HasColumnName("EKLFSAnzahlBewGesamt");
        builder.Property(q => q.AnzahlBewFakturiert).HasColumnName("EKLFSAnzahlBewFakturiert");
        
        // WithMany() without an argument declares no collection on RegisterDb, so the link can
        // only be navigated from this side. The same holds for the following links.
        builder.HasOne<RegisterDb>((q => q.Register_EKLfsRegID)).WithMany().HasForeignKey(q => q.EKLfsRegID);
        builder.HasOne<DokumenteDb>((q => q.Dokumente)).WithMany().HasForeignKey(q => q.DokID);
        builder.HasOne<EKSchablonenDb>((q => q.EKSchablonen)).WithMany().HasForeignKey(q => q.EKSchabID);
        builder.HasOne<EKRechnungenDb>((q => q.EKRechnungen)).WithMany().HasForeignKey(q => q.EKRecID);
        // This is a self-reference: a row can point at another EKLIEFERSCHEINE row through the
        // 14-character EKLfsIDVorablieferschein column, which matches the key's width.
        builder.HasOne<EKLieferscheineDb>((q => q.EKLieferscheine_EKLfsIDVorablieferschein)).WithMany().HasForeignKey(q => q.EKLfsIDVorablieferschein);
    }
}
