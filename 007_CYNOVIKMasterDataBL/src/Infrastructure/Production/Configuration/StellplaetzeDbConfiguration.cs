/*
 * Maps StellplaetzeDb onto the STELLPLAETZE table. It fixes column names, Char and Varchar2 sizes,
 * key generation and the UpdateCnt concurrency token. No relationship is configured here, although
 * the SeriennummernBewegungenDb configuration points two foreign keys, StplID and GegenStplID, at
 * this entity. Most properties are renamed to Stpl-prefixed columns.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using JalraRo.Core.BL.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Production.Configuration
{
    public class StellplaetzeDbConfiguration : IEntityTypeConfiguration<StellplaetzeDb>
    {
        public void Configure(EntityTypeBuilder<StellplaetzeDb> builder)
        {
            builder.ToTable(@"STELLPLAETZE");
            // The key has one member, so StplID is the primary key that the StplID and GegenStplID
            // foreign keys in SERIENNUMMERNBEWEGUNGEN refer to.
            builder.HasKey(p => new { p.ID });

            // Keys for new rows come from RadixNewIdValueGenerator when ID is unset at add time,
            // and they must fit Char 14.
            builder.Property(p => p.ID)
                .HasColumnName(@"StplID")
                .HasColumnType("Char")
                .HasMaxLength(14)
                .HasValueGenerator<RadixNewIdValueGenerator>();

            builder.Property(p => p.FirmaID)
                .HasColumnType("Char")
                .HasMaxLength(3);

            // Kode is a fixed-length Char of 20, not a Varchar2 like Bemerkung and SperrGrund.
            builder.Property(p => p.Kode)
                .HasColumnName(@"StplKode")
                .HasColumnType("Char")
                .HasMaxLength(20);

            // DepotID and MitArbID are plain Char 14 columns. No navigation or foreign key is
            // configured for them here.
            builder.Property(p => p.DepotID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(p => p.Art)
                .HasColumnName(@"StplArt");

            builder.Property(p => p.Status)
                .HasColumnName(@"StplStatus");

            builder.Property(p => p.SperrGrund)
                .HasColumnName(@"StplSperrGrund")
                .HasColumnType("Varchar2")
                .HasMaxLength(200);

            builder.Property(p => p.Vertikallager)
                .HasColumnName(@"StplVertikallager");

            builder.Property(p => p.VLFachNummer)
                .HasColumnName(@"StplVLFachNummer");

            builder.Property(p => p.VLFachPosition)
                .HasColumnName(@"StplVLFachPosition");

            builder.Property(p => p.Bemerkung)
                .HasColumnName(@"StplBemerkung")
                .HasColumnType("Varchar2")
                .HasMaxLength(500);

            // UpdateCnt goes into the WHERE clause of updates and deletes. A concurrent change
            // makes SaveChanges throw DbUpdateConcurrencyException.
            builder.Property(p => p.UpdateCnt)
                .IsConcurrencyToken();

            builder.Property(p => p.CreateUser)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(p => p.UpdateUser)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(p => p.Standard)
                .HasColumnName(@"StplStandard");

            builder.Property(p => p.Versandlager)
                .HasColumnName(@"StplVersandlager");

            builder.Property(p => p.Ladeliste)
                .HasColumnName(@"StplLadeliste");

            builder.Property(p => p.Produktion)
                .HasColumnName(@"StplProduktion");

            builder.Property(p => p.VKAusstellung)
                .HasColumnName(@"StplVKAusstellung");

            builder.Property(p => p.Palettenart)
                .HasColumnName(@"StplPalettenart");

            // ABC is a single fixed character, Char 1.
            builder.Property(p => p.ABC)
                .HasColumnName(@"StplABC")
                .HasColumnType("Char")
                .HasMaxLength(1);

            builder.Property(p => p.LoseWare)
                .HasColumnName(@"StplLoseWare");

            builder.Property(p => p.InLadelistenNichtVorschlag)
                .HasColumnName(@"StplInLadelistenNichtVorschlag");

            builder.Property(p => p.DispositionAusschluss)
                .HasColumnName(@"StplDispositionAusschluss");

            builder.Property(p => p.MitArbID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(p => p.DatumInventar)
                .HasColumnName(@"StplDatumInventar");

            // BemerkungInventar allows up to 4000 characters, while Bemerkung is limited to 500
            // and SperrGrund to 200.
            builder.Property(p => p.BemerkungInventar)
                .HasColumnName(@"StplBemerkungInventar")
                .HasColumnType("Varchar2")
                .HasMaxLength(4000);

            builder.Property(p => p.Staplerstellplatz)
                .HasColumnName(@"StplStaplerstellplatz");

            // Prioritaet and the other properties with only HasColumnName take their column type
            // from the provider's default for the property's CLR type.
            builder.Property(p => p.Prioritaet)
                .HasColumnName(@"StplPrioritaet");
        }
    }
}
