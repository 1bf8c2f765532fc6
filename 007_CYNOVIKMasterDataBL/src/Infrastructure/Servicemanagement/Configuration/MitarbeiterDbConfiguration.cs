/*
 * Maps the employee entity MitarbeiterDb onto the MITARBEITER table for Entity Framework Core. It
 * names each column, fixes its store type and length, and links the entity to its address and
 * depot rows. EF Core calls Configure while it builds the model of a context that applies this
 * configuration, then uses that model for every query and save. Most column names are the property
 * name with the prefix MitArb. Properties mapped without HasColumnName keep the name EF Core
 * derives by its conventions, by default the property name itself, such as FirmaID.
 */
namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.Configuration
{
#nullable enable

    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Metadata.Builders;
    using JalraRo.Core.BL.EntityFrameworkCore;

    public class MitarbeiterDbConfiguration : IEntityTypeConfiguration<MitarbeiterDb>
    {
		

		public void Configure(EntityTypeBuilder<MitarbeiterDb> builder)
		{
			builder.ToTable("MITARBEITER");

			// ID alone is the primary key, so a context tracks at most one instance per ID value.
			// EF Core uses that value in the WHERE clause of every update and delete of this row.
			builder.HasKey(t => t.ID);
			
			
			// The column is Char of length 14, so the generator's output has to fit 14 characters.
			// EF Core runs the generator when an entity is added while ID still holds its default
			// value, so code that sets ID before adding keeps its own value.
			builder.Property(t => t.ID)
				.HasColumnName(@"MitArbID")
				.HasColumnType("Char")
				.HasMaxLength(14)
				.HasValueGenerator<RadixNewIdValueGenerator>();
			
			// FirmaID is only 3 characters wide, narrower than the 14-character columns used for
			// the other references.
			builder.Property(t => t.FirmaID)
				.HasColumnType("Char")
				.HasMaxLength(3);
			
			builder.Property(t => t.Kode)
				.HasColumnName(@"MitArbKode")
				.HasColumnType("Char")
				.HasMaxLength(20);
			
			// Varchar2 holds variable-length text, while the Char columns are fixed-width.
			builder.Property(t => t.Nachname)
				.HasColumnName(@"MitArbNachname")
				.HasColumnType("Varchar2")
				.HasMaxLength(50);
			
			builder.Property(t => t.Vorname)
				.HasColumnName(@"MitArbVorname")
				.HasColumnType("Varchar2")
				.HasMaxLength(50);
			
			builder.Property(t => t.AdrID)
				.HasColumnType("Char")
				.HasMaxLength(14);
			
			// This column and the other date, number and flag columns get only a name, so their
			// store types come from the property's CLR type through the provider's defaults.
			builder.Property(t => t.EinstellDatum)
				.HasColumnName(@"MitArbEinstellDatum");
			
			builder.Property(t => t.AustrittDatum)
				.HasColumnName(@"MitArbAustrittDatum");
			
			builder.Property(t => t.Ebene)
				.HasColumnName(@"MitArbEbene");
			
			builder.Property(t => t.Qualifikation)
				.HasColumnName(@"MitArbQualifikation");
			
			builder.Property(t => t.Geburtsdatum)
				.HasColumnName(@"MitArbGeburtsdatum");
			
			builder.Property(t => t.BnkGrpID)
				.HasColumnType("Char")
				.HasMaxLength(14);
			
			builder.Property(t => t.BankID)
				.HasColumnType("Char")
				.HasMaxLength(14);
			
			builder.Property(t => t.Kontonummer)
				.HasColumnName(@"MitArbKontonummer")
				.HasColumnType("Varchar2")
				.HasMaxLength(16);
			
			// A single character kept beside the 16-character account number.
			builder.Property(t => t.KontonummerCIN)
				.HasColumnName(@"MitArbKontonummerCIN")
				.HasColumnType("Char")
				.HasMaxLength(1);
			
			builder.Property(t => t.Geschlecht)
				.HasColumnName(@"MitArbGeschlecht");
			
			builder.Property(t => t.Zivilstand)
				.HasColumnName(@"MitArbZivilstand");
			
			builder.Property(t => t.Fahrer)
				.HasColumnName(@"MitArbFahrer");
			
			// At 4000 characters this is the longest text column here, apart from the Clob columns
			// further down.
			builder.Property(t => t.Bemerkung)
				.HasColumnName(@"MitArbBemerkung")
				.HasColumnType("Varchar2")
				.HasMaxLength(4000);
			
			builder.Property(t => t.Gesperrt)
				.HasColumnName(@"MitArbGesperrt");
			
			builder.Property(t => t.Inaktiv)
				.HasColumnName(@"MitArbInAktiv");
			
			builder.Property(t => t.UpdateUser)
				.HasColumnType("Char")
				.HasMaxLength(14);

			builder.Property(t => t.CreateUser)
				.HasColumnType("Char")
				.HasMaxLength(14);
			
			// EF Core puts the UpdateCnt value it read into the WHERE clause of each UPDATE and
			// DELETE for this row. If another writer changed it and no row matches, SaveChanges
			// throws DbUpdateConcurrencyException. The check only catches a conflicting write that
			// also changed UpdateCnt.
			builder.Property(t => t.UpdateCnt)
				.IsConcurrencyToken();
			
			builder.Property(t => t.Vertrid)
				.HasColumnType("Char")
				.HasMaxLength(14);
			
			builder.Property(t => t.BenID)
				.HasColumnType("Char")
				.HasMaxLength(14);
			
			builder.Property(t => t.Geburtsort)
				.HasColumnName(@"MitArbGeburtsort")
				.HasColumnType("Varchar2")
				.HasMaxLength(50);
			
			builder.Property(t => t.SmZeEID)
				.HasColumnType("Char")
				.HasMaxLength(14);
			
			builder.Property(t => t.DepotID)
				.HasColumnType("Char")
				.HasMaxLength(14);
			
			builder.Property(t => t.ArbeitszeitGruen)
				.HasColumnName(@"MitArbArbeitszeitGruen");
			
			builder.Property(t => t.ArbeitszeitGelb)
				.HasColumnName(@"MitArbArbeitszeitGelb");
			
			builder.Property(t => t.StundenLohnHW)
				.HasColumnName(@"MitArbStundenLohnHW");
			
			builder.Property(t => t.KoeID)
				.HasColumnType("Char")
				.HasMaxLength(14);
			
			builder.Property(t => t.Barcode)
				.HasColumnName(@"MitArbBarcode")
				.HasColumnType("Varchar2")
				.HasMaxLength(20);
			
			builder.Property(t => t.PKWTyp)
				.HasColumnName(@"MitArbPKWTyp")
				.HasColumnType("Varchar2")
				.HasMaxLength(50);
			
			builder.Property(t => t.PKWKennzeichen)
				.HasColumnName(@"MitArbPKWKennzeichen")
				.HasColumnType("Char")
				.HasMaxLength(10);

			builder.Property(t => t.PKWSteuerPS)
				.HasColumnName(@"MitArbPKWSteuerPS")
				.HasColumnType("Varchar2")
				.HasMaxLength(50);
			
			builder.Property(t => t.PKWKMSatzHW)
				.HasColumnName(@"MitArbPKWKMSatzHW");
			
			builder.Property(t => t.Matrikelnummer)
				.HasColumnName(@"MitArbMatrikelnummer")
				.HasColumnType("Varchar2")
				.HasMaxLength(10);
			
			builder.Property(t => t.FuehrerschFaellig)
				.HasColumnName(@"MitArbFuehrerschFaellig");
			
			builder.Property(t => t.OutlookName)
				.HasColumnName(@"MitArbOutlookName")
				.HasColumnType("Varchar2")
				.HasMaxLength(500);
			
			builder.Property(t => t.KontoID)
				.HasColumnType("Char")
				.HasMaxLength(14);
			
			builder.Property(t => t.Farbe)
				.HasColumnName(@"MitArbFarbe");
    builder.Property(t => t.Funktion)
				.HasColumnType("Varchar2")
				.HasMaxLength(200);
			
			// Each weekday from Montag to Sonntag has a pair of columns, a plain value and a GL
			// value, mapped by name only.
			builder.Property(t => t.ZeitMontag)
				.HasColumnName(@"MitArbZeitMontag");
			
			builder.Property(t => t.ZeitMontagGL)
				.HasColumnName(@"MitArbZeitMontagGL");
			
			builder.Property(t => t.ZeitDienstag)
				.HasColumnName(@"MitArbZeitDienstag");
			
			builder.Property(t => t.ZeitDienstagGL)
				.HasColumnName(@"MitArbZeitDienstagGL");
			
			builder.Property(t => t.ZeitMittwoch)
				.HasColumnName(@"MitArbZeitMittwoch");
			
			builder.Property(t => t.ZeitMittwochGL)
				.HasColumnName(@"MitArbZeitMittwochGL");
			
			builder.Property(t => t.ZeitDonnerstag)
				.HasColumnName(@"MitArbZeitDonnerstag");
			
			builder.Property(t => t.ZeitDonnerstagGL)
				.HasColumnName(@"MitArbZeitDonnerstagGL");
			
			builder.Property(t => t.ZeitFreitag)
				.HasColumnName(@"MitArbZeitFreitag");
			
			builder.Property(t => t.ZeitFreitagGL)
				.HasColumnName(@"MitArbZeitFreitagGL");
			
			builder.Property(t => t.ZeitSamstag)
				.HasColumnName(@"MitArbZeitSamstag");
			
			builder.Property(t => t.ZeitSamstagGL)
				.HasColumnName(@"MitArbZeitSamstagGL");
			
			builder.Property(t => t.ZeitSonntag)
				.HasColumnName(@"MitArbZeitSonntag");
			
			builder.Property(t => t.ZeitSonntagGL)
				.HasColumnName(@"MitArbZeitSonntagGL");
			
			builder.Property(t => t.WerkID)
				.HasColumnType("Char")
				.HasMaxLength(14);
			
			// Both sync states are Clob columns with no max length, so this mapping puts no cap on
			// their size.
			builder.Property(t => t.MailboxSyncState)
				.HasColumnName(@"MitArbMailboxSyncState")
				.HasColumnType("Clob");
			
			builder.Property(t => t.AufgabenSyncState)
				.HasColumnName(@"MitArbAufgabenSyncState")
				.HasColumnType("Clob");
			
			builder.Property(t => t.IndvAufgabenOrdner)
				.HasColumnName(@"MitArbIndvAufgabenOrdner")
				.HasColumnType("Varchar2")
				.HasMaxLength(100);
			
			builder.Property(t => t.AufgabenOrdnerTyp)
				.HasColumnName(@"MitArbAufgabenOrdnerTyp");
			
			builder.Property(t => t.IBAN)
				.HasColumnName(@"MitArbIBAN")
				.HasColumnType("Varchar2")
				.HasMaxLength(50);
			
			builder.Property(t => t.PlanungUeber)
				.HasColumnName(@"MitArbPlanungUeber");
			
			// This name and the two Pkwk column names below are spelled Mitarb with lowercase arb,
			// unlike the MitArb prefix elsewhere, and the mapping passes them on exactly as
			// written.
			builder.Property(t => t.PzKontrolle)
				.HasColumnName(@"MitarbPzKontrolle");
			
			builder.Property(t => t.WrkFlowAutomFreigabe)
				.HasColumnName(@"MitArbWrkFlowAutomFreigabe");
			
			builder.Property(t => t.WrkFlowMitteilungsTyp)
				.HasColumnName(@"MitArbWrkFlowMitteilungsTyp");
			
			// The property name already carries the MitArbID prefix, so no column name is set. It
			// is Char 14 like the other ID references, and this method configures no relationship
			// for it.
			builder.Property(t => t.MitArbIDWrkFlowAbwesVertretung)
				.HasColumnType("Char")
				.HasMaxLength(14);
			
			builder.Property(t => t.WrkFlowAbwesendBis)
				.HasColumnName(@"MitArbWrkFlowAbwesendBis");
			
			builder.Property(t => t.PkwkWhSatzHW)
				.HasColumnName(@"MitarbPkwkWhSatzHW");
			
			builder.Property(t => t.PkwkWhPauschalHW)
				.HasColumnName(@"MitarbPkwkWhPauschalHW");
			
			builder.Property(t => t.SyncCategories)
				.HasColumnName(@"MitArbSyncCategories");
			
			
			// Sets up a many-to-one link: each employee points to one Adressen row through AdrID.
			// WithMany() without an argument means the address type has no collection navigation
			// back to employees.
			builder.HasOne(m => m.Adressen)
                .WithMany()
                .HasForeignKey(m => m.AdrID);
			
			// Uses the same pattern for the depot through DepotID. Other ID columns such as BankID
			// or KoeID stay plain values and are not linked in this method.
			builder.HasOne(m => m.Depots)
                .WithMany()
                .HasForeignKey(m => m.DepotID);
		}
	}
}
