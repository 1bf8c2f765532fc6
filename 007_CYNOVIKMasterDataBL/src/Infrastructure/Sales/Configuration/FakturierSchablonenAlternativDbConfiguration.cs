/*
 * Maps FakturierSchablonenAlternativDb onto FAKTURIERSCHABLONENALTERNATIV for Entity Framework
 * Core. Each row links to two FakturierSchablonen records and a Zahlungsarten record through three
 * one-way relationships. It also carries three pairs of Filter and Where columns, a limit and a
 * Folge value. EF calls Configure while building the model, not for each query.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales.Configuration;

public class FakturierSchablonenAlternativDbConfiguration : IEntityTypeConfiguration<FakturierSchablonenAlternativDb>
{
    public void Configure(EntityTypeBuilder<FakturierSchablonenAlternativDb> builder)
    {
        builder.ToTable("FAKTURIERSCHABLONENALTERNATIV");
        builder.HasKey(p => p.ID);
        
        builder.Property(p => p.ID)
            .HasColumnName("FakSchabAlternativID")
            .HasColumnType("Char")
            .HasMaxLength(14)
            .HasValueGenerator<RadixNewIdValueGenerator>();

        builder.Property(p => p.FirmaID)
            .HasColumnType("Char")
            .HasMaxLength(3);

        // FakSchabID and FakSchabAlternativFakSchabID are both Char(14) foreign keys and are wired
        // to separate navigations at the end of Configure.
        builder.Property(p => p.FakSchabID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        
        builder.Property(p => p.FakSchabAlternativFakSchabID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        
        // LimitHW and Folge only get column names, so their database types are the provider's
        // defaults for their CLR types.
        builder.Property(p => p.LimitHW)
            .HasColumnName("FakSchabAlternativLimitHW");
        
        builder.Property(p => p.ZArtID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        
        // Each Filter column is an unbounded Clob, while its Where partner is capped at
        // Varchar2(4000). The database rejects a longer Where value on save rather than truncating
        // it.
        builder.Property(p => p.KunFilter)
            .HasColumnName("FakSchabAlternativKunFilter")
            .HasColumnType("Clob");
        
        builder.Property(p => p.KunWhere)
            .HasColumnName("FakSchabAlternativKunWhere")
            .HasColumnType("Varchar2")
            .HasMaxLength(4000);
        
        builder.Property(p => p.UpdateUser)
            .HasColumnType("Char")
            .HasMaxLength(14);
        
        builder.Property(p => p.CreateUser)
            .HasColumnType("Char")
            .HasMaxLength(14);
        
        builder.Property(p => p.UpdateCnt)
            .IsConcurrencyToken();
        
        // KlaID and KlaDefID are plain Char(14) columns, and unlike ZArtID no relationship is
        // declared for them.
        builder.Property(p => p.KlaID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        
        builder.Property(p => p.KlaDefID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        
        builder.Property(p => p.Folge)
            .HasColumnName("FakSchabAlternativFolge");
        
        builder.Property(p => p.FakSchabAltVersandArtFilter)
            .HasColumnType("Clob");
        
        builder.Property(p => p.FakSchabAltVersandArtWhere)
            .HasColumnType("Varchar2")
            .HasMaxLength(4000);
        
        builder.Property(p => p.FakSchabAltVersandMittelFilter)
            .HasColumnType("Clob");
        
        builder.Property(p => p.FakSchabAltVersandMittelWhere)
            .HasColumnType("Varchar2")
            .HasMaxLength(4000);
        
        // Giving each navigation its own explicit foreign key keeps the two template references
        // apart. Otherwise EF would infer keys by naming convention and could add shadow columns.
        // WithMany() leaves the related entity without a collection back.
        builder.HasOne(q => q.FakturierSchablonen)
            .WithMany()
            .HasForeignKey(q => q.FakSchabID);
        
        builder.HasOne(q => q.FakturierSchablonen_FakSchabAlternativFakSchabID)
            .WithMany()
            .HasForeignKey(q => q.FakSchabAlternativFakSchabID);
        
        // ZArtID becomes the foreign key for Zahlungsarten_ZArtID, which is the third and last
        // relationship configured here.
        builder.HasOne(q => q.Zahlungsarten_ZArtID)
            .WithMany()
            .HasForeignKey(q => q.ZArtID);
    }
} // end of FakturierSchablonenAlternativDbConfiguration
