/*
 * Maps KlassifizierungenDb onto the KLASSIFIZIERUNGEN table for Entity Framework Core, the same
 * table ArtikelKlassifizierungenDb points to through KlaID. Besides the generated Char(14) key and
 * Kla-prefixed columns, it links each row to a definition row through KlaDefID and to another row
 * of the same table through KlaVaterID, so classifications can form a parent and child tree. Both
 * relationships are one-way, so navigation runs from a row to its definition and its parent, never
 * back to children.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.QualityControl.Configuration;

public class KlassifizierungenDbConfiguration : IEntityTypeConfiguration<KlassifizierungenDb>
{
    public void Configure(EntityTypeBuilder<KlassifizierungenDb> builder)
    {
        builder.ToTable("KLASSIFIZIERUNGEN");

        builder.HasKey(x => x.ID);
        // Key column KlaID; RadixNewIdValueGenerator supplies the value for newly added entities
        // whose ID is still default, the same scheme ArtKlaID and JahrID use.
        builder.Property(m => m.ID).HasColumnName("KlaID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
        builder.Property(m => m.FirmaID).HasColumnType("Char").HasMaxLength(3);
        builder.Property(m => m.KlaDefID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.KlaVaterID).HasColumnType("Char").HasMaxLength(14);
        // The ten code columns share one shape, Char(12), under the names KlaKode1 to KlaKode10; a
        // value longer than twelve characters exceeds the declared maximum length.
        builder.Property(x => x.Kode1).HasColumnName("KlaKode1").HasColumnType("Char").HasMaxLength(12);
        builder.Property(x => x.Kode2).HasColumnName("KlaKode2").HasColumnType("Char").HasMaxLength(12);
        builder.Property(x => x.Kode3).HasColumnName("KlaKode3").HasColumnType("Char").HasMaxLength(12);
        builder.Property(x => x.Kode4).HasColumnName("KlaKode4").HasColumnType("Char").HasMaxLength(12);
        builder.Property(x => x.Kode5).HasColumnName("KlaKode5").HasColumnType("Char").HasMaxLength(12);
        builder.Property(x => x.Kode6).HasColumnName("KlaKode6").HasColumnType("Char").HasMaxLength(12);
        builder.Property(x => x.Kode7).HasColumnName("KlaKode7").HasColumnType("Char").HasMaxLength(12);
        builder.Property(x => x.Kode8).HasColumnName("KlaKode8").HasColumnType("Char").HasMaxLength(12);
        builder.Property(x => x.Kode9).HasColumnName("KlaKode9").HasColumnType("Char").HasMaxLength(12);
        builder.Property(x => x.Kode10).HasColumnName("KlaKode10").HasColumnType("Char").HasMaxLength(12);
        builder.Property(m => m.TxtID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.Gesperrt).HasColumnName("KlaGesperrt");
        builder.Property(x => x.Inaktiv).HasColumnName("KlaInAktiv");
        // Concurrency token as in the other tables: the code that saves must change UpdateCnt for
        // conflicting edits to be detected.
        builder.Property(m => m.UpdateCnt).IsConcurrencyToken();
        builder.Property(m => m.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(m => m.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(m => m.Gliederung).HasColumnName("KlaGliederung").HasColumnType("Char").HasMaxLength(15);
        builder.Property(m => m.Farbe).HasColumnName("KlaFarbe");
        builder.Property(m => m.AnzeigeInternet).HasColumnName("KlaAnzeigeInternet");
        // Bemerkung gets Varchar2(4000), the widest text column declared in these mappings.
        builder.Property(m => m.Bemerkung).HasColumnName("KlaBemerkung").HasColumnType("Varchar2").HasMaxLength(4000);
        builder.Property(m => m.OutlookKatTxt).HasColumnName("KlaOutlookKatTxt").HasColumnType("Varchar2").HasMaxLength(20);
        builder.Property(m => m.OutlookKatFarbe).HasColumnName("KlaOutlookKatFarbe");
        builder.Property(m => m.ITscopeID).HasColumnName("KlaITscopeID").HasColumnType("Varchar2").HasMaxLength(50);
        builder.Property(m => m.Abschlusswahrsch).HasColumnName("KlaAbschlusswahrsch");
        builder.Property(m => m.COPGroupID).HasColumnName("KlaCOPGroupID");
        builder.Property(m => m.KennZSlaEditierbar).HasColumnName("KlaKennZSlaEditierbar");

		// KlaDefID holds the key of a KlassifizierungsDefDb row, and the KlassifizierungsDef
		// navigation loads it; no collection is declared on the definition side.
		builder.HasOne<KlassifizierungsDefDb>(m => m.KlassifizierungsDef)
			   .WithMany()
			   .HasForeignKey(m => m.KlaDefID);
		// Self-reference: KlaVaterID holds the KlaID of another row in this table, and
		// Klassifizierungen_KlaVaterID loads that row; since WithMany() has no collection, finding
		// a row's children means querying by KlaVaterID.
		builder.HasOne<KlassifizierungenDb>(m => m.Klassifizierungen_KlaVaterID)
			   .WithMany()
			   .HasForeignKey(m => m.KlaVaterID);
	}
}
