/*
 * Maps the BenutzerDb entity onto the BENUTZER table for Entity Framework Core. EF calls Configure
 * while it builds the model. The table name, key, column names, store types, lengths, value
 * generation and concurrency token set here then govern every query and save of that entity.
 * Properties are named by string, so each name must match a property of BenutzerDb exactly. Most
 * columns carry a Ben prefix the property lacks. A property with no HasColumnName keeps its own
 * name as its column name.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using JalraRo.Radix.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System;

namespace CYNOVIK.System.BL.Radix.Infrastructure.Configuration
{
	#region BenutzerDbConfiguration
	public class BenutzerDbConfiguration : IEntityTypeConfiguration<BenutzerDb>
	{
		#region Konfiguration
		/// <summary>
		/// Each Property call only adds facets to one property of the model, so the order of the
		/// calls below has no effect on the result.
		/// </summary>
		public void Configure(EntityTypeBuilder<BenutzerDb> builder)
		{
			builder.ToTable("BENUTZER");
			// The key is the single property ID, so key lookups such as Find take one value,
			// matched against the BenID column.
			builder.HasKey("ID");
			// When an entity is added with ID still at its default value, EF asks
			// RadixNewIdValueGenerator for a new one. An ID already set before Add is kept as it
			// is.
			builder.Property("ID").HasColumnName("BenID").HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenId).HasValueGenerator<RadixNewIdValueGenerator>();
			// No column name is given, so the column is named BenGrpID, like the property. The
			// same holds for SprID, UpdateCnt, CreateUser, UpdateUser and RegEinstID.
			builder.Property("BenGrpID").HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenId);
			builder.Property("Kode").HasColumnName("BenKode").HasColumnType("Char").HasMaxLength(20);
			builder.Property("Bezeichnung").HasColumnName("BenBezeichnung").HasColumnType("Varchar2").HasMaxLength(100);
			builder.Property("PruefNrPasswort").HasColumnName("BenPruefNrPasswort").HasColumnType("Char").HasMaxLength(28);
			builder.Property("PruefNrGruppe").HasColumnName("BenPruefNrGruppe").HasColumnType("Char").HasMaxLength(28);
			builder.Property("SprID").HasColumnType("Char").HasMaxLength(3);
			// Like every property here without HasColumnType, DatumVon takes the store type the
			// provider chooses for its CLR type.
			builder.Property("DatumVon").HasColumnName("BenDatumVon");
			builder.Property("DatumBis").HasColumnName("BenDatumBis");
			builder.Property("Gruppe").HasColumnName("BenGruppe");
			builder.Property("Gesperrt").HasColumnName("BenGesperrt");
			// The original UpdateCnt goes into the WHERE clause of each UPDATE and DELETE. If the
			// row changed since it was read, no row matches and SaveChanges throws
			// DbUpdateConcurrencyException.
			builder.Property("UpdateCnt").IsConcurrencyToken();
			builder.Property("CreateUser").HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenId);
			builder.Property("UpdateUser").HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenId);
			builder.Property("Inaktiv").HasColumnName("BenInaktiv");
			builder.Property("OSLogin").HasColumnName("BenOSLogin");
			builder.Property("EMail").HasColumnName("BenEMail").HasColumnType("Varchar2").HasMaxLength(4000);
			builder.Property("Passwort").HasColumnName("BenPasswort").HasColumnType("Char").HasMaxLength(50);
			builder.Property("PasswortFehlerAnzahl").HasColumnName("BenPasswortFehlerAnzahl");
			builder.Property("LoginZeit").HasColumnName("BenLoginZeit");
			builder.Property("BenPasswortGueltigBis").HasColumnName("BenBenPasswortGueltigBis");
			builder.Property("KodeAlias").HasColumnName("BenKodeAlias").HasColumnType("Varchar2").HasMaxLength(25);
			builder.Property("RegEinstID").HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenId);
			builder.Property("AnmeldLimitierungen").HasColumnName("BenAnmeldLimitierungen").HasColumnType("Varchar2").HasMaxLength(4000);
			builder.Property("PasswortModified").HasColumnName("BenPasswortModified");
			builder.Property("PasswortModifiedExternal").HasColumnName("BenPasswortModifiedExternal");
			builder.Property("RadixLoginZeit").HasColumnName("BenRadixLoginZeit");
			builder.Property("KundenUserDatumBestaetigt").HasColumnName("BenKundenUserDatumBestaetigt");
			builder.Property("Einstellungenwaehlbar").HasColumnName("BenEinstellungenwaehlbar");
			builder.Property("Jobsdefinierbar").HasColumnName("BenJobsdefinierbar");
			builder.Property("Spaltenwaehlbar").HasColumnName("BenSpaltenwaehlbar");
			builder.Property("Makrofunktionen").HasColumnName("BenMakrofunktionen");
			builder.Property("ExportFelder").HasColumnName("BenExportFelder");
			builder.Property("AenderungsInfos").HasColumnName("BenAenderungsInfos");
			builder.Property("EinstGlobalSpeichern").HasColumnName("BenEinstGlobalSpeichern");
			builder.Property("EinstBenGrpSpeichern").HasColumnName("BenEinstBenGrpSpeichern");
			builder.Property("EinstBenutzerSpeichern").HasColumnName("BenEinstBenutzerSpeichern");
			builder.Property("EinstArbplatzSpeichern").HasColumnName("BenEinstArbplatzSpeichern");
			builder.Property("EinstSichtandBenBengrp").HasColumnName("BenEinstSichtandBenBengrp").HasColumnType("Varchar2").HasMaxLength(4000);
			builder.Property("VaultPasswortAendern").HasColumnName("BenVaultPasswortAendern");
			// The three Clob columns set no max length, so these values are not limited by a
			// length here.
			builder.Property("PublicKey").HasColumnName("BenPublicKey").HasColumnType("Clob");
			builder.Property("EncryptedPrivateKey").HasColumnName("BenEncryptedPrivateKey").HasColumnType("Clob");
			builder.Property("EncryptedVaultMasterKey").HasColumnName("BenEncryptedVaultMasterKey").HasColumnType("Clob");
			builder.Property("MasterPasswordKey").HasColumnName("BenMasterPasswordKey").HasColumnType("Varchar2").HasMaxLength(200);
			builder.Property("MasterPasswordSalt").HasColumnName("BenMasterPasswordSalt").HasColumnType("Varchar2").HasMaxLength(200);
		}
		#endregion Konfiguration
	}
	#endregion BenutzerDbConfiguration
}
