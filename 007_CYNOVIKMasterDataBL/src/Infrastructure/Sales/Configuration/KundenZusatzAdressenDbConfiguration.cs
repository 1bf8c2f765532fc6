/*
 * Maps the KundenZusatzAdressenDb entity onto the KUNDENZUSATZADRESSEN table for Entity Framework
 * Core. Configure sets the primary key and how its value is generated, the SQL type, length and
 * column name of many properties, one concurrency token, and the foreign key links to customer,
 * address, VAT code, currency, payment type and five representative rows. The method only records
 * model metadata and reads or writes no data itself. The EF Core model is built from it once the
 * configuration is applied to a ModelBuilder, and queries and saves then use these column names
 * and types.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using JalraRo.Core.BL.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales.Configuration
{
    /// <summary>
    /// Implements IEntityTypeConfiguration so the mapping can be passed to
    /// ModelBuilder.ApplyConfiguration; the class holds no fields, so one instance can be applied
    /// any number of times.
    /// </summary>
    public class KundenZusatzAdressenDbConfiguration : IEntityTypeConfiguration<KundenZusatzAdressenDb>
    {
        /// <summary>
        /// Every property not named here keeps EF Core's conventions, so its column name equals the
        /// property name and the provider picks its type. A call without HasColumnName works the
        /// same way: FirmaID below maps to a column named FirmaID. Calling Property again for the
        /// same member later in this method changes the same property's settings, and the last
        /// value set wins.
        /// </summary>
        public void Configure(EntityTypeBuilder<KundenZusatzAdressenDb> builder)
        {
            // Varchar2 is an Oracle column type, so the names given here must match the Oracle
            // schema exactly as it exists.
            builder.ToTable("KUNDENZUSATZADRESSEN");

            // The single-column key is what EF Core uses to track instances, so two instances with
            // the same ID cannot both be attached to one context.
            builder.HasKey(q => q.ID);

            // EF Core runs the generator only when an entity is added while ID still holds the CLR
            // default (null for a string); an ID assigned before Add is kept. CHAR(14) is fixed
            // length, so the database pads a shorter value with blanks, and a value read back can
            // differ from the shorter string that was written.
            builder.Property(q => q.ID)
                .HasColumnType("Char")
                .HasMaxLength(14)
                .HasColumnName("KzusAdrID")
                .HasValueGenerator<RadixNewIdValueGenerator>();

            // No column name is given, so the column is FirmaID; three characters, blank-padded
            // like every other Char column.
            builder.Property(q => q.FirmaID)
                .HasColumnType("Char")
                .HasMaxLength(3);

            // Only the name is set, so the column type follows the CLR type of Typ; the same holds
            // for every flag and number below that sets only a column name.
            builder.Property(q => q.Typ)
                .HasColumnName("KzusAdrTyp");

            builder.Property(q => q.Vorschlag)
                .HasColumnName("KzusAdrVorschlag");

            // Same width as the ID key; KunID is bound to the Kunden navigation in the
            // relationship section at the end of the method.
            builder.Property(q => q.KunID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            // AdrID is the foreign key of the Adressen navigation configured below.
            builder.Property(q => q.AdrID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            // For a Varchar2 column EF Core does not cut a longer string; the database rejects a
            // value over 30 characters when changes are saved.
            builder.Property(q => q.Suchbegriff)
                .HasColumnType("Varchar2")
                .HasMaxLength(30)
                 .HasColumnName("KzusAdrSuchbegriff");

            // MwStID, WaehrID and ZartID are the foreign keys of the MwStKodes, Waehrungen and
            // Zahlungsarten navigations at the end of the method.
            builder.Property(q => q.MwStID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(q => q.WaehrID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(q => q.ZartID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            // The column-name prefix is spelled KZusAdr here and Kzus in other places; each string
            // has to match the real column name as it is.
            builder.Property(q => q.ZahlStop1Von)
                .HasColumnType("Char")
                .HasMaxLength(4)
                 .HasColumnName("KZusAdrZahlStop1Von");

            builder.Property(q => q.ZahlStop1Bis)
                .HasColumnType("Char")
                .HasMaxLength(4)
                 .HasColumnName("KZusAdrZahlStop1Bis");

            builder.Property(q => q.ZahlStop1Ziel)
                .HasColumnType("Char")
                .HasMaxLength(4)
                 .HasColumnName("KZusAdrZahlStop1Ziel");

            builder.Property(q => q.ZahlStop2Von)
                .HasColumnType("Char")
                .HasMaxLength(4)
                 .HasColumnName("KZusAdrZahlStop2Von");

            builder.Property(q => q.ZahlStop2Bis)
                .HasColumnType("Char")
                .HasMaxLength(4)
                 .HasColumnName("KZusAdrZahlStop2Bis");

            builder.Property(q => q.ZahlStop2Ziel)
                .HasColumnType("Char")
                .HasMaxLength(4)
                 .HasColumnName("KZusAdrZahlStop2Ziel");

            // No relationship is configured for PreisSchlID in this method, so here it is only a
            // 14-character column.
            builder.Property(q => q.PreisSchlID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(q => q.RabatteAnzeigen)
                .HasColumnName("KzusAdrRabatteAnzeigen");

            builder.Property(q => q.VersArtID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(q => q.VersMittelID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(q => q.FraID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            // VertrID is the first of five representative keys, VertrID to VertrID5, each of which
            // gets its own navigation below.
            builder.Property(q => q.VertrID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(q => q.BesuchsZyklus)
                .HasColumnName("KzusAdrBesuchsZyklus");

            // LiefBedID starts the first delivery-condition set (Wert, AnzahlKM, AnzahlFahrtZeit);
            // LiefBedID2 and LiefBedIDAlternativ below start the second and third sets, whose
            // columns end in 2 and 3.
            builder.Property(q => q.LiefBedID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(q => q.LiefBedWert)
                .HasColumnName("KzusAdrLiefBedWert");

            builder.Property(q => q.LiefBedAnzahlKM)
                .HasColumnName("KzusAdrLiefBedAnzahlKM");

            builder.Property(q => q.LiefBedAnzahlFahrtZeit)
                .HasColumnName("KzusAdrLiefBedAnzahlFahrtZeit");

            builder.Property(q => q.VerpackSpesen)
                .HasColumnName("KzusAdrVerpackSpesen");

            builder.Property(q => q.VerpackArt)
                .HasColumnType("Varchar2")
                .HasMaxLength(50)
                 .HasColumnName("KzusAdrVerpackArt");

            builder.Property(q => q.SpesenBerech)
                .HasColumnName("KZusAdrSpesenBerech");

            builder.Property(q => q.SammelRechn)
                .HasColumnName("KZusAdrSammelRechn");

            builder.Property(q => q.FakturierPeriode)
                .HasColumnName("KZusAdrFakturierPeriode");

            builder.Property(q => q.DokVorschlag)
                .HasColumnName("KZusAdrDokVorschlag");

            builder.Property(q => q.PreisDruckLfs)
                .HasColumnName("KZusAdrPreisDruckLfs");

            builder.Property(q => q.PreisInklusive)
                .HasColumnName("KZusAdrPreisInklusive");

            builder.Property(q => q.Restposten)
                .HasColumnName("KzusAdrRestposten");

            builder.Property(q => q.NichtLieferbar)
                .HasColumnName("KZusAdrNichtLieferbar");

            // 4000 is the largest Varchar2 length that Oracle allows under its default string size
            // setting.
            builder.Property(q => q.Bemerkung)
                .HasColumnType("Varchar2")
                .HasMaxLength(4000)
                 .HasColumnName("KzusAdrBemerkung");

            builder.Property(q => q.Gesperrt)
                .HasColumnName("KZusAdrGesperrt");

            builder.Property(q => q.Inaktiv)
                .HasColumnName("KZusAdrInAktiv");

            // On update and delete EF Core puts the original UpdateCnt into the WHERE clause; if
            // no row matches, SaveChanges throws DbUpdateConcurrencyException. This mapping does
            // not change the value itself, so the check only catches a concurrent write that
            // changed UpdateCnt.
            builder.Property(q => q.UpdateCnt)
                .IsConcurrencyToken();

            // CreateUser and UpdateUser use the 14-character key width, but no relationship is
            // configured for them here.
            builder.Property(q => q.CreateUser)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(q => q.UpdateUser)
                .HasColumnType("Char")
                .HasMaxLength(14);

            // Five invoice discount columns, numbered 1 to 5, which set only a column name.
            builder.Property(q => q.RechnungsRabatt1)
                .HasColumnName("KZusAdrRechnungsRabatt1");

            builder.Property(q => q.RechnungsRabatt2)
                .HasColumnName("KZusAdrRechnungsRabatt2");

            builder.Property(q => q.RechnungsRabatt3)
                .HasColumnName("KZusAdrRechnungsRabatt3");

            builder.Property(q => q.RechnungsRabatt4)
                .HasColumnName("KZusAdrRechnungsRabatt4");

            builder.Property(q => q.RechnungsRabatt5)
                .HasColumnName("KZusAdrRechnungsRabatt5");

            // PreisListeKlaID, EPKlaID and ZoneKlaID are 14-character IDs with no relationship
            // configured in this method.
            builder.Property(q => q.PreisListeKlaID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(q => q.EPKlaID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(q => q.ZoneKlaID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            // VertrID2 to VertrID5 are the foreign keys of the Vertreter_VertrID2 to
            // Vertreter_VertrID5 navigations below.
            builder.Property(q => q.VertrID2)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(q => q.VertrID3)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(q => q.VertrID4)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(q => q.VertrID5)
                .HasColumnType("Char")
                .HasMaxLength(14);

            // Ten-character fixed labels; VertrLabel through Vertr5Label run parallel to VertrID
            // through VertrID5.
            builder.Property(q => q.VertrLabel)
                .HasColumnType("Char")
                .HasMaxLength(10)
                 .HasColumnName("KzusAdrVertrLabel");

            builder.Property(q => q.Vertr2Label)
                .HasColumnType("Char")
                .HasMaxLength(10)
                 .HasColumnName("KzusAdrVertr2Label");

            builder.Property(q => q.Vertr3Label)
                .HasColumnType("Char")
                .HasMaxLength(10)
                 .HasColumnName("KzusAdrVertr3Label");

            builder.Property(q => q.Vertr4Label)
                .HasColumnType("Char")
                .HasMaxLength(10)
                 .HasColumnName("KzusAdrVertr4Label");

            builder.Property(q => q.Vertr5Label)
                .HasColumnType("Char")
                .HasMaxLength(10)
                 .HasColumnName("KzusAdrVertr5Label");

            builder.Property(q => q.LiefBedID2)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(q => q.LiefBedWert2)
                .HasColumnName("KzusAdrLiefBedWert2");

            builder.Property(q => q.LiefBedAnzahlKM2)
                .HasColumnName("KzusAdrLiefBedAnzahlKM2");

            builder.Property(q => q.LiefBedAnzahlFahrtZeit2)
                .HasColumnName("KzusAdrLiefBedAnzahlFahrtZeit2");

            // Each EV flag that has an address (Rechnung, Mahnung, LieferAvis) is paired with a
            // 200-character e-mail column.
            builder.Property(q => q.EVAn)
                .HasColumnName("KZusAdrEVAn");

            builder.Property(q => q.EVRechnung)
                .HasColumnName("KZusAdrEVRechnung");

            builder.Property(q => q.EVRechnungEMail)
                .HasColumnType("Varchar2")
                .HasMaxLength(200)
                 .HasColumnName("KZusAdrEVRechnungEMail");

            builder.Property(q => q.EVMahnung)
                .HasColumnName("KZusAdrEVMahnung");

            builder.Property(q => q.EVMahnungEMail)
                .HasColumnType("Varchar2")
                .HasMaxLength(200)
                 .HasColumnName("KZusAdrEVMahnungEMail");

            // The columns of the En group come next; only their names, and the types and lengths
            // of the text parts, are set here.
            builder.Property(q => q.EnPhysPerson)
                .HasColumnName("KZusAdrEnPhysPerson");

            builder.Property(q => q.EnNachname)
                .HasColumnType("Varchar2")
                .HasMaxLength(50)
                 .HasColumnName("KZusAdrEnNachname");

            builder.Property(q => q.EnVorname)
                .HasColumnType("Varchar2")
                .HasMaxLength(50)
                 .HasColumnName("KZusAdrEnVorname");

            builder.Property(q => q.EnGeschlecht)
                .HasColumnName("KZusAdrEnGeschlecht");

            builder.Property(q => q.EnGeburtsdatum)
                .HasColumnName("KZusAdrEnGeburtsdatum");

            builder.Property(q => q.EnGeburtsort)
                .HasColumnType("Varchar2")
                .HasMaxLength(50)
                 .HasColumnName("KZusAdrEnGeburtsort");

            // Exactly two characters, blank-padded when shorter.
            builder.Property(q => q.EnGeburtsprovinz)
                .HasColumnType("Char")
                .HasMaxLength(2)
                 .HasColumnName("KZusAdrEnGeburtsprovinz");

            builder.Property(q => q.EnInhaberTyp)
                .HasColumnName("KZusAdrEnInhaberTyp");

            builder.Property(q => q.EnDatumBeginn)
                .HasColumnName("KZusAdrEnDatumBeginn");

            builder.Property(q => q.EnDatumEnde)
                .HasColumnName("KZusAdrEnDatumEnde");

            builder.Property(q => q.EnNutzungsTyp)
                .HasColumnName("KzusAdrEnNutzungsTyp");

            builder.Property(q => q.EnKatastral)
                .HasColumnType("Varchar2")
                .HasMaxLength(50)
                 .HasColumnName("KzusAdrEnKatastral");

            builder.Property(q => q.EnKatastralKode)
                .HasColumnType("Char")
                .HasMaxLength(5)
                 .HasColumnName("KZusAdrEnKatastralKode");

            builder.Property(q => q.EnAnschlussTyp)
                .HasColumnName("KZusAdrEnAnschlussTyp");

            builder.Property(q => q.EnSektion)
                .HasColumnType("Char")
                .HasMaxLength(3)
                 .HasColumnName("KZusAdrEnSektion");

            builder.Property(q => q.EnParzelleArt)
                .HasColumnName("KZusAdrEnParzelleArt");

            builder.Property(q => q.EnFehlKatasterDaten)
                .HasColumnName("KZusAdrEnFehlKatasterDaten");

            builder.Property(q => q.TPLKlaID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            // The four land-parcel parts are fixed Char columns of 5, 5, 4 and 4 characters.
            builder.Property(q => q.EnBlattAN)
                .HasColumnType("Char")
                .HasMaxLength(5)
                 .HasColumnName("KZusAdrEnBlattAN");

            builder.Property(q => q.EnParzelleAN)
                .HasColumnType("Char")
                .HasMaxLength(5)
                 .HasColumnName("KZusAdrEnParzelleAN");

            builder.Property(q => q.EnParzelleErweitAN)
                .HasColumnType("Char")
                .HasMaxLength(4)
                 .HasColumnName("KZusAdrEnParzelleErweitAN");

            builder.Property(q => q.EnParzelleSubAN)
                .HasColumnType("Char")
                .HasMaxLength(4)
                 .HasColumnName("KZusAdrEnParzelleSubAN");

            builder.Property(q => q.Teuerungszuschlag)
                .HasColumnName("KZusAdrTeuerungszuschlag");

            // BnkGrpID and BankID are 14-character IDs with no relationship configured here.
            builder.Property(q => q.BnkGrpID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(q => q.BankID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(q => q.CodiceSia)
                .HasColumnType("Char")
                .HasMaxLength(5)
                 .HasColumnName("KZusAdrCodiceSia");

            builder.Property(q => q.Kontonummer)
                .HasColumnType("Varchar2")
                .HasMaxLength(16)
                 .HasColumnName("KZusAdrKontonummer");

            builder.Property(q => q.KontonummerCIN)
                .HasColumnType("Varchar2")
                .HasMaxLength(1)
                 .HasColumnName("KZusAdrKontonummerCIN");

            // A Varchar2 of at most 31 characters; a longer IBAN string fails on save.
            builder.Property(q => q.IBAN)
                .HasColumnType("Varchar2")
                .HasMaxLength(31)
                 .HasColumnName("KZusAdrIBAN");

            builder.Property(q => q.EVLieferAvis)
                .HasColumnName("KZusAdrEVLieferAvis");

            builder.Property(q => q.EVLieferAvisEMail)
                .HasColumnType("Varchar2")
                .HasMaxLength(200)
                 .HasColumnName("KZusAdrEVLieferAvisEMail");

            builder.Property(q => q.EnDatumAender)
                .HasColumnName("KZusAdrEnDatumAender");

            // A Varchar2 of at most 35 characters.
            builder.Property(q => q.MandatNummer)
                .HasColumnType("Varchar2")
                .HasMaxLength(35)
                 .HasColumnName("KZusAdrMandatNummer");

            builder.Property(q => q.MandatDatum)
                .HasColumnName("KZusAdrMandatDatum");

            builder.Property(q => q.Mandat1Export)
                .HasColumnName("KZusAdrMandat1Export");

            builder.Property(q => q.VertrBesuchsZeiten)
                .HasColumnType("Varchar2")
                .HasMaxLength(200)
                 .HasColumnName("KZusAdrVertrBesuchsZeiten");

            builder.Property(q => q.AnlieferZeiten)
                .HasColumnType("Varchar2")
                .HasMaxLength(200)
                 .HasColumnName("KZusAdrAnlieferZeiten");

            builder.Property(q => q.OeffnungsZeiten)
                .HasColumnType("Varchar2")
                .HasMaxLength(200)
                 .HasColumnName("KZusAdrOeffnungsZeiten");

            // KZusAdrCodiceDestinario (7 characters) is a separate column from
            // KZusCodiceDestinario below, which has no HasColumnName and a length of 6.
            builder.Property(q => q.CodiceDestinario)
                .HasColumnType("Varchar2")
                .HasMaxLength(7)
                 .HasColumnName("KZusAdrCodiceDestinario");

            builder.Property(q => q.RifAmministrazione)
                .HasColumnType("Varchar2")
                .HasMaxLength(20)
                 .HasColumnName("KZusAdrRifAmministrazione");

            // Without HasColumnName the column is named KZusCodiceDestinario, after the property.
            builder.Property(q => q.KZusCodiceDestinario)
                .HasColumnType("Varchar2")
                .HasMaxLength(6);

            builder.Property(q => q.EVRechnungUeberPEC)
                .HasColumnName("KZusAdrEVRechnungUeberPEC");

            builder.Property(q => q.CIG)
                .HasColumnType("Varchar2")
                .HasMaxLength(20)
                 .HasColumnName("KZusAdrCIG");

            builder.Property(q => q.CUP)
                .HasColumnType("Varchar2")
                .HasMaxLength(20)
                 .HasColumnName("KZusAdrCUP");

            builder.Property(q => q.FatturaPACausale)
                .HasColumnName("KZusAdrFatturaPACausale");

            // BenID and StgrpID below are 14-character IDs with no relationship configured in this
            // method.
            builder.Property(q => q.BenID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(q => q.LiefBedIDAlternativ)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(q => q.LiefBedWert3)
                .HasColumnName("KzusAdrLiefBedWert3");

            builder.Property(q => q.LiefBedAnzahlKM3)
                .HasColumnName("KzusAdrLiefBedAnzahlKM3");

            builder.Property(q => q.LiefBedAnzahlFahrtZeit3)
                .HasColumnName("KzusAdrLiefBedAnzahlFahrtZeit3");

            builder.Property(q => q.StgrpID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            // The B2B code has at most 7 characters, like CodiceDestinario, and its PEC address
            // may hold up to 80.
            builder.Property(q => q.CodiceDestinarioB2B)
                .HasColumnType("Varchar2")
                .HasMaxLength(7)
                 .HasColumnName("KZusAdrCodiceDestinarioB2B");

            builder.Property(q => q.CodiceDestinarioB2BPec)
                .HasColumnType("Varchar2")
                .HasMaxLength(80)
                 .HasColumnName("KZusAdrCodiceDestinarioB2BPec");

            // WithMany() takes no argument, so Kunden has no collection pointing back to these
            // rows. Whether the relationship is required follows from whether the KunID property
            // is nullable.
            builder
                .HasOne(q => q.Kunden)
                .WithMany()
                .HasForeignKey(q => q.KunID);

            // Binds the Adressen navigation to AdrID, with no inverse collection on the address
            // side.
            builder
                .HasOne(q => q.Adressen)
                .WithMany()
                .HasForeignKey(q => q.AdrID);

            // MwStKodes, Waehrungen and Zahlungsarten are each bound to their own ID column in the
            // same way.
            builder
                .HasOne(q => q.MwStKodes)
                .WithMany()
                .HasForeignKey(q => q.MwStID);

            builder
                .HasOne(q => q.Waehrungen)
                .WithMany()
                .HasForeignKey(q => q.WaehrID);

            builder
                .HasOne(q => q.Zahlungsarten)
                .WithMany()
                .HasForeignKey(q => q.ZartID);

            // Five navigations point to the same Vertreter type, so each one names its foreign key
            // explicitly; EF Core could not pair them by convention.
            builder
                .HasOne(q => q.Vertreter)
                .WithMany()
                .HasForeignKey(q => q.VertrID);

            // Vertreter_VertrID2 loads the representative whose key equals VertrID2; the three
            // relationships after it follow the same pattern for VertrID3 to VertrID5.
            builder
                .HasOne(q => q.Vertreter_VertrID2)
                .WithMany()
                .HasForeignKey(q => q.VertrID2);

            builder
                .HasOne(q => q.Vertreter_VertrID3)
                .WithMany()
                .HasForeignKey(q => q.VertrID3);

            builder
                .HasOne(q => q.Vertreter_VertrID4)
                .WithMany()
                .HasForeignKey(q => q.VertrID4);

            builder
                .HasOne(q => q.Vertreter_VertrID5)
                .WithMany()
                .HasForeignKey(q => q.VertrID5);
        }
    }
}
