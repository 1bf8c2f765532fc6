/*
 * Maps the keyless read model ViewZahlungsartenDb onto the database object VIEWZAHLUNGSARTEN and
 * caps the length of each configured string property. EF Core runs Configure while building the
 * model, as it does for the other view configurations. The entity can only be queried.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views.Configuration
{
    public class ViewZahlungsartenDbConfiguration : IEntityTypeConfiguration<ViewZahlungsartenDb>
    {
        public void Configure(EntityTypeBuilder<ViewZahlungsartenDb> builder)
        {
            // Without a key, rows read from this view are neither tracked nor identity-resolved,
            // so repeated rows come back as separate objects.
            builder.ToTable("VIEWZAHLUNGSARTEN").HasNoKey();
            builder.Property(e => e.Zartid).HasMaxLength(14);
            builder.Property(e => e.Firmaid).HasMaxLength(3);
            builder.Property(e => e.Zartkode).HasMaxLength(6);
            // Zartkurzbez1 to Zartkurzbez3 and the unnumbered Zartkurzbez further down all use 30
            // characters.
            builder.Property(e => e.Zartkurzbez1).HasMaxLength(30);
            builder.Property(e => e.Zartkurzbez2).HasMaxLength(30);
            builder.Property(e => e.Zartkurzbez3).HasMaxLength(30);
            builder.Property(e => e.Txtid).HasMaxLength(14);
            builder.Property(e => e.Zartbemerkung).HasMaxLength(500);
            builder.Property(e => e.Zartzahlmandkode).HasMaxLength(3);
            builder.Property(e => e.Zartzahlmandkodexml).HasMaxLength(100);
            builder.Property(e => e.Zartalternativzartid).HasMaxLength(14);
            builder.Property(e => e.Createuser).HasMaxLength(14);
            builder.Property(e => e.Updateuser).HasMaxLength(14);
            builder.Property(e => e.Zartbezeichnung).HasMaxLength(4000);
            // Sprid and Spralternativesprid use the same 3-character width as Firmaid here and as
            // Dokkorrsprid in ViewVkrechnungen_DokumenteDbConfiguration.
            builder.Property(e => e.Sprid).HasMaxLength(3);
            builder.Property(e => e.Spralternativesprid).HasMaxLength(3);
            builder.Property(e => e.Zartkurzbez).HasMaxLength(30);
            builder.Property(e => e.Zahlungkontoid).HasMaxLength(14);
            builder.Property(e => e.Zartmodalitapagamento).HasMaxLength(4);
            builder.Property(e => e.Zartmodalitapagamentoersterate).HasMaxLength(4);
            builder.Property(e => e.Zarttipopagamento).HasMaxLength(5);
            builder.Property(e => e.Zarttipopagamentoersterate).HasMaxLength(5);
            builder.Property(e => e.Zartxrectype).HasMaxLength(5);
            // Bnkktoid is the last configured property. Other properties of the entity still map
            // by convention, without a configured length.
            builder.Property(e => e.Bnkktoid).HasMaxLength(14);
        }
    }
}
