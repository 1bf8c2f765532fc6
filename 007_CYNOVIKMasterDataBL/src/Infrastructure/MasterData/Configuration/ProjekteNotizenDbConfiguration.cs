/*
 * Maps the project-note entity ProjekteNotizenDb onto the table PROJEKTENOTIZEN for Entity
 * Framework Core. Configure runs while EF builds its model. It sets the key, the column names,
 * types and lengths, one concurrency token and four foreign-key relationships. Properties given no
 * explicit column name keep the column name EF derives from the property. Properties given no
 * explicit column type get the type the database provider infers from the CLR type.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System;
using System.Runtime.Versioning;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration
{
    /// <summary>
    /// Eine EntityFramework-Datenbankkonfiguration für die Tabelle 'ProjekteNotizen'.
    /// </summary>
    public class ProjekteNotizenDbConfiguration : IEntityTypeConfiguration<ProjekteNotizenDb>
    {

        /// <summary>
        /// EntityFrameWork ruft diese Funktion auf, um die Datenbankkonfiguration einzurichten.
        /// </summary>
        public void Configure( EntityTypeBuilder<ProjekteNotizenDb> builder )
        {
            // The table name is given explicitly and in upper case, so the mapping does not depend
            // on the entity or DbSet name.
            builder.ToTable( "PROJEKTENOTIZEN" );
            // The anonymous type holds a single member, so the primary key is ID alone and is not
            // composite.
            builder.HasKey( key => new
            {
                key.ID
            } );

            // The key is stored as a fixed-width Char(14) column named PrjNotizID. EF asks
            // RadixNewIdValueGenerator for a value when a new entity is added without one.
            builder.Property( p => p.ID )
                .HasColumnType( "Char" ).HasMaxLength( 14 )
                .HasColumnName( "PrjNotizID" )
                .HasValueGenerator<RadixNewIdValueGenerator>();
            // FirmaID keeps its property name as column name; no relationship is configured for it
            // here.
            builder.Property( p => p.FirmaID )
                .HasColumnType( "Char" ).HasMaxLength( 3 );
            builder.Property( p => p.PrjID )
                .HasColumnType( "Char" ).HasMaxLength( 14 );
            builder.Property( p => p.MitArbID )
                .HasColumnType( "Char" ).HasMaxLength( 14 );
            // No column type is set, so the provider's default for the CLR type of Datum applies;
            // the same holds for Termin, OK and ErledigtAm.
            builder.Property( p => p.Datum )
                .HasColumnName( "PrjNotizDatum" );
            // The subject is limited to 100 characters in a Varchar2 column.
            builder.Property( p => p.Betreff )
                .HasColumnType( "Varchar2" ).HasMaxLength( 100 )
                .HasColumnName( "PrjNotizBetreff" );
            // Clob is used so the note text has no length limit like the one on Betreff.
            builder.Property( p => p.Text )
                .HasColumnType( "Clob" )
                .HasColumnName( "PrjNotizText" );
            // EF puts the original UpdateCnt value into the WHERE clause of each UPDATE and
            // DELETE. If no row matches, SaveChanges throws DbUpdateConcurrencyException. This
            // configuration does not change the value itself.
            builder.Property( p => p.UpdateCnt )
                .IsConcurrencyToken();
            // CreateUser and UpdateUser share the Char(14) width used for the ID-like columns.
            builder.Property( p => p.CreateUser )
                .HasColumnType( "Char" ).HasMaxLength( 14 );
            builder.Property( p => p.UpdateUser )
                .HasColumnType( "Char" ).HasMaxLength( 14 );
            builder.Property( p => p.Termin )
                .HasColumnName( "PrjNotizTermin" );
            builder.Property( p => p.OK )
                .HasColumnName( "PrjNotizOK" );
            // Ntzgrpid is the foreign key to NotizenGruppenDb configured at the end of this
            // method.
            builder.Property( p => p.Ntzgrpid )
                .HasColumnType( "Char" ).HasMaxLength( 14 );
            builder.Property( p => p.ErledigtAm )
                .HasColumnName( "PrjNotizErledigtAm" );
            builder.Property( p => p.KontaktID )
                .HasColumnType( "Char" ).HasMaxLength( 14 );
            // PSPDetID is sized like the other references, but no relationship is declared for it
            // here.
            builder.Property( p => p.PSPDetID )
                .HasColumnType( "Char" ).HasMaxLength( 14 );
            // Option1 to Option10 only get a prefixed column name, for example Option3 maps to
            // PrjNotizOption3; their types come from the CLR properties.
            builder.Property( p => p.Option1 )
                .HasColumnName( "PrjNotizOption1" );
            builder.Property( p => p.Option2 )
                .HasColumnName( "PrjNotizOption2" );
            builder.Property( p => p.Option3 )
                .HasColumnName( "PrjNotizOption3" );
            builder.Property( p => p.Option4 )
                .HasColumnName( "PrjNotizOption4" );
            builder.Property( p => p.Option5 )
                .HasColumnName( "PrjNotizOption5" );
            builder.Property( p => p.Option6 )
                .HasColumnName( "PrjNotizOption6" );
            builder.Property( p => p.Option7 )
                .HasColumnName( "PrjNotizOption7" );
            builder.Property( p => p.Option8 )
                .HasColumnName( "PrjNotizOption8" );
            builder.Property( p => p.Option9 )
                .HasColumnName( "PrjNotizOption9" );
            builder.Property( p => p.Option10 )
                .HasColumnName( "PrjNotizOption10" );
            // NumOption1 to NumOption10 follow the same scheme with the prefix PrjNotizNumOption.
            builder.Property( p => p.NumOption1 )
                .HasColumnName( "PrjNotizNumOption1" );
            builder.Property( p => p.NumOption2 )
                .HasColumnName( "PrjNotizNumOption2" );
            builder.Property( p => p.NumOption3 )
                .HasColumnName( "PrjNotizNumOption3" );
            builder.Property( p => p.NumOption4 )
                .HasColumnName( "PrjNotizNumOption4" );
            builder.Property( p => p.NumOption5 )
                .HasColumnName( "PrjNotizNumOption5" );
            builder.Property( p => p.NumOption6 )
                .HasColumnName( "PrjNotizNumOption6" );
            builder.Property( p => p.NumOption7 )
                .HasColumnName( "PrjNotizNumOption7" );
            builder.Property( p => p.NumOption8 )
                .HasColumnName( "PrjNotizNumOption8" );
            builder.Property( p => p.NumOption9 )
                .HasColumnName( "PrjNotizNumOption9" );
            builder.Property( p => p.NumOption10 )
                .HasColumnName( "PrjNotizNumOption10" );
            // StrOption1 to StrOption10 are each Varchar2 capped at 500 characters and named
            // PrjNotizStrOptionN.
            builder.Property( p => p.StrOption1 )
                .HasColumnType( "Varchar2" ).HasMaxLength( 500 )
                .HasColumnName( "PrjNotizStrOption1" );
            builder.Property( p => p.StrOption2 )
                .HasColumnType( "Varchar2" ).HasMaxLength( 500 )
                .HasColumnName( "PrjNotizStrOption2" );
            builder.Property( p => p.StrOption3 )
                .HasColumnType( "Varchar2" ).HasMaxLength( 500 )
                .HasColumnName( "PrjNotizStrOption3" );
            builder.Property( p => p.StrOption4 )
                .HasColumnType( "Varchar2" ).HasMaxLength( 500 )
                .HasColumnName( "PrjNotizStrOption4" );
            builder.Property( p => p.StrOption5 )
                .HasColumnType( "Varchar2" ).HasMaxLength( 500 )
                .HasColumnName( "PrjNotizStrOption5" );
            builder.Property( p => p.StrOption6 )
                .HasColumnType( "Varchar2" ).HasMaxLength( 500 )
                .HasColumnName( "PrjNotizStrOption6" );
            builder.Property( p => p.StrOption7 )
                .HasColumnType( "Varchar2" ).HasMaxLength( 500 )
                .HasColumnName( "PrjNotizStrOption7" );
            builder.Property( p => p.StrOption8 )
                .HasColumnType( "Varchar2" ).HasMaxLength( 500 )
                .HasColumnName( "PrjNotizStrOption8" );
            builder.Property( p => p.StrOption9 )
                .HasColumnType( "Varchar2" ).HasMaxLength( 500 )
                .HasColumnName( "PrjNotizStrOption9" );
            builder.Property( p => p.StrOption10 )
                .HasColumnType( "Varchar2" ).HasMaxLength( 500 )
                .HasColumnName( "PrjNotizStrOption10" );
            // DatumOption1 to DatumOption10 are renamed to PrjNotizDatumOptionN, with types left
            // to the provider.
            builder.Property( p => p.DatumOption1 )
                .HasColumnName( "PrjNotizDatumOption1" );
            builder.Property( p => p.DatumOption2 )
                .HasColumnName( "PrjNotizDatumOption2" );
            builder.Property( p => p.DatumOption3 )
                .HasColumnName( "PrjNotizDatumOption3" );
            builder.Property( p => p.DatumOption4 )
                .HasColumnName( "PrjNotizDatumOption4" );
            builder.Property( p => p.DatumOption5 )
                .HasColumnName( "PrjNotizDatumOption5" );
            builder.Property( p => p.DatumOption6 )
                .HasColumnName( "PrjNotizDatumOption6" );
            builder.Property( p => p.DatumOption7 )
                .HasColumnName( "PrjNotizDatumOption7" );
            builder.Property( p => p.DatumOption8 )
                .HasColumnName( "PrjNotizDatumOption8" );
            builder.Property( p => p.DatumOption9 )
                .HasColumnName( "PrjNotizDatumOption9" );
            builder.Property( p => p.DatumOption10 )
                .HasColumnName( "PrjNotizDatumOption10" );
            // WithMany() is called without an argument, so ProjekteDb exposes no collection back
            // to the notes. The note reaches its project through the Projekte navigation, keyed by
            // PrjID.
            builder.HasOne<ProjekteDb>( q => q.Projekte ).WithMany().HasForeignKey( q => q.PrjID );
            builder.HasOne<MitarbeiterDb>( q => q.Mitarbeiter ).WithMany().HasForeignKey( q => q.MitArbID );
            builder.HasOne<NotizenGruppenDb>( q => q.NotizenGruppen ).WithMany().HasForeignKey( q => q.Ntzgrpid );
            // The four relationships use PrjID, MitArbID, Ntzgrpid and KontaktID, which are all
            // Char(14) like this table's own key.
            builder.HasOne<KontakteDb>( q => q.Kontakte ).WithMany().HasForeignKey( q => q.KontaktID );
        }
    }
}
