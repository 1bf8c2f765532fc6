/*
 * Maps HinweiseDb to the HINWEISE table: a generated 14-character key, many 14-character CHAR
 * reference columns, a long Varchar2 text, a large set of Hinw-prefixed columns and an UpdateCnt
 * concurrency token. After the columns, eight of the reference columns are tied to navigation
 * properties through HasForeignKey. The other reference columns, such as LiefID, KontoID, the
 * *BewID columns, PrjID and ProdID, are stored as plain values with no navigation in this
 * configuration.
 */
namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.Configuration;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

using JalraRo.Core.BL.EntityFrameworkCore;

public class HinweiseDbConfiguration : IEntityTypeConfiguration<HinweiseDb>
{
    public void Configure(EntityTypeBuilder<HinweiseDb> builder)
    {
        builder.ToTable("HINWEISE");

        builder.HasKey(l => l.ID);

        // The key is filled by RadixNewIdValueGenerator when a new HinweiseDb is added without an
        // ID, so code creating entries does not have to supply one.
        builder
            .Property(l => l.ID)
            .HasColumnType("Char")
            .HasMaxLength(14)
            .HasColumnName("HinwID")
            .HasValueGenerator<RadixNewIdValueGenerator>();

        // KunID is only typed and sized here; its link to KundenDb is declared with the
        // relationships at the end of Configure.
        builder.Property(l => l.KunID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(l => l.LiefID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(l => l.LzusAdrID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(l => l.ArtID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(l => l.Position).HasColumnName("HinwPosition");

        // KzusAdrID differs from LzusAdrID by one letter, and only KzusAdrID is the foreign key
        // for KundenZusatzAdressen below, so swapping the two still compiles but joins through the
        // wrong column.
        builder.Property(l => l.KzusAdrID).HasColumnType("Char").HasMaxLength(14);

        // FirmaID is CHAR with a length of 3, not 14 like the other reference columns, so values
        // longer than 3 characters do not fit this column.
        builder.Property(l => l.FirmaID).HasColumnType("Char").HasMaxLength(3);

        builder
            .Property(l => l.Text)
            .HasColumnType("Varchar2")
            .HasMaxLength(4000)
            .HasColumnName("HinwText");

        // These properties only get a Hinw-prefixed column name; their types come from HinweiseDb
        // and EF conventions, so changing a property type there changes the mapped column without
        // any edit here. The name strings must match the existing columns exactly, while the C#
        // property names can be renamed as long as these strings stay.
        builder.Property(l => l.Angebot).HasColumnName("HinwAngebot");

        builder.Property(l => l.Auftrag).HasColumnName("HinwAuftrag");

        builder.Property(l => l.Ladeliste).HasColumnName("HinwLadeliste");

        builder.Property(l => l.Fakturierung).HasColumnName("HinwFakturierung");

        builder.Property(l => l.Buchhaltung).HasColumnName("HinwBuchhaltung");

        builder.Property(l => l.Bestellung).HasColumnName("HinwBestellung");

        builder.Property(l => l.Einkauf).HasColumnName("HinwEinkauf");

        builder.Property(l => l.Lager).HasColumnName("HinwLager");

        builder.Property(l => l.Produktion).HasColumnName("HinwProduktion");

        builder.Property(l => l.Arbeitsauftrag).HasColumnName("HinwArbeitsauftrag");

        builder.Property(l => l.Tourenplanung).HasColumnName("HinwTourenplanung");

        // Same optimistic check as elsewhere: the loaded UpdateCnt must still be in the row when
        // saving, otherwise zero rows are affected and DbUpdateConcurrencyException is thrown.
        builder.Property(l => l.UpdateCnt).IsConcurrencyToken();

        builder.Property(l => l.CreateUser).HasColumnType("Char").HasMaxLength(14);

        builder.Property(l => l.UpdateUser).HasColumnType("Char").HasMaxLength(14);

        builder.Property(l => l.Info).HasColumnName("HinwInfo");

        builder
            .Property(l => l.ServiceManagment)
            .HasColumnName("HinwServiceManagment");

        builder.Property(l => l.KontoID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(l => l.Internet).HasColumnName("HinwInternet");

        builder.Property(l => l.DokID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(l => l.AngBewID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(l => l.AufBewID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(l => l.VKLfsBewID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(l => l.VKRecBewID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(l => l.KassBewID).HasColumnType("Char").HasMaxLength(14);

        builder
            .Property(l => l.VKLieferscheine)
            .HasColumnName("HinwVKLieferscheine");

        builder.Property(l => l.VKRechnungen).HasColumnName("HinwVKRechnungen");

        builder.Property(l => l.Kassenbelege).HasColumnName("HinwKassenbelege");

        builder.Property(l => l.Anzeigen).HasColumnName("HinwAnzeigen");

        builder.Property(l => l.Drucken).HasColumnName("HinwDrucken");

        builder.Property(l => l.BestBewID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(l => l.EKLfsBewID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(l => l.EKRecBewID).HasColumnType("Char").HasMaxLength(14);

        builder
            .Property(l => l.EKLieferscheine)
            .HasColumnName("HinwEKLieferscheine");

        builder
            .Property(l => l.EKRechnungen)
            .HasColumnName("HinwEKRechnungen");

        // Snid is used below as the foreign key to SeriennummernDb, so it keeps the same CHAR(14)
        // shape as the other keyed references.
        builder.Property(l => l.Snid).HasColumnType("Char").HasMaxLength(14);

        builder.Property(l => l.Vertrag).HasColumnName("HinwVertrag");

        builder.Property(l => l.PackStueck).HasColumnName("HinwPackStueck");

        builder.Property(l => l.AnfBewID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(l => l.Anfrage).HasColumnName("HinwAnfrage");

        builder
            .Property(l => l.Bestellvorschlag)
            .HasColumnName("HinwBestellvorschlag");

        builder.Property(l => l.PrjID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(l => l.ProdID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(l => l.Projekt).HasColumnName("HinwProjekt");

        builder
            .Property(l => l.PSPVorlDetID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(l => l.PSPDetID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(l => l.VertrKunPrID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(l => l.VertrKunpr).HasColumnName("HinwVertrKunpr");

        builder.Property(l => l.NurInRadix).HasColumnName("HinwNurInRadix");

        builder.Property(l => l.ProtectedIcp).HasColumnName("HinwProtectedIcp");

        builder.Property(l => l.SMVertrID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(l => l.KlaDefID).HasColumnType("Char").HasMaxLength(14);

        builder.Property(l => l.KlaID).HasColumnType("Char").HasMaxLength(14);

        builder
            .Property(l => l.MobileWarehouse)
            .HasColumnName("HinwMobileWarehouse");

        // Each HasOne with an empty WithMany gives HinweiseDb a reference navigation and gives the
        // target type no collection back, so KundenDb and the others get no list of HinweiseDb.
        // Whether a link is required follows from the nullability of the foreign key property, and
        // its type must match the target's key.
        builder
            .HasOne<KundenDb>(q => q.Kunden)
            .WithMany()
            .HasForeignKey(p => p.KunID);
        builder
            .HasOne<ArtikelDb>(q => q.Artikel)
            .WithMany()
            .HasForeignKey(p => p.ArtID);
        builder
            .HasOne<KundenZusatzAdressenDb>(q => q.KundenZusatzAdressen)
            .WithMany()
            .HasForeignKey(p => p.KzusAdrID);
        // DokID, mapped above as a plain CHAR(14), becomes the foreign key to DokumenteDb here.
        builder
            .HasOne<DokumenteDb>(q => q.Dokumente)
            .WithMany()
            .HasForeignKey(p => p.DokID);
        builder
            .HasOne<SeriennummernDb>(q => q.Seriennummern)
            .WithMany()
            .HasForeignKey(p => p.Snid);
        builder
            .HasOne<SMVertraegeDb>(q => q.SMVertraege)
            .WithMany()
            .HasForeignKey(p => p.SMVertrID);
        builder
            .HasOne<KlassifizierungsDefDb>(q => q.KlassifizierungsDef)
            .WithMany()
            .HasForeignKey(p => p.KlaDefID);
        // KlaDefID and KlaID point at two different entity types, KlassifizierungsDefDb above and
        // KlassifizierungenDb here, so swapping the two lambdas compiles but links the wrong
        // table.
        builder
            .HasOne<KlassifizierungenDb>(q => q.Klassifizierungen)
            .WithMany()
            .HasForeignKey(p => p.KlaID);
    }
}
