/*
 * Maps the PreiseDb entity onto the PREISE table for Entity Framework Core, which calls Configure
 * while it builds its model. Most scalar properties get a column named with a "Preis" prefix, and
 * ID-like properties become fixed-width character columns. UpdateCnt is set up as an optimistic
 * concurrency check. The last part links the foreign key columns to their principal entities as
 * many-to-one relationships that have no navigation back from the principal side.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration
{
    public class PreiseDbConfiguration : IEntityTypeConfiguration<PreiseDb>
    {
        public void Configure(EntityTypeBuilder<PreiseDb> builder)
        {
            // Every query and SaveChanges for PreiseDb targets this table, so renaming it here
            // moves all reads and writes at once.
            builder.ToTable("PREISE");

            // ID is the identity EF uses to track instances, so a context cannot track two
            // PreiseDb objects with the same ID at once.
            builder.HasKey(q => q.ID);

            // The key is stored in PreisID as a 14-character char column. The generator fills ID
            // when a new entity is added without a key set, so whatever it produces has to fit
            // into 14 characters.
            builder.Property(q => q.ID)
                .HasColumnName("PreisID")
                .HasColumnType("Char").HasMaxLength(14)
                .HasValueGenerator<JalraRo.Core.BL.EntityFrameworkCore.RadixNewIdValueGenerator>();

            // FirmaID is the only ID column here with width 3; every other ID column uses 14, the
            // same width as PreisID. Under standard SQL char semantics, shorter values are padded
            // with blanks up to the declared width.
            builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
            // Foreign key columns without HasColumnName keep the property name as the column name.
            // Their char(14) type has to match the key column of the entity each one refers to, or
            // the joins in the relationships below would compare different types.
            builder.Property(q => q.ArtID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.LiefID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.LzusAdrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.KunID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.KzusAdrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.WaehrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.PreisSchlID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.PreisVonPreisSchlID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.PreisVonWaehrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.RabattPreisSchlID).HasColumnType("Char").HasMaxLength(14);
            // This ID property is the exception in this block: its column is renamed to
            // PreisAktID, and no relationship is configured for it further down.
            builder.Property(q => q.AktID).HasColumnName("PreisAktID").HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.HauptWaehrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.PreisListeKlaID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.PreisGruppeKlaID).HasColumnType("Char").HasMaxLength(14);
            // From here on, most properties only get a column name; the store type is whatever the
            // provider picks for the property's CLR type.
            builder.Property(q => q.Ebene).HasColumnName("PreisEbene");
            builder.Property(q => q.AbMenge).HasColumnName("PreisAbMenge");
            builder.Property(q => q.DatumVon).HasColumnName("PreisDatumVon");
            builder.Property(q => q.DatumBis).HasColumnName("PreisDatumBis");

            builder.Property(q => q.VonPreisEbene).HasColumnName("PreisVonPreisEbene");
            builder.Property(q => q.VonArt).HasColumnName("PreisVonArt");
            builder.Property(q => q.Prozent1).HasColumnName("PreisProzent1");
            builder.Property(q => q.Prozent2).HasColumnName("PreisProzent2");
            builder.Property(q => q.Prozent3).HasColumnName("PreisProzent3");
            builder.Property(q => q.Prozent4).HasColumnName("PreisProzent4");
            builder.Property(q => q.Prozent5).HasColumnName("PreisProzent5");
            builder.Property(q => q.Differenz).HasColumnName("PreisDifferenz");
            builder.Property(q => q.Betrag).HasColumnName("PreisBetrag");
            builder.Property(q => q.PreisEinheit).HasColumnName("PreisPreisEinheit");
            builder.Property(q => q.Rundung).HasColumnName("PreisRundung");
            builder.Property(q => q.Dezimalstellen).HasColumnName("PreisDezimalstellen");
            builder.Property(q => q.Netto).HasColumnName("PreisNetto");
            builder.Property(q => q.Rabatt1).HasColumnName("PreisRabatt1");
            builder.Property(q => q.Rabatt2).HasColumnName("PreisRabatt2");
            builder.Property(q => q.Rabatt3).HasColumnName("PreisRabatt3");
            builder.Property(q => q.Rabatt4).HasColumnName("PreisRabatt4");
            builder.Property(q => q.Rabatt5).HasColumnName("PreisRabatt5");
            builder.Property(q => q.KursDivi).HasColumnName("PreisKursDivi");
            builder.Property(q => q.KursMulti).HasColumnName("PreisKursMulti");
            builder.Property(q => q.SummenFeld).HasColumnName("PreisSummenFeld");
            // EF adds UpdateCnt's original value to the WHERE clause of each UPDATE and DELETE.
            // Example: a row is loaded with UpdateCnt 5, and another save changes it to 6. The
            // UPDATE then matches zero rows and SaveChanges throws DbUpdateConcurrencyException.
            // This configuration only compares the value; the entity decides what value is
            // written.
            builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
            // The audit user columns use the same 14-character width as the ID columns.
            builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.MassID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.InklusiveMwSt).HasColumnName("PreisInklusiveMwSt");
            builder.Property(q => q.HerkunftTyp).HasColumnName("PreisHerkunftTyp");
            builder.Property(q => q.Staffel).HasColumnName("PreisStaffel");
            // VArtMassID has the same width as MassID, but only MassID is linked to a unit entity
            // below.
            builder.Property(q => q.VArtMassID).HasColumnName("PreisVArtMassID").HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.VArtikelPreis).HasColumnName("PreisVArtikelPreis");
            builder.Property(q => q.VUmrechnung).HasColumnName("PreisVUmrechnung");
            builder.Property(q => q.ProvProzentV1).HasColumnName("PreisProvProzentV1");
            builder.Property(q => q.ProvProzentGV1).HasColumnName("PreisProvProzentGV1");
            builder.Property(q => q.ProvProzentV2).HasColumnName("PreisProvProzentV2");
            builder.Property(q => q.ProvProzentGV2).HasColumnName("PreisProvProzentGV2");
            builder.Property(q => q.ProvisionAbs1).HasColumnName("PreisProvisionAbs1");
            builder.Property(q => q.ProvisionAbs2).HasColumnName("PreisProvisionAbs2");
            builder.Property(q => q.VonAbMenge).HasColumnName("PreisVonAbMenge");
            builder.Property(q => q.RevisionsDatum).HasColumnName("PreisRevisionsDatum");
            // Free text uses a variable-width Varchar2 column of 500 characters. Unlike the char
            // columns, it is not blank-padded, and the database rejects longer values.
            builder.Property(q => q.Bemerkung).HasColumnName("PreisBemerkung").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(q => q.PreisVonLiefID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.VonQuelle).HasColumnName("PreisVonQuelle");
            builder.Property(q => q.Herkunft).HasColumnName("PreisHerkunft");
            builder.Property(q => q.LiefProvision).HasColumnName("PreisLiefProvision");
            // ICPreisID has the same width as PreisID, but it is mapped only as a plain column,
            // with no relationship.
            builder.Property(q => q.ICPreisID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.FaktorEKPreisMontage).HasColumnName("PreisFaktorEKPreisMontage");
            builder.Property(q => q.Umrechnungskurs).HasColumnName("PreisUmrechnungskurs");
            builder.Property(q => q.LiefProvisionProz).HasColumnName("PreisLiefProvisionProz");
            // Four parallel groups of ten generic columns follow: Option, NumOption, StrOption and
            // DatumOption. Only the StrOption group gets an explicit column type and length.
            builder.Property(q => q.Option1).HasColumnName("PreisOption1");
            builder.Property(q => q.Option2).HasColumnName("PreisOption2");
            builder.Property(q => q.Option3).HasColumnName("PreisOption3");
            builder.Property(q => q.Option4).HasColumnName("PreisOption4");
            builder.Property(q => q.Option5).HasColumnName("PreisOption5");
            builder.Property(q => q.Option6).HasColumnName("PreisOption6");
            builder.Property(q => q.Option7).HasColumnName("PreisOption7");
            builder.Property(q => q.Option8).HasColumnName("PreisOption8");
            builder.Property(q => q.Option9).HasColumnName("PreisOption9");
            builder.Property(q => q.Option10).HasColumnName("PreisOption10");
            builder.Property(q => q.NumOption1).HasColumnName("PreisNumOption1");
            builder.Property(q => q.NumOption2).HasColumnName("PreisNumOption2");
            builder.Property(q => q.NumOption3).HasColumnName("PreisNumOption3");
            builder.Property(q => q.NumOption4).HasColumnName("PreisNumOption4");
            builder.Property(q => q.NumOption5).HasColumnName("PreisNumOption5");
            builder.Property(q => q.NumOption6).HasColumnName("PreisNumOption6");
            builder.Property(q => q.NumOption7).HasColumnName("PreisNumOption7");
            builder.Property(q => q.NumOption8).HasColumnName("PreisNumOption8");
            builder.Property(q => q.NumOption9).HasColumnName("PreisNumOption9");
            builder.Property(q => q.NumOption10).HasColumnName("PreisNumOption10");
            // Each StrOption column matches Bemerkung: Varchar2 with a maximum of 500 characters.
            builder.Property(q => q.StrOption1).HasColumnName("PreisStrOption1").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(q => q.StrOption2).HasColumnName("PreisStrOption2").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(q => q.StrOption3).HasColumnName("PreisStrOption3").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(q => q.StrOption4).HasColumnName("PreisStrOption4").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(q => q.StrOption5).HasColumnName("PreisStrOption5").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(q => q.StrOption6).HasColumnName("PreisStrOption6").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(q => q.StrOption7).HasColumnName("PreisStrOption7").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(q => q.StrOption8).HasColumnName("PreisStrOption8").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(q => q.StrOption9).HasColumnName("PreisStrOption9").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(q => q.StrOption10).HasColumnName("PreisStrOption10").HasColumnType("Varchar2").HasMaxLength(500);
            // The DatumOption columns are renamed only, so their type comes from the CLR type, as
            // with DatumVon and DatumBis.
            builder.Property(q => q.DatumOption1).HasColumnName("PreisDatumOption1");
            builder.Property(q => q.DatumOption2).HasColumnName("PreisDatumOption2");
            builder.Property(q => q.DatumOption3).HasColumnName("PreisDatumOption3");
            builder.Property(q => q.DatumOption4).HasColumnName("PreisDatumOption4");
            builder.Property(q => q.DatumOption5).HasColumnName("PreisDatumOption5");
            builder.Property(q => q.DatumOption6).HasColumnName("PreisDatumOption6");
            builder.Property(q => q.DatumOption7).HasColumnName("PreisDatumOption7");
            builder.Property(q => q.DatumOption8).HasColumnName("PreisDatumOption8");
            builder.Property(q => q.DatumOption9).HasColumnName("PreisDatumOption9");
            builder.Property(q => q.DatumOption10).HasColumnName("PreisDatumOption10");

            // Beziehungen
            builder.HasOne<ArtikelDb>(q => q.Artikel)
                .WithMany()
                .HasForeignKey(q => q.ArtID);

            // LieferantenDb is the principal of two relationships, here and for PreisVonLiefID at
            // the end. Each one therefore names its own navigation and foreign key so that EF can
            // tell them apart.
            builder.HasOne<LieferantenDb>(q => q.Lieferanten_LiefID)
                .WithMany()
                .HasForeignKey(q => q.LiefID);

            // Each HasOne...WithMany() pair joins a char(14) foreign key from above to its
            // principal. Because WithMany() has no argument, the principal entity gets no
            // collection of prices.
            builder.HasOne<LieferantenZusatzAdressenDb>(q => q.LieferantenZusatzAdressen_LzusAdrID)
                .WithMany()
                .HasForeignKey(q => q.LzusAdrID);

            // The customer relationship and the customer extra-address relationship that follows
            // each use their own foreign key, so they are stored independently of each other.
            builder.HasOne<KundenDb>(q => q.Kunden)
                .WithMany()
                .HasForeignKey(q => q.KunID);

            builder.HasOne<KundenZusatzAdressenDb>(q => q.KundenZusatzAdressen)
                .WithMany()
                .HasForeignKey(q => q.KzusAdrID);

            // WaehrungenDb is the principal of three relationships: WaehrID here, then
            // PreisVonWaehrID and HauptWaehrID. Each navigation is tied to its own column.
            builder.HasOne<WaehrungenDb>(q => q.Waehrungen)
                .WithMany()
                .HasForeignKey(q => q.WaehrID);

            // PreisSchluesselDb is referenced three times: through PreisSchlID,
            // PreisVonPreisSchlID and RabattPreisSchlID. Each reference has its own navigation
            // property.
            builder.HasOne<PreisSchluesselDb>(q => q.PreisSchluessel)
                .WithMany()
                .HasForeignKey(q => q.PreisSchlID);

            // The navigation name carries the foreign key column name so that it stays distinct
            // from the PreisSchluessel navigation above.
            builder.HasOne<PreisSchluesselDb>(q => q.PreisSchluessel_PreisVonPreisSchlID)
                .WithMany()
                .HasForeignKey(q => q.PreisVonPreisSchlID);

            builder.HasOne<WaehrungenDb>(q => q.Waehrungen_PreisVonWaehrID)
                .WithMany()
                .HasForeignKey(q => q.PreisVonWaehrID);

            // The third price key relationship, through RabattPreisSchlID, follows the same
            // pattern as the two before it.
            builder.HasOne<PreisSchluesselDb>(q => q.PreisSchluessel_RabattPreisSchlID)
                .WithMany()
                .HasForeignKey(q => q.RabattPreisSchlID);

            builder.HasOne<WaehrungenDb>(q => q.Waehrungen_HauptWaehrID)
                .WithMany()
                .HasForeignKey(q => q.HauptWaehrID);

            // KlassifizierungenDb is the principal for both the price list column and the price
            // group column, so both navigations carry their column name as a suffix.
            builder.HasOne<KlassifizierungenDb>(q => q.Klassifizierungen_PreisListeKlaID)
                .WithMany()
                .HasForeignKey(q => q.PreisListeKlaID);

            builder.HasOne<KlassifizierungenDb>(q => q.Klassifizierungen_PreisGruppeKlaID)
                .WithMany()
                .HasForeignKey(q => q.PreisGruppeKlaID);

            // Only MassID is joined to MasseinheitenDb, even though both MassID and VArtMassID are
            // unit columns.
            builder.HasOne<MasseinheitenDb>(q => q.Masseinheiten)
                .WithMany()
                .HasForeignKey(q => q.MassID);

            // This second supplier relationship uses PreisVonLiefID, while the one above uses
            // LiefID.
            builder.HasOne<LieferantenDb>(q => q.Lieferanten_PreisVonLiefID)
                .WithMany()
                .HasForeignKey(q => q.PreisVonLiefID);
        }
    }
}
