/*
 * Maps the counter-type line of a service contract onto table SMVERTRAEGEZAEHLERTYPEN, with a
 * generated 14-character key, six foreign-key relationships and columns for price, discount,
 * commission, purchase price, coverage and billing text. Most scalar columns are the property name
 * with the prefix SMVertrZT. Properties without HasColumnName, such as the ID columns, keep the
 * property name as column name by EF Core convention. Each relationship gives this entity a
 * reference navigation and leaves the related type without a collection back.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.Configuration
{
    public class SMVertraegeZaehlerTypenDbConfiguration : IEntityTypeConfiguration<SMVertraegeZaehlerTypenDb>
    {
        public void Configure(EntityTypeBuilder<SMVertraegeZaehlerTypenDb> builder)
        {
            builder.ToTable("SMVERTRAEGEZAEHLERTYPEN"); 
            builder.HasKey(t => new {t.ID });
            // The key is stored as SMVertrZTID, and RadixNewIdValueGenerator fills it when an
            // entity is added without one.
            builder.Property(t => t.ID).HasColumnName("SMVertrZTID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
            builder.Property(t => t.FirmaID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(t => t.SMVertrID).HasColumnType("Char").HasMaxLength(14);
            // Column names join SMVertrZT and the property name, so Position becomes
            // SMVertrZTPosition. While HasColumnName is set, renaming the property leaves the
            // column unchanged.
            builder.Property(t => t.Position).HasColumnName("SMVertrZTPosition");
            builder.Property(t => t.ZaehlTypID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(t => t.ArtID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(t => t.PreisEinheit).HasColumnName("SMVertrZTPreisEinheit");
            builder.Property(t => t.PreisOW).HasColumnName("SMVertrZTPreisOW");
            // There are five discount columns per line, numbered 1 to 5 in both the property name
            // and the column name.
            builder.Property(t => t.ZeilenRabatt1).HasColumnName("SMVertrZTZeilenRabatt1");
            builder.Property(t => t.ZeilenRabatt2).HasColumnName("SMVertrZTZeilenRabatt2");
            builder.Property(t => t.ZeilenRabatt3).HasColumnName("SMVertrZTZeilenRabatt3");
            builder.Property(t => t.ZeilenRabatt4).HasColumnName("SMVertrZTZeilenRabatt4");
            builder.Property(t => t.ZeilenRabatt5).HasColumnName("SMVertrZTZeilenRabatt5");
            builder.Property(t => t.InklusiveMenge).HasColumnName("SMVertrZTInklusiveMenge");
            builder.Property(t => t.MindestMenge).HasColumnName("SMVertrZTMindestMenge");
            builder.Property(t => t.MassID).HasColumnType("Char").HasMaxLength(14);
            // VertrID is mapped only as a Char(14) column. No relationship or navigation is
            // configured for it here.
            builder.Property(t => t.VertrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(t => t.ProvisionsListe).HasColumnName("SMVertrZTProvisionsListe");
            builder.Property(t => t.ProvisionProzent).HasColumnName("SMVertrZTProvisionProzent");
            builder.Property(t => t.ProvisionProzentGV).HasColumnName("SMVertrZTProvisionProzentGV");
            builder.Property(t => t.ProvisionAbsOW).HasColumnName("SMVertrZTProvisionAbsOW");
            // The free-text columns are capped at 500 characters for Bemerkung and
            // EKPreisBemerkung and at 4000 for FaktText. The type name Varchar2 is passed to the
            // database as written.
            builder.Property(t => t.Bemerkung).HasColumnName("SMVertrZTBemerkung").HasColumnType("Varchar2").HasMaxLength(500);
            // UpdateCnt is checked on update and delete, so a concurrent change to the same row
            // makes SaveChanges fail.
            builder.Property(t => t.UpdateCnt).IsConcurrencyToken();
            builder.Property(t => t.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(t => t.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(t => t.PreisRundung).HasColumnName("SMVertrZTPreisRundung");
            builder.Property(t => t.DeckungVon).HasColumnName("SMVertrZTDeckungVon");
            builder.Property(t => t.DeckungBis).HasColumnName("SMVertrZTDeckungBis");
            builder.Property(t => t.GutschriftPreisOW).HasColumnName("SMVertrZTGutschriftPreisOW");
            builder.Property(t => t.GutschriftMaxMenge).HasColumnName("SMVertrZTGutschriftMaxMenge");
            builder.Property(t => t.ArtIDZusamm).HasColumnType("Char").HasMaxLength(14);
            builder.Property(t => t.VerrechnungArtID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(t => t.AbZaehlerStand).HasColumnName("SMVertrZTAbZaehlerStand");
            builder.Property(t => t.Inaktiv).HasColumnName("SMVertrZTInaktiv");
            builder.Property(t => t.EKPreisHW).HasColumnName("SMVertrZTEKPreisHW");
            builder.Property(t => t.EKPreisSuche).HasColumnName("SMVertrZTEKPreisSuche");
            builder.Property(t => t.EKPreisProzTyp).HasColumnName("SMVertrZTEKPreisProzTyp");
            builder.Property(t => t.EKPreisProzent).HasColumnName("SMVertrZTEKPreisProzent");
            builder.Property(t => t.EKPreisAbsAufHW).HasColumnName("SMVertrZTEKPreisAbsAufHW");
            builder.Property(t => t.EKPreisAnwendung).HasColumnName("SMVertrZTEKPreisAnwendung");
            builder.Property(t => t.EKPreisBemerkung).HasColumnName("SMVertrZTEKPreisBemerkung").HasColumnType("Varchar2").HasMaxLength(500);
            // A second commission set, VertrID2 to ProvisionAbsOW2, mirrors the first set column
            // for column, with the suffix 2 on each name.
            builder.Property(t => t.VertrID2).HasColumnType("Char").HasMaxLength(14);
            builder.Property(t => t.ProvisionsListe2).HasColumnName("SMVertrZTProvisionsListe2");
            builder.Property(t => t.ProvisionProzent2).HasColumnName("SMVertrZTProvisionProzent2");
            builder.Property(t => t.ProvisionProzentGV2).HasColumnName("SMVertrZTProvisionProzentGV2");
            builder.Property(t => t.ProvisionAbsOW2).HasColumnName("SMVertrZTProvisionAbsOW2");
            builder.Property(t => t.PreisVorErhoehOW).HasColumnName("SMVertrZTPreisVorErhoehOW");
            builder.Property(t => t.PreisEinhVorErhoeh).HasColumnName("SMVertrZTPreisEinhVorErhoeh");
            builder.Property(t => t.PreisErhoehDatum).HasColumnName("SMVertrZTPreisErhoehDatum");
            builder.Property(t => t.DruckenBeiZusFass).HasColumnName("SMVertrZTDruckenBeiZusFass");
            builder.Property(t => t.FaktText).HasColumnName("SMVertrZTFaktText").HasColumnType("Varchar2").HasMaxLength(4000);
            // PoolSMVertrZTID has the same Char(14) shape as this entity's own key, but no
            // relationship is configured for it.
            builder.Property(t => t.PoolSMVertrZTID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(t => t.PreisProMasch).HasColumnName("SMVertrZTPreisProMasch");
            // KoaID, KoeID and ZktrID are plain columns, with no relationship set up for them in
            // this mapping.
            builder.Property(t => t.KoaID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(t => t.KoeID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(t => t.ZktrID).HasColumnType("Char").HasMaxLength(14);
            builder.HasOne(p => p.SMVertraege).WithMany().HasForeignKey(p => p.SMVertrID);
            builder.HasOne(p => p.ZaehlerTypen).WithMany().HasForeignKey(p => p.ZaehlTypID);
            // Artikel is the target of three separate relationships, told apart by their
            // navigation and foreign key: ArtID, ArtIDZusamm and VerrechnungArtID. Each navigation
            // must stay paired with its own key property, or a navigation would load the article
            // from the wrong column.
            builder.HasOne(p => p.Artikel).WithMany().HasForeignKey(p => p.ArtID);
            builder.HasOne(p => p.Masseinheiten).WithMany().HasForeignKey(p => p.MassID);
            builder.HasOne(p => p.Artikel_ArtIDZusamm).WithMany().HasForeignKey(p => p.ArtIDZusamm);
            builder.HasOne(p => p.Artikel_VerrechnungArtID).WithMany().HasForeignKey(p => p.VerrechnungArtID);
        }
    }
}
