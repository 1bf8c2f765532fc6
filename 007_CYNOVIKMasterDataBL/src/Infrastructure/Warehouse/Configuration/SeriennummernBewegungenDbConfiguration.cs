/*
 * Maps the SeriennummernBewegungenDb entity onto the SERIENNUMMERNBEWEGUNGEN table for EF Core.
 * Configure names most columns, and gives ID-like columns fixed Char(14) types and free text
 * variable Varchar2 types. It sets a generated key and a concurrency counter. It then declares ten
 * one-directional references to other tables. Some targets, such as Depots, Stellplaetze and
 * Seriennummern, are referenced more than once through separate key properties. The SNAufID
 * reference points at the order entity configured in SeriennummernAuftraegeDbConfiguration, whose
 * key has the same Char(14) type and the same generator.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Warehouse.Configuration;

public class SeriennummernBewegungenDbConfiguration : IEntityTypeConfiguration<SeriennummernBewegungenDb>
{
    public void Configure(EntityTypeBuilder<SeriennummernBewegungenDb> builder)
    {
        builder.ToTable("SERIENNUMMERNBEWEGUNGEN");

        // Primary Key
        builder.HasKey(c => c.ID);
        // The key is generated on Add in the same way as the order table key, by
        // RadixNewIdValueGenerator.
        builder.Property(c => c.ID).HasColumnName("SNBewID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<JalraRo.Core.BL.EntityFrameworkCore.RadixNewIdValueGenerator>();
        builder.Property(c => c.FirmaID).HasColumnType("Char").HasMaxLength(3);
        builder.Property(c => c.Snid).HasColumnType("Char").HasMaxLength(14);
        // Properties mapped only by column name get their database type from the CLR type by
        // provider convention.
        builder.Property(c => c.Datum).HasColumnName("SNBewDatum");
        builder.Property(c => c.LagerBewID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(c => c.VKLfsBewID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(c => c.VKRecBewID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(c => c.EKLfsBewID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(c => c.EKRecBewID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(c => c.MassID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(c => c.Menge).HasColumnName("SNBewMenge");
        builder.Property(c => c.LagerSchabID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(c => c.Buchung).HasColumnName("SNBewBuchung");
        builder.Property(c => c.Richtung).HasColumnName("SNBewRichtung");
        builder.Property(c => c.Vorzeichen).HasColumnName("SNBewVorzeichen");
        builder.Property(c => c.DepotID).HasColumnType("Char").HasMaxLength(14);
        // Char columns are fixed width and blank-padded by the database. Varchar2 columns such as
        // this one store only the characters given, up to the stated length.
        builder.Property(c => c.Stellplatz).HasColumnName("SNBewStellplatz").HasColumnType("Varchar2").HasMaxLength(20);
        builder.Property(c => c.GegenDepotID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(c => c.GegenStellplatz).HasColumnName("SNBewGegenStellplatz").HasColumnType("Varchar2").HasMaxLength(20);
        builder.Property(c => c.Bemerkung).HasColumnName("SNBewBemerkung").HasColumnType("Varchar2").HasMaxLength(500);

        // The loaded UpdateCnt is compared in the WHERE clause of UPDATE and DELETE. A concurrent
        // change leaves zero rows affected and EF throws DbUpdateConcurrencyException.
        builder.Property(c => c.UpdateCnt).IsConcurrencyToken();
        builder.Property(c => c.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(c => c.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(c => c.VKLfsStuID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(c => c.VKRecStuID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(c => c.EKLfsStuID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(c => c.EKRecStuID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(c => c.ProdAktuell).HasColumnName("SNBewProdAktuell");
        builder.Property(c => c.FremdeWare).HasColumnName("SNBewFremdeWare");
        // Declared Char(14), like the ID it refers to, so the foreign key and the referenced key
        // have the same column type.
        builder.Property(c => c.SNAufID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(c => c.KassBewID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(c => c.KassStuID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(c => c.StplID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(c => c.GegenStplID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(c => c.ProdID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(c => c.ProdStuID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(c => c.PackStNrNummerVon).HasColumnName("SNBewPackStNrNummerVon");
        builder.Property(c => c.PackStNrNummerBis).HasColumnName("SNBewPackStNrNummerBis");
        builder.Property(c => c.SNBewVaterSNID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(c => c.ArtikelTyp).HasColumnName("SNBewArtikelTyp");
        builder.Property(c => c.GesamtBetragVKHW).HasColumnName("SNBewGesamtBetragVKHW");
        builder.Property(c => c.GesamtBetragEKHW).HasColumnName("SNBewGesamtBetragEKHW");
        builder.Property(c => c.SNBewReservSNID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(c => c.DokDatum).HasColumnName("SNBewDokDatum");
        builder.Property(c => c.TonerEingebaut).HasColumnName("SNBewTonerEingebaut");
        // 4000 is the largest Varchar2 size under Oracle's standard string size setting.
        builder.Property(c => c.VaterSNIDMehrfach).HasColumnName("SNBewVaterSNIDMehrfach").HasColumnType("Varchar2").HasMaxLength(4000);
        builder.Property(c => c.History).HasColumnName("SNBewHistory");
        builder.Property(c => c.GegenBuchung).HasColumnName("SNBewGegenBuchung");
        builder.Property(c => c.NichtZuFakturieren).HasColumnName("SNBewNichtZuFakturieren");
        builder.Property(c => c.SNBestID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(c => c.SMVertrIDSNStatistik).HasColumnName("SNBewSMVertrIDSNStatistik").HasColumnType("Varchar2").HasMaxLength(4000);

        //RELATIONS
        builder.HasOne(q => q.Seriennummern).WithMany().HasForeignKey(q => q.Snid);
        // Each WithMany() is called without a collection, so these relations are reachable only
        // from the movement side. The referenced entities get no navigation back to their
        // movements.
        builder.HasOne(q => q.LagerBewegungen).WithMany().HasForeignKey(q => q.LagerBewID);
        builder.HasOne(q => q.LagerSchablonen).WithMany().HasForeignKey(q => q.LagerSchabID);
        builder.HasOne(q => q.Depots).WithMany().HasForeignKey(q => q.DepotID);
        // Depots is referenced a second time through GegenDepotID. Separate navigation and key
        // pairs make two independent relationships, so one row can point at two different depots.
        builder.HasOne(q => q.Depots_GegenDepotID).WithMany().HasForeignKey(q => q.GegenDepotID);
        // Links each movement to an order row configured in SeriennummernAuftraegeDbConfiguration.
        builder.HasOne(q => q.SeriennummernAuftraege).WithMany().HasForeignKey(q => q.SNAufID);
        builder.HasOne(q => q.Stellplaetze).WithMany().HasForeignKey(q => q.StplID);
        // Stellplaetze is referenced twice, by StplID and by GegenStplID, in the same way as the
        // two depot relations.
        builder.HasOne(q => q.Stellplaetze_GegenStplID).WithMany().HasForeignKey(q => q.GegenStplID);
        // Seriennummern gets two further relations here besides Snid, each with its own
        // navigation, so the three keys on a row can point at different serial numbers.
        builder.HasOne(q => q.Seriennummern_SNBewVaterSNID).WithMany().HasForeignKey(q => q.SNBewVaterSNID);
        builder.HasOne(q => q.Seriennummern_SNBewReservSNID).WithMany().HasForeignKey(q => q.SNBewReservSNID);
    }
}
