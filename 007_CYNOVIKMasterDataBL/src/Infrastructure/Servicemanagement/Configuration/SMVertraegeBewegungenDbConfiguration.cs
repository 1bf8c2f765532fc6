/*
 * Maps the entity SMVertraegeBewegungenDb onto the table SMVERTRAEGEBEWEGUNGEN for Entity
 * Framework Core, which calls Configure once while it builds the model. The mapping sets the
 * table, a single-column key filled by a value generator, column names, store types and lengths,
 * an optimistic concurrency token, and three optional-inverse relationships. Most scalar
 * properties take a column name with the SMVertrBew prefix, while ID-like columns keep their
 * property name as column name and are typed as fixed-width Char. Store types such as Char and
 * Varchar2 are written out literally, so the mapping assumes an Oracle-style provider that accepts
 * those names.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.Configuration
{
	public class SMVertraegeBewegungenDbConfiguration
: IEntityTypeConfiguration<SMVertraegeBewegungenDb>
	{
		public void Configure(EntityTypeBuilder<SMVertraegeBewegungenDb> builder)
		{
			// The table name is given in upper case and used as written, so it must match the name
			// the database catalog holds for the table.
			builder.ToTable("SMVERTRAEGEBEWEGUNGEN");
			// The anonymous type has one member, so this defines a single-column primary key on
			// ID; a composite key would need more members listed here.
			builder.HasKey(x => new { x.ID });
			// When an entity is added and ID still holds its CLR default, EF Core asks
			// RadixNewIdValueGenerator for a value, so callers need not set the key; the generated
			// text has to fit the 14-character Char column.
			builder.Property(x => x.ID)
				.HasMaxLength(14)
				.HasColumnName("SMVertrBewID")
				.HasColumnType("Char")
				.HasValueGenerator<RadixNewIdValueGenerator>();
			// No column name is set here, so EF Core's convention uses the property name FirmaID
			// as the column name; the same holds for every other property below that sets only a
			// length and type.
			builder.Property(x => x.FirmaID)
				.HasMaxLength(3)
				.HasColumnType("Char");
			builder.Property(x => x.SMVertrID)
				.HasMaxLength(14)
				.HasColumnType("Char");
			// From here on, properties that set only a column name take their store type from the
			// CLR type by convention, with no length limit from this mapping.
			builder.Property(x => x.Position)
				.HasColumnName("SMVertrBewPosition");
			builder.Property(x => x.ArtID)
				.HasMaxLength(14)
				.HasColumnType("Char");
			builder.Property(x => x.PreisEinheit)
				.HasColumnName("SMVertrBewPreisEinheit");
			builder.Property(x => x.PreisOW)
				.HasColumnName("SMVertrBewPreisOW");
			builder.Property(x => x.ZeilenRabatt1)
				.HasColumnName("SMVertrBewZeilenRabatt1");
			builder.Property(x => x.ZeilenRabatt2)
				.HasColumnName("SMVertrBewZeilenRabatt2");
			builder.Property(x => x.ZeilenRabatt3)
				.HasColumnName("SMVertrBewZeilenRabatt3");
			builder.Property(x => x.ZeilenRabatt4)
				.HasColumnName("SMVertrBewZeilenRabatt4");
			builder.Property(x => x.ZeilenRabatt5)
				.HasColumnName("SMVertrBewZeilenRabatt5");
			builder.Property(x => x.PreisAnzEinheiten)
				.HasColumnName("SMVertrBewPreisAnzEinheiten");
			builder.Property(x => x.VertrID)
				.HasMaxLength(14)
				.HasColumnType("Char");
			builder.Property(x => x.ProvisionsListe)
				.HasColumnName("SMVertrBewProvisionsListe");
			builder.Property(x => x.ProvisionProzent)
				.HasColumnName("SMVertrBewProvisionProzent");
			builder.Property(x => x.ProvisionProzentGV)
				.HasColumnName("SMVertrBewProvisionProzentGV");
			builder.Property(x => x.ProvisionAbsOW)
				.HasColumnName("SMVertrBewProvisionAbsOW");
			builder.Property(x => x.EinheitVon)
				.HasColumnName("SMVertrBewEinheitVon");
			builder.Property(x => x.EinheitBis)
				.HasColumnName("SMVertrBewEinheitBis");
			// Free-text columns use Varchar2 rather than Char, so stored text keeps its own
			// length; 500 characters is the limit EF Core records for this property.
			builder.Property(x => x.Bemerkung)
				.HasMaxLength(500)
				.HasColumnName("SMVertrBewBemerkung")
				.HasColumnType("Varchar2");
			// EF Core puts the original UpdateCnt value into the WHERE clause of each UPDATE and
			// DELETE for this entity; if no row matches, SaveChanges throws
			// DbUpdateConcurrencyException. Nothing in this mapping changes the value, so it only
			// detects conflicts when the count differs between the loaded and stored row.
			builder.Property(x => x.UpdateCnt)
				.IsConcurrencyToken();
			// Both audit user columns are fixed 14-character Char columns named after their
			// properties, like the key.
			builder.Property(x => x.CreateUser)
				.HasMaxLength(14)
				.HasColumnType("Char");
			builder.Property(x => x.UpdateUser)
				.HasMaxLength(14)
				.HasColumnType("Char");
			builder.Property(x => x.PreisRundung)
				.HasColumnName("SMVertrBewPreisRundung");
			builder.Property(x => x.PreisErhoehAutom)
				.HasColumnName("SMVertrBewPreisErhoehAutom");
			builder.Property(x => x.PreisErhoehProzent)
				.HasColumnName("SMVertrBewPreisErhoehProzent");
			builder.Property(x => x.MengeVPK1)
				.HasColumnName("SMVertrBewMengeVPK1");
			builder.Property(x => x.MassIDVPK1)
				.HasMaxLength(14)
				.HasColumnType("Char");
			builder.Property(x => x.Inaktiv)
				.HasColumnName("SMVertrBewInaktiv");
			builder.Property(x => x.NichtKomprimieren)
				.HasColumnName("SMVertrBewNichtKomprimieren");
			builder.Property(x => x.GueltigVon)
				.HasColumnName("SMVertrBewGueltigVon");
			builder.Property(x => x.GueltigBis)
				.HasColumnName("SMVertrBewGueltigBis");
			builder.Property(x => x.Kalkulation)
				.HasColumnName("SMVertrBewKalkulation");
			// AngText and FaktText below are the longest text columns here, at 4000 characters
			// each.
			builder.Property(x => x.AngText)
				.HasMaxLength(4000)
				.HasColumnName("SMVertrBewAngText")
				.HasColumnType("Varchar2");
			builder.Property(x => x.TagesPreis)
				.HasColumnName("SMVertrBewTagesPreis");
			// TagMonatVon and TagMonatBis are Char with length 4, so values are fixed-width and
			// must fit four characters.
			builder.Property(x => x.TagMonatVon)
				.HasMaxLength(4)
				.HasColumnName("SMVertrBewTagMonatVon")
				.HasColumnType("Char");
			builder.Property(x => x.TagMonatBis)
				.HasMaxLength(4)
				.HasColumnName("SMVertrBewTagMonatBis")
				.HasColumnType("Char");
			builder.Property(x => x.EKPreisHW)
				.HasColumnName("SMVertrBewEKPreisHW");
			builder.Property(x => x.EKPreisSuche)
				.HasColumnName("SMVertrBewEKPreisSuche");
			builder.Property(x => x.EKPreisProzTyp)
				.HasColumnName("SMVertrBewEKPreisProzTyp");
			builder.Property(x => x.EKPreisProzent)
				.HasColumnName("SMVertrBewEKPreisProzent");
			builder.Property(x => x.EKPreisAbsAufHW)
				.HasColumnName("SMVertrBewEKPreisAbsAufHW");
			builder.Property(x => x.EKPreisAnwendung)
				.HasColumnName("SMVertrBewEKPreisAnwendung");
			builder.Property(x => x.EKPreisBemerkung)
				.HasMaxLength(500)
				.HasColumnName("SMVertrBewEKPreisBemerkung")
				.HasColumnType("Varchar2");
			// VertrID2 and the ProvisionsListe2 to ProvisionAbsOW2 properties that follow repeat
			// the earlier VertrID and provision set, each mapped to its own column with a trailing
			// 2.
			builder.Property(x => x.VertrID2)
				.HasMaxLength(14)
				.HasColumnType("Char");
			builder.Property(x => x.ProvisionsListe2)
				.HasColumnName("SMVertrBewProvisionsListe2");
			builder.Property(x => x.ProvisionProzent2)
				.HasColumnName("SMVertrBewProvisionProzent2");
			builder.Property(x => x.ProvisionProzentGV2)
				.HasColumnName("SMVertrBewProvisionProzentGV2");
			builder.Property(x => x.ProvisionAbsOW2)
				.HasColumnName("SMVertrBewProvisionAbsOW2");
			// The ten Option columns, and the NumOption, StrOption and DatumOption groups after
			// them, are numbered one to ten; adding a slot means adding a property and a mapping
			// with the same number in its column name.
			builder.Property(x => x.Option1)
				.HasColumnName("SMVertrBewOption1");
			builder.Property(x => x.Option2)
				.HasColumnName("SMVertrBewOption2");
			builder.Property(x => x.Option3)
				.HasColumnName("SMVertrBewOption3");
			builder.Property(x => x.Option4)
				.HasColumnName("SMVertrBewOption4");
			builder.Property(x => x.Option5)
				.HasColumnName("SMVertrBewOption5");
			builder.Property(x => x.Option6)
				.HasColumnName("SMVertrBewOption6");
			builder.Property(x => x.Option7)
				.HasColumnName("SMVertrBewOption7");
			builder.Property(x => x.Option8)
				.HasColumnName("SMVertrBewOption8");
			builder.Property(x => x.Option9)
				.HasColumnName("SMVertrBewOption9");
			builder.Property(x => x.Option10)
				.HasColumnName("SMVertrBewOption10");
			builder.Property(x => x.NumOption1)
				.HasColumnName("SMVertrBewNumOption1");
			builder.Property(x => x.NumOption2)
				.HasColumnName("SMVertrBewNumOption2");
			builder.Property(x => x.NumOption3)
				.HasColumnName("SMVertrBewNumOption3");
			builder.Property(x => x.NumOption4)
				.HasColumnName("SMVertrBewNumOption4");
			builder.Property(x => x.NumOption5)
				.HasColumnName("SMVertrBewNumOption5");
			builder.Property(x => x.NumOption6)
				.HasColumnName("SMVertrBewNumOption6");
			builder.Property(x => x.NumOption7)
				.HasColumnName("SMVertrBewNumOption7");
			builder.Property(x => x.NumOption8)
				.HasColumnName("SMVertrBewNumOption8");
			builder.Property(x => x.NumOption9)
				.HasColumnName("SMVertrBewNumOption9");
			builder.Property(x => x.NumOption10)
				.HasColumnName("SMVertrBewNumOption10");
			// Only the StrOption slots get an explicit type and length, Varchar2 of 500
			// characters; the other option groups rely on their CLR types.
			builder.Property(x => x.StrOption1)
				.HasMaxLength(500)
				.HasColumnName("SMVertrBewStrOption1")
				.HasColumnType("Varchar2");
			builder.Property(x => x.StrOption2)
				.HasMaxLength(500)
				.HasColumnName("SMVertrBewStrOption2")
				.HasColumnType("Varchar2");
			builder.Property(x => x.StrOption3)
				.HasMaxLength(500)
				.HasColumnName("SMVertrBewStrOption3")
				.HasColumnType("Varchar2");
			builder.Property(x => x.StrOption4)
				.HasMaxLength(500)
				.HasColumnName("SMVertrBewStrOption4")
				.HasColumnType("Varchar2");
			builder.Property(x => x.StrOption5)
				.HasMaxLength(500)
				.HasColumnName("SMVertrBewStrOption5")
				.HasColumnType("Varchar2");
			builder.Property(x => x.StrOption6)
				.HasMaxLength(500)
				.HasColumnName("SMVertrBewStrOption6")
				.HasColumnType("Varchar2");
			builder.Property(x => x.StrOption7)
				.HasMaxLength(500)
				.HasColumnName("SMVertrBewStrOption7")
				.HasColumnType("Varchar2");
			builder.Property(x => x.StrOption8)
				.HasMaxLength(500)
				.HasColumnName("SMVertrBewStrOption8")
				.HasColumnType("Varchar2");
			builder.Property(x => x.StrOption9)
				.HasMaxLength(500)
				.HasColumnName("SMVertrBewStrOption9")
				.HasColumnType("Varchar2");
			builder.Property(x => x.StrOption10)
				.HasMaxLength(500)
				.HasColumnName("SMVertrBewStrOption10")
				.HasColumnType("Varchar2");
			builder.Property(x => x.DatumOption1)
				.HasColumnName("SMVertrBewDatumOption1");
			builder.Property(x => x.DatumOption2)
				.HasColumnName("SMVertrBewDatumOption2");
			builder.Property(x => x.DatumOption3)
				.HasColumnName("SMVertrBewDatumOption3");
			builder.Property(x => x.DatumOption4)
				.HasColumnName("SMVertrBewDatumOption4");
			builder.Property(x => x.DatumOption5)
				.HasColumnName("SMVertrBewDatumOption5");
			builder.Property(x => x.DatumOption6)
				.HasColumnName("SMVertrBewDatumOption6");
			builder.Property(x => x.DatumOption7)
				.HasColumnName("SMVertrBewDatumOption7");
			builder.Property(x => x.DatumOption8)
				.HasColumnName("SMVertrBewDatumOption8");
			builder.Property(x => x.DatumOption9)
				.HasColumnName("SMVertrBewDatumOption9");
			builder.Property(x => x.DatumOption10)
				.HasColumnName("SMVertrBewDatumOption10");
			builder.Property(x => x.BerechnVon)
				.HasColumnName("SMVertrBewBerechnVon");
			builder.Property(x => x.BerechnBis)
				.HasColumnName("SMVertrBewBerechnBis");
			builder.Property(x => x.AktTyp)
				.HasColumnName("SMVertrBewAktTyp");
			builder.Property(x => x.AktTag)
				.HasColumnName("SMVertrBewAktTag");
			// Unlike its neighbours, this identifier is a variable-length Varchar2 of up to 100
			// characters and keeps its property name as column name.
			builder.Property(x => x.SmvertrBewIDNummer)
				.HasMaxLength(100)
				.HasColumnType("Varchar2");
			// The column name here is the property name with its underscore, because no
			// HasColumnName call overrides it.
			builder.Property(x => x.SmvertrbewID_verknuepft)
				.HasMaxLength(14)
				.HasColumnType("Char");
			builder.Property(x => x.DruckenBeiKomp)
				.HasColumnName("SMVertrBewDruckenBeiKomp");
			builder.Property(x => x.PreisEinhVorErhoeh)
				.HasColumnName("SMVertrBewPreisEinhVorErhoeh");
			builder.Property(x => x.PreisErhoehDatum)
				.HasColumnName("SMVertrBewPreisErhoehDatum");
			builder.Property(x => x.PreisVorErhoehOW)
				.HasColumnName("SMVertrBewPreisVorErhoehOW");
			builder.Property(x => x.FaktText)
				.HasMaxLength(4000)
				.HasColumnName("SMVertrBewFaktText")
				.HasColumnType("Varchar2");
			// PoolSMVertrBewID and GrpSMVertrBewID below have the same Char(14) shape as the key
			// ID, so they can hold the key value of another row of this table; no relationship is
			// declared for them here.
			builder.Property(x => x.PoolSMVertrBewID)
				.HasMaxLength(14)
				.HasColumnType("Char");
			builder.Property(x => x.MengeVpk1Rundung)
				.HasColumnName("SMVertrBewMengeVpk1Rundung");
			builder.Property(x => x.MengeVpk1RundArt)
				.HasColumnName("SMVertrBewMengeVpk1RundArt");
			builder.Property(x => x.ServiceKode)
				.HasMaxLength(255)
				.HasColumnName("SMVertrBewServiceKode")
				.HasColumnType("Varchar2");
			builder.Property(x => x.Art)
				.HasColumnName("SMVertrBewArt");
			builder.Property(x => x.GrpSMVertrBewID)
				.HasMaxLength(14)
				.HasColumnType("Char");
			builder.Property(x => x.Drucken)
				.HasColumnName("SMVertrBewDrucken");
			builder.Property(x => x.DruckenPreis)
				.HasColumnName("SMVertrBewDruckenPreis");
			builder.Property(x => x.DruckenMenge)
				.HasColumnName("SMVertrBewDruckenMenge");
			builder.Property(x => x.PreisOrientierung)
				.HasColumnName("SMVertrBewPreisOrientierung");
			builder.Property(x => x.AbschlagsVerrechnung)
				.HasColumnName("SMVertrBewAbschlagsVerrechnung");
			// KoaID, KoeID and ZktrID are Char(14) columns named after their properties, with no
			// relationship configured in this mapping.
			builder.Property(x => x.KoaID)
				.HasMaxLength(14)
				.HasColumnType("Char");
			builder.Property(x => x.KoeID)
				.HasMaxLength(14)
				.HasColumnType("Char");
			builder.Property(x => x.ZktrID)
				.HasMaxLength(14)
				.HasColumnType("Char");
			// Each relationship has a navigation only on this side: WithMany with no argument
			// leaves the principal without a collection. HasForeignKey reuses the property already
			// configured above, so the foreign key keeps its Char(14) mapping instead of getting a
			// shadow column.
			builder.HasOne(q => q.SMVertraege).WithMany().HasForeignKey(k => k.SMVertrID);
			builder.HasOne(q => q.Artikel).WithMany().HasForeignKey(k => k.ArtID);
			// The foreign key MassIDVPK1 configured earlier links to the principal behind the
			// Masseinheiten_MassIDVPK1 navigation; when that column is null, no related row is
			// loaded.
			builder.HasOne(q => q.Masseinheiten_MassIDVPK1).WithMany().HasForeignKey(k => k.MassIDVPK1);
		}
	}
}
