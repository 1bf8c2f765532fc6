/*
 * Maps the TicketsKalkulationenDb entity onto the TICKETSKALKULATIONEN table for Entity Framework
 * Core. It sets the key, column names, store types and the foreign keys behind the Tickets,
 * Artikel, Masseinheiten, SMVertraege, Artikel_VerrechnungsArtID and Seriennummern_VaterSnID
 * navigations. Configure only declares mapping rules. EF reads them when it builds the model, so
 * queries and SaveChanges for this entity depend on every name and type here matching the real
 * table.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.Configuration
{
    public class TicketsKalkulationenDbConfiguration : IEntityTypeConfiguration<TicketsKalkulationenDb>
    {
        public void Configure(EntityTypeBuilder<TicketsKalkulationenDb> builder)
        {

            builder.ToTable("TICKETSKALKULATIONEN");

            builder.HasKey(q => q.ID);
            // The key is a fixed-width Char(14) column. When an entity is added with ID still
            // unset, EF fills it from RadixNewIdValueGenerator, so callers do not have to assign
            // ID before saving.
            builder.Property(q => q.ID).HasColumnName("TckKalkID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
            // FirmaID is Char(3), narrower than the 14-character ID columns. It has no
            // HasColumnName, so by convention its column name is the property name.
            builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(q => q.TckID).HasColumnType("Char").HasMaxLength(14);
            // Scalar properties from here on get a TckKalk-prefixed column name, while the
            // Char(14) reference columns keep their bare property names. A property only maps
            // correctly if the name given here matches the real column.
            builder.Property(q => q.Position).HasColumnName("TckKalkPosition");
            builder.Property(q => q.ArtID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.MassID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.Menge).HasColumnName("TckKalkMenge");
            builder.Property(q => q.BetragVKOW).HasColumnName("TckKalkBetragVKOW");
            builder.Property(q => q.BetragVKHW).HasColumnName("TckKalkBetragVKHW");
            builder.Property(q => q.GesamtBetragVKOW).HasColumnName("TckKalkGesamtBetragVKOW");
            builder.Property(q => q.GesamtBetragVKHW).HasColumnName("TckKalkGesamtBetragVKHW");
            builder.Property(q => q.BetragEKOW).HasColumnName("TckKalkBetragEKOW");
            builder.Property(q => q.BetragEKHW).HasColumnName("TckKalkBetragEKHW");
            builder.Property(q => q.GesamtBetragEKOW).HasColumnName("TckKalkGesamtBetragEKOW");
            builder.Property(q => q.GesamtBetragEKHW).HasColumnName("TckKalkGesamtBetragEKHW");
            // Varchar2 is handed to the provider as the literal store type. The 4000 limit is the
            // column size recorded in the model.
            builder.Property(q => q.Bemerkung).HasColumnName("TckKalkBemerkung").HasColumnType("Varchar2").HasMaxLength(4000);
            // UpdateCnt is an optimistic concurrency token. EF puts its original value into the
            // WHERE clause of each UPDATE and DELETE for the row, and when no row matches,
            // SaveChanges throws DbUpdateConcurrencyException. This mapping does not increment the
            // value.
            builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
            builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.Art).HasColumnName("TckKalkArt");
            // ZeilenText and ZeilenTextNoHtml are separate 4000-character columns, so each is
            // stored and read independently.
            builder.Property(q => q.ZeilenText).HasColumnName("TckKalkZeilenText").HasColumnType("Varchar2").HasMaxLength(4000);
            builder.Property(q => q.ZeilenTextNoHtml).HasColumnName("TckKalkZeilenTextNoHtml").HasColumnType("Varchar2").HasMaxLength(4000);
            builder.Property(q => q.Fakturieren).HasColumnName("TckKalkFakturieren");
            builder.Property(q => q.PreisEinheitVK).HasColumnName("TckKalkPreisEinheitVK");
            builder.Property(q => q.PreisEinheitEK).HasColumnName("TckKalkPreisEinheitEK");
            builder.Property(q => q.VKRabatt1).HasColumnName("TckKalkVKRabatt1");
            builder.Property(q => q.VKRabatt2).HasColumnName("TckKalkVKRabatt2");
            builder.Property(q => q.VKRabatt3).HasColumnName("TckKalkVKRabatt3");
            builder.Property(q => q.VKRabatt4).HasColumnName("TckKalkVKRabatt4");
            builder.Property(q => q.VKRabatt5).HasColumnName("TckKalkVKRabatt5");
            builder.Property(q => q.VKRabattAbsHW).HasColumnName("TckKalkVKRabattAbsHW");
            builder.Property(q => q.VKRabattAbsOW).HasColumnName("TckKalkVKRabattAbsOW");
            builder.Property(q => q.VKWarenRabatt).HasColumnName("TckKalkVKWarenRabatt");
            builder.Property(q => q.SMVertrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.AufstStdPaketGesendet).HasColumnName("TckKalkAufstStdPaketGesendet");
            builder.Property(q => q.VerrechnungsArtID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.MwStID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.VaterSnID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.FaktGesamtBetragVKOW).HasColumnName("TckKalkFaktGesamtBetragVKOW");
            builder.Property(q => q.FaktGesamtBetragVKHW).HasColumnName("TckKalkFaktGesamtBetragVKHW");
            // AufID, AufBewID, AufStuID, LiefID, BestID, BestBewID, MwStID and the other reference
            // columns without a HasOne below are plain values to EF. No navigation or join is
            // built from them.
            builder.Property(q => q.AufID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.AufBewID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.AufStuID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.Option1).HasColumnName("TckKalkOption1");
            builder.Property(q => q.Option2).HasColumnName("TckKalkOption2");
            builder.Property(q => q.Option3).HasColumnName("TckKalkOption3");
            builder.Property(q => q.Option4).HasColumnName("TckKalkOption4");
            builder.Property(q => q.Option5).HasColumnName("TckKalkOption5");
            builder.Property(q => q.Aktersatzid).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.ServkatVorlID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.InBestellungUebernehmen).HasColumnName("TckKalkInBestellungUebernehmen");
            builder.Property(q => q.LiefID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.BestID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.BestBewID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.EKPreisSuche).HasColumnName("TckKalkEKPreisSuche");
            builder.Property(q => q.EKPreisProzTyp).HasColumnName("TckKalkEKPreisProzTyp");
            builder.Property(q => q.EKPreisProzent).HasColumnName("TckKalkEKPreisProzent");
            builder.Property(q => q.EKPreisAbsAufOW).HasColumnName("TckKalkEKPreisAbsAufOW");
            builder.Property(q => q.EKPreisAnwendung).HasColumnName("TckKalkEKPreisAnwendung");
            // EKPreisBemerkung is capped at 500 characters, unlike the 4000-character text columns
            // above.
            builder.Property(q => q.EKPreisBemerkung).HasColumnName("TckKalkEKPreisBemerkung").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(q => q.HerkunftPreisID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.HerkunftRabattID).HasColumnType("Char").HasMaxLength(14);

            // Each relationship is one-way. WithMany() without an argument gives the principal no
            // collection back to these rows. The foreign key is the matching Char(14) property
            // configured above, so its type has to agree with the principal's key.
            builder.HasOne(q => q.Tickets).WithMany().HasForeignKey(q => q.TckID);
            builder.HasOne(q => q.Artikel).WithMany().HasForeignKey(q => q.ArtID);
            builder.HasOne(q => q.Masseinheiten).WithMany().HasForeignKey(q => q.MassID);
            builder.HasOne(q => q.SMVertraege).WithMany().HasForeignKey(q => q.SMVertrID);
            // The explicit HasForeignKey ties each navigation to its column. Without it, EF
            // convention would look for a property built from the navigation name plus the
            // principal key, which VerrechnungsArtID and VaterSnID do not follow.
            builder.HasOne(q => q.Artikel_VerrechnungsArtID).WithMany().HasForeignKey(q => q.VerrechnungsArtID);
            builder.HasOne(q => q.Seriennummern_VaterSnID).WithMany().HasForeignKey(q => q.VaterSnID);
        }
    }
}
