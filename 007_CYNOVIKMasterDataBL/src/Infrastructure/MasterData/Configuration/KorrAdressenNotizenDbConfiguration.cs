/*
 * Maps KorrAdressenNotizenDb onto the KORRADRESSENNOTIZEN table for EF Core. It sets the key and
 * its value generator, renames most columns with a KorrAdrNotiz prefix and sets the column types
 * and widths. It marks UpdateCnt as a concurrency token and adds one-way links to the
 * KorrespondenzAdressen, Mitarbeiter, NotizenGruppen and Kontakte navigations.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using JalraRo.Core.BL.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;
public class KorrAdressenNotizenDbConfiguration : IEntityTypeConfiguration<KorrAdressenNotizenDb>
{
    public void Configure(EntityTypeBuilder<KorrAdressenNotizenDb> builder)
    {
        builder.ToTable("KORRADRESSENNOTIZEN");
         builder.HasKey(c => c.ID);

        // ID is stored in column KorrAdrNotizID. When a note is added with no key set, EF Core
        // asks RadixNewIdValueGenerator for the value, so callers need not assign one.
        builder.Property(c => c.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("KorrAdrNotizID").HasValueGenerator<RadixNewIdValueGenerator>();
        builder.Property(c => c.FirmaID).HasColumnType("Char").HasMaxLength(3);
        // The 14-character width matches the KorrAdrID key column of KORRESPONDENZADRESSEN, so
        // this foreign key holds values of the same fixed width as the key it points to.
        builder.Property(c => c.KorrAdrID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(c => c.MitArbID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(c => c.Datum).HasColumnName("KorrAdrNotizDatum");
        builder.Property(c => c.Termin).HasColumnName("KorrAdrNotizTermin");
        builder.Property(c => c.OK).HasColumnName("KorrAdrNotizOK");
        builder.Property(c => c.Betreff).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("KorrAdrNotizBetreff");
        // Clob sets no length limit on the note text, unlike the 100-character Betreff.
        builder.Property(c => c.Text).HasColumnType("Clob").HasColumnName("KorrAdrNotizText");
       // EF Core puts the loaded UpdateCnt value into the WHERE clause of each UPDATE and DELETE.
       // If the row changed meanwhile, nothing matches and SaveChanges throws
       // DbUpdateConcurrencyException.
       builder.Property(c => c.UpdateCnt).IsConcurrencyToken();
        builder.Property(c => c.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(c => c.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(c => c.Ntzgrpid).HasColumnType("Char").HasMaxLength(14);
        builder.Property(c => c.KontaktID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(c => c.ErledigtAm).HasColumnName("KorrAdrNotizErledigtAm");
        
        // WithMany() without an argument gives the principal types no collection of notes, so the
        // link can only be followed from the note side.
        builder.HasOne(d => d.KorrespondenzAdressen).WithMany().HasForeignKey(d => d.KorrAdrID);
        builder.HasOne(d => d.Mitarbeiter).WithMany().HasForeignKey(d => d.MitArbID);
        builder.HasOne(d => d.NotizenGruppen).WithMany().HasForeignKey(d => d.Ntzgrpid);
        builder.HasOne(d => d.Kontakte).WithMany().HasForeignKey(d => d.KontaktID);
    }
}
