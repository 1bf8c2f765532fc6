/*
 * Maps ArbeitsAuftraegeDb onto the ARBEITSAUFTRAEGE table for EF Core. Configure runs while the
 * model is built and sets the key, the column names and types, a concurrency token and three
 * foreign-key links. Most properties get a column name with the ArbAuf prefix. The three HasOne
 * calls join each work order to a RegisterDb, a MasseinheitenDb and a DokumenteZustaendeDb row
 * through string ID columns.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Production.Configuration;

public class ArbeitsAuftraegeDbConfiguration : IEntityTypeConfiguration<ArbeitsAuftraegeDb>
{
    public void Configure(EntityTypeBuilder<ArbeitsAuftraegeDb> builder)
    {
        builder.ToTable("ARBEITSAUFTRAEGE");
        builder.HasKey(keyExpression: q => q.ID);


        // The value generator runs when an entity is added with ID still unset, so a new row has
        // its key before the INSERT. CHAR(14) is fixed-length, so a shorter ID is stored padded
        // with trailing blanks.
        builder.Property(propertyExpression: q => q.ID)
            .HasColumnType(typeName: "Char")
            .HasColumnName(name: "ArbAufID")
            .HasMaxLength(maxLength: 14)
            .HasValueGenerator<RadixNewIdValueGenerator>();

        // Without HasColumnName the column keeps the property name, here FirmaID. The same holds
        // for ArbAufRegID, UpdateCnt, CreateUser, UpdateUser, MassID and DokZustandID.
        builder.Property(propertyExpression: q => q.FirmaID)
            .HasColumnType(typeName: "Char")
            .HasMaxLength(maxLength: 3);

        builder.Property(propertyExpression: q => q.ArbAufRegID)
            .HasColumnType(typeName: "Char")
            .HasMaxLength(maxLength: 14);

        builder.Property(propertyExpression: q => q.KJahr)
            .HasColumnType(typeName: "Char")
            .HasColumnName(name: "ArbAufKJahr")
            .HasMaxLength(maxLength: 8);

        builder.Property(propertyExpression: q => q.Nummer)
            .HasColumnName(name: "ArbAufNummer");

        builder.Property(propertyExpression: q => q.NummerZusatz)
            .HasColumnType(typeName: "Char")
            .HasColumnName(name: "ArbAufNummerZusatz")
            .HasMaxLength(maxLength: 1);

        builder.Property(propertyExpression: q => q.Datum)
            .HasColumnName(name: "ArbAufDatum");

        builder.Property(propertyExpression: q => q.Erledigt)
            .HasColumnName(name: "ArbAufErledigt");

        builder.Property(propertyExpression: q => q.DatumBeginn)
            .HasColumnName(name: "ArbAufDatumBeginn");

        builder.Property(propertyExpression: q => q.KWBeginn)
            .HasColumnName(name: "ArbAufKWBeginn");

        builder.Property(propertyExpression: q => q.KWJahrBeginn)
            .HasColumnName(name: "ArbAufKWJahrBeginn");

        builder.Property(propertyExpression: q => q.Beginn)
            .HasColumnName(name: "ArbAufBeginn");

        builder.Property(propertyExpression: q => q.DatumEnde)
            .HasColumnName(name: "ArbAufDatumEnde");

        builder.Property(propertyExpression: q => q.KWEnde)
            .HasColumnName(name: "ArbAufKWEnde");

        builder.Property(propertyExpression: q => q.KWJahrEnde)
            .HasColumnName(name: "ArbAufKWJahrEnde");

        builder.Property(propertyExpression: q => q.Ende)
            .HasColumnName(name: "ArbAufEnde");

        builder.Property(propertyExpression: q => q.Dauer)
            .HasColumnName(name: "ArbAufDauer");

        // Unlike the Char columns, VARCHAR2 stores the remark without padding. EF does not check
        // the 500 limit, so an overlong text fails only when the database runs the save.
        builder.Property(propertyExpression: q => q.Bemerkung)
            .HasColumnType(typeName: "Varchar2")
            .HasColumnName(name: "ArbAufBemerkung")
            .HasMaxLength(maxLength: 500);

        // EF puts the loaded UpdateCnt into the WHERE clause of each UPDATE and DELETE and throws
        // DbUpdateConcurrencyException when no row matches. EF only compares the value, so the
        // saving code must also change UpdateCnt for a concurrent edit to be caught.
        builder.Property(propertyExpression: q => q.UpdateCnt)
            .IsConcurrencyToken();

        builder.Property(propertyExpression: q => q.CreateUser)
            .HasColumnType(typeName: "Char")
            .HasMaxLength(maxLength: 14);

        builder.Property(propertyExpression: q => q.UpdateUser)
            .HasColumnType(typeName: "Char")
            .HasMaxLength(maxLength: 14);

        builder.Property(propertyExpression: q => q.MassID)
            .HasColumnType(typeName: "Char")
            .HasMaxLength(maxLength: 14);

        builder.Property(propertyExpression: q => q.ProduktionsZeit)
            .HasColumnName(name: "ArbAufProduktionsZeit");

        builder.Property(propertyExpression: q => q.DokZustandID)
            .HasColumnType(typeName: "Char")
            .HasMaxLength(maxLength: 14);

        // WithMany() with no argument gives a one-to-many link with no collection on RegisterDb.
        // HasForeignKey is needed because ArbAufRegID does not follow EF's navigation-plus-key
        // naming, and without it EF would add a shadow key column instead.
        builder.HasOne(navigationExpression: q => q.Register_ArbAufRegID).WithMany()
            .HasForeignKey(foreignKeyExpression: q => q.ArbAufRegID);

        builder.HasOne(navigationExpression: q => q.Masseinheiten).WithMany()
            .HasForeignKey(foreignKeyExpression: q => q.MassID);

        builder.HasOne(navigationExpression: q => q.DokumenteZustaende).WithMany()
            .HasForeignKey(foreignKeyExpression: q => q.DokZustandID);
    }
}
