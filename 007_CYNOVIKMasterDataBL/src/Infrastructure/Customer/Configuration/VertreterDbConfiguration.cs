/*
 * Maps the VertreterDb entity to the VERTRETER table for EF Core. The model builder calls
 * Configure while it builds the model, and Configure sets the key, column names, store types and
 * lengths, the concurrency token and two foreign keys. Most properties get a column name with a
 * Vertr prefix. Those without HasColumnName keep EF's default, which is the property name.
 * Identifier-like columns are fixed-width Char and free text is Varchar2. The other mapped
 * properties take the store type EF infers from their CLR type.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;


namespace CYNOVIK.MasterData.BL.Infrastructure.Customer.Configuration;

public class VertreterDbConfiguration : IEntityTypeConfiguration<VertreterDb>
{
    public void Configure(EntityTypeBuilder<VertreterDb> builder)
    {
        builder.ToTable("VERTRETER");

        // The key is set through a property-name string, and nameof keeps that string in step with
        // the ID property when it is renamed.
        builder.HasKey(nameof(VertreterDb.ID));

        // When a new entity is added with ID still at its default, EF asks
        // RadixNewIdValueGenerator for a value. The Char width of 14 must fit what that generator
        // produces.
        builder.Property(nameof(VertreterDb.ID))
            .HasColumnName("VertrID")
            .HasColumnType("Char")
            .HasMaxLength(14)
            .HasValueGenerator<RadixNewIdValueGenerator>();

        // Without HasColumnName the column is named after the property, here AdrID. The same holds
        // for FirmaID, UpdateCnt, CreateUser, UpdateUser, VertrGrpVertrID, BenID, LiefID and
        // VertrPreisSchlIDEKPreissuche.
        builder.Property(nameof(VertreterDb.AdrID))
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(nameof(VertreterDb.FirmaID))
            .HasColumnType("Char")
            .HasMaxLength(3);

        builder.Property(nameof(VertreterDb.Kode))
            .HasColumnName("VertrKode")
            .HasColumnType("Char")
            .HasMaxLength(20);

        // Properties like this one only get a column name, so EF derives their store type from the
        // CLR property type.
        builder.Property(nameof(VertreterDb.Besuche))
            .HasColumnName("VertrBesuche");

        // Bemerkung is variable-length Varchar2 of at most 500 characters, unlike the fixed-width
        // Char code columns.
        builder.Property(nameof(VertreterDb.Bemerkung))
            .HasColumnName("VertrBemerkung")
            .HasColumnType("Varchar2")
            .HasMaxLength(500);

        builder.Property(nameof(VertreterDb.Gesperrt))
            .HasColumnName("VertrGesperrt");

        builder.Property(nameof(VertreterDb.Inaktiv))
            .HasColumnName("VertrInAktiv");

        // EF puts the UpdateCnt value it read into the WHERE clause of each UPDATE and DELETE for
        // this row. If another writer has changed it, no row matches and SaveChanges throws
        // DbUpdateConcurrencyException. This mapping does not change the value itself.
        builder.Property(nameof(VertreterDb.UpdateCnt))
            .IsConcurrencyToken();

        builder.Property(nameof(VertreterDb.CreateUser))
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(nameof(VertreterDb.UpdateUser))
            .HasColumnType("Char")
            .HasMaxLength(14);

        // VertrGrpVertrID refers back to this table's key, so it has the same Char(14) shape as
        // ID.
        builder.Property(nameof(VertreterDb.VertrGrpVertrID))
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(nameof(VertreterDb.BenID))
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(nameof(VertreterDb.Label))
            .HasColumnName("VertrLabel")
            .HasColumnType("Char")
            .HasMaxLength(10);

        builder.Property(nameof(VertreterDb.EigeneEinstellungen))
            .HasColumnName("VertrEigeneEinstellungen");

        builder.Property(nameof(VertreterDb.ProvMitFaelligkeit))
            .HasColumnName("VertrProvMitFaelligkeit");

        builder.Property(nameof(VertreterDb.ProvStaffel))
            .HasColumnName("VertrProvStaffel");

        builder.Property(nameof(VertreterDb.AbsProvisionAbzglRRab))
            .HasColumnName("VertrAbsProvisionAbzglRRab");

        builder.Property(nameof(VertreterDb.RecRabattProvision))
            .HasColumnName("VertrRecRabattProvision");

        builder.Property(nameof(VertreterDb.AbzugProvNeutralerBet))
            .HasColumnName("VertrAbzugProvNeutralerBet");

        builder.Property(nameof(VertreterDb.RechnungOhneProvision))
            .HasColumnName("VertrRechnungOhneProvision");

        builder.Property(nameof(VertreterDb.ProvisionAuf))
            .HasColumnName("VertrProvisionAuf");

        builder.Property(nameof(VertreterDb.AnteilProvisionOffRechn))
            .HasColumnName("VertrAnteilProvisionOffRechn");

        builder.Property(nameof(VertreterDb.InkassoProvision))
            .HasColumnName("VertrInkassoProvision");

        builder.Property(nameof(VertreterDb.InkassoProvisionStaffel))
            .HasColumnName("VertrInkassoProvisionStaffel");

        builder.Property(nameof(VertreterDb.TageZahlungPuenktlich))
            .HasColumnName("VertrTageZahlungPuenktlich");

        builder.Property(nameof(VertreterDb.KeineProvisionBerech))
            .HasColumnName("VertrKeineProvisionBerech");

        builder.Property(nameof(VertreterDb.ProvisionTeilzahlung))
            .HasColumnName("VertrProvisionTeilzahlung");

        builder.Property(nameof(VertreterDb.ExternSeqID))
            .HasColumnName("VertrExternSeqID")
            .HasColumnType("Char")
            .HasMaxLength(3);

        builder.Property(nameof(VertreterDb.RecRabattProvisionStaffel))
            .HasColumnName("VertrRecRabattProvisionStaffel");

        builder.Property(nameof(VertreterDb.ExternKey))
            .HasColumnName("VertrExternKey")
            .HasColumnType("Varchar2")
            .HasMaxLength(25);

        builder.Property(nameof(VertreterDb.LiefID))
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(nameof(VertreterDb.ProvisionAufEKPreissuche))
            .HasColumnName("VertrProvisionAufEKPreissuche");

        builder.Property(nameof(VertreterDb.VertrPreisSchlIDEKPreissuche))
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(nameof(VertreterDb.GrpvertrProzent))
            .HasColumnName("VertrGrpvertrProzent");

        #region relations

        // WithMany() has no argument, so AdressenDb gets no collection of its VertreterDb rows;
        // AdrID must hold a key of an AdressenDb row.
        builder
            .HasOne<AdressenDb>(q => q.Adressen)
            .WithMany()
            .HasForeignKey(q => q.AdrID);

        // This is a self-reference. VertrGrpVertrID holds the ID of another VertreterDb row,
        // reached through Vertreter_VertrGrpVertrID, and the referenced row has no inverse
        // collection.
        builder.HasOne<VertreterDb>(q => q.Vertreter_VertrGrpVertrID)
            .WithMany()
            .HasForeignKey(q => q.VertrGrpVertrID);

        #endregion
    }

}
