/*
 * Maps KorrespondenzAdressenDb onto the KORRESPONDENZADRESSEN table. ID becomes the generated
 * KorrAdrID key, and most scalar columns get a KorrAdr prefix. Identifier columns are fixed as
 * Char(14), except FirmaID at Char(3), and text columns get Varchar2 limits. UpdateCnt guards
 * against lost updates, and nine one-way many-to-one links join each row to its referenced master
 * records.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using JalraRo.Core.BL.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;
public class KorrespondenzAdressenDbConfiguration : IEntityTypeConfiguration<KorrespondenzAdressenDb>
{
    public void Configure(EntityTypeBuilder<KorrespondenzAdressenDb> builder)
    {
        builder.ToTable("KORRESPONDENZADRESSEN");
         builder.HasKey(c => c.ID);

        // EF Core asks RadixNewIdValueGenerator for a KorrAdrID whenever a row is added without
        // one.
        builder.Property(c => c.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("KorrAdrID").HasValueGenerator<RadixNewIdValueGenerator>();
        builder.Property(c => c.FirmaID).HasColumnType("Char").HasMaxLength(3);
        builder.Property(c => c.AdrID).HasColumnType("Char").HasMaxLength(14);
        // Properties given only a column name, such as Nummer, Seit or Gesperrt, keep the column
        // type EF Core infers from their CLR type.
        builder.Property(c => c.Nummer).HasColumnName("KorrAdrNummer");
        builder.Property(c => c.Kuerzel).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("KorrAdrKuerzel");
        builder.Property(c => c.Seit).HasColumnName("KorrAdrSeit");
        builder.Property(c => c.Rechtsform).HasColumnName("KorrAdrRechtsform");
        builder.Property(c => c.Herkunft).HasColumnName("KorrAdrHerkunft");
        builder.Property(c => c.MwStBerechnung).HasColumnName("KorrAdrMwStBerechnung");
        // Properties with no HasColumnName, such as MwStID, keep their own name as the column name
        // by convention, so only type and width are set.
        builder.Property(c => c.MwStID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(c => c.WaehrID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(c => c.Bemerkung).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("KorrAdrBemerkung");
        builder.Property(c => c.Gesperrt).HasColumnName("KorrAdrGesperrt");
        builder.Property(c => c.Inaktiv).HasColumnName("KorrAdrInAktiv");
       // The stored UpdateCnt must still equal the loaded value when SaveChanges runs; otherwise
       // the update affects no row and EF Core raises a concurrency exception.
       builder.Property(c => c.UpdateCnt).IsConcurrencyToken();
        builder.Property(c => c.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(c => c.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(c => c.Uebertragen).HasColumnName("KorrAdrUebertragen");
        builder.Property(c => c.ZartID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(c => c.VertrID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(c => c.PreisSchlID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(c => c.StGrpID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(c => c.LiefBedID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(c => c.LiefBedWert).HasColumnName("KorrAdrLiefBedWert");
        builder.Property(c => c.LiefBedAnzahlKM).HasColumnName("KorrAdrLiefBedAnzahlKM");
        builder.Property(c => c.LiefBedAnzahlFahrtZeit).HasColumnName("KorrAdrLiefBedAnzahlFahrtZeit");
        // LiefBedID2 and its Wert2, AnzahlKM2 and AnzahlFahrtZeit2 columns repeat the first
        // delivery-condition group column for column, with their own foreign key below.
        builder.Property(c => c.LiefBedID2).HasColumnType("Char").HasMaxLength(14);
        builder.Property(c => c.LiefBedWert2).HasColumnName("KorrAdrLiefBedWert2");
        builder.Property(c => c.LiefBedAnzahlKM2).HasColumnName("KorrAdrLiefBedAnzahlKM2");
        builder.Property(c => c.LiefBedAnzahlFahrtZeit2).HasColumnName("KorrAdrLiefBedAnzahlFahrtZeit2");
        builder.Property(c => c.UebertragenLieferant).HasColumnName("KorrAdrUebertragenLieferant");
        builder.Property(c => c.BenID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(c => c.RabatteAnzeigen).HasColumnName("KorrAdrRabatteAnzeigen");
        // The two CodiceDestinario columns take at most 7 characters each, while the Pec variant
        // below allows 265.
        builder.Property(c => c.CodiceDestinario).HasColumnType("Varchar2").HasMaxLength(7).HasColumnName("KorrAdrCodiceDestinario");
        builder.Property(c => c.CodiceDestinarioB2B).HasColumnType("Varchar2").HasMaxLength(7).HasColumnName("KorrAdrCodiceDestinarioB2B");
        builder.Property(c => c.CodiceDestinarioB2BPec).HasColumnType("Varchar2").HasMaxLength(265).HasColumnName("KorrAdrCodiceDestinarioB2BPec");
        builder.Property(c => c.AgenziaEntrateRegistrie).HasColumnName("KorrAdrAgenziaEntrateRegistrie");
        builder.Property(c => c.FattElettBefreit).HasColumnName("KorrAdrFattElettBefreit");
        
        // Each WithMany() here has no argument, so none of the referenced types gets a collection
        // back to correspondence addresses.
        builder.HasOne(d => d.Adressen).WithMany().HasForeignKey(d => d.AdrID);
        builder.HasOne(d => d.MwStKodes).WithMany().HasForeignKey(d => d.MwStID);
        builder.HasOne(d => d.Waehrungen).WithMany().HasForeignKey(d => d.WaehrID);
        builder.HasOne(d => d.Zahlungsarten).WithMany().HasForeignKey(d => d.ZartID);
        builder.HasOne(d => d.Vertreter).WithMany().HasForeignKey(d => d.VertrID);
        builder.HasOne(d => d.PreisSchluessel).WithMany().HasForeignKey(d => d.PreisSchlID);
        builder.HasOne(d => d.Steuergruppen).WithMany().HasForeignKey(d => d.StGrpID);
        builder.HasOne(d => d.Lieferbedingungen).WithMany().HasForeignKey(d => d.LiefBedID);
        // Lieferbedingungen is referenced twice. The separate navigation
        // Lieferbedingungen_LiefBedID2 keeps this second relationship, keyed on LiefBedID2, apart
        // from the one on LiefBedID.
        builder.HasOne(d => d.Lieferbedingungen_LiefBedID2).WithMany().HasForeignKey(d => d.LiefBedID2);
    }
}
