/*
 * Maps the campaign-address entity onto the KAMPAGNENADRESSEN table for Entity Framework Core. It
 * sets the table, a single-column key that a value generator fills on insert, and the column
 * names, database types and lengths of the properties. It also sets an optimistic concurrency
 * token and eight many-to-one links to other entities. Properties given a column name get a
 * "KmpAdr" prefix in the database, while the rest keep their property name as the column name by
 * convention. All of this runs only while the model is being built, so a change here alters the
 * schema EF expects and the SQL it generates, not stored data.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration
{
    /// <summary>
    /// Implements the fluent configuration interface so the mapping lives outside the entity class;
    /// it takes effect only once applied to a model builder, for example through
    /// ApplyConfiguration.
    /// </summary>
    public class KampagnenAdressenDbConfiguration : IEntityTypeConfiguration<KampagnenAdressenDb>
    {
        public void Configure(EntityTypeBuilder<KampagnenAdressenDb> builder)
        {
            builder.ToTable("KAMPAGNENADRESSEN");

            //Primarykeys
            builder.HasKey(q => new { q.ID });

            // The key column is 14 characters wide, the same width as the foreign key columns
            // below and as KmpID in the KAMPAGNEN mapping; the value generator runs when an entity
            // whose key is still null is added to the context, so callers need not assign an ID
            // themselves.
            builder.Property(q => q.ID).HasColumnName("KmpAdrID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
            // No column name is given, so this maps to a column named FirmaID, three characters
            // wide rather than the 14 used for the ID columns.
            builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(q => q.KmpID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.AdrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.KontaktID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.KunID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.LiefID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.KorrAdrID).HasColumnType("Char").HasMaxLength(14);
            // Free-text columns are variable-length Varchar2 with a 500- or 200-character limit,
            // unlike the fixed-width Char ID columns.
            builder.Property(q => q.Bemerkung).HasColumnName("KmpAdrBemerkung").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(q => q.Inaktiv).HasColumnName("KmpAdrInaktiv");
            // EF Core puts the original UpdateCnt value into the WHERE clause of every UPDATE and
            // DELETE for this entity, so if another writer changed the row meanwhile, no row
            // matches and SaveChanges throws DbUpdateConcurrencyException; EF does not change the
            // value itself, so the saving code must.
            builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
            builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.VersandArt).HasColumnName("KmpAdrVersandArt");
            builder.Property(q => q.AblageArt).HasColumnName("KmpAdrAblageArt");
            builder.Property(q => q.VersandDatum).HasColumnName("KmpAdrVersandDatum");
            builder.Property(q => q.VersandBenID).HasColumnName("KmpAdrVersandBenID").HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.VertrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.Telefax).HasColumnName("KmpAdrTelefax").HasColumnType("Varchar2").HasMaxLength(200);
            builder.Property(q => q.EMail).HasColumnName("KmpAdrEMail").HasColumnType("Varchar2").HasMaxLength(200);
            builder.Property(q => q.MitarbID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.SMS).HasColumnName("KmpAdrSMS").HasColumnType("Varchar2").HasMaxLength(200);
            builder.Property(q => q.DokID).HasColumnType("Char").HasMaxLength(14);
            // The ten numbered Option, StrOption, NumOption and DatOption groups follow one
            // pattern: only the StrOption columns get an explicit type and length, and the others
            // take the provider's default mapping for their CLR type.
            builder.Property(q => q.Option1).HasColumnName("KmpAdrOption1");
            builder.Property(q => q.Option2).HasColumnName("KmpAdrOption2");
            builder.Property(q => q.Option3).HasColumnName("KmpAdrOption3");
            builder.Property(q => q.Option4).HasColumnName("KmpAdrOption4");
            builder.Property(q => q.Option5).HasColumnName("KmpAdrOption5");
            builder.Property(q => q.Option6).HasColumnName("KmpAdrOption6");
            builder.Property(q => q.Option7).HasColumnName("KmpAdrOption7");
            builder.Property(q => q.Option8).HasColumnName("KmpAdrOption8");
            builder.Property(q => q.Option9).HasColumnName("KmpAdrOption9");
            builder.Property(q => q.Option10).HasColumnName("KmpAdrOption10");
            builder.Property(q => q.StrOption1).HasColumnName("KmpAdrStrOption1").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(q => q.StrOption2).HasColumnName("KmpAdrStrOption2").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(q => q.StrOption3).HasColumnName("KmpAdrStrOption3").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(q => q.StrOption4).HasColumnName("KmpAdrStrOption4").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(q => q.StrOption5).HasColumnName("KmpAdrStrOption5").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(q => q.StrOption6).HasColumnName("KmpAdrStrOption6").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(q => q.StrOption7).HasColumnName("KmpAdrStrOption7").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(q => q.StrOption8).HasColumnName("KmpAdrStrOption8").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(q => q.StrOption9).HasColumnName("KmpAdrStrOption9").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(q => q.StrOption10).HasColumnName("KmpAdrStrOption10").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(q => q.NumOption1).HasColumnName("KmpAdrNumOption1");
            builder.Property(q => q.NumOption2).HasColumnName("KmpAdrNumOption2");
            builder.Property(q => q.NumOption3).HasColumnName("KmpAdrNumOption3");
            builder.Property(q => q.NumOption4).HasColumnName("KmpAdrNumOption4");
            builder.Property(q => q.NumOption5).HasColumnName("KmpAdrNumOption5");
            builder.Property(q => q.NumOption6).HasColumnName("KmpAdrNumOption6");
            builder.Property(q => q.NumOption7).HasColumnName("KmpAdrNumOption7");
            builder.Property(q => q.NumOption8).HasColumnName("KmpAdrNumOption8");
            builder.Property(q => q.NumOption9).HasColumnName("KmpAdrNumOption9");
            builder.Property(q => q.NumOption10).HasColumnName("KmpAdrNumOption10");
            builder.Property(q => q.DatOption1).HasColumnName("KmpAdrDatOption1");
            builder.Property(q => q.DatOption2).HasColumnName("KmpAdrDatOption2");
            builder.Property(q => q.DatOption3).HasColumnName("KmpAdrDatOption3");
            builder.Property(q => q.DatOption4).HasColumnName("KmpAdrDatOption4");
            builder.Property(q => q.DatOption5).HasColumnName("KmpAdrDatOption5");
            builder.Property(q => q.DatOption6).HasColumnName("KmpAdrDatOption6");
            builder.Property(q => q.DatOption7).HasColumnName("KmpAdrDatOption7");
            builder.Property(q => q.DatOption8).HasColumnName("KmpAdrDatOption8");
            builder.Property(q => q.DatOption9).HasColumnName("KmpAdrDatOption9");
            builder.Property(q => q.DatOption10).HasColumnName("KmpAdrDatOption10");

            //AssociationNavigations

            builder.HasOne<KampagnenDb>(q => q.Kampagnen).WithMany().HasForeignKey(q => q.KmpID);
            // Like the campaign link above, each link is many-to-one with no inverse collection,
            // because WithMany() takes no argument, and joins the named foreign key property to
            // the target entity's primary key; for the campaign, KmpID matches the 14-character
            // KmpID key of KAMPAGNEN.
            builder.HasOne<AdressenDb>(q => q.Adressen).WithMany().HasForeignKey(q => q.AdrID);
            builder.HasOne<KontakteDb>(q => q.Kontakte).WithMany().HasForeignKey(q => q.KontaktID);
            builder.HasOne<KundenDb>(q => q.Kunden).WithMany().HasForeignKey(q => q.KunID);
            builder.HasOne<LieferantenDb>(q => q.Lieferanten_LiefID).WithMany().HasForeignKey(q => q.LiefID);
            builder.HasOne<KorrespondenzAdressenDb>(q => q.KorrespondenzAdressen).WithMany().HasForeignKey(q => q.KorrAdrID);
            builder.HasOne<VertreterDb>(q => q.Vertreter).WithMany().HasForeignKey(q => q.VertrID);
            // No link is configured for DokID or VersandBenID, so EF treats them as plain scalar
            // columns and creates no relationship for them.
            builder.HasOne<MitarbeiterDb>(q => q.Mitarbeiter_MitarbID).WithMany().HasForeignKey(q => q.MitarbID);
        }
    }
}
