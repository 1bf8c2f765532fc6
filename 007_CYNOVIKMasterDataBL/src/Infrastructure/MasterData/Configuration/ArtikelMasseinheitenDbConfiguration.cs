/*
 * Maps ArtikelMasseinheitenDb onto the ARTIKELMASSEINHEITEN table for Entity Framework Core. Each
 * row pairs one Artikel (ArtID) with one Masseinheiten entry (MassID) within a FirmaID. It carries
 * the Umrechnung, Gewicht, Volumen, size, Etiketten and Verkauf/Einkauf/Inaktiv fields and generic
 * option columns. Configure moves most properties onto ArtMass-prefixed columns, sets Char widths
 * for IDs and Varchar2 limits for text, and marks UpdateCnt as the concurrency token. Two one-way
 * relationships then link the row to its Masseinheiten and Artikel.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration
{
    public class ArtikelMasseinheitenDbConfiguration : IEntityTypeConfiguration<ArtikelMasseinheitenDb>
    {
        public void Configure(EntityTypeBuilder<ArtikelMasseinheitenDb> builder)
        {
            builder.ToTable("ARTIKELMASSEINHEITEN");

            builder.HasKey(q => q.ID);

            // When the entity is added with ID unset, RadixNewIdValueGenerator supplies the value.
            // It is stored as Char(14) under the column name ArtMassID.
            builder.Property(q => q.ID).HasValueGenerator<JalraRo.Core.BL.EntityFrameworkCore.RadixNewIdValueGenerator>().HasColumnType("Char").HasMaxLength(14).HasColumnName("ArtMassID");
            builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
            // MassID and ArtID are the foreign keys of the relationships at the end of Configure.
            // FirmaID is only three characters wide.
            builder.Property(q => q.MassID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.ArtID).HasColumnType("Char").HasMaxLength(14);

            builder.Property(q => q.Umrechnung).HasColumnName("ArtMassUmrechnung");
            builder.Property(q => q.Umrechnung2).HasColumnName("ArtMassUmrechnung2");
            builder.Property(q => q.EinheitenVerpackung).HasColumnName("ArtMassEinheitenVerpackung");
            builder.Property(q => q.GewichtBrutto).HasColumnName("ArtMassGewichtBrutto");
            builder.Property(q => q.Volumen).HasColumnName("ArtMassVolumen");
            builder.Property(q => q.EtikettenAnzahl).HasColumnName("ArtMassEtikettenAnzahl");
            // ReportID, like LgID further down, has a Char(14) width but no relationship. It is
            // therefore an unlinked column.
            builder.Property(q => q.ReportID).HasColumnType("Char").HasMaxLength(14);

            // No column type is given for these flags, so the provider picks one from the
            // property's CLR type. Only the names change.
            builder.Property(q => q.Verkauf).HasColumnName("ArtMassVerkauf");
            builder.Property(q => q.Einkauf).HasColumnName("ArtMassEinkauf");
            builder.Property(q => q.Inaktiv).HasColumnName("ArtMassInAktiv");
            // Because UpdateCnt is a concurrency token, an update or delete whose loaded UpdateCnt
            // no longer matches the row affects nothing, and SaveChanges throws
            // DbUpdateConcurrencyException.
            builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
            builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);

            // The unit properties sit in their own columns beside Gewicht and Volumen. Reading a
            // weight or volume value means also reading its unit column.
            builder.Property(q => q.GewichtEinheit).HasColumnName("ArtMassGewichtEinheit");
            builder.Property(q => q.VolumenEinheit).HasColumnName("ArtMassVolumenEinheit");
            builder.Property(q => q.GewichtTara).HasColumnName("ArtMassGewichtTara");
            builder.Property(q => q.GewichtNetto).HasColumnName("ArtMassGewichtNetto");
            builder.Property(q => q.GewichtTaraMax).HasColumnName("ArtMassGewichtTaraMax");
            builder.Property(q => q.LgID).HasColumnType("Char").HasMaxLength(14);
            // UmrechnungLG is renamed like the other Umrechnung columns. The LgID above it is not
            // tied to any entity here.
            builder.Property(q => q.UmrechnungLG).HasColumnName("ArtMassUmrechnungLG");
            builder.Property(q => q.FkAnteil).HasColumnName("ArtMassFkAnteil");
            builder.Property(q => q.EtikettenAnzTyp).HasColumnName("ArtMassEtikettenAnzTyp");
            builder.Property(q => q.Etiketten).HasColumnName("ArtMassEtiketten");
            builder.Property(q => q.Position).HasColumnName("ArtMassPosition");
            builder.Property(q => q.Laenge).HasColumnName("ArtMassLaenge");
            builder.Property(q => q.Breite).HasColumnName("ArtMassBreite");
            builder.Property(q => q.Hoehe).HasColumnName("ArtMassHoehe");
            // Option1 to Option5 get only a rename. Their store types, like those of the NumOption
            // columns, come from the provider's defaults.
            builder.Property(q => q.Option1).HasColumnName("ArtMassOption1");
            builder.Property(q => q.Option2).HasColumnName("ArtMassOption2");
            builder.Property(q => q.Option3).HasColumnName("ArtMassOption3");
            builder.Property(q => q.Option4).HasColumnName("ArtMassOption4");
            builder.Property(q => q.Option5).HasColumnName("ArtMassOption5");
            builder.Property(q => q.NumOption1).HasColumnName("ArtMassNumOption1");
            builder.Property(q => q.NumOption2).HasColumnName("ArtMassNumOption2");
            builder.Property(q => q.NumOption3).HasColumnName("ArtMassNumOption3");
            builder.Property(q => q.NumOption4).HasColumnName("ArtMassNumOption4");
            // Varchar2 is handed to the provider as the store type. These text columns hold up to
            // 500 characters and are not blank-padded the way the Char ID columns are.
            builder.Property(q => q.StrOption1).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("ArtMassStrOption1");
            builder.Property(q => q.StrOption2).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("ArtMassStrOption2");
            builder.Property(q => q.StrOption3).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("ArtMassStrOption3");
            builder.Property(q => q.StrOption4).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("ArtMassStrOption4");
            builder.Property(q => q.StrOption5).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("ArtMassStrOption5");
            // Mapping NumOption5 after the string options changes nothing. The order of these
            // fluent calls does not affect the model.
            builder.Property(q => q.NumOption5).HasColumnName("ArtMassNumOption5");
            // Stuecklisten is the last scalar mapping and uses the same ArtMass prefix.
            builder.Property(q => q.Stuecklisten).HasColumnName("ArtMassStuecklisten");

            //Relations
            builder.HasOne(q => q.Masseinheiten).WithMany().HasForeignKey(q => q.MassID);
            // As with the Masseinheiten link, WithMany() without an argument gives Artikel no
            // collection of these rows. Delete behaviour follows EF Core's default, which depends
            // on whether ArtID is nullable.
            builder.HasOne(q => q.Artikel).WithMany().HasForeignKey(q => q.ArtID);
        }
    }
}
