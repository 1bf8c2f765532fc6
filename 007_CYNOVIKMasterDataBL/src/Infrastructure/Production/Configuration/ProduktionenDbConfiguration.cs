/*
 * Maps the ProduktionenDb entity onto the PRODUKTIONEN table for Entity Framework Core. The
 * mapping sets the table name, the key and how new keys are made, column names and store types, an
 * optimistic-concurrency token, and nine one-way many-to-one links. EF Core calls Configure once
 * while building the model, after this configuration is applied to the model builder. The
 * resulting mapping is then used for every query and save of the entity.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Production.Configuration;

/// <summary>
/// A property not listed in Configure keeps EF Core's conventions, so its column name equals the
/// property name and its store type follows its CLR type.
/// </summary>
public class ProduktionenDbConfiguration : IEntityTypeConfiguration<ProduktionenDb>
{
    public void Configure(EntityTypeBuilder<ProduktionenDb> builder)
    {
        builder.ToTable("PRODUKTIONEN");

        builder.HasKey(e => e.ID);

        // The key is a 14-character fixed-width column stored as ProdID. Because a value generator
        // is attached, EF Core fills ID from RadixNewIdValueGenerator when an entity is added with
        // ID still at its default, so callers need not assign it, while an ID set beforehand is
        // kept.
        builder.Property(e => e.ID)
        .HasColumnType("Char")
        .HasMaxLength(14)
        .HasValueGenerator<RadixNewIdValueGenerator>()
        .HasColumnName("ProdID");

        // Properties given only a type and length, such as FirmaID as Char(3), keep the property
        // name as the column name. Char is fixed width, so the database blank-pads shorter values,
        // and they may read back with trailing spaces.
        builder.Property(e => e.FirmaID)
        .HasColumnType("Char")
        .HasMaxLength(3);

        builder.Property(e => e.ProdRegID)
        .HasColumnType("Char")
        .HasMaxLength(14);

        builder.Property(e => e.KJahr)
        .HasColumnType("Char")
        .HasMaxLength(8)
        .HasColumnName("ProdKJahr");

        // Properties given only a column name keep the store type EF Core infers from their CLR
        // type; the Prod prefix exists only in the column, not in the property.
        builder.Property(e => e.Nummer)
        .HasColumnName("ProdNummer");

        builder.Property(e => e.NummerZusatz)
        .HasColumnType("Char")
        .HasMaxLength(1)
        .HasColumnName("ProdNummerZusatz");

        builder.Property(e => e.DokID)
        .HasColumnType("Char")
        .HasMaxLength(14);

        // These storage and depot IDs are plain 14-character columns: no relationship is
        // configured for them below, so this file sets up no navigation or foreign key for them.
        builder.Property(e => e.ProdAusgangLagerSchabID)
        .HasColumnType("Char")
        .HasMaxLength(14);

        builder.Property(e => e.ProdEingangLagerSchabID)
        .HasColumnType("Char")
        .HasMaxLength(14);

        builder.Property(e => e.ProdAusgangDepotID)
        .HasColumnType("Char")
        .HasMaxLength(14);

        builder.Property(e => e.ProdEingangDepotID)
        .HasColumnType("Char")
        .HasMaxLength(14);

        builder.Property(e => e.AufBewID)
        .HasColumnType("Char")
        .HasMaxLength(14);

        builder.Property(e => e.Erledigt)
        .HasColumnName("ProdErledigt");

        builder.Property(e => e.DatumBeginn)
        .HasColumnName("ProdDatumBeginn");

        builder.Property(e => e.KWBeginn)
        .HasColumnName("ProdKWBeginn");

        builder.Property(e => e.KWJahrBeginn)
        .HasColumnName("ProdKWJahrBeginn");

        builder.Property(e => e.Beginn)
        .HasColumnName("ProdBeginn");

        builder.Property(e => e.DatumEnde)
        .HasColumnName("ProdDatumEnde");

        builder.Property(e => e.KWEnde)
        .HasColumnName("ProdKWEnde");

        builder.Property(e => e.KWJahrEnde)
        .HasColumnName("ProdKWJahrEnde");

        builder.Property(e => e.Ende)
        .HasColumnName("ProdEnde");

        builder.Property(e => e.Dauer)
        .HasColumnName("ProdDauer");

        builder.Property(e => e.StuID)
        .HasColumnType("Char")
        .HasMaxLength(14);

        builder.Property(e => e.MassIDVPK1)
        .HasColumnType("Char")
        .HasMaxLength(14);

        builder.Property(e => e.MengeVPK1)
        .HasColumnName("ProdMengeVPK1");

        builder.Property(e => e.UmrechnungVPK1)
        .HasColumnName("ProdUmrechnungVPK1");

        builder.Property(e => e.MassIDVPK2)
        .HasColumnType("Char")
        .HasMaxLength(14);

        builder.Property(e => e.MengeVPK2)
        .HasColumnName("ProdMengeVPK2");

        builder.Property(e => e.UmrechnungVPK2)
        .HasColumnName("ProdUmrechnungVPK2");

        builder.Property(e => e.MassID)
        .HasColumnType("Char")
        .HasMaxLength(14);

        builder.Property(e => e.Menge)
        .HasColumnName("ProdMenge");

        builder.Property(e => e.MengeEinVPK1)
        .HasColumnName("ProdMengeEinVPK1");

        builder.Property(e => e.MengeEinVPK2)
        .HasColumnName("ProdMengeEinVPK2");

        builder.Property(e => e.MengeEin)
        .HasColumnName("ProdMengeEin");

        builder.Property(e => e.PreisMass)
        .HasColumnName("ProdPreisMass");

        builder.Property(e => e.PreisEinheit)
        .HasColumnName("ProdPreisEinheit");

        builder.Property(e => e.PreisHW)
        .HasColumnName("ProdPreisHW");

        builder.Property(e => e.GesamtPreisHW)
        .HasColumnName("ProdGesamtPreisHW");

        builder.Property(e => e.BearbeitHW)
        .HasColumnName("ProdBearbeitHW");

        builder.Property(e => e.GesamtBearbeitHW)
        .HasColumnName("ProdGesamtBearbeitHW");

        builder.Property(e => e.HerkunftPreisID)
        .HasColumnType("Char")
        .HasMaxLength(14);

        builder.Property(e => e.HerkunftBearbPreisID)
        .HasColumnType("Char")
        .HasMaxLength(14);

        builder.Property(e => e.ProdStuID)
        .HasColumnType("Char")
        .HasMaxLength(14);

        // Clob holds text of unbounded length, so no maximum length is set for the three Anleitung
        // columns.
        builder.Property(e => e.Anleitung1)
        .HasColumnType("Clob")
        .HasColumnName("ProdAnleitung1");

        builder.Property(e => e.Anleitung2)
        .HasColumnType("Clob")
        .HasColumnName("ProdAnleitung2");

        builder.Property(e => e.Anleitung3)
        .HasColumnType("Clob")
        .HasColumnName("ProdAnleitung3");

        // Varchar2 is variable width, unlike Char, so Bemerkung is stored without padding up to
        // 500 characters; the database refuses longer values on save.
        builder.Property(e => e.Bemerkung)
        .HasColumnType("Varchar2")
        .HasMaxLength(500)
        .HasColumnName("ProdBemerkung");

        // EF Core sends the original UpdateCnt value in the WHERE clause of each UPDATE and DELETE
        // for this entity. If another writer changed the row so that no row matches, SaveChanges
        // throws DbUpdateConcurrencyException. The check only catches conflicts if UpdateCnt
        // changes with every write.
        builder.Property(e => e.UpdateCnt)
        .IsConcurrencyToken();

        builder.Property(e => e.CreateUser)
        .HasColumnType("Char")
        .HasMaxLength(14);

        builder.Property(e => e.UpdateUser)
        .HasColumnType("Char")
        .HasMaxLength(14);

        builder.Property(e => e.ProduktionsZeit)
        .HasColumnName("ProdProduktionsZeit");

        builder.Property(e => e.ProdDepotID)
        .HasColumnType("Char")
        .HasMaxLength(14);

        builder.Property(e => e.Reserviert)
        .HasColumnName("ProdReserviert");

        builder.Property(e => e.Extern)
        .HasColumnName("ProdExtern");

        builder.Property(e => e.ZuReservieren)
        .HasColumnName("ProdZuReservieren");

        builder.Property(e => e.AufStuID)
        .HasColumnType("Char")
        .HasMaxLength(14);

        builder.Property(e => e.MengeEinErledigt)
        .HasColumnName("ProdMengeEinErledigt");

        builder.Property(e => e.MengeAusschuss)
        .HasColumnName("ProdMengeAusschuss");

        builder.Property(e => e.BestBewID)
        .HasColumnType("Char")
        .HasMaxLength(14);

        builder.Property(e => e.BestStuID)
        .HasColumnType("Char")
        .HasMaxLength(14);

        builder.Property(e => e.SortierDatum)
        .HasColumnName("ProdSortierDatum");

        builder.Property(e => e.MaxDatumEnde)
        .HasColumnName("ProdMaxDatumEnde");

        builder.Property(e => e.Zuschnitt)
        .HasColumnName("ProdZuschnitt");

        builder.Property(e => e.ZusPlID)
        .HasColumnType("Char")
        .HasMaxLength(14);

        builder.Property(e => e.ProdEingangStplID)
        .HasColumnType("Char")
        .HasMaxLength(14);

        builder.Property(e => e.ProdAusgangStplID)
        .HasColumnType("Char")
        .HasMaxLength(14);

        builder.Property(e => e.LagerSchabIDUmbuchungProd)
        .HasColumnType("Char")
        .HasMaxLength(14);

        builder.Property(e => e.StplIDProduktion)
        .HasColumnType("Char")
        .HasMaxLength(14);

        builder.Property(e => e.LagerSchabIDAusschuss)
        .HasColumnType("Char")
        .HasMaxLength(14);

        builder.Property(e => e.MengeAusschussEffektiv)
        .HasColumnName("ProdMengeAusschussEffektiv");

        builder.Property(e => e.Zeichnung)
        .HasColumnType("Varchar2")
        .HasMaxLength(100)
        .HasColumnName("ProdZeichnung");

        // Each HasOne(...).WithMany() sets up a one-way many-to-one link. The principal has no
        // collection back to productions, and the named property holds the principal's key, for
        // example ProdRegID pointing at a Register_ProdRegID row.
        builder.HasOne(q => q.Register_ProdRegID).WithMany().HasForeignKey(q => q.ProdRegID);
        builder.HasOne(q => q.Dokumente).WithMany().HasForeignKey(q => q.DokID);
        // The unit navigations are each bound explicitly to their own key column (MassIDVPK1,
        // MassIDVPK2, MassID); swapping two keys here would load a different unit without any
        // error.
        builder.HasOne(q => q.Masseinheiten_MassIDVPK1).WithMany().HasForeignKey(q => q.MassIDVPK1);
        builder.HasOne(q => q.Masseinheiten_MassIDVPK2).WithMany().HasForeignKey(q => q.MassIDVPK2);
        builder.HasOne(q => q.Masseinheiten).WithMany().HasForeignKey(q => q.MassID);
        builder.HasOne(q => q.ProduktionenStuecklisten).WithMany().HasForeignKey(q => q.ProdStuID);
        // The three Stellplaetze navigations likewise each map to a separate key column, so one
        // production row can reference three different places at once.
        builder.HasOne(q => q.Stellplaetze_ProdEingangStplID).WithMany().HasForeignKey(q => q.ProdEingangStplID);
        builder.HasOne(q => q.Stellplaetze_ProdAusgangStplID).WithMany().HasForeignKey(q => q.ProdAusgangStplID);
        builder.HasOne(q => q.Stellplaetze_StplIDProduktion).WithMany().HasForeignKey(q => q.StplIDProduktion);
    }
}
