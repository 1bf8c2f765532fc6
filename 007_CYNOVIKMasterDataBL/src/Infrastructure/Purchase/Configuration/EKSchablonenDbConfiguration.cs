/*
 * Maps the purchase template entity EKSchablonenDb onto the EKSCHABLONEN table for Entity
 * Framework Core, using Oracle type names such as Char and Varchar2. EF calls Configure once while
 * it builds the model. Configure first sets the table and key. It then gives each scalar property
 * its column name, SQL type and width. Last, it declares five many-to-one references whose foreign
 * keys are scalar columns mapped earlier in the method. By EF convention, a property given no
 * HasColumnName uses its own name as the column name, so renaming such a property renames its
 * column.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using JalraRo.Core.BL.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Purchase.Configuration
{
    /// <summary>
    /// Its settings override the conventions EF would otherwise take from the EKSchablonenDb class.
    /// </summary>
    public class EKSchablonenDbConfiguration : IEntityTypeConfiguration<EKSchablonenDb>
    {
        public void Configure(EntityTypeBuilder<EKSchablonenDb> builder)
        {
            builder.ToTable("EKSCHABLONEN");
            builder.HasKey(e => e.ID);

            // The key is a fixed-width Char(14) stored in column EKSchabID.
            // RadixNewIdValueGenerator supplies a value when a new entity is added to the context
            // while ID still holds its default, so callers need not assign IDs.
            builder.Property(p => p.ID).HasColumnType("Char").HasColumnName("EKSchabID").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
            // Char columns are fixed-width, so on Oracle a value shorter than the width, such as a
            // two-character company code in this Char(3), is stored padded with blanks and is read
            // back that way.
            builder.Property(p => p.FirmaID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(p => p.Kode).HasColumnType("Char").HasColumnName("EKSchabKode").HasMaxLength(10);
            // A column given only a name, like this one, takes its SQL type from the provider's
            // mapping of the property's CLR type.
            builder.Property(p => p.DokumentArt).HasColumnName("EKSchabDokumentArt");
            builder.Property(p => p.Bezeichnung1).HasColumnType("Varchar2").HasColumnName("EKSchabBezeichnung1").HasMaxLength(50);
            builder.Property(p => p.Bezeichnung2).HasColumnType("Varchar2").HasColumnName("EKSchabBezeichnung2").HasMaxLength(50);
            builder.Property(p => p.Bezeichnung3).HasColumnType("Varchar2").HasColumnName("EKSchabBezeichnung3").HasMaxLength(50);
            // These ID columns use the same Char(14) width as the key column, so they can hold a
            // generated ID unchanged.
            builder.Property(p => p.EKLfsRegID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.EKRecRegID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.BestRegID).HasColumnType("Char").HasMaxLength(14);
            // Like most IDs in this method, these ...BuchSchabID columns have no HasOne configured
            // here, so in this model they are plain columns with no relationship that EF knows of.
            builder.Property(p => p.BuchSchabID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.EGBuchSchabID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.ZollBuchSchabID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.EigenInlandBuchSchabID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.EigenAuslandBuchSchabID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.EKTransportID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.DepotID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.GegenDepotID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.WerkID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.FraID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.VersMittelID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.VersArtID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.LiefBedID).HasColumnType("Char").HasMaxLength(14);
            // These flags and price options set only a column name with the EKSchab prefix,
            // because the property name alone differs from the table's column.
            builder.Property(p => p.AutoKolli).HasColumnName("EKSchabAutoKolli");
            builder.Property(p => p.AutoGewicht).HasColumnName("EKSchabAutoGewicht");
            builder.Property(p => p.AutoVolumen).HasColumnName("EKSchabAutoVolumen");
            builder.Property(p => p.Gesamtpreis).HasColumnName("EKSchabGesamtpreis");
            builder.Property(p => p.PreisVorschlag).HasColumnName("EKSchabPreisVorschlag");
            builder.Property(p => p.PreisArt).HasColumnName("EKSchabPreisArt");
            builder.Property(p => p.PreisEingabeInkl).HasColumnName("EKSchabPreisEingabeInkl");
            builder.Property(p => p.LiefID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.Statuszeile1).HasColumnType("Varchar2").HasColumnName("EKSchabStatuszeile1").HasMaxLength(500);
            builder.Property(p => p.Statuszeile2).HasColumnType("Varchar2").HasColumnName("EKSchabStatuszeile2").HasMaxLength(500);
            builder.Property(p => p.Statuszeile3).HasColumnType("Varchar2").HasColumnName("EKSchabStatuszeile3").HasMaxLength(500);
            builder.Property(p => p.Bemerkung).HasColumnType("Varchar2").HasColumnName("EKSchabBemerkung").HasMaxLength(500);
            builder.Property(p => p.Gesperrt).HasColumnName("EKSchabGesperrt");
            builder.Property(p => p.Inaktiv).HasColumnName("EKSchabInAktiv");
            builder.Property(p => p.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.CreateUser).HasColumnType("Char").HasMaxLength(14);
            // As a concurrency token, the original value of UpdateCnt is added to the WHERE clause
            // of every UPDATE and DELETE that EF issues for this entity. If another writer changed
            // the row first, no row matches and SaveChanges throws DbUpdateConcurrencyException.
            // Nothing in this configuration increments the value.
            builder.Property(p => p.UpdateCnt).IsConcurrencyToken();
            builder.Property(p => p.DefinitiveNummer).HasColumnName("EKSchabDefinitiveNummer");
            builder.Property(p => p.SpesenBelegBuchSchabID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.MwStID).HasColumnType("Char").HasMaxLength(14);
            // From here on, several names use the prefix EkSchab instead of EKSchab. EF passes
            // each string exactly as written, so where the database compares names
            // case-sensitively, the case must match the real column.
            builder.Property(p => p.Kontrolle0Mengen).HasColumnName("EkSchabKontrolle0Mengen");
            builder.Property(p => p.PreisNurMitMenge).HasColumnName("EkSchabPreisNurMitMenge");
            builder.Property(p => p.EkSchabVK1PreisSchlID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.EkSchabVK2PreisSchlID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.VKPreisAendern).HasColumnName("EkSchabVKPreisAendern");
            builder.Property(p => p.LGRegID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.LeergutFuer).HasColumnName("EKSchabLeergutFuer");
            builder.Property(p => p.StplID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.GegenStplID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.FixerStpl).HasColumnName("EKSchabFixerStpl");
            builder.Property(p => p.FixerGegenStpl).HasColumnName("EKSchabFixerGegenStpl");
            builder.Property(p => p.KontrolleKomm).HasColumnName("EKSchabKontrolleKomm");
            builder.Property(p => p.MwStAufschubBuchSchabID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.LeergutJeZeile).HasColumnName("EKSchabLeergutJeZeile");
            builder.Property(p => p.EigenIntDienstBuchSchabID).HasColumnType("Char").HasMaxLength(14);
            // PreisVorschlagProz is stored as text of up to 30 characters, not as a number.
            builder.Property(p => p.PreisVorschlagProz).HasColumnType("Varchar2").HasColumnName("EKSchabPreisVorschlagProz").HasMaxLength(30);
            builder.Property(p => p.Checklisten).HasColumnName("EkSchabChecklisten");
            builder.Property(p => p.ChkID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.PrjRecTyp).HasColumnName("EKSchabPrjRecTyp");
            builder.Property(p => p.MwStSplitPaymentBuchSchabID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.OutlookAufgabBetref).HasColumnType("Varchar2").HasColumnName("EkSchabOutlookAufgabBetref").HasMaxLength(200);
            builder.Property(p => p.OutlookAufgabNotiz).HasColumnType("Varchar2").HasColumnName("EkSchabOutlookAufgabNotiz").HasMaxLength(500);
            // At 4000 characters, this is the widest column in the table.
            builder.Property(p => p.PreisVorschlagProzMakro).HasColumnType("Varchar2").HasColumnName("EkSchabPreisVorschlagProzMakro").HasMaxLength(4000);
            builder.Property(p => p.TipoDocumento).HasColumnType("Varchar2").HasColumnName("EkSchabTipoDocumento").HasMaxLength(4);
            builder.Property(p => p.PreisNeuSuche).HasColumnName("EkSchabPreisNeuSuche");

            // Each HasOne/WithMany pair declares a many-to-one reference with no collection on the
            // other side. The foreign key reuses the scalar column already mapped above, so EF
            // adds no shadow column. The three Register_ navigations each use their own
            // foreign-key column, so one template can point to a different row through each of
            // them.
            builder.HasOne(q => q.Register_EKLfsRegID).WithMany().HasForeignKey(q => q.EKLfsRegID);
            builder.HasOne(q => q.Register_EKRecRegID).WithMany().HasForeignKey(q => q.EKRecRegID);
            builder.HasOne(q => q.Register_BestRegID).WithMany().HasForeignKey(q => q.BestRegID);
            // EKTransportID points to EKTRANSPORTGRUENDE, whose primary key column is also
            // Char(14), as set in EKTransportgruendeDbConfiguration.
            builder.HasOne(q => q.EKTransportgruende).WithMany().HasForeignKey(q => q.EKTransportID);
            builder.HasOne(q => q.Register_LGRegID).WithMany().HasForeignKey(q => q.LGRegID);
        }
    }
}
