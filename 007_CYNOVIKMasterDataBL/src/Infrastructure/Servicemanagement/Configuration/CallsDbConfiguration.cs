/*
 * Maps CallsDb onto the CALLS table for Entity Framework Core, which calls Configure once while it
 * builds the model. Most properties get Char(14) or Varchar2 types, and many are given column
 * names with a Call prefix. UpdateCnt acts as an optimistic concurrency token. Thirteen
 * many-to-one relationships follow, tying each call to register, status, customer, contact, team,
 * staff, priority, article, serial number, additional address and contract rows; staff and serial
 * numbers are each referenced twice.
 */
using Devart.Data.Oracle;
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.Configuration;

public class CallsDbConfiguration : IEntityTypeConfiguration<CallsDb>
{
    public void Configure(EntityTypeBuilder<CallsDb> builder)
    {
        builder.ToTable("CALLS");
        builder.HasKey(nameof(CallsDb.ID));
        // The key is stored in column CallID, and RadixNewIdValueGenerator assigns it when a new
        // CallsDb is added with the key unset.
        builder.Property(nameof(CallsDb.ID)).HasColumnType("Char").HasMaxLength(14).HasColumnName("CallID").HasValueGenerator<RadixNewIdValueGenerator>();
        builder.Property(nameof(CallsDb.FirmaID)).HasColumnType("Char").HasMaxLength(3);
        builder.Property(nameof(CallsDb.CallRegID)).HasColumnType("Char").HasMaxLength(14);
        // KJahr maps to an eight-wide Char column named CallKJahr, and NummerZusatz to a one-wide
        // Char. On Oracle CHAR columns, shorter values are blank-padded to the full width.
        builder.Property(nameof(CallsDb.KJahr)).HasColumnType("Char").HasMaxLength(8).HasColumnName("CallKJahr");
        // Nummer, DateTime and the other properties without HasColumnType keep the provider's
        // default type for their CLR type and change only their column name.
        builder.Property(nameof(CallsDb.Nummer)).HasColumnName("CallNummer");
        builder.Property(nameof(CallsDb.NummerZusatz)).HasColumnType("Char").HasMaxLength(1).HasColumnName("CallNummerZusatz");
        builder.Property(nameof(CallsDb.DateTime)).HasColumnName("CallDateTime");
        builder.Property(nameof(CallsDb.CallStatusID)).HasColumnType("Char").HasMaxLength(14);
        builder.Property(nameof(CallsDb.KunID)).HasColumnType("Char").HasMaxLength(14);
        builder.Property(nameof(CallsDb.KontaktID)).HasColumnType("Char").HasMaxLength(14);
        builder.Property(nameof(CallsDb.KontaktTypID)).HasColumnType("Char").HasMaxLength(14);
        builder.Property(nameof(CallsDb.KunEmotionID)).HasColumnType("Char").HasMaxLength(14);
        builder.Property(nameof(CallsDb.TeamID)).HasColumnType("Char").HasMaxLength(14);
        builder.Property(nameof(CallsDb.MitArbID)).HasColumnType("Char").HasMaxLength(14);
        builder.Property(nameof(CallsDb.PriorID)).HasColumnType("Char").HasMaxLength(14);
        // Text columns are Varchar2 with set limits: 200 for the description, 100 for
        // reachability, 500 for the message id, and 4000 for the technical, activity, remark and
        // customer texts.
        builder.Property(nameof(CallsDb.Beschreibung)).HasColumnType("Varchar2").HasMaxLength(200).HasColumnName("CallBeschreibung");
        builder.Property(nameof(CallsDb.TechnischenText)).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("CallTechnischenText");
        builder.Property(nameof(CallsDb.CreateUser)).HasColumnType("Char").HasMaxLength(14);
        builder.Property(nameof(CallsDb.UpdateUser)).HasColumnType("Char").HasMaxLength(14);
        // Loading a call captures UpdateCnt, and SaveChanges requires the stored value to match.
        // If another update changed it first, no row matches and EF Core throws a concurrency
        // exception.
        builder.Property(nameof(CallsDb.UpdateCnt)).IsConcurrencyToken();
        builder.Property(nameof(CallsDb.Erreichbarkeit)).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("CallErreichbarkeit");
        builder.Property(nameof(CallsDb.ZugewiesenerMitArbID)).HasColumnType("Char").HasMaxLength(14);
        builder.Property(nameof(CallsDb.AktivitaetTextNoHTML)).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("CallAktivitaetTextNoHTML");
        builder.Property(nameof(CallsDb.ArtID)).HasColumnType("Char").HasMaxLength(14);
        builder.Property(nameof(CallsDb.Snid)).HasColumnType("Char").HasMaxLength(14);
        builder.Property(nameof(CallsDb.LetzteAktion)).HasColumnName("CallLetzteAktion");
        builder.Property(nameof(CallsDb.KZusAdrID)).HasColumnType("Char").HasMaxLength(14);
        builder.Property(nameof(CallsDb.TckID)).HasColumnType("Char").HasMaxLength(14);
        builder.Property(nameof(CallsDb.BenID)).HasColumnType("Char").HasMaxLength(14);
        builder.Property(nameof(CallsDb.LetzterCall)).HasColumnName("CallLetzterCall");
        builder.Property(nameof(CallsDb.OrgTckID)).HasColumnType("Char").HasMaxLength(14);
        builder.Property(nameof(CallsDb.Bemerkung)).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("CallBemerkung");
        builder.Property(nameof(CallsDb.MessageID)).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("CallMessageID");
        builder.Property(nameof(CallsDb.AutomatischErstellt)).HasColumnName("CallAutomatischErstellt");
        builder.Property(nameof(CallsDb.KundenText)).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("CallKundenText");
        // The three SLA values and their Ende counterparts only receive the Call prefix, so
        // CRTSLAEnde is stored in CallCRTSLAEnde.
        builder.Property(nameof(CallsDb.CRTSLA)).HasColumnName("CallCRTSLA");
        builder.Property(nameof(CallsDb.CDTSLA)).HasColumnName("CallCDTSLA");
        builder.Property(nameof(CallsDb.CSTSLA)).HasColumnName("CallCSTSLA");
        builder.Property(nameof(CallsDb.CRTSLAEnde)).HasColumnName("CallCRTSLAEnde");
        builder.Property(nameof(CallsDb.CDTSLAEnde)).HasColumnName("CallCDTSLAEnde");
        builder.Property(nameof(CallsDb.CSTSLAEnde)).HasColumnName("CallCSTSLAEnde");
        // The last three ids are Char(14) like the other foreign keys. SMVertrID and SNHerstellID
        // are tied to relationships below, and SLAAusGrundID has none in this mapping.
        builder.Property(nameof(CallsDb.SMVertrID)).HasColumnType("Char").HasMaxLength(14);
        builder.Property(nameof(CallsDb.SNHerstellID)).HasColumnType("Char").HasMaxLength(14);
        builder.Property(nameof(CallsDb.SLAAusGrundID)).HasColumnType("Char").HasMaxLength(14);
        // Each relationship is many-to-one with an empty WithMany(), so no principal type gets a
        // CallsDb collection. The foreign-key properties configured above carry the referenced
        // keys.
        builder.HasOne<RegisterDb>(q => q.Register_CallRegID).WithMany().HasForeignKey(q => q.CallRegID);
        builder.HasOne<CallStatiDb>(q => q.CallStati).WithMany().HasForeignKey(q => q.CallStatusID);
        builder.HasOne<KundenDb>(q => q.Kunden).WithMany().HasForeignKey(q => q.KunID);
        builder.HasOne<KontakteDb>(q => q.Kontakte).WithMany().HasForeignKey(q => q.KontaktID);
        builder.HasOne<TeamsDb>(q => q.Teams).WithMany().HasForeignKey(q => q.TeamID);
        // MitarbeiterDb is the target of both MitArbID and ZugewiesenerMitArbID. Pairing each
        // navigation with its foreign key explicitly keeps EF Core from guessing between them.
        builder.HasOne<MitarbeiterDb>(q => q.Mitarbeiter).WithMany().HasForeignKey(q => q.MitArbID);
        builder.HasOne<PrioritaetenDb>(q => q.Prioritaeten).WithMany().HasForeignKey(q => q.PriorID);
        builder.HasOne<MitarbeiterDb>(q => q.Mitarbeiter_ZugewiesenerMitArbID).WithMany().HasForeignKey(q => q.ZugewiesenerMitArbID);
        builder.HasOne<ArtikelDb>(q => q.Artikel).WithMany().HasForeignKey(q => q.ArtID);
        // SeriennummernDb is also referenced twice, once through Snid and once through
        // SNHerstellID (configured below), each with its own navigation.
        builder.HasOne<SeriennummernDb>(q => q.Seriennummern).WithMany().HasForeignKey(q => q.Snid);
        builder.HasOne<KundenZusatzAdressenDb>(q => q.KundenZusatzAdressen_KZusAdrID).WithMany().HasForeignKey(q => q.KZusAdrID);
        builder.HasOne<SMVertraegeDb>(q => q.SMVertraege).WithMany().HasForeignKey(q => q.SMVertrID);
        builder.HasOne<SeriennummernDb>(q => q.Seriennummern_SNHerstellID).WithMany().HasForeignKey(q => q.SNHerstellID);
    }
}
