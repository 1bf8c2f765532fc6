/*
 * Maps the LagerSchablonenDb entity onto the LAGERSCHABLONEN table for Entity Framework Core. Its
 * single Configure method sets the table and key, gives most properties a column name with a
 * LagerSchab prefix and a fixed database type and length, marks a concurrency token, and wires ten
 * reference navigations to their foreign keys. When the configuration is applied, EF Core uses
 * these settings to build every query, insert and update against that table.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration
{
	public class LagerSchablonenDbConfiguration : IEntityTypeConfiguration<LagerSchablonenDb>
	{
		/// <summary>
		/// Receives the builder for LagerSchablonenDb and records all mappings on it. The order of
		/// the calls does not change the resulting model.
		/// </summary>
		public void Configure(EntityTypeBuilder<LagerSchablonenDb> builder)
		{
			builder.ToTable("LAGERSCHABLONEN");
			// The anonymous-type form with a single member gives the same one-column primary key
			// as HasKey(q => q.ID).
			builder.HasKey(q => new
			{
				q.ID
			});
			// The key lives in column LagerSchabID as a fixed 14-character Char. EF Core calls
			// RadixNewIdValueGenerator when an added entity's ID still holds its default value, so
			// new templates get an ID without the caller setting one.
			builder.Property(q => q.ID).HasColumnName("LagerSchabID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
			// A property without HasColumnName keeps its property name as the column name, so
			// FirmaID maps to column FirmaID. DepotID, CreateUser and the other unprefixed IDs map
			// the same way.
			builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
			builder.Property(q => q.Kode).HasColumnName("LagerSchabKode").HasColumnType("Char").HasMaxLength(10);
			builder.Property(q => q.Bezeichnung1).HasColumnName("LagerSchabBezeichnung1").HasColumnType("Varchar2").HasMaxLength(50);
			builder.Property(q => q.Bezeichnung2).HasColumnName("LagerSchabBezeichnung2").HasColumnType("Varchar2").HasMaxLength(50);
			builder.Property(q => q.Bezeichnung3).HasColumnName("LagerSchabBezeichnung3").HasColumnType("Varchar2").HasMaxLength(50);
			// With only a column name given, the database type of these flag and number columns
			// comes from the property's CLR type and the provider's conventions.
			builder.Property(q => q.Buchung).HasColumnName("LagerSchabBuchung");
			builder.Property(q => q.Richtung).HasColumnName("LagerSchabRichtung");
			builder.Property(q => q.Vorzeichen).HasColumnName("LagerSchabVorzeichen");
			builder.Property(q => q.DepotID).HasColumnType("Char").HasMaxLength(14);
			// Every foreign-key column here is Char(14), the same width as the ID key, so a stored
			// reference matches the key it points to.
			builder.Property(q => q.GegenDepotID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.LagerRegID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.Etiketten).HasColumnName("LagerSchabEtiketten");
			builder.Property(q => q.PreisVorschlag).HasColumnName("LagerSchabPreisVorschlag");
			builder.Property(q => q.PreisArt).HasColumnName("LagerSchabPreisArt");
			builder.Property(q => q.PreisAktualisieren).HasColumnName("LagerSchabPreisAktualisieren");
			builder.Property(q => q.Seriennummer).HasColumnName("LagerSchabSeriennummer");
			builder.Property(q => q.Explosion).HasColumnName("LagerSchabExplosion");
			// LagerSchabID1, LagerSchabID2 and LagerSchabID3 hold IDs of other rows in this same
			// table; their navigations are wired further down.
			builder.Property(q => q.LagerSchabID1).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.Explosion1).HasColumnName("LagerSchabExplosion1");
			builder.Property(q => q.LagerSchabID2).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.Explosion2).HasColumnName("LagerSchabExplosion2");
			builder.Property(q => q.Bemerkung).HasColumnName("LagerSchabBemerkung").HasColumnType("Varchar2").HasMaxLength(500);
			builder.Property(q => q.Gesperrt).HasColumnName("LagerSchabGesperrt");
			builder.Property(q => q.Inaktiv).HasColumnName("LagerSchabInAktiv");
			// EF Core adds UpdateCnt's original value to the WHERE clause of each UPDATE and
			// DELETE. If another writer changed the row first, no row matches and SaveChanges
			// throws DbUpdateConcurrencyException.
			builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
			builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.AutoMenge).HasColumnName("LagerSchabAutoMenge");
			builder.Property(q => q.KorePflicht).HasColumnName("LagerSchabKorePflicht");
			builder.Property(q => q.PreisSchlID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.MEVorschlag).HasColumnName("LagerSchabMEVorschlag");
			builder.Property(q => q.PreisSchlIDPreisAktualisieren).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.StplID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.GegenStplID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.FixerStpl).HasColumnName("LagerSchabFixerStpl");
			builder.Property(q => q.FixerGegenStpl).HasColumnName("LagerSchabFixerGegenStpl");
			builder.Property(q => q.PreiseSuchen1).HasColumnName("LagerSchabPreiseSuchen1");
			builder.Property(q => q.KoreKopieren).HasColumnName("LagerSchabKoreKopieren");
			builder.Property(q => q.AutoAuswahlSN).HasColumnName("LagerSchabAutoAuswahlSN");
			builder.Property(q => q.GegenDepotInStl).HasColumnName("LagerSchabGegenDepotInStl");
			builder.Property(q => q.LagerSchabID3).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.PreisNeuerZeitraum).HasColumnName("LagerSchabPreisNeuerZeitraum");
			builder.Property(q => q.PreisAktSelZeilen).HasColumnName("LagerSchabPreisAktSelZeilen");
			builder.Property(q => q.AbhPreisAkt).HasColumnName("LagerSchabAbhPreisAkt");
			builder.Property(q => q.PreisAktNurRechnung).HasColumnName("LagerSchabPreisAktNurRechnung");
			builder.Property(q => q.LiefPreisAktualisier).HasColumnName("LagerSchabLiefPreisAktualisier");
			builder.Property(q => q.Preis2Aktualisieren).HasColumnName("LagerSchabPreis2Aktualisieren");
			builder.Property(q => q.PreisSchlIDPreis2Aktualisieren).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.AktualisierenHauptLi).HasColumnName("LagerSchabAktualisierenHauptLi");
			builder.Property(q => q.PreisVorschlagProz).HasColumnName("LagerSchabPreisVorschlagProz").HasColumnType("Varchar2").HasMaxLength(30);
			builder.Property(q => q.LeerenKundenInfoSn).HasColumnName("LagerSchabLeerenKundenInfoSn");
			builder.Property(q => q.DeaktKontrolleVerfue).HasColumnName("LagerSchabDeaktKontrolleVerfue");
			builder.Property(q => q.PreisAktMaterialAbzu).HasColumnName("LagerSchabPreisAktMaterialAbzu");
			builder.Property(q => q.BelegArtUmbVerbr).HasColumnName("LagerSchabBelegArtUmbVerbr").HasColumnType("Varchar2").HasMaxLength(10);
			builder.Property(q => q.BewertUmbVerbr).HasColumnName("LagerSchabBewertUmbVerbr");
			builder.Property(q => q.EntnVonGesperrtStpl).HasColumnName("LagerSchabEntnVonGesperrtStpl");
			builder.Property(q => q.LieferFortSchrittsZa).HasColumnName("LagerSchabLieferFortSchrittsZa");
			builder.Property(q => q.PreisSpeichernIn).HasColumnName("LagerSchabPreisSpeichernIn");
			builder.Property(q => q.ProdStplVorschlagen).HasColumnName("LagerSchabProdStplVorschlagen");
			// Holds text of up to 4000 characters, far longer than the 30-character
			// PreisVorschlagProz column.
			builder.Property(q => q.PreisVorschProzMakro).HasColumnName("LagerSchabPreisVorschProzMakro").HasColumnType("Varchar2").HasMaxLength(4000);
			builder.Property(q => q.EinDatumUebernehmen).HasColumnName("LagerSchabEinDatumUebernehmen");
			builder.Property(q => q.AktualGarantieDaten).HasColumnName("LagerSchabAktualGarantieDaten");
			builder.Property(q => q.ReihenFolge).HasColumnName("LagerSchabReihenFolge");
			// Unlike the Varchar2 Bezeichnung columns, the PDA names are Char. Shorter values are
			// padded to 50 characters in the database, so read-back text can carry trailing
			// spaces.
			builder.Property(q => q.BezeichnungPDA1).HasColumnName("LagerSchabBezeichnungPDA1").HasColumnType("Char").HasMaxLength(50);
			builder.Property(q => q.BezeichnungPDA2).HasColumnName("LagerSchabBezeichnungPDA2").HasColumnType("Char").HasMaxLength(50);
			builder.Property(q => q.BezeichnungPDA3).HasColumnName("LagerSchabBezeichnungPDA3").HasColumnType("Char").HasMaxLength(50);
			builder.Property(q => q.AnfangsBuchung).HasColumnName("LagerSchabAnfangsBuchung");
			builder.Property(q => q.AusbauDatSNDetFuell).HasColumnName("LagerSchabAusbauDatSNDetFuell");
			builder.Property(q => q.LeerStandortMonitInf).HasColumnName("LagerSchabLeerStandortMonitInf");
			// WithMany() without an argument gives the related type no collection back to this
			// entity. The explicit HasForeignKey ties each navigation to its own column instead of
			// leaving EF to infer it.
			builder.HasOne(q => q.Depots).WithMany().HasForeignKey(q => q.DepotID);
			// Depots and Depots_GegenDepotID both point to the depot type. Naming the key for each
			// keeps the two links apart, so the depot and the counter-depot never resolve through
			// the same column.
			builder.HasOne(q => q.Depots_GegenDepotID).WithMany().HasForeignKey(q => q.GegenDepotID);
			builder.HasOne(q => q.Register_LagerRegID).WithMany().HasForeignKey(q => q.LagerRegID);
			// These are self-references: each template can point to up to three other templates by
			// LagerSchabID1, LagerSchabID2 and LagerSchabID3.
			builder.HasOne(q => q.LagerSchablonen_LagerSchabID1).WithMany().HasForeignKey(q => q.LagerSchabID1);
			builder.HasOne(q => q.LagerSchablonen_LagerSchabID2).WithMany().HasForeignKey(q => q.LagerSchabID2);
			builder.HasOne(q => q.PreisSchluessel).WithMany().HasForeignKey(q => q.PreisSchlID);
			builder.HasOne(q => q.PreisSchluessel_PreisSchlIDPreisAktualisieren).WithMany().HasForeignKey(q => q.PreisSchlIDPreisAktualisieren);
			builder.HasOne(q => q.Stellplaetze).WithMany().HasForeignKey(q => q.StplID);
			// Like the depot pair, Stellplaetze and Stellplaetze_GegenStplID reach the same type
			// through separate columns, StplID and GegenStplID.
			builder.HasOne(q => q.Stellplaetze_GegenStplID).WithMany().HasForeignKey(q => q.GegenStplID);
			builder.HasOne(q => q.LagerSchablonen_LagerSchabID3).WithMany().HasForeignKey(q => q.LagerSchabID3);
		}
	}
}
