/*
 * Maps BenutzerDb onto the BENUTZER table. Most properties get an explicit Ben-prefixed column
 * name and an Oracle column type with a length. The key is a generated Char(14) ID, UpdateCnt
 * serves as the concurrency token, and a foreign key links each row to one Benutzergruppen entry.
 * Properties without HasColumnName, such as BenGrpID, SprID, RegEinstID and the audit user fields,
 * keep their property names as column names by convention.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.User.Configuration
{
    public class BenutzerDbConfiguration : IEntityTypeConfiguration<BenutzerDb>
    {
        public void Configure(EntityTypeBuilder<BenutzerDb> builder)
        {
            builder.ToTable("BENUTZER");
            builder.HasKey(o => new { o.ID });
            // The BenID column is filled on add by RadixNewIdValueGenerator.
            builder.Property(o => o.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("BenID").HasValueGenerator<RadixNewIdValueGenerator>();
            // No HasColumnName call, so this maps to a column named BenGrpID. That is also the
            // foreign key used at the end of this method.
            builder.Property(o => o.BenGrpID).HasColumnType("Char").HasMaxLength(14);
            // Char pads values to the full width in Oracle. A code shorter than 20 characters
            // comes back padded with trailing spaces unless the database or provider trims it.
            builder.Property(o => o.Kode).HasColumnType("Char").HasMaxLength(20).HasColumnName("BenKode");
            builder.Property(o => o.Bezeichnung).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("BenBezeichnung");
            // These two check fields are fixed at 28 characters. Longer values fail on save.
            builder.Property(o => o.PruefNrPasswort).HasColumnType("Char").HasMaxLength(28).HasColumnName("BenPruefNrPasswort");
            builder.Property(o => o.PruefNrGruppe).HasColumnType("Char").HasMaxLength(28).HasColumnName("BenPruefNrGruppe");
            builder.Property(o => o.SprID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(o => o.DatumVon).HasColumnName("BenDatumVon");
            builder.Property(o => o.DatumBis).HasColumnName("BenDatumBis");
            builder.Property(o => o.Gruppe).HasColumnName("BenGruppe");
            builder.Property(o => o.Gesperrt).HasColumnName("BenGesperrt");
            // A concurrent change to the same user makes SaveChanges throw
            // DbUpdateConcurrencyException instead of silently overwriting.
            builder.Property(o => o.UpdateCnt).IsConcurrencyToken();
            builder.Property(o => o.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(o => o.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(o => o.Inaktiv).HasColumnName("BenInaktiv");
            builder.Property(o => o.OSLogin).HasColumnName("BenOSLogin");
            builder.Property(o => o.EMail).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("BenEMail");
            // Stored as Char(50), so the column is padded to 50 characters like the other Char
            // columns.
            builder.Property(o => o.Passwort).HasColumnType("Char").HasMaxLength(50).HasColumnName("BenPasswort");
            builder.Property(o => o.PasswortFehlerAnzahl).HasColumnName("BenPasswortFehlerAnzahl");
            builder.Property(o => o.LoginZeit).HasColumnName("BenLoginZeit");
            // The property name already starts with Ben, and the column name adds another Ben
            // prefix. The mapped column is therefore BenBenPasswortGueltigBis, and any change must
            // match the table exactly.
            builder.Property(o => o.BenPasswortGueltigBis).HasColumnName("BenBenPasswortGueltigBis");
            builder.Property(o => o.KodeAlias).HasColumnType("Varchar2").HasMaxLength(25).HasColumnName("BenKodeAlias");
            builder.Property(o => o.RegEinstID).HasColumnType("Char").HasMaxLength(14);
            // The free-text fields allowed up to 4000 characters are this one, EMail and
            // EinstSichtandBenBengrp.
            builder.Property(o => o.AnmeldLimitierungen).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("BenAnmeldLimitierungen");
            builder.Property(o => o.PasswortModified).HasColumnName("BenPasswortModified");
            builder.Property(o => o.PasswortModifiedExternal).HasColumnName("BenPasswortModifiedExternal");
            builder.Property(o => o.RadixLoginZeit).HasColumnName("BenRadixLoginZeit");
            builder.Property(o => o.KundenUserDatumBestaetigt).HasColumnName("BenKundenUserDatumBestaetigt");
            // From here to EinstArbplatzSpeichern every property only gets a prefixed column name.
            // Its column type comes from the CLR type of the property.
            builder.Property(o => o.Einstellungenwaehlbar).HasColumnName("BenEinstellungenwaehlbar");
            builder.Property(o => o.Jobsdefinierbar).HasColumnName("BenJobsdefinierbar");
            builder.Property(o => o.Spaltenwaehlbar).HasColumnName("BenSpaltenwaehlbar");
            builder.Property(o => o.Makrofunktionen).HasColumnName("BenMakrofunktionen");
            builder.Property(o => o.ExportFelder).HasColumnName("BenExportFelder");
            builder.Property(o => o.AenderungsInfos).HasColumnName("BenAenderungsInfos");
            builder.Property(o => o.EinstGlobalSpeichern).HasColumnName("BenEinstGlobalSpeichern");
            builder.Property(o => o.EinstBenGrpSpeichern).HasColumnName("BenEinstBenGrpSpeichern");
            builder.Property(o => o.EinstBenutzerSpeichern).HasColumnName("BenEinstBenutzerSpeichern");
            builder.Property(o => o.EinstArbplatzSpeichern).HasColumnName("BenEinstArbplatzSpeichern");
            builder.Property(o => o.EinstSichtandBenBengrp).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("BenEinstSichtandBenBengrp");
            builder.Property(o => o.VaultPasswortAendern).HasColumnName("BenVaultPasswortAendern");
            // Clob columns have no length limit here, unlike the Varchar2 fields. All three key
            // fields use this type.
            builder.Property(o => o.PublicKey).HasColumnType("Clob").HasColumnName("BenPublicKey");
            builder.Property(o => o.EncryptedPrivateKey).HasColumnType("Clob").HasColumnName("BenEncryptedPrivateKey");
            builder.Property(o => o.EncryptedVaultMasterKey).HasColumnType("Clob").HasColumnName("BenEncryptedVaultMasterKey");
            // The master password key and salt are limited to 200 characters each.
            builder.Property(o => o.MasterPasswordKey).HasColumnType("Varchar2").HasMaxLength(200).HasColumnName("BenMasterPasswordKey");
            builder.Property(o => o.MasterPasswordSalt).HasColumnType("Varchar2").HasMaxLength(200).HasColumnName("BenMasterPasswordSalt");

            // Same one-directional link as in the APIEndpointRechte mapping. The group side has no
            // collection of users.
            builder.HasOne(q => q.Benutzergruppen).WithMany().HasForeignKey(o => o.BenGrpID);
        }
    }
}
