/*
 * Maps the EKRechnungenBewegungenDb entity onto the EKRECHNUNGENBEWEGUNGEN table for Entity
 * Framework Core. Configure sets a single-column key and then gives each listed property its
 * column name, column type and maximum length. Properties given no column name keep their property
 * name as the column name. It then declares thirteen many-to-one relationships from this entity to
 * EKRechnungenDb, EKLieferscheineBewegungenDb, BestellungenDb, BestellungenBewegungenDb,
 * EKLieferscheineDb, ArtikelDb and MasseinheitenDb. The class keeps no state, and EF Core ignores
 * the order of the calls. The names and types here must match the real table, or the database
 * rejects the generated SQL at run time.
 */
using JalraRo.Core.BL.EntityFrameworkCore;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Purchase.Configuration;

/// <summary>
/// Implements IEntityTypeConfiguration so the model builder can apply it. None of this runs until
/// the model builder applies this class.
/// </summary>
public class EKRechnungenBewegungenDbConfiguration : IEntityTypeConfiguration<EKRechnungenBewegungenDb>
{
    /// <summary>
    /// Each builder call only records metadata in the EF Core model; nothing touches the database
    /// here. A property with no call at all still falls back to EF Core conventions for its column
    /// name and type.
    /// </summary>
    public void Configure(EntityTypeBuilder<EKRechnungenBewegungenDb> builder)
    {
        // Table und Schlüssel Deklaration
        builder.ToTable("EKRECHNUNGENBEWEGUNGEN");
        // The key is the single property ID, stored in the column EKRecBewID (see the next
        // mapping). EF Core uses this key for change tracking and for the WHERE clause of updates
        // and deletes.
        builder.HasKey(q => q.ID);

        // Datentypen deklarieren
        builder.Property(q => q.ID).HasColumnName("EKRecBewID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
        // FirmaID has no HasColumnName, so its column is simply named FirmaID. It is the only ID
        // mapped at a width of 3 rather than 14.
        builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
        // This is the foreign key for the EKRechnungenDb relationship declared first in the
        // relationship block. Its Char(14) width matches the 14-character key width used
        // throughout.
        builder.Property(q => q.EKRecID).HasColumnType("Char").HasMaxLength(14);
        // No column type is given here, so the provider derives it from the property's CLR type.
        // This holds for every numeric, flag and date property below that only gets a column name.
        builder.Property(q => q.Position).HasColumnName("EKRecBewPosition");
        builder.Property(q => q.MatrixPosition).HasColumnName("EKRecBewMatrixPosition");
        builder.Property(q => q.EKLfsBewID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.BestID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.BestBewID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.LagerBewID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.DepotID).HasColumnType("Char").HasMaxLength(14);
        // HasMaxLength only describes the column. EF Core does not shorten a longer string, so a
        // value over 20 characters reaches the database and is rejected there.
        builder.Property(q => q.Stellplatz).HasColumnName("EKRecBewStellplatz").HasColumnType("Varchar2").HasMaxLength(20);
        builder.Property(q => q.GegenDepotID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.GegenStellplatz).HasColumnName("EKRecBewGegenStellplatz").HasColumnType("Varchar2").HasMaxLength(20);
        builder.Property(q => q.ArtID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.ArtMatrixID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.StuID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.LiefArtikelNummer).HasColumnName("EKRecBewLiefArtikelNummer").HasColumnType("Varchar2").HasMaxLength(30);
        // ZeilenText and ZeilenTextNoHTML further down share the same Varchar2 length of 4000. Any
        // change to one length should be weighed against the other.
        builder.Property(q => q.ZeilenText).HasColumnName("EKRecBewZeilenText").HasColumnType("Varchar2").HasMaxLength(4000);
        builder.Property(q => q.MatrixText).HasColumnName("EKRecBewMatrixText").HasColumnType("Varchar2").HasMaxLength(500);
        // This is the VPK1 group: a unit ID, quantity, stored quantity and conversion value. The
        // mapping only stores these four values and does not derive one from another. MassIDVPK1
        // is also the foreign key of the first MasseinheitenDb relationship below.
        builder.Property(q => q.MassIDVPK1).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.MengeVPK1).HasColumnName("EKRecBewMengeVPK1");
        builder.Property(q => q.LagerMengeVPK1).HasColumnName("EKRecBewLagerMengeVPK1");
        builder.Property(q => q.UmrechnungVPK1).HasColumnName("EKRecBewUmrechnungVPK1");
        // The VPK2 group repeats the VPK1 layout with its own unit ID. That ID is bound to a
        // separate MasseinheitenDb navigation, Masseinheiten_MassIDVPK2.
        builder.Property(q => q.MassIDVPK2).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.MengeVPK2).HasColumnName("EKRecBewMengeVPK2");
        builder.Property(q => q.LagerMengeVPK2).HasColumnName("EKRecBewLagerMengeVPK2");
        builder.Property(q => q.UmrechnungVPK2).HasColumnName("EKRecBewUmrechnungVPK2");
        // MassID is the unit of the main quantity and drives the Masseinheiten navigation. It is
        // separate from the VPK1 and VPK2 units.
        builder.Property(q => q.MassID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.Menge).HasColumnName("EKRecBewMenge");
        builder.Property(q => q.LagerMenge).HasColumnName("EKRecBewLagerMenge");
        builder.Property(q => q.PreisMass).HasColumnName("EKRecBewPreisMass");
        builder.Property(q => q.PreisEinheit).HasColumnName("EKRecBewPreisEinheit");
        // From here on, most amounts appear as OW and HW pairs, each in its own column. The
        // mapping keeps the two values independent, so any relation between them is up to the code
        // that writes them.
        builder.Property(q => q.PreisOW).HasColumnName("EKRecBewPreisOW");
        builder.Property(q => q.PreisHW).HasColumnName("EKRecBewPreisHW");
        builder.Property(q => q.BearbeitOW).HasColumnName("EKRecBewBearbeitOW");
        builder.Property(q => q.BearbeitHW).HasColumnName("EKRecBewBearbeitHW");
        builder.Property(q => q.PreisInklOW).HasColumnName("EKRecBewPreisInklOW");
        builder.Property(q => q.PreisInklHW).HasColumnName("EKRecBewPreisInklHW");
        builder.Property(q => q.BearbeitInklOW).HasColumnName("EKRecBewBearbeitInklOW");
        builder.Property(q => q.BearbeitInklHW).HasColumnName("EKRecBewBearbeitInklHW");
        builder.Property(q => q.PreisEingabeInkl).HasColumnName("EKRecBewPreisEingabeInkl");
        builder.Property(q => q.GesamtPreisOW).HasColumnName("EKRecBewGesamtPreisOW");
        builder.Property(q => q.GesamtPreisHW).HasColumnName("EKRecBewGesamtPreisHW");
        builder.Property(q => q.GesamtBearbeitOW).HasColumnName("EKRecBewGesamtBearbeitOW");
        builder.Property(q => q.GesamtBearbeitHW).HasColumnName("EKRecBewGesamtBearbeitHW");
        builder.Property(q => q.GesamtPreisInklOW).HasColumnName("EKRecBewGesamtPreisInklOW");
        builder.Property(q => q.GesamtPreisInklHW).HasColumnName("EKRecBewGesamtPreisInklHW");
        builder.Property(q => q.GesamtBearbeitInklOW).HasColumnName("EKRecBewGesamtBearbeitInklOW");
        builder.Property(q => q.GesamtBearbeitInklHW).HasColumnName("EKRecBewGesamtBearbeitInklHW");
        builder.Property(q => q.GesamtNettoOW).HasColumnName("EKRecBewGesamtNettoOW");
        builder.Property(q => q.GesamtNettoHW).HasColumnName("EKRecBewGesamtNettoHW");
        builder.Property(q => q.GesamtBearbNettoOW).HasColumnName("EKRecBewGesamtBearbNettoOW");
        builder.Property(q => q.GesamtBearbNettoHW).HasColumnName("EKRecBewGesamtBearbNettoHW");
        builder.Property(q => q.PreisIstGesamtpreis).HasColumnName("EKRecBewPreisIstGesamtpreis");
        // The five ZeilenRabatt columns are stored side by side with no ordering or range enforced
        // by this mapping.
        builder.Property(q => q.ZeilenRabatt1).HasColumnName("EKRecBewZeilenRabatt1");
        builder.Property(q => q.ZeilenRabatt2).HasColumnName("EKRecBewZeilenRabatt2");
        builder.Property(q => q.ZeilenRabatt3).HasColumnName("EKRecBewZeilenRabatt3");
        builder.Property(q => q.ZeilenRabatt4).HasColumnName("EKRecBewZeilenRabatt4");
        builder.Property(q => q.ZeilenRabatt5).HasColumnName("EKRecBewZeilenRabatt5");
        builder.Property(q => q.ZeilenRabattAbsOW).HasColumnName("EKRecBewZeilenRabattAbsOW");
        builder.Property(q => q.ZeilenRabattAbsHW).HasColumnName("EKRecBewZeilenRabattAbsHW");
        builder.Property(q => q.WarenRabatt).HasColumnName("EKRecBewWarenRabatt");
        // MwStID and the Herkunft, PreisAkt and Konto IDs get only type and length. No
        // relationship is declared for them in this class.
        builder.Property(q => q.MwStID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.HerkunftPreisID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.HerkunftBearbeitID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.HerkunftRabattID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.PreisAktID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.KontoID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.AnzahlKolli).HasColumnName("EKRecBewAnzahlKolli");
        builder.Property(q => q.GewichtEinheit).HasColumnName("EKRecBewGewichtEinheit");
        builder.Property(q => q.VolumenEinheit).HasColumnName("EKRecBewVolumenEinheit");
        builder.Property(q => q.Gewicht).HasColumnName("EKRecBewGewicht");
        builder.Property(q => q.Volumen).HasColumnName("EKRecBewVolumen");
        builder.Property(q => q.SummenFeld).HasColumnName("EKRecBewSummenFeld");
        builder.Property(q => q.Editierbar).HasColumnName("EKRecBewEditierbar");
        builder.Property(q => q.Drucken).HasColumnName("EKRecBewDrucken");
        builder.Property(q => q.Uebertragen).HasColumnName("EKRecBewUebertragen");
        builder.Property(q => q.Bemerkung1).HasColumnName("EKRecBewBemerkung1").HasColumnType("Varchar2").HasMaxLength(4000);
        builder.Property(q => q.Bemerkung2).HasColumnName("EKRecBewBemerkung2").HasColumnType("Varchar2").HasMaxLength(500);
        // UpdateCnt is a concurrency token. EF Core adds its original value to the WHERE clause of
        // every UPDATE and DELETE for this entity. If no row matches, SaveChanges throws
        // DbUpdateConcurrencyException. This mapping does not change the value itself, so the
        // check only catches a competing write if the writer changes UpdateCnt.
        builder.Property(q => q.UpdateCnt).IsConcurrencyToken(true);
        // CreateUser and UpdateUser keep their property names as column names. They use the same
        // Char(14) width as the other IDs.
        builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        // EKLfsID is the foreign key of the EKLieferscheineDb relationship. It is stored next to
        // EKLfsBewID, which points at EKLieferscheineBewegungenDb.
        builder.Property(q => q.EKLfsID).HasColumnType("Char").HasMaxLength(14);
        // Unlike most ID properties, FKID is renamed with the EKRecBew prefix, so its column is
        // EKRecBewFKID and not FKID.
        builder.Property(q => q.FKID).HasColumnName("EKRecBewFKID").HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.KoaID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.KoeID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.VtsID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.HerstellerGarGrpID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.LieferantGarGrpID).HasColumnType("Char").HasMaxLength(14);
        // Same 4000 Varchar2 length as ZeilenText, under its own column name.
        builder.Property(q => q.ZeilenTextNoHTML).HasColumnName("EKRecBewZeilenTextNoHTML").HasColumnType("Varchar2").HasMaxLength(4000);
        builder.Property(q => q.PreisEbene).HasColumnName("EKRecBewPreisEbene");
        builder.Property(q => q.StplID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.GegenStplID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.IstBearbeitung).HasColumnName("EKRecBewIstBearbeitung");
        builder.Property(q => q.MaterialOW).HasColumnName("EKRecBewMaterialOW");
        builder.Property(q => q.MaterialHW).HasColumnName("EKRecBewMaterialHW");
        builder.Property(q => q.GesamtMaterialOW).HasColumnName("EKRecBewGesamtMaterialOW");
        builder.Property(q => q.GesamtMaterialHW).HasColumnName("EKRecBewGesamtMaterialHW");
        builder.Property(q => q.ImportPosition).HasColumnName("EKRecBewImportPosition");
        builder.Property(q => q.DokGruppeID).HasColumnType("Char").HasMaxLength(14);
        // Options 1 to 5 come in four typed sets: flag-like Option, NumOption, StrOption and,
        // further down, DatumOption. Options 6 to 10 follow the same pattern later.
        builder.Property(q => q.Option1).HasColumnName("EKRecBewOption1");
        builder.Property(q => q.Option2).HasColumnName("EKRecBewOption2");
        builder.Property(q => q.Option3).HasColumnName("EKRecBewOption3");
        builder.Property(q => q.Option4).HasColumnName("EKRecBewOption4");
        builder.Property(q => q.Option5).HasColumnName("EKRecBewOption5");
        builder.Property(q => q.NumOption1).HasColumnName("EKRecBewNumOption1");
        builder.Property(q => q.NumOption2).HasColumnName("EKRecBewNumOption2");
        builder.Property(q => q.NumOption3).HasColumnName("EKRecBewNumOption3");
        builder.Property(q => q.NumOption4).HasColumnName("EKRecBewNumOption4");
        builder.Property(q => q.NumOption5).HasColumnName("EKRecBewNumOption5");
        // StrOption1 to StrOption5 are limited to 500. StrOption6 to StrOption10 further down
        // allow 4000, so text moved between the two sets can exceed the smaller limit.
        builder.Property(q => q.StrOption1).HasColumnName("EKRecBewStrOption1").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(q => q.StrOption2).HasColumnName("EKRecBewStrOption2").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(q => q.StrOption3).HasColumnName("EKRecBewStrOption3").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(q => q.StrOption4).HasColumnName("EKRecBewStrOption4").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(q => q.StrOption5).HasColumnName("EKRecBewStrOption5").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(q => q.PrjID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.ZktrID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.LagerBetrOW).HasColumnName("EKRecBewLagerBetrOW");
        builder.Property(q => q.LagerBetrHW).HasColumnName("EKRecBewLagerBetrHW");
        builder.Property(q => q.ProvisionProzent).HasColumnName("EKRecBewProvisionProzent");
        builder.Property(q => q.ProvisionAbsOW).HasColumnName("EKRecBewProvisionAbsOW");
        builder.Property(q => q.MitArbID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.VaterSNID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.ReservSNID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.KommStatus).HasColumnName("EKRecBewKommStatus");
        builder.Property(q => q.JahresPraemie).HasColumnName("EKRecBewJahresPraemie");
        builder.Property(q => q.ExtraPraemie1).HasColumnName("EKRecBewExtraPraemie1");
        builder.Property(q => q.ExtraPraemie2).HasColumnName("EKRecBewExtraPraemie2");
        // JahresPraemie and the ExtraPraemie fields each have a plain column plus OW and HW
        // columns. All nine are stored independently.
        builder.Property(q => q.JahresPraemieOW).HasColumnName("EKRecBewJahresPraemieOW");
        builder.Property(q => q.ExtraPraemie1OW).HasColumnName("EKRecBewExtraPraemie1OW");
        builder.Property(q => q.ExtraPraemie2OW).HasColumnName("EKRecBewExtraPraemie2OW");
        builder.Property(q => q.JahresPraemieHW).HasColumnName("EKRecBewJahresPraemieHW");
        builder.Property(q => q.ExtraPraemie1HW).HasColumnName("EKRecBewExtraPraemie1HW");
        builder.Property(q => q.ExtraPraemie2HW).HasColumnName("EKRecBewExtraPraemie2HW");
        builder.Property(q => q.VKLfsID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.VKLfsBewID).HasColumnType("Char").HasMaxLength(14);
        // ZusZeilenRabatt1 to 5 mirror the five ZeilenRabatt columns above under separate names.
        builder.Property(q => q.ZusZeilenRabatt1).HasColumnName("EKRecBewZusZeilenRabatt1");
        builder.Property(q => q.ZusZeilenRabatt2).HasColumnName("EKRecBewZusZeilenRabatt2");
        builder.Property(q => q.ZusZeilenRabatt3).HasColumnName("EKRecBewZusZeilenRabatt3");
        builder.Property(q => q.ZusZeilenRabatt4).HasColumnName("EKRecBewZusZeilenRabatt4");
        builder.Property(q => q.ZusZeilenRabatt5).HasColumnName("EKRecBewZusZeilenRabatt5");
        builder.Property(q => q.ExtraPraemie1a).HasColumnName("EKRecBewExtraPraemie1a");
        builder.Property(q => q.ExtraPraemieAbs1OW).HasColumnName("EKRecBewExtraPraemieAbs1OW");
        builder.Property(q => q.ExtraPraemieAbs1HW).HasColumnName("EKRecBewExtraPraemieAbs1HW");
        builder.Property(q => q.ExtraPraemieAbs1aOW).HasColumnName("EKRecBewExtraPraemieAbs1aOW");
        builder.Property(q => q.ExtraPraemieAbs1aHW).HasColumnName("EKRecBewExtraPraemieAbs1aHW");
        builder.Property(q => q.ExtraPraemieAbs2OW).HasColumnName("EKRecBewExtraPraemieAbs2OW");
        builder.Property(q => q.ExtraPraemieAbs2HW).HasColumnName("EKRecBewExtraPraemieAbs2HW");
        builder.Property(q => q.ZRabattAbsVPK1OW).HasColumnName("EKRecBewZRabattAbsVPK1OW");
        builder.Property(q => q.ZRabattAbsVPK1HW).HasColumnName("EKRecBewZRabattAbsVPK1HW");
        // This is the first of three TeuZu sets, keyed by TeuZuID, TeuZuID2 and TeuZuID3. Each set
        // has its own unit, weight, price and difference columns.
        builder.Property(q => q.TeuZuID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.TeuZuMengenEinheit).HasColumnName("EKRecBewTeuZuMengenEinheit");
        // This property already carries the full EKRecBew prefix and gets no HasColumnName, so its
        // column name equals the property name. It is the foreign key of the
        // Masseinheiten_EKRecBewTeuZuMassID navigation.
        builder.Property(q => q.EKRecBewTeuZuMassID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.TeuZuEinzelGewicht).HasColumnName("EKRecBewTeuZuEinzelGewicht");
        builder.Property(q => q.TeuZuGesamtGewicht).HasColumnName("EKRecBewTeuZuGesamtGewicht");
        builder.Property(q => q.TeuZuGewichtEinheit).HasColumnName("EKRecBewTeuZuGewichtEinheit");
        builder.Property(q => q.TeuZuEinzelPreisOW).HasColumnName("EKRecBewTeuZuEinzelPreisOW");
        builder.Property(q => q.TeuZuEinzelPreisHW).HasColumnName("EKRecBewTeuZuEinzelPreisHW");
        builder.Property(q => q.TeuZuDiffGesamtOW).HasColumnName("EKRecBewTeuZuDiffGesamtOW");
        builder.Property(q => q.TeuZuDiffGesamtHW).HasColumnName("EKRecBewTeuZuDiffGesamtHW");
        builder.Property(q => q.RscRepNummer).HasColumnName("EKRecBewRscRepNummer");
        builder.Property(q => q.DatumOption1).HasColumnName("EKRecBewDatumOption1");
        builder.Property(q => q.DatumOption2).HasColumnName("EKRecBewDatumOption2");
        builder.Property(q => q.DatumOption3).HasColumnName("EKRecBewDatumOption3");
        builder.Property(q => q.DatumOption4).HasColumnName("EKRecBewDatumOption4");
        builder.Property(q => q.DatumOption5).HasColumnName("EKRecBewDatumOption5");
        // The Von and Bis dates are mapped as two plain columns. Nothing here requires Von to be
        // on or before Bis.
        builder.Property(q => q.AbgrenzDatumVon).HasColumnName("EKRecBewAbgrenzDatumVon");
        builder.Property(q => q.AbgrenzDatumBis).HasColumnName("EKRecBewAbgrenzDatumBis");
        builder.Property(q => q.TeuZuNotPreisHW).HasColumnName("EKRecBewTeuZuNotPreisHW");
        builder.Property(q => q.PSPDetID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.PreisAktSelZeilen).HasColumnName("EKRecBewPreisAktSelZeilen");
        // The TeuZu2 set is listed in a different order from the first set, which EF Core ignores.
        // Its unit ID EKRecBewTeuZu2MassID drives its own MasseinheitenDb navigation.
        builder.Property(q => q.TeuZu2DiffGesamtHW).HasColumnName("EKRecBewTeuZu2DiffGesamtHW");
        builder.Property(q => q.TeuZu2DiffGesamtOW).HasColumnName("EKRecBewTeuZu2DiffGesamtOW");
        builder.Property(q => q.TeuZu2EinzelGewicht).HasColumnName("EKRecBewTeuZu2EinzelGewicht");
        builder.Property(q => q.TeuZu2EinzelPreisHW).HasColumnName("EKRecBewTeuZu2EinzelPreisHW");
        builder.Property(q => q.TeuZu2EinzelPreisOW).HasColumnName("EKRecBewTeuZu2EinzelPreisOW");
        builder.Property(q => q.TeuZu2GesamtGewicht).HasColumnName("EKRecBewTeuZu2GesamtGewicht");
        builder.Property(q => q.TeuZu2GewichtEinheit).HasColumnName("EKRecBewTeuZu2GewichtEinheit");
        builder.Property(q => q.EKRecBewTeuZu2MassID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.TeuZu2MengenEinheit).HasColumnName("EKRecBewTeuZu2MengenEinheit");
        builder.Property(q => q.TeuZu2NotPreisHW).HasColumnName("EKRecBewTeuZu2NotPreisHW");
        // The TeuZu3 set has the same shape as TeuZu2, with its own unit navigation through
        // EKRecBewTeuZu3MassID.
        builder.Property(q => q.TeuZu3DiffGesamtHW).HasColumnName("EKRecBewTeuZu3DiffGesamtHW");
        builder.Property(q => q.TeuZu3DiffGesamtOW).HasColumnName("EKRecBewTeuZu3DiffGesamtOW");
        builder.Property(q => q.TeuZu3EinzelGewicht).HasColumnName("EKRecBewTeuZu3EinzelGewicht");
        builder.Property(q => q.TeuZu3EinzelPreisHW).HasColumnName("EKRecBewTeuZu3EinzelPreisHW");
        builder.Property(q => q.TeuZu3EinzelPreisOW).HasColumnName("EKRecBewTeuZu3EinzelPreisOW");
        builder.Property(q => q.TeuZu3GesamtGewicht).HasColumnName("EKRecBewTeuZu3GesamtGewicht");
        builder.Property(q => q.TeuZu3GewichtEinheit).HasColumnName("EKRecBewTeuZu3GewichtEinheit");
        builder.Property(q => q.EKRecBewTeuZu3MassID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.TeuZu3MengenEinheit).HasColumnName("EKRecBewTeuZu3MengenEinheit");
        builder.Property(q => q.TeuZu3NotPreisHW).HasColumnName("EKRecBewTeuZu3NotPreisHW");
        // TeuZuID2 and TeuZuID3 are the IDs of the second and third sets. No relationship is
        // declared for them, unlike their unit IDs.
        builder.Property(q => q.TeuZuID2).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.TeuZuID3).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.Zeichnung).HasColumnName("EKRecBewZeichnung").HasColumnType("Varchar2").HasMaxLength(100);
        builder.Property(q => q.ZeichnungAenderung).HasColumnName("EKRecBewZeichnungAenderung");
        // HauptMatrixArtID is the foreign key of the second ArtikelDb relationship,
        // Artikel_HauptMatrixArtID. It is separate from ArtID.
        builder.Property(q => q.HauptMatrixArtID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.Option6).HasColumnName("EKRecBewOption6");
        builder.Property(q => q.Option7).HasColumnName("EKRecBewOption7");
        builder.Property(q => q.Option8).HasColumnName("EKRecBewOption8");
        builder.Property(q => q.Option9).HasColumnName("EKRecBewOption9");
        builder.Property(q => q.Option10).HasColumnName("EKRecBewOption10");
        builder.Property(q => q.NumOption6).HasColumnName("EKRecBewNumOption6");
        builder.Property(q => q.NumOption7).HasColumnName("EKRecBewNumOption7");
        builder.Property(q => q.NumOption8).HasColumnName("EKRecBewNumOption8");
        builder.Property(q => q.NumOption9).HasColumnName("EKRecBewNumOption9");
        builder.Property(q => q.NumOption10).HasColumnName("EKRecBewNumOption10");
        // StrOption6 to StrOption10 allow 4000 characters, eight times the 500 allowed for
        // StrOption1 to StrOption5.
        builder.Property(q => q.StrOption6).HasColumnName("EKRecBewStrOption6").HasColumnType("Varchar2").HasMaxLength(4000);
        builder.Property(q => q.StrOption7).HasColumnName("EKRecBewStrOption7").HasColumnType("Varchar2").HasMaxLength(4000);
        builder.Property(q => q.StrOption8).HasColumnName("EKRecBewStrOption8").HasColumnType("Varchar2").HasMaxLength(4000);
        builder.Property(q => q.StrOption9).HasColumnName("EKRecBewStrOption9").HasColumnType("Varchar2").HasMaxLength(4000);
        builder.Property(q => q.StrOption10).HasColumnName("EKRecBewStrOption10").HasColumnType("Varchar2").HasMaxLength(4000);
        builder.Property(q => q.DatumOption6).HasColumnName("EKRecBewDatumOption6");
        builder.Property(q => q.DatumOption7).HasColumnName("EKRecBewDatumOption7");
        builder.Property(q => q.DatumOption8).HasColumnName("EKRecBewDatumOption8");
        builder.Property(q => q.DatumOption9).HasColumnName("EKRecBewDatumOption9");
        builder.Property(q => q.DatumOption10).HasColumnName("EKRecBewDatumOption10");
        builder.Property(q => q.ArtNumDetID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.VertrKunPrBewID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.SonderprID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.VKRecBewIDSonderpreis).HasColumnType("Char").HasMaxLength(14);
        // The column name is written as EkRecBewSatztyp with a lowercase k. EF Core uses this
        // exact string in SQL, so it must keep matching the table.
        builder.Property(q => q.Satztyp).HasColumnName("EkRecBewSatztyp");
        builder.Property(q => q.AbschlagzID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.AbschlagzBetragOW).HasColumnName("EKRecBewAbschlagzBetragOW");
        builder.Property(q => q.AbschlagzBetragHW).HasColumnName("EKRecBewAbschlagzBetragHW");
        builder.Property(q => q.WareNichtErh).HasColumnName("EKRecBewWareNichtErh");
        // PrjID2 is a second project ID next to PrjID, with the same Char(14) width and no
        // relationship.
        builder.Property(q => q.PrjID2).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.Laenge).HasColumnName("EKRecBewLaenge");
        builder.Property(q => q.Breite).HasColumnName("EKRecBewBreite");
        builder.Property(q => q.SonderPrBewIDEK).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.ExtraPraemie1b).HasColumnName("EKRecBewExtraPraemie1b");
        builder.Property(q => q.ExtraPraemieAbs1bOW).HasColumnName("EKRecBewExtraPraemieAbs1bOW");
        builder.Property(q => q.ExtraPraemieAbs1bHW).HasColumnName("EKRecBewExtraPraemieAbs1bHW");
        // These are two more Von and Bis date pairs. As with AbgrenzDatum, no order between the
        // dates is enforced here.
        builder.Property(q => q.AbrechnungDatumVon).HasColumnName("EKRecBewAbrechnungDatumVon");
        builder.Property(q => q.AbrechnungDatumBis).HasColumnName("EKRecBewAbrechnungDatumBis");
        builder.Property(q => q.BerechnungVon).HasColumnName("EKRecBewBerechnungVon");
        builder.Property(q => q.BerechnungBis).HasColumnName("EKRecBewBerechnungBis");
        // ServiceKode is the only Varchar2 column here with length 255.
        builder.Property(q => q.ServiceKode).HasColumnName("EKRecBewServiceKode").HasColumnType("Varchar2").HasMaxLength(255);
        builder.Property(q => q.SMvertrAktTyp).HasColumnName("EKRecBewSMvertrAktTyp");
        builder.Property(q => q.SMVertrAufteilAkt).HasColumnName("EKRecBewSMVertrAufteilAkt");
        builder.Property(q => q.SMVertrAufteilBemerk).HasColumnName("EKRecBewSMVertrAufteilBemerk").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(q => q.SMVertraBewTagesPreis).HasColumnName("EKRecBewSMVertraBewTagesPreis");
        builder.Property(q => q.SMVertrBewPreisAnzeinh).HasColumnName("EKRecBewSMVertrBewPreisAnzeinh");
        builder.Property(q => q.SMVertrArtPerioden).HasColumnName("EKRecBewSMVertrArtPerioden");
        // SMVERTRAGIDSNSTATISTIK gets no column name, so its column is named exactly like the
        // upper-case property.
        builder.Property(q => q.SMVERTRAGIDSNSTATISTIK).HasColumnType("Varchar2").HasMaxLength(4000);
        // JahresPraemie2 is the last scalar mapping. Every property from here up maps into the
        // single EKRECHNUNGENBEWEGUNGEN table.
        builder.Property(q => q.JahresPraemie2).HasColumnName("EKRecBewJahresPraemie2");

        // Relationen deklarieren
        _ = builder
            .HasOne<EKRechnungenDb>(q => q.EKRechnungen)
            .WithMany()
            .HasForeignKey(q => q.EKRecID);

        // Each relationship uses WithMany() with no collection, so the principal type gets no
        // navigation back to these rows. EF Core decides whether a relationship is required from
        // the foreign-key property's nullability: a nullable key makes it optional. The delete
        // behaviour then follows EF Core's defaults for required or optional relationships. The
        // builder returned by each chain is discarded.
        _ = builder
            .HasOne<EKLieferscheineBewegungenDb>(q => q.EKLieferscheineBewegungen)
            .WithMany()
            .HasForeignKey(q => q.EKLfsBewID);

        // The BestellungenDb and BestellungenBewegungenDb relationships use independent foreign
        // keys. The model does not require the BestBewID row to belong to the BestID row.
        _ = builder
            .HasOne<BestellungenDb>(q => q.Bestellungen)
            .WithMany()
            .HasForeignKey(q => q.BestID);

        _ = builder
            .HasOne<BestellungenBewegungenDb>(q => q.BestellungenBewegungen)
            .WithMany()
            .HasForeignKey(q => q.BestBewID);

        // ArtikelDb is referenced twice, here through ArtID and later through HauptMatrixArtID.
        // Each reference needs its own navigation property and an explicit foreign key, or EF Core
        // cannot tell the two apart.
        _ = builder
            .HasOne<ArtikelDb>(q => q.Artikel)
            .WithMany()
            .HasForeignKey(q => q.ArtID);

        // MasseinheitenDb is referenced six times: VPK1, VPK2, the main unit and the three TeuZu
        // units. Naming each foreign key explicitly keeps every navigation tied to its own column
        // instead of a convention-based guess.
        _ = builder
            .HasOne<MasseinheitenDb>(q => q.Masseinheiten_MassIDVPK1)
            .WithMany()
            .HasForeignKey(q => q.MassIDVPK1);

        _ = builder
            .HasOne<MasseinheitenDb>(q => q.Masseinheiten_MassIDVPK2)
            .WithMany()
            .HasForeignKey(q => q.MassIDVPK2);

        _ = builder
            .HasOne<MasseinheitenDb>(q => q.Masseinheiten)
            .WithMany()
            .HasForeignKey(q => q.MassID);

        // This relationship points at EKLieferscheineDb, while the one through EKLfsBewID points
        // at EKLieferscheineBewegungenDb. The model does not check that the two match.
        _ = builder
            .HasOne<EKLieferscheineDb>(q => q.EKLieferscheine)
            .WithMany()
            .HasForeignKey(q => q.EKLfsID);

        // This is the unit of the first TeuZu set, bound through the fully prefixed property
        // EKRecBewTeuZuMassID.
        _ = builder
            .HasOne<MasseinheitenDb>(q => q.Masseinheiten_EKRecBewTeuZuMassID)
            .WithMany()
            .HasForeignKey(q => q.EKRecBewTeuZuMassID);

        // This is the unit of the second TeuZu set. It is parallel to the one above but uses its
        // own navigation and key.
        _ = builder
            .HasOne<MasseinheitenDb>(q => q.Masseinheiten_EKRecBewTeuZu2MassID)
            .WithMany()
            .HasForeignKey(q => q.EKRecBewTeuZu2MassID);

        // This is the unit of the third TeuZu set and the last of the six MasseinheitenDb
        // relationships.
        _ = builder
            .HasOne<MasseinheitenDb>(q => q.Masseinheiten_EKRecBewTeuZu3MassID)
            .WithMany()
            .HasForeignKey(q => q.EKRecBewTeuZu3MassID);

        // This is the second ArtikelDb relationship, kept apart from Artikel by the
        // Artikel_HauptMatrixArtID navigation and the HauptMatrixArtID key.
        _ = builder
            .HasOne<ArtikelDb>(q => q.Artikel_HauptMatrixArtID)
            .WithMany()
            .HasForeignKey(q => q.HauptMatrixArtID);
    }
}
