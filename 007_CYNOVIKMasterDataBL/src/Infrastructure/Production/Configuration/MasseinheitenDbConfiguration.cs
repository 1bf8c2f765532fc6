/*
 * Maps MasseinheitenDb onto the MASSEINHEITEN table for EF Core, renaming most properties to
 * columns with a Mass prefix. Keys and codes are fixed-length Char columns. The three numbered
 * names and their plural forms are Varchar2 columns of up to 50 characters. Numeric and flag
 * properties only get a column name, and UpdateCnt guards against concurrent edits. The only
 * relationship is a reference from one unit to another through MassID2.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Production.Configuration
{
    public class MasseinheitenDbConfiguration : IEntityTypeConfiguration<MasseinheitenDb>
    {
        public void Configure(EntityTypeBuilder<MasseinheitenDb> builder)
        {
            builder.ToTable("MASSEINHEITEN");
            builder.HasKey(q => q.ID);
            // The key is stored as MassID. When a new row has no ID set, RadixNewIdValueGenerator
            // supplies a 14-character value.
            builder.Property(q => q.ID).HasMaxLength(14).HasColumnType("Char").HasColumnName("MassID").HasValueGenerator<JalraRo.Core.BL.EntityFrameworkCore.RadixNewIdValueGenerator>();
            builder.Property(q => q.FirmaID).HasMaxLength(3).HasColumnType("Char");
            // Kode is a 10-character Char column, so a 2-letter code is stored with 8 trailing
            // blanks.
            builder.Property(q => q.Kode).HasMaxLength(10).HasColumnType("Char").HasColumnName("MassKode");
            builder.Property(q => q.Typ).HasColumnName("MassTyp");
            // Varchar2 columns keep only the characters given, with no padding. HasMaxLength(50)
            // sizes each name column at 50 characters.
            builder.Property(q => q.Bezeichnung1).HasMaxLength(50).HasColumnType("Varchar2").HasColumnName("MassBezeichnung1");
            builder.Property(q => q.Bezeichnung2).HasMaxLength(50).HasColumnType("Varchar2").HasColumnName("MassBezeichnung2");
            builder.Property(q => q.Bezeichnung3).HasMaxLength(50).HasColumnType("Varchar2").HasColumnName("MassBezeichnung3");
            builder.Property(q => q.TxtID).HasMaxLength(14).HasColumnType("Char");
            builder.Property(q => q.MassID2).HasMaxLength(14).HasColumnType("Char");
            builder.Property(q => q.Dezimalstellen).HasColumnName("MassDezimalstellen");
            builder.Property(q => q.Gesperrt).HasColumnName("MassGesperrt");
            builder.Property(q => q.Inaktiv).HasColumnName("MassInAktiv");
            // The original UpdateCnt is compared on every update and delete. A mismatch makes
            // SaveChanges throw DbUpdateConcurrencyException instead of overwriting another
            // writer's change.
            builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
            builder.Property(q => q.CreateUser).HasMaxLength(14).HasColumnType("Char");
            builder.Property(q => q.UpdateUser).HasMaxLength(14).HasColumnType("Char");
            // UNKode and, further down, XRecCode are short fixed-length codes of 3 and 5
            // characters.
            builder.Property(q => q.UNKode).HasMaxLength(3).HasColumnType("Char").HasColumnName("MassUNKode");
            // No column type is given here, so the provider picks the column type from the
            // property's CLR type.
            builder.Property(q => q.UmrechnungsFaktor).HasColumnName("MassUmrechnungsFaktor");
            // EF Core uses these column names exactly as written, including the lowercase "me2"
            // here and "InAktiv" above.
            builder.Property(q => q.Me2Unabhaengig).HasColumnName("Massme2Unabhaengig");
            builder.Property(q => q.VKMengenUmrechnung).HasColumnName("MassVKMengenUmrechnung");
            // The six VK and six EK change properties each map to a column of the same name with
            // the Mass prefix.
            builder.Property(q => q.VKMengeVpk1ChangeMengeVpk2).HasColumnName("MassVKMengeVpk1ChangeMengeVpk2");
            builder.Property(q => q.VKMengeVpk1ChangeMenge).HasColumnName("MassVKMengeVpk1ChangeMenge");
            builder.Property(q => q.VKMengeVpk2ChangeMengeVpk1).HasColumnName("MassVKMengeVpk2ChangeMengeVpk1");
            builder.Property(q => q.VKMengeVpk2ChangeMenge).HasColumnName("MassVKMengeVpk2ChangeMenge");
            builder.Property(q => q.VKMengeChangeMengeVpk1).HasColumnName("MassVKMengeChangeMengeVpk1");
            builder.Property(q => q.VKMengeChangeMengeVpk2).HasColumnName("MassVKMengeChangeMengeVpk2");
            builder.Property(q => q.EKMengenUmrechnung).HasColumnName("MassEKMengenUmrechnung");
            builder.Property(q => q.EKMengeVpk1ChangeMengeVpk2).HasColumnName("MassEKMengeVpk1ChangeMengeVpk2");
            builder.Property(q => q.EKMengeVpk1ChangeMenge).HasColumnName("MassEKMengeVpk1ChangeMenge");
            builder.Property(q => q.EKMengeVpk2ChangeMengeVpk1).HasColumnName("MassEKMengeVpk2ChangeMengeVpk1");
            builder.Property(q => q.EKMengeVpk2ChangeMenge).HasColumnName("MassEKMengeVpk2ChangeMenge");
            builder.Property(q => q.EKMengeChangeMengeVpk1).HasColumnName("MassEKMengeChangeMengeVpk1");
            builder.Property(q => q.EKMengeChangeMengeVpk2).HasColumnName("MassEKMengeChangeMengeVpk2");
            // The plural names mirror Bezeichnung1 to Bezeichnung3, with the same 50-character
            // Varchar2 limit.
            builder.Property(q => q.BezeichnungPlur1).HasMaxLength(50).HasColumnType("Varchar2").HasColumnName("MassBezeichnungPlur1");
            builder.Property(q => q.BezeichnungPlur2).HasMaxLength(50).HasColumnType("Varchar2").HasColumnName("MassBezeichnungPlur2");
            builder.Property(q => q.BezeichnungPlur3).HasMaxLength(50).HasColumnType("Varchar2").HasColumnName("MassBezeichnungPlur3");
            // ASWCode is variable-length up to 10 characters, unlike Kode, which has the same size
            // but is fixed-length.
            builder.Property(q => q.ASWCode).HasMaxLength(10).HasColumnType("Varchar2").HasColumnName("MassASWCode");
            builder.Property(q => q.XRecCode).HasMaxLength(5).HasColumnType("Char").HasColumnName("MassXRecCode");

            // MassID2 refers to another row of this same table. WithMany() with no argument gives
            // the referenced unit no collection of the units that point to it.
            builder.HasOne(q => q.Masseinheiten_MassID2).WithMany().HasForeignKey(q => q.MassID2);
        }
    }
}
