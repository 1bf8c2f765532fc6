/*
 * Maps the VKRechnungenDb entity onto the VKRECHNUNGEN table for Entity Framework Core. It sets a
 * generated 14-character key, a column name, a fixed-width Char or Varchar2 type and a length for
 * each property, a concurrency token and six many-to-one links to other entities. EF Core calls
 * Configure once while it builds the model, so none of this runs per query. Properties are named
 * by string, so each name has to match a property on VKRechnungenDb.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales.Configuration;

public class VKRechnungenDbConfiguration : IEntityTypeConfiguration<VKRechnungenDb> {
    public void Configure(EntityTypeBuilder<VKRechnungenDb> builder) {
        builder
            .ToTable("VKRECHNUNGEN"); // TABELLE
        // The key is the ID property alone, and HasColumnName below stores ID in column VKRecID,
        // so EF Core's key and the table's VKRecID column are the same value.
        builder.HasKey(new string[] {
            "ID"
        });
        // When a new VKRechnungenDb is added with ID left at its default, EF Core asks
        // RadixNewIdValueGenerator for the value, so callers need not assign one.
        builder
            .Property("ID")
            .HasColumnType("Char")
            .HasColumnName("VKRecID")
            .HasMaxLength(14)
            .HasValueGenerator<RadixNewIdValueGenerator>();
        // Columns without HasColumnName keep the property name, e.g. FirmaID is stored in column
        // FirmaID as Char(3). The 14-wide Char columns that follow hold IDs of other rows and have
        // the same width as key columns such as VKRecID.
        builder
            .Property("FirmaID")
            .HasColumnType("Char")
            .HasMaxLength(3);
        builder
            .Property("VKRecRegID")
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder
            .Property("KJahr")
            .HasColumnType("Char")
            .HasColumnName("VKRecKJahr")
            .HasMaxLength(8);
        // No column type or length is given here, so EF Core takes the provider's default type for
        // the CLR type of Nummer and sets only the column name VKRecNummer. The same holds for the
        // other name-only mappings in this method.
        builder
            .Property("Nummer")
            .HasColumnName("VKRecNummer");
        builder
            .Property("NummerZusatz")
            .HasColumnType("Char")
            .HasColumnName("VKRecNummerZusatz")
            .HasMaxLength(1);
        builder
            .Property("DokID")
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder
            .Property("FakSchabID")
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder
            .Property("DokumentArt")
            .HasColumnName("VKRecDokumentArt");
        builder
            .Property("FahrerMitArbID")
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder
            .Property("LieferDatum")
            .HasColumnName("VKRecLieferDatum");
        builder
            .Property("LieferZeit")
            .HasColumnName("VKRecLieferZeit");
        builder
            .Property("VKRecGruppeID")
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder
            .Property("KunAuftragDatum")
            .HasColumnName("VKRecKunAuftragDatum");
        builder
            .Property("KunAuftragNummer")
            .HasColumnType("Varchar2")
            .HasColumnName("VKRecKunAuftragNummer")
            .HasMaxLength(50);
        // As a concurrency token, UpdateCnt's original value goes into the WHERE clause of every
        // UPDATE and DELETE of this entity. If another writer changed the row, no row matches and
        // SaveChanges throws DbUpdateConcurrencyException. This method does not change UpdateCnt
        // itself.
        builder
            .Property("UpdateCnt")
            .IsConcurrencyToken();
        builder
            .Property("CreateUser")
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder
            .Property("UpdateUser")
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder
            .Property("LfsKomprimieren")
            .HasColumnName("VKRecLfsKomprimieren");
        builder
            .Property("AnzahlGegenkonten")
            .HasColumnName("VKRecAnzahlGegenkonten");
        builder
            .Property("AnzahlKOA")
            .HasColumnName("VKRecAnzahlKOA");
        builder
            .Property("AnzahlKOE")
            .HasColumnName("VKRecAnzahlKOE");
        builder
            .Property("AnzahlVTS")
            .HasColumnName("VKRecAnzahlVTS");
        builder
            .Property("KeinOP")
            .HasColumnName("VKRecKeinOP");
        builder
            .Property("ZahlDokNummer")
            .HasColumnType("Char")
            .HasColumnName("VKRecZahlDokNummer")
            .HasMaxLength(20);
        builder
            .Property("MengeADR")
            .HasColumnName("VKRecMengeADR");
        builder
            .Property("MengeLQ")
            .HasColumnName("VKRecMengeLQ");
        // VKLfsID is linked below to VKLieferscheine, while EKRecID and EKRecIDVermittler stay
        // plain columns with no relationship declared in this method.
        builder
            .Property("VKLfsID")
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder
            .Property("EKRecID")
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder
            .Property("IntraBisTer")
            .HasColumnName("VKRecIntraBisTer");
        builder
            .Property("IntraUebertragen")
            .HasColumnName("VKRecIntraUebertragen");
        builder
            .Property("IntraPeriodizitaetTer")
            .HasColumnName("VKRecIntraPeriodizitaetTer");
        builder
            .Property("AnzahlAbgrenzDatum")
            .HasColumnName("VKRecAnzahlAbgrenzDatum");
        builder
            .Property("AnzahlEtiketten")
            .HasColumnName("VKRecAnzahlEtiketten");
        // The FatPa, Stripe and Integration columns are variable-width Varchar2 with their own
        // limits, e.g. FatPaNomeFile up to 200 and Descrizione up to 4000, unlike the fixed-width
        // Char ID columns.
        builder
            .Property("FatPaSdiID")
            .HasColumnType("Varchar2")
            .HasColumnName("VKRecFatPaSdiID")
            .HasMaxLength(50);
        builder
            .Property("FatPaDataRic")
            .HasColumnName("VKRecFatPaDataRic");
        builder
            .Property("FatPaTyp")
            .HasColumnType("Varchar2")
            .HasColumnName("VKRecFatPaTyp")
            .HasMaxLength(20);
        builder
            .Property("FatPaNomeFile")
            .HasColumnType("Varchar2")
            .HasColumnName("VKRecFatPaNomeFile")
            .HasMaxLength(200);
        builder
            .Property("Descrizione")
            .HasColumnType("Varchar2")
            .HasColumnName("VKRecDescrizione")
            .HasMaxLength(4000);
        builder
            .Property("FatPAStatus")
            .HasColumnName("VKRecFatPAStatus");
        builder
            .Property("StripeInvoiceID")
            .HasColumnType("Varchar2")
            .HasColumnName("VkRecStripeInvoiceID")
            .HasMaxLength(500);
        builder
            .Property("StripeHostedInvoiceUrl")
            .HasColumnType("Varchar2")
            .HasColumnName("VkRecStripeHostedInvoiceUrl")
            .HasMaxLength(500);
        builder
            .Property("StripePaymentIntentId")
            .HasColumnType("Varchar2")
            .HasColumnName("VKRecStripePaymentIntentId")
            .HasMaxLength(50);
        builder
            .Property("SdiIDIntegration")
            .HasColumnType("Varchar2")
            .HasColumnName("VKRecSdiIDIntegration")
            .HasMaxLength(50);
        builder
            .Property("SdiDatumIntegration")
            .HasColumnName("VKRecSdiDatumIntegration");
        builder
            .Property("TipoDocIntegration")
            .HasColumnType("Varchar2")
            .HasColumnName("VKRecTipoDocIntegration")
            .HasMaxLength(4);
        builder
            .Property("EKRecIDVermittler")
            .HasColumnType("Char")
            .HasMaxLength(14);
        // Each HasOne/WithMany pair declares a many-to-one link with no collection on the other
        // side. For example, many invoices may point to one row through VKRecRegID, and EF Core
        // fills Register_VKRecRegID from the entity whose key equals that value.
        builder
            .HasOne(q => q.Register_VKRecRegID)
            .WithMany()
            .HasForeignKey(q => q.VKRecRegID);
        builder
            .HasOne(q => q.Dokumente)
            .WithMany()
            .HasForeignKey(q => q.DokID);
        builder
            .HasOne(q => q.FakturierSchablonen)
            .WithMany()
            .HasForeignKey(q => q.FakSchabID);
        builder
            .HasOne(q => q.Mitarbeiter_FahrerMitArbID)
            .WithMany()
            .HasForeignKey(q => q.FahrerMitArbID);
        builder
            .HasOne(q => q.VKRechnungsGruppen)
            .WithMany()
            .HasForeignKey(q => q.VKRecGruppeID);
        builder
            .HasOne(q => q.VKLieferscheine)
            .WithMany()
            .HasForeignKey(q => q.VKLfsID);
    }
}
