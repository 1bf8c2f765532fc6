/*
 * Maps IntrastatgruppenDb onto the INTRASTATGRUPPEN table in the same pattern as the other article
 * configurations: a generated single-column key, Oracle Char and Varchar2 column types with
 * explicit lengths, IntraGrp-prefixed column names and an UpdateCnt concurrency token. It also
 * declares a many-to-one link from each group to a Masseinheiten record through MassID.
 */
namespace CYNOVIK.MasterData.BL.Infrastructure.Article.Configuration
{
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Metadata.Builders;
    using JalraRo.Core.BL.EntityFrameworkCore;

    public class IntrastatgruppenDbConfiguration : IEntityTypeConfiguration<IntrastatgruppenDb>
    {
        public void Configure(EntityTypeBuilder<IntrastatgruppenDb> builder)
        {
            builder
                .ToTable("INTRASTATGRUPPEN");

            // An anonymous type with one member yields a single-column primary key on ID.
            builder.HasKey(q => new { q.ID });

            builder.Property(q => q.ID)
                   .HasColumnType("Char").HasMaxLength(14)
                   .HasValueGenerator<RadixNewIdValueGenerator>()
                   .HasColumnName("IntraGrpID");

            // MassID is the foreign key of the relationship declared at the end of Configure, and
            // its 14-character width matches the ID columns configured in this file.
            builder.Property(q => q.MassID)
                   .HasColumnType("Char").HasMaxLength(14);

            builder.Property(q => q.FirmaID)
                   .HasColumnType("Char").HasMaxLength(3);

            builder.Property(q => q.Kode)
                   .HasColumnType("Char").HasMaxLength(10)
                   .HasColumnName("IntraGrpKode");

            // Bezeichnung1 to Bezeichnung3 are three separate columns rather than a list. Each
            // holds up to 4000 characters, the widest columns in this mapping.
            builder.Property(q => q.Bezeichnung1)
                   .HasColumnType("Varchar2").HasMaxLength(4000)
                   .HasColumnName("IntraGrpBezeichnung1");

            builder.Property(q => q.Bezeichnung2)
                   .HasColumnType("Varchar2").HasMaxLength(4000)
                   .HasColumnName("IntraGrpBezeichnung2");

            builder.Property(q => q.Bezeichnung3)
                   .HasColumnType("Varchar2").HasMaxLength(4000)
                   .HasColumnName("IntraGrpBezeichnung3");

            builder.Property(q => q.Zolltarif)
                   .HasColumnType("Char").HasMaxLength(10)
                   .HasColumnName("IntraGrpZolltarif");

            builder.Property(q => q.Bemerkung)
                   .HasColumnType("Varchar2").HasMaxLength(500)
                   .HasColumnName("IntraGrpBemerkung");

            // Flags that are configured only by column name take their database type from the
            // property's CLR type, through the provider's default mapping.
            builder.Property(q => q.Gesperrt)
                   .HasColumnName("IntraGrpGesperrt");

            builder.Property(q => q.Inaktiv)
                   .HasColumnName("IntraGrpInaktiv");

            // UpdateCnt keeps its own name as the column name and makes EF check it on every
            // update and delete. A row changed by another writer since it was read then fails with
            // DbUpdateConcurrencyException.
            builder.Property(q => q.UpdateCnt)
                .IsConcurrencyToken();

            builder.Property(q => q.CreateUser)
                .HasColumnType("Char").HasMaxLength(14);

            builder.Property(q => q.UpdateUser)
                .HasColumnType("Char").HasMaxLength(14);

            builder.Property(q => q.Ursprungsland)
                   .HasColumnType("Char").HasMaxLength(2)
                   .HasColumnName("IntraGrpUrsprungsland");

            builder.Property(q => q.GewichtPflicht)
                .HasColumnName("IntraGrpGewichtPflicht");

            builder.Property(q => q.ZusatzME)
                   .HasColumnType("Varchar2").HasMaxLength(20)
                   .HasColumnName("IntraGrpZusatzME");

            // Typ, ArtLieferung and ZeilePruefen are only renamed, so their column types also come
            // from the property types.
            builder.Property(q => q.Typ)
                .HasColumnName("IntraGrpTyp");

            builder.Property(q => q.DienstleistungsKode)
                   .HasColumnType("Char").HasMaxLength(6)
                   .HasColumnName("IntraGrpDienstleistungsKode");

            builder.Property(q => q.ArtLieferung)
                .HasColumnName("IntraGrpArtLieferung");

            builder.Property(q => q.ZeilePruefen)
                .HasColumnName("IntraGrpZeilePruefen");

            // WithMany with no argument defines the relationship without a collection navigation
            // on the Masseinheiten side. Only the group row can reach its unit, and MassID carries
            // the link.
            builder.HasOne(q => q.Masseinheiten)
                .WithMany()
                .HasForeignKey(q => q.MassID);
        }
    }
}
