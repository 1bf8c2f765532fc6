/*
 * Maps StellplaetzeDb to the STELLPLAETZE table with the EF Core fluent API. It sets a generated
 * 14-character key in StplID, Stpl-prefixed column names for most properties, fixed lengths for
 * the text columns, UpdateCnt as a concurrency token, and a many-to-one link to DepotsDb through
 * DepotID. StellplaetzeSummenDbConfiguration points its StplID foreign key at this key.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Warehouse.Configuration
{
    public class StellplaetzeDbConfiguration : IEntityTypeConfiguration<StellplaetzeDb>
    {
        public void Configure(EntityTypeBuilder<StellplaetzeDb> builder)
        {
            builder.ToTable("STELLPLAETZE");
            builder.HasKey(e => e.ID);
            // As in the other mappings here, RadixNewIdValueGenerator supplies the key only when
            // ID is still null when the entity is added.
            builder.Property(e => e.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("StplID").HasValueGenerator<JalraRo.Core.BL.EntityFrameworkCore.RadixNewIdValueGenerator>();
            builder.Property(e => e.FirmaID).HasColumnType("Char").HasMaxLength(3);
            // Kode is Char(20), wider than the 14-character identifier columns.
            builder.Property(e => e.Kode).HasColumnType("Char").HasMaxLength(20).HasColumnName("StplKode");
            builder.Property(e => e.DepotID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(e => e.Art).HasColumnName("StplArt");
            builder.Property(e => e.Status).HasColumnName("StplStatus");
            builder.Property(e => e.SperrGrund).HasColumnType("Varchar2").HasMaxLength(200).HasColumnName("StplSperrGrund");
            builder.Property(e => e.Vertikallager).HasColumnName("StplVertikallager");
            // VLFachNummer and VLFachPosition get no length or store type, so both follow the CLR
            // type of their property.
            builder.Property(e => e.VLFachNummer).HasColumnName("StplVLFachNummer");
            builder.Property(e => e.VLFachPosition).HasColumnName("StplVLFachPosition");
            builder.Property(e => e.Bemerkung).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("StplBemerkung");
            builder.Property(e => e.UpdateCnt).IsConcurrencyToken();
            builder.Property(e => e.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(e => e.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(e => e.Standard).HasColumnName("StplStandard");
            builder.Property(e => e.Versandlager).HasColumnName("StplVersandlager");
            builder.Property(e => e.Ladeliste).HasColumnName("StplLadeliste");
            builder.Property(e => e.Produktion).HasColumnName("StplProduktion");
            builder.Property(e => e.VKAusstellung).HasColumnName("StplVKAusstellung");
            builder.Property(e => e.Palettenart).HasColumnName("StplPalettenart");
            builder.Property(e => e.ABC).HasColumnType("Char").HasMaxLength(1).HasColumnName("StplABC");
            builder.Property(e => e.LoseWare).HasColumnName("StplLoseWare");
            builder.Property(e => e.InLadelistenNichtVorschlag).HasColumnName("StplInLadelistenNichtVorschlag");
            builder.Property(e => e.DispositionAusschluss).HasColumnName("StplDispositionAusschluss");
            // MitArbID keeps a column named after the property, as do FirmaID, DepotID, CreateUser
            // and UpdateUser, and no relationship is configured for it.
            builder.Property(e => e.MitArbID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(e => e.DatumInventar).HasColumnName("StplDatumInventar");
            // BemerkungInventar allows 4000 characters, far more than the 500 allowed for
            // Bemerkung.
            builder.Property(e => e.BemerkungInventar).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("StplBemerkungInventar");
            builder.Property(e => e.Staplerstellplatz).HasColumnName("StplStaplerstellplatz");
            builder.Property(e => e.Prioritaet).HasColumnName("StplPrioritaet");

            // Each row points at one DepotsDb through DepotID, and DepotsDb gets no navigation
            // collection back.
            builder.HasOne<DepotsDb>(q => q.Depots)
                .WithMany()
                .HasForeignKey(q => q.DepotID);
        }
    }
}
