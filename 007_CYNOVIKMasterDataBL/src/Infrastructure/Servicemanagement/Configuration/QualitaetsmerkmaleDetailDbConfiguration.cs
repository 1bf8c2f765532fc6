/*
 * Maps the quality-feature detail entity onto the QUALITAETSMERKMALEDETAIL table for Entity
 * Framework Core. Configure runs while the model is built and fixes the table, key, column names,
 * types, lengths and one relation. Most columns carry the QualMerkDet prefix, while FirmaID,
 * QualMerkID, the user columns and UpdateCnt keep their property names. The Option, NumOption,
 * StrOption and DatumOption families each have ten slots that follow one naming pattern, so a new
 * slot needs its own line in the same form.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.Configuration
{
    public class QualitaetsmerkmaleDetailDbConfiguration : IEntityTypeConfiguration<QualitaetsmerkmaleDetailDb>
    {
        public void Configure(EntityTypeBuilder<QualitaetsmerkmaleDetailDb> builder)
        {
            builder.ToTable("QUALITAETSMERKMALEDETAIL");

            builder.HasKey(x => x.ID);

            // The key is a fixed-length 14-character Char column. When a new entity is added with
            // ID still at its default, EF Core asks RadixNewIdValueGenerator for the value, so
            // callers need not set it.
            builder.Property(q => q.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("QualMerkDetID").HasValueGenerator<RadixNewIdValueGenerator>();

            // Char columns are fixed-length, so in Oracle-style CHAR a value shorter than the
            // limit is blank-padded to the declared length. The Varchar2 columns below keep the
            // length as stored.
            builder.Property(q => q.Kode).HasColumnType("Char").HasMaxLength(30).HasColumnName("QualMerkDetKode");
            // Without HasColumnName, a column takes the property name. For example, FirmaID maps
            // to a three-character column named FirmaID.
            builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
            // QualMerkID is the foreign key used by the relation at the end, so its Char(14) width
            // must stay compatible with the key it references.
            builder.Property(q => q.QualMerkID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.Bezeichnung1).HasColumnType("Varchar2").HasMaxLength(40).HasColumnName("QualMerkDetBezeichnung1");
            builder.Property(q => q.Bezeichnung2).HasColumnType("Varchar2").HasMaxLength(40).HasColumnName("QualMerkDetBezeichnung2");
            builder.Property(q => q.Bezeichnung3).HasColumnType("Varchar2").HasMaxLength(40).HasColumnName("QualMerkDetBezeichnung3");
            // Folge, Inaktiv and the Option, NumOption and DatumOption families set only a column
            // name, so the provider derives each column type from the property's CLR type.
            builder.Property(q => q.Folge).HasColumnName("QualMerkDetFolge");
            builder.Property(q => q.Inaktiv).HasColumnName("QualMerkDetInaktiv");
            builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
            // As a concurrency token, the original value of UpdateCnt goes into the WHERE clause
            // of each UPDATE and DELETE. If another writer changed it, no row matches and
            // SaveChanges throws DbUpdateConcurrencyException. Nothing in this mapping changes the
            // value itself.
            builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
            builder.Property(q => q.Option1).HasColumnName("QualMerkDetOption1");
            builder.Property(q => q.Option2).HasColumnName("QualMerkDetOption2");
            builder.Property(q => q.Option3).HasColumnName("QualMerkDetOption3");
            builder.Property(q => q.Option4).HasColumnName("QualMerkDetOption4");
            builder.Property(q => q.Option5).HasColumnName("QualMerkDetOption5");
            builder.Property(q => q.Option6).HasColumnName("QualMerkDetOption6");
            builder.Property(q => q.Option7).HasColumnName("QualMerkDetOption7");
            builder.Property(q => q.Option8).HasColumnName("QualMerkDetOption8");
            builder.Property(q => q.Option9).HasColumnName("QualMerkDetOption9");
            builder.Property(q => q.Option10).HasColumnName("QualMerkDetOption10");
            builder.Property(q => q.NumOption1).HasColumnName("QualMerkDetNumOption1");
            builder.Property(q => q.NumOption2).HasColumnName("QualMerkDetNumOption2");
            builder.Property(q => q.NumOption3).HasColumnName("QualMerkDetNumOption3");
            builder.Property(q => q.NumOption4).HasColumnName("QualMerkDetNumOption4");
            builder.Property(q => q.NumOption5).HasColumnName("QualMerkDetNumOption5");
            builder.Property(q => q.NumOption6).HasColumnName("QualMerkDetNumOption6");
            builder.Property(q => q.NumOption7).HasColumnName("QualMerkDetNumOption7");
            builder.Property(q => q.NumOption8).HasColumnName("QualMerkDetNumOption8");
            builder.Property(q => q.NumOption9).HasColumnName("QualMerkDetNumOption9");
            builder.Property(q => q.NumOption10).HasColumnName("QualMerkDetNumOption10");
            // Each of the ten string slots allows up to 500 characters, against 40 for each
            // Bezeichnung column.
            builder.Property(q => q.StrOption1).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("QualMerkDetStrOption1");
            builder.Property(q => q.StrOption2).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("QualMerkDetStrOption2");
            builder.Property(q => q.StrOption3).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("QualMerkDetStrOption3");
            builder.Property(q => q.StrOption4).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("QualMerkDetStrOption4");
            builder.Property(q => q.StrOption5).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("QualMerkDetStrOption5");
            builder.Property(q => q.StrOption6).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("QualMerkDetStrOption6");
            builder.Property(q => q.StrOption7).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("QualMerkDetStrOption7");
            builder.Property(q => q.StrOption8).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("QualMerkDetStrOption8");
            builder.Property(q => q.StrOption9).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("QualMerkDetStrOption9");
            builder.Property(q => q.StrOption10).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("QualMerkDetStrOption10");
            builder.Property(q => q.DatumOption1).HasColumnName("QualMerkDetDatumOption1");
            builder.Property(q => q.DatumOption2).HasColumnName("QualMerkDetDatumOption2");
            builder.Property(q => q.DatumOption3).HasColumnName("QualMerkDetDatumOption3");
            builder.Property(q => q.DatumOption4).HasColumnName("QualMerkDetDatumOption4");
            builder.Property(q => q.DatumOption5).HasColumnName("QualMerkDetDatumOption5");
            builder.Property(q => q.DatumOption6).HasColumnName("QualMerkDetDatumOption6");
            builder.Property(q => q.DatumOption7).HasColumnName("QualMerkDetDatumOption7");
            builder.Property(q => q.DatumOption8).HasColumnName("QualMerkDetDatumOption8");
            builder.Property(q => q.DatumOption9).HasColumnName("QualMerkDetDatumOption9");
            builder.Property(q => q.DatumOption10).HasColumnName("QualMerkDetDatumOption10");
       
            // Each detail points to at most one Qualitaetsmerkmale row through QualMerkID.
            // WithMany() without an argument gives the principal no collection navigation, so the
            // relation can be navigated only from the detail side.
            builder.HasOne(q => q.Qualitaetsmerkmale).WithMany().HasForeignKey(q => q.QualMerkID);

        }
    }
}
