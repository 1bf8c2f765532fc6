/*
 * Maps the user group entity to the BENUTZERGRUPPEN table. Every property except UpdateCnt,
 * CreateUser and UpdateUser is renamed to a BenGrp-prefixed column. Some columns get an explicit
 * Oracle type and size, and the rest take the type the provider maps from the property's CLR type.
 * No relationships are configured in this class.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.User.Configuration;

public class BenutzergruppenDbConfiguration : IEntityTypeConfiguration<BenutzergruppenDb>
{
     public void Configure(EntityTypeBuilder<BenutzergruppenDb> builder)
     {
          builder.ToTable("BENUTZERGRUPPEN");

          builder.HasKey(object (e) => e.ID);
          builder.Property(p => p.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("BenGrpID").HasValueGenerator<RadixNewIdValueGenerator>();
          // Kode is Char(20) and Bezeichnung1 to 3 are Varchar2(50), narrower than the 30 and 100
          // used for the same-named columns in BENUTZERDEFPROPERTIES.
          builder.Property(p => p.Kode).HasColumnType("Char").HasMaxLength(20).HasColumnName("BenGrpKode");
          builder.Property(p => p.Bezeichnung1).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("BenGrpBezeichnung1");
          builder.Property(p => p.Bezeichnung2).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("BenGrpBezeichnung2");
          builder.Property(p => p.Bezeichnung3).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("BenGrpBezeichnung3");
          builder.Property(p => p.Typ).HasColumnName("BenGrpTyp");
          // Passwort, PasswortZeit and EndeZeit have no column type, so their storage follows from
          // the CLR types of the properties.
          builder.Property(p => p.Passwort).HasColumnName("BenGrpPasswort");
          builder.Property(p => p.PasswortZeit).HasColumnName("BenGrpPasswortZeit");
          builder.Property(p => p.EndeZeit).HasColumnName("BenGrpEndeZeit");
          // The three Pruefnr columns are fixed-length Char(28); Oracle pads shorter values with
          // blanks, so values read back may carry trailing spaces.
          builder.Property(p => p.Pruefnr).HasColumnType("Char").HasMaxLength(28).HasColumnName("BenGrpPruefnr");
          builder.Property(p => p.PruefnrProgramme).HasColumnType("Char").HasMaxLength(28).HasColumnName("BenGrpPruefnrProgramme");
          builder.Property(p => p.PruefnrOption).HasColumnType("Char").HasMaxLength(28).HasColumnName("BenGrpPruefnrOption");

          builder.Property(p => p.UpdateCnt).IsConcurrencyToken();

          builder.Property(p => p.CreateUser).HasColumnType("Char").HasMaxLength(14);
          builder.Property(p => p.UpdateUser).HasColumnType("Char").HasMaxLength(14);

          // The settings and permission columns from here on are mapped by name only; a property
          // added to the entity without a line here would map to a column named after the
          // property, not a BenGrp-prefixed one.
          builder.Property(p => p.Spaltenwaehlbar).HasColumnName("BenGrpSpaltenwaehlbar");
          builder.Property(p => p.Makrofunktionen).HasColumnName("BenGrpMakrofunktionen");
          builder.Property(p => p.AenderungsInfos).HasColumnName("BenGrpAenderungsInfos");
          builder.Property(p => p.EinstGlobalSpeichern).HasColumnName("BenGrpEinstGlobalSpeichern");
          builder.Property(p => p.EinstBenGrpSpeichern).HasColumnName("BenGrpEinstBenGrpSpeichern");
          builder.Property(p => p.EinstBenutzerSpeichern).HasColumnName("BenGrpEinstBenutzerSpeichern");
          builder.Property(p => p.EinstArbplatzSpeichern).HasColumnName("BenGrpEinstArbplatzSpeichern");
          builder.Property(p => p.Protokoll).HasColumnName("BenGrpProtokoll");
          // EMail and EMailAlternativ are Char(128), so like the other Char columns they are
          // blank-padded to full width.
          builder.Property(p => p.EMail).HasColumnType("Char").HasMaxLength(128).HasColumnName("BenGrpEMail");
          builder.Property(p => p.Einstellungenwaehlbar).HasColumnName("BenGrpEinstellungenwaehlbar");
          builder.Property(p => p.Jobsdefinierbar).HasColumnName("BenGrpJobsdefinierbar");
          builder.Property(p => p.ProgammStarten).HasColumnName("BenGrpProgammStarten");
          builder.Property(p => p.Internet).HasColumnName("BenGrpInternet");
          builder.Property(p => p.Terminalserver).HasColumnName("BenGrpTerminalserver");
          builder.Property(p => p.PasswortLaenge).HasColumnName("BenGrpPasswortLaenge");
          builder.Property(p => p.PasswortGueltigkeit).HasColumnName("BenGrpPasswortGueltigkeit");
          builder.Property(p => p.ExportFelder).HasColumnName("BenGrpExportFelder");
          // PasswortText1 to 3 allow up to 500 each, and EinstSichtandBenBengrp goes to 4000, the
          // standard Varchar2 limit.
          builder.Property(p => p.PasswortText1).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("BenGrpPasswortText1");
          builder.Property(p => p.PasswortText2).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("BenGrpPasswortText2");
          builder.Property(p => p.PasswortText3).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("BenGrpPasswortText3");
          builder.Property(p => p.EMailAlternativ).HasColumnType("Char").HasMaxLength(128).HasColumnName("BenGrpEMailAlternativ");
          builder.Property(p => p.EndeZeit2).HasColumnName("BenGrpEndeZeit2");
          builder.Property(p => p.EinstSichtandBenBengrp).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("BenGrpEinstSichtandBenBengrp");
     }
}
