/*
 * Lets EF Core read ViewVkchancenDb rows from VIEWVKCHANCEN. Configure is called once while the
 * model is built. It names the source and declares the type keyless, so results are queried but
 * never tracked or saved, then it sets a maximum length on each listed string property. The calls
 * are independent of one another, so their order doesn't matter.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;



namespace CYNOVIK.MasterData.BL.Infrastructure.Views.Configuration
{
    public class ViewVkchancenDbConfiguration : IEntityTypeConfiguration<ViewVkchancenDb>
    {
        public void Configure(EntityTypeBuilder<ViewVkchancenDb> builder)
        {
            // Because HasNoKey is set, a property such as Vkchnid gets no key role. Several rows
            // with the same value are all returned as separate objects.
            builder.ToTable("VIEWVKCHANCEN").HasNoKey();

            builder.Property(e => e.Vkchnid).HasMaxLength(14);
            builder.Property(e => e.Vkchnbezeichnung).HasMaxLength(100);
            builder.Property(e => e.Sprid).HasMaxLength(3);
            builder.Property(e => e.Vkchnkey).HasMaxLength(4000);
            builder.Property(e => e.Firmaid).HasMaxLength(3);
            builder.Property(e => e.Vkchnregid).HasMaxLength(14);
            builder.Property(e => e.Vkchnkjahr).HasMaxLength(8);
            builder.Property(e => e.Vkchnnummerzusatz).HasMaxLength(1);
            // Vkchnbezeichnung1 to Vkchnbezeichnung3 share length 100 with Vkchnbezeichnung, each
            // configured on its own line.
            builder.Property(e => e.Vkchnbezeichnung1).HasMaxLength(100);
            builder.Property(e => e.Vkchnbezeichnung2).HasMaxLength(100);
            builder.Property(e => e.Vkchnbezeichnung3).HasMaxLength(100);
            builder.Property(e => e.Vkchnstatusid).HasMaxLength(14);
            builder.Property(e => e.Vkchnbemerkung).HasMaxLength(4000);
            builder.Property(e => e.Mitarbid).HasMaxLength(14);
            builder.Property(e => e.Vertrid).HasMaxLength(14);
            builder.Property(e => e.Kunid).HasMaxLength(14);
            builder.Property(e => e.Kzusadrid).HasMaxLength(14);
            builder.Property(e => e.Kunkontaktid).HasMaxLength(14);
            builder.Property(e => e.Korradrid).HasMaxLength(14);
            builder.Property(e => e.Korradrkontaktid).HasMaxLength(14);
            builder.Property(e => e.Waehrid).HasMaxLength(14);
            builder.Property(e => e.Preislisteklaid).HasMaxLength(14);
            builder.Property(e => e.Preisschlid).HasMaxLength(14);
            builder.Property(e => e.Preisschlidmontage).HasMaxLength(14);
            builder.Property(e => e.Mwstid).HasMaxLength(14);
            builder.Property(e => e.Hauptwaehrid).HasMaxLength(14);
            builder.Property(e => e.Vkchncig).HasMaxLength(20);
            builder.Property(e => e.Vkchncup).HasMaxLength(20);
            // Vkchnkode takes 4000 like Vkchnkey and Vkchnbemerkung. Properties not listed keep
            // the provider's default string mapping.
            builder.Property(e => e.Vkchnkode).HasMaxLength(4000);
            builder.Property(e => e.Createuser).HasMaxLength(14);
            builder.Property(e => e.Updateuser).HasMaxLength(14);
            builder.Property(e => e.Mitarbidsachbearbeiter).HasMaxLength(14);
        }
    }
}
