/*
 * Maps the VKLieferscheineDb entity onto the VKLIEFERSCHEINE table for Entity Framework Core. EF
 * calls Configure while it builds the model, and the result fixes table and column names, store
 * types and lengths, the key, the concurrency check and eight foreign-key relationships.
 * Properties given HasColumnName are stored under a VKLfs-prefixed column; the rest keep EF's
 * default column name, which is the property name. The class holds no state and only describes
 * metadata.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales.Configuration
{
	public class VKLieferscheineDbConfiguration : IEntityTypeConfiguration<VKLieferscheineDb>
	{
		public void Configure(EntityTypeBuilder<VKLieferscheineDb> builder)
		{
			// Only the table name is set here, so the context's default schema applies.
			builder.ToTable("VKLIEFERSCHEINE");
			// The anonymous type has one member, so the key is the single ID column.
			builder.HasKey(q => new { q.ID });
			builder.Property(p => p.LieferZeit).HasColumnName("VKLfsLieferZeit");
			builder.Property(p => p.LieferDatum).HasColumnName("VKLfsLieferDatum");
			// The key property is stored as VKLfsID. Because a value generator is attached, EF
			// fills ID when a new entity is added while ID still holds its default value. A caller
			// that sets ID itself keeps its own value.
			builder.Property(p => p.ID).HasColumnName("VKLfsID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
			// FirmaID has no HasColumnName, so its column is also named FirmaID, fixed at three
			// characters.
			builder.Property(p => p.FirmaID).HasColumnType("Char").HasMaxLength(3);
			// Reference columns use the same Char(14) type as this table's own key, so a
			// 14-character ID fits without truncation.
			builder.Property(p => p.VKLfsRegID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(p => p.DokID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(p => p.KJahr).HasColumnName("VKLfsKJahr").HasColumnType("Char").HasMaxLength(8);
			builder.Property(p => p.Nummer).HasColumnName("VKLfsNummer");
			builder.Property(p => p.NummerZusatz).HasColumnName("VKLfsNummerZusatz").HasColumnType("Char").HasMaxLength(1);
			builder.Property(p => p.FakSchabID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(p => p.DokumentArt).HasColumnName("VKLfsDokumentArt");
			builder.Property(p => p.MwStRegID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(p => p.FakturierStatus).HasColumnName("VKLfsFakturierStatus");
			builder.Property(p => p.VKRecGruppeID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(p => p.Komprimieren).HasColumnName("VKLfsKomprimieren");
			builder.Property(p => p.AufloesenDatum).HasColumnName("VKLfsAufloesenDatum");
			builder.Property(p => p.AufloesenDokNummer).HasColumnName("VKLfsAufloesenDokNummer").HasColumnType("Char").HasMaxLength(10);
			// Varchar2 columns hold variable-length text of up to the stated length, unlike the
			// fixed-width Char columns.
			builder.Property(p => p.AufloesenGrund).HasColumnName("VKLfsAufloesenGrund").HasColumnType("Varchar2").HasMaxLength(50);
			builder.Property(p => p.KunAuftragDatum).HasColumnName("VKLfsKunAuftragDatum");
			builder.Property(p => p.KunAuftragNummer).HasColumnName("VKLfsKunAuftragNummer").HasColumnType("Varchar2").HasMaxLength(50);
			// EF adds the original UpdateCnt to the WHERE clause of every update and delete. If no
			// row matches, it throws DbUpdateConcurrencyException instead of overwriting another
			// writer's change.
			builder.Property(p => p.UpdateCnt).IsConcurrencyToken();
			// Only the store type is set for the user columns; no relationship for them is
			// configured here.
			builder.Property(p => p.CreateUser).HasColumnType("Char").HasMaxLength(14);
			builder.Property(p => p.UpdateUser).HasColumnType("Char").HasMaxLength(14);
			builder.Property(p => p.FahrerMitArbID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(p => p.VKLfsLagerSchabID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(p => p.MengeADR).HasColumnName("VKLfsMengeADR");
			builder.Property(p => p.MengeLQ).HasColumnName("VKLfsMengeLQ");
			builder.Property(p => p.DokZustandErledigt).HasColumnName("VKLfsDokZustandErledigt");
			builder.Property(p => p.EKRecID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(p => p.GutschriftJahr).HasColumnName("VKLfsGutschriftJahr");
			builder.Property(p => p.GutschriftMonat).HasColumnName("VKLfsGutschriftMonat");
			builder.Property(p => p.DokSperren).HasColumnName("VKLfsDokSperren");
			builder.Property(p => p.IntraBisTer).HasColumnName("VKLfsIntraBisTer");
			builder.Property(p => p.IntraUebertragen).HasColumnName("VKLfsIntraUebertragen");
			builder.Property(p => p.IntraPeriodizitaetTer).HasColumnName("VKLfsIntraPeriodizitaetTer");
			builder.Property(p => p.BestID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(p => p.GruppierungLieferung).HasColumnName("VKLfsGruppierungLieferung").HasColumnType("Varchar2").HasMaxLength(50);
			builder.Property(p => p.AnzahlEtiketten).HasColumnName("VKLfsAnzahlEtiketten");
			builder.Property(p => p.LadelistenPaketNr).HasColumnName("VKLfsLadelistenPaketNr");
			builder.Property(p => p.AnzahlAbgabestellen).HasColumnName("VKLfsAnzahlAbgabestellen");
			builder.Property(p => p.VKLfsID3G).HasColumnType("Char").HasMaxLength(14);
			// Each HasOne/WithMany pair lets many rows of this table point to one target row, with
			// no collection on the target side. Whether a link is required follows from whether
			// its foreign-key property is nullable.
			builder.HasOne<RegisterDb>(q => q.Register_VKLfsRegID).WithMany().HasForeignKey(q => q.VKLfsRegID);
			builder.HasOne<DokumenteDb>(q => q.Dokumente).WithMany().HasForeignKey(q => q.DokID);
			builder.HasOne<FakturierSchablonenDb>(q => q.FakturierSchablonen).WithMany().HasForeignKey(q => q.FakSchabID);
			// RegisterDb is referenced twice, through VKLfsRegID and MwStRegID. Each link has its
			// own navigation, so EF keeps them as two separate relationships.
			builder.HasOne<RegisterDb>(q => q.Register_MwStRegID).WithMany().HasForeignKey(q => q.MwStRegID);
			builder.HasOne<VKRechnungsGruppenDb>(q => q.VKRechnungsGruppen).WithMany().HasForeignKey(q => q.VKRecGruppeID);
			builder.HasOne<MitarbeiterDb>(q => q.Mitarbeiter_FahrerMitArbID).WithMany().HasForeignKey(q => q.FahrerMitArbID);
			builder.HasOne<LagerSchablonenDb>(q => q.LagerSchablonen_VKLfsLagerSchabID).WithMany().HasForeignKey(q => q.VKLfsLagerSchabID);
			// This is a self-reference: VKLfsID3G holds the ID of another row in this same table,
			// which is why it shares the key's Char(14) type.
			builder.HasOne<VKLieferscheineDb>(q => q.VKLieferscheine_VKLfsID3G).WithMany().HasForeignKey(q => q.VKLfsID3G);
		}
	}
}
