/*
 * Maps the PreiseDb entity onto the PREISE table for Entity Framework Core: the key and its
 * generated value, column names, column types and lengths, a concurrency token, and the
 * relationships to lookup entities. EF Core calls Configure while it builds the model, not once
 * per query, so changes here alter the mapping that every query and save against PREISE relies on.
 * Most properties either get a column name with a "Preis" prefix or a fixed-width Char type of
 * length 3 or 14. Twelve relationships are declared at the end, each pointing from a price to one
 * lookup row through an existing ID property.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Article.Configuration;

/// <summary>
/// Implementing IEntityTypeConfiguration for PreiseDb lets the context apply this mapping through
/// ApplyConfiguration or an assembly scan, instead of configuring PreiseDb inline in
/// OnModelCreating.
/// </summary>
public class PreiseDbConfiguration : IEntityTypeConfiguration<PreiseDb>
{
    /// <summary>
    /// Properties without HasColumnName, such as FirmaID or CreateUser, keep their property name as
    /// the column name by default, while renamed ones get the prefix, so Betrag maps to
    /// PreisBetrag. UpdateCnt is a concurrency token: EF adds its original value to the WHERE
    /// clause of every UPDATE and DELETE. For example, a row loaded with UpdateCnt 5 and changed by
    /// another writer to 6 matches no rows, and SaveChanges throws DbUpdateConcurrencyException. EF
    /// does not increase UpdateCnt itself, so the code that saves must change it. The relationships
    /// at the end reuse the ID properties configured above, so those Char settings apply to the
    /// foreign key columns.
    /// </summary>
    public void Configure(EntityTypeBuilder<PreiseDb> builder)
    {
        // The provider uses this exact string as the table name, so renaming the PreiseDb class or
        // its DbSet does not change the table it reads and writes.
        builder.ToTable("PREISE");

        //ID
        builder.HasKey(f => f.ID);
        // The key is stored in PreisID rather than a column named ID. When an entity is added with
        // ID still at its default, RadixNewIdValueGenerator supplies the value as EF starts
        // tracking it, so the key is known before SaveChanges. The generated value must fit the
        // 14-character Char column, the same width this mapping declares for the other ID columns.
        // Setting ID by hand before adding skips the generator.
        builder.Property(f => f.ID)
            .HasValueGenerator<RadixNewIdValueGenerator>()
            .HasColumnType("Char")
            .HasMaxLength(14)
            .HasColumnName("PreisID");

        //FirmaID
        builder.Property(f => f.FirmaID)
            .HasColumnType("Char")
            .HasMaxLength(3);

        //ArtID
        builder.Property(f => f.ArtID)
            .HasColumnType("Char")
            .HasMaxLength(14);


        //LiefID
        builder.Property(f => f.LiefID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        //LzusAdrID
        builder.Property(f => f.LzusAdrID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        //KunID
        builder.Property(f => f.KunID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        //KzusAdrID
        builder.Property(f => f.KzusAdrID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        //WaehrID
        builder.Property(f => f.WaehrID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        //PreisSchlID
        builder.Property(f => f.PreisSchlID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        //PreisVonPreisSchlID
        builder.Property(f => f.PreisVonPreisSchlID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        //PreisVonWaehrID
        builder.Property(f => f.PreisVonWaehrID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        //RabattPreisSchlID
        builder.Property(f => f.RabattPreisSchlID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        //AktID
        builder.Property(f => f.AktID)
            .HasColumnName("PreisAktID")
            .HasColumnType("Char")
            .HasMaxLength(14);
        
        //HauptWaehrID
        builder.Property(f => f.HauptWaehrID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        //PreisListeKlaID
        builder.Property(f => f.PreisListeKlaID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        //PreisGruppeKlaID
        builder.Property(f => f.PreisGruppeKlaID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        //Ebene
        builder.Property(f => f.Ebene)
            .HasColumnName("PreisEbene");

        //AbMenge
        builder.Property(f => f.AbMenge)
            .HasColumnName("PreisAbMenge");

        //DatumVon
        builder.Property(f => f.DatumVon)
            .HasColumnName("PreisDatumVon");

        //DatumBis
        builder.Property(f => f.DatumBis)
            .HasColumnName("PreisDatumBis");

        //VonPreisEbene
        builder.Property(f => f.VonPreisEbene)
            .HasColumnName("PreisVonPreisEbene");

        //VonArt
        builder.Property(f => f.VonArt)
            .HasColumnName("PreisVonArt");

        //Prozent1
        builder.Property(f => f.Prozent1)
            .HasColumnName("PreisProzent1");

        //Prozent2
        builder.Property(f => f.Prozent2)
            .HasColumnName("PreisProzent2");

        //Prozent3
        builder.Property(f => f.Prozent3)
            .HasColumnName("PreisProzent3");

        //Prozent4
        builder.Property(f => f.Prozent4)
            .HasColumnName("PreisProzent4");

        //Prozent5
        builder.Property(f => f.Prozent5)
            .HasColumnName("PreisProzent5");

        //Differenz
        builder.Property(f => f.Differenz)
            .HasColumnName("PreisDifferenz");

        //Betrag
        builder.Property(f => f.Betrag)
            .HasColumnName("PreisBetrag");

        //PreisEinheit
        builder.Property(f => f.PreisEinheit)
            .HasColumnName("PreisPreisEinheit");

        //Rundung
        builder.Property(f => f.Rundung)
            .HasColumnName("PreisRundung");

        //Dezimalstellen
        builder.Property(f => f.Dezimalstellen)
            .HasColumnName("PreisDezimalstellen");

        //Netto
        builder.Property(f => f.Netto)
            .HasColumnName("PreisNetto");

        //Rabatt1
        builder.Property(f => f.Rabatt1)
            .HasColumnName("PreisRabatt1");

        //Rabatt2
        builder.Property(f => f.Rabatt2)
            .HasColumnName("PreisRabatt2");

        //Rabatt3
        builder.Property(f => f.Rabatt3)
            .HasColumnName("PreisRabatt3");

        //Rabatt4
        builder.Property(f => f.Rabatt4)
            .HasColumnName("PreisRabatt4");

        //Rabatt5
        builder.Property(f => f.Rabatt5)
            .HasColumnName("PreisRabatt5");

        //KursDivi
        builder.Property(f => f.KursDivi)
            .HasColumnName("PreisKursDivi");

        //KursMulti
        builder.Property(f => f.KursMulti)
            .HasColumnName("PreisKursMulti");
        
        //SummenFeld
        builder.Property(f => f.SummenFeld)
            .HasColumnName("PreisSummenFeld");
        
        //UpdateCnt
        builder.Property(f => f.UpdateCnt).IsConcurrencyToken();

        //CreateUser
        builder.Property(f => f.CreateUser)
            .HasColumnType("Char")
            .HasMaxLength(14);

        // UpdateUser, like CreateUser, has no column rename, so its column is named UpdateUser.
        // Its 14-character width matches the other ID-style columns in this mapping.
        builder.Property(f => f.UpdateUser)
            .HasColumnType("Char")
            .HasMaxLength(14);

        // MassID keeps its property name as the column name. It is also the foreign key for the
        // Masseinheiten relationship configured below, so its Char(14) setting applies to that key
        // column.
        builder.Property(f => f.MassID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        //InklusiveMwSt
        builder.Property(f => f.InklusiveMwSt)
           .HasColumnName("PreisInklusiveMwSt");

        //HerkunftTyp
        builder.Property(f => f.HerkunftTyp)
            .HasColumnName("PreisHerkunftTyp");

        //Staffel
        builder.Property(f => f.Staffel)
            .HasColumnName("PreisStaffel");
        
        //VArtMassID
        builder.Property(f => f.VArtMassID)
            .HasColumnName("PreisVArtMassID")
            .HasColumnType("Char")
            .HasMaxLength(14);

        //VArtikelPreis
        builder.Property(f => f.VArtikelPreis)
            .HasColumnName("PreisVArtikelPreis");

        //VUmrechnung
        builder.Property(f => f.VUmrechnung)
            .HasColumnName("PreisVUmrechnung");

        //ProvProzentV1
        builder.Property(f => f.ProvProzentV1)
            .HasColumnName("PreisProvProzentV1");

        //ProvProzentGV1
        builder.Property(f => f.ProvProzentGV1)
            .HasColumnName("PreisProvProzentGV1");

        //ProvProzentV2
        builder.Property(f => f.ProvProzentV2)
            .HasColumnName("PreisProvProzentV2");

        //ProvProzentGV2
        builder.Property(f => f.ProvProzentGV2)
            .HasColumnName("PreisProvProzentGV2");

        //ProvisionAbs1
        builder.Property(f => f.ProvisionAbs1)
            .HasColumnName("PreisProvisionAbs1");

        //ProvisionAbs2
        builder.Property(f => f.ProvisionAbs2)
            .HasColumnName("PreisProvisionAbs2");

        //VonAbMenge
        builder.Property(f => f.VonAbMenge)
            .HasColumnName("PreisVonAbMenge");
        
        //RevisionsDatum
        builder.Property(f => f.RevisionsDatum)
            .HasColumnName("PreisRevisionsDatum");
        
        //Bemerkung
        builder.Property(f => f.Bemerkung)
            .HasColumnName("PreisBemerkung")
            .HasColumnType("Varchar2")
            .HasMaxLength(500);

        //PreisVonLiefID
        builder.Property(f => f.PreisVonLiefID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        //VonQuelle
        builder.Property(f => f.VonQuelle)
            .HasColumnName("PreisVonQuelle");

        //Herkunft
        builder.Property(f => f.Herkunft)
            .HasColumnName("PreisHerkunft");

        //LiefProvision
        builder.Property(f => f.LiefProvision)
            .HasColumnName("PreisLiefProvision");

        //ICPreisID
        builder.Property(f => f.ICPreisID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        //FaktorEKPreisMontage
        builder.Property(f => f.FaktorEKPreisMontage)
            .HasColumnName("PreisFaktorEKPreisMontage");

        //Umrechnungskurs
        builder.Property(f => f.Umrechnungskurs)
            .HasColumnName("PreisUmrechnungskurs");

        //LiefProvisionProz
        builder.Property(f => f.LiefProvisionProz)
            .HasColumnName("PreisLiefProvisionProz");

        //Option1
        builder.Property(f => f.Option1)
            .HasColumnName("PreisOption1");

        //Option2
        builder.Property(f => f.Option2)
            .HasColumnName("PreisOption2");

        //Option3
        builder.Property(f => f.Option3)
            .HasColumnName("PreisOption3");

        //Option4
        builder.Property(f => f.Option4)
            .HasColumnName("PreisOption4");

        //Option5
        builder.Property(f => f.Option5)
            .HasColumnName("PreisOption5");

        //Option6
        builder.Property(f => f.Option6)
            .HasColumnName("PreisOption6");

        //Option7
        builder.Property(f => f.Option7)
            .HasColumnName("PreisOption7");

        //Option8
        builder.Property(f => f.Option8)
            .HasColumnName("PreisOption8");

        //Option9
        builder.Property(f => f.Option9)
            .HasColumnName("PreisOption9");

        //Option10
        builder.Property(f => f.Option10)
            .HasColumnName("PreisOption10");

        //NumOption1
        builder.Property(f => f.NumOption1)
            .HasColumnName("PreisNumOption1");

        //NumOption2
        builder.Property(f => f.NumOption2)
            .HasColumnName("PreisNumOption2");
        
        //NumOption3
        builder.Property(f => f.NumOption3)
            .HasColumnName("PreisNumOption3");

        //NumOption4
        builder.Property(f => f.NumOption4)
            .HasColumnName("PreisNumOption4");

        //NumOption5
        builder.Property(f => f.NumOption5)
            .HasColumnName("PreisNumOption5");

        //NumOption6
        builder.Property(f => f.NumOption6)
            .HasColumnName("PreisNumOption6");

        //NumOption7
        builder.Property(f => f.NumOption7)
            .HasColumnName("PreisNumOption7");

        //NumOption8
        builder.Property(f => f.NumOption8)
            .HasColumnName("PreisNumOption8");

        //NumOption9
        builder.Property(f => f.NumOption9)
            .HasColumnName("PreisNumOption9");

        //NumOption10
        builder.Property(f => f.NumOption10)
            .HasColumnName("PreisNumOption10");

        //StrOption1
        builder.Property(f => f.StrOption1)
            .HasColumnName("PreisStrOption1")
            .HasColumnType("Varchar2")
            .HasMaxLength(500);

        //StrOption2
        builder.Property(f => f.StrOption2)
            .HasColumnName("PreisStrOption2")
            .HasColumnType("Varchar2")
            .HasMaxLength(500);
        
        //StrOption3
        builder.Property(f => f.StrOption3)
            .HasColumnName("PreisStrOption3")
            .HasColumnType("Varchar2")
            .HasMaxLength(500);

        //StrOption4
        builder.Property(f => f.StrOption4)
            .HasColumnName("PreisStrOption4")
            .HasColumnType("Varchar2")
            .HasMaxLength(500);

        //StrOption5
        builder.Property(f => f.StrOption5)
            .HasColumnName("PreisStrOption5")
            .HasColumnType("Varchar2")
            .HasMaxLength(500);

        //StrOption6
        builder.Property(f => f.StrOption6)
            .HasColumnName("PreisStrOption6")
            .HasColumnType("Varchar2")
            .HasMaxLength(500);
        
        //StrOption7
        builder.Property(f => f.StrOption7)
            .HasColumnName("PreisStrOption7")
            .HasColumnType("Varchar2")
            .HasMaxLength(500);

        //StrOption8
        builder.Property(f => f.StrOption8)
            .HasColumnName("PreisStrOption8")
            .HasColumnType("Varchar2")
            .HasMaxLength(500);

        //StrOption9
        builder.Property(f => f.StrOption9)
            .HasColumnName("PreisStrOption9")
            .HasColumnType("Varchar2")
            .HasMaxLength(500);

        //StrOption10
        builder.Property(f => f.StrOption10)
            .HasColumnName("PreisStrOption10")
            .HasColumnType("Varchar2")
            .HasMaxLength(500);

        //DatumOption1
        builder.Property(f => f.DatumOption1)
            .HasColumnName("PreisDatumOption1");

        //DatumOption2
        builder.Property(f => f.DatumOption2)
            .HasColumnName("PreisDatumOption2");
        
        //DatumOption3
        builder.Property(f => f.DatumOption3)
            .HasColumnName("PreisDatumOption3");

        //DatumOption4
        builder.Property(f => f.DatumOption4)
            .HasColumnName("PreisDatumOption4");

        //DatumOption5
        builder.Property(f => f.DatumOption5)
            .HasColumnName("PreisDatumOption5");

        //DatumOption6
        builder.Property(f => f.DatumOption6)
            .HasColumnName("PreisDatumOption6");

        //DatumOption7
        builder.Property(f => f.DatumOption7)
            .HasColumnName("PreisDatumOption7");

        //DatumOption8
        builder.Property(f => f.DatumOption8)
            .HasColumnName("PreisDatumOption8");

        //DatumOption9
        builder.Property(f => f.DatumOption9)
            .HasColumnName("PreisDatumOption9");

        //DatumOption10
        builder.Property(f => f.DatumOption10)
            .HasColumnName("PreisDatumOption10");

        
        // Each price refers to at most one article through ArtID, and an article can have many
        // prices. WithMany() without an argument means ArtikelDb exposes no collection of prices,
        // so the relationship can only be navigated from the price side.
        builder.HasOne<ArtikelDb>(q => q.Artikel)
            .WithMany()
            .HasForeignKey(q => q.ArtID);
        
        // LieferantenDb is the target of two navigations, this one through LiefID and another
        // through PreisVonLiefID further down. Naming the foreign key explicitly for each keeps EF
        // from pairing the wrong navigation with the wrong key or inventing shadow key columns.
        builder.HasOne<LieferantenDb>(q => q.Lieferanten_LiefID)
            .WithMany()
            .HasForeignKey(q => q.LiefID);
        
        // WaehrungenDb is referenced three times, through WaehrID here and through PreisVonWaehrID
        // and HauptWaehrID below. Each navigation is bound to its own key, so the three currency
        // links on a price stay independent.
        builder.HasOne<WaehrungenDb>(q => q.Waehrungen)
            .WithMany()
            .HasForeignKey(q => q.WaehrID);
        
        // PreisSchluesselDb is referenced three times, through PreisSchlID, PreisVonPreisSchlID
        // and RabattPreisSchlID. Only the foreign key tells these navigations apart, so renaming
        // one of those properties means updating its relationship here as well.
        builder.HasOne<PreisSchluesselDb>(q => q.PreisSchluessel)
            .WithMany()
            .HasForeignKey(q => q.PreisSchlID);
        
        // This navigation follows PreisVonPreisSchlID, the second price key on the row, and is
        // independent of the PreisSchluessel navigation above.
        builder.HasOne<PreisSchluesselDb>(q => q.PreisSchluessel_PreisVonPreisSchlID)
            .WithMany()
            .HasForeignKey(q => q.PreisVonPreisSchlID);
        
        // This navigation follows PreisVonWaehrID. Loading it with Include issues a separate join
        // from the Waehrungen navigation, even when both keys hold the same currency ID.
        builder.HasOne<WaehrungenDb>(q => q.Waehrungen_PreisVonWaehrID)
            .WithMany()
            .HasForeignKey(q => q.PreisVonWaehrID);
        
        // This navigation follows RabattPreisSchlID, the third link to PreisSchluesselDb. Like the
        // others, it has no collection on the target side.
        builder.HasOne<PreisSchluesselDb>(q => q.PreisSchluessel_RabattPreisSchlID)
            .WithMany()
            .HasForeignKey(q => q.RabattPreisSchlID);
        
        // This navigation follows HauptWaehrID, the third currency link. Each of the three
        // currency navigations can point to a different WaehrungenDb row.
        builder.HasOne<WaehrungenDb>(q => q.Waehrungen_HauptWaehrID)
            .WithMany()
            .HasForeignKey(q => q.HauptWaehrID);
        
        // KlassifizierungenDb is referenced twice, through PreisListeKlaID here and
        // PreisGruppeKlaID next. Both navigations target the same entity type and are told apart
        // only by their foreign keys.
        builder.HasOne<KlassifizierungenDb>(q => q.Klassifizierungen_PreisListeKlaID)
            .WithMany()
            .HasForeignKey(q => q.PreisListeKlaID);
        
        // This navigation follows PreisGruppeKlaID, the second classification link, and is
        // configured the same way as the one above.
        builder.HasOne<KlassifizierungenDb>(q => q.Klassifizierungen_PreisGruppeKlaID)
            .WithMany()
            .HasForeignKey(q => q.PreisGruppeKlaID);
        
        // The unit navigation uses MassID, the property configured without a "Preis" column
        // prefix, so its foreign key column is named MassID.
        builder.HasOne<MasseinheitenDb>(q => q.Masseinheiten)
            .WithMany()
            .HasForeignKey(q => q.MassID);
        
        // The second supplier navigation follows PreisVonLiefID and pairs with the one through
        // LiefID above. A price can refer to two different suppliers at once.
        builder.HasOne<LieferantenDb>(q => q.Lieferanten_PreisVonLiefID)
            .WithMany()
            .HasForeignKey(q => q.PreisVonLiefID);
    }
}
