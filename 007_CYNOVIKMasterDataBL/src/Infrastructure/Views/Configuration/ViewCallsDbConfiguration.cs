/*
 * Maps the ViewCallsDb entity onto the database object VIEWCALLS as a keyless, query-only type,
 * and sets maximum lengths for its string columns. Configure runs once during EF Core model
 * building, and the rows it describes are never change-tracked or saved.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views.Configuration;

public class ViewCallsDbConfiguration :
    IEntityTypeConfiguration<ViewCallsDb>
{
    /// <summary>
    /// Only lengths are configured here. Column names, types and nullability come from EF Core
    /// conventions applied to the entity class.
    /// </summary>
    public void Configure(EntityTypeBuilder<ViewCallsDb> builder)
    {
        // HasNoKey lets EF Core read the view without a primary key. Callid is therefore treated
        // as an ordinary column, not as an identity.
        builder.ToTable("VIEWCALLS")
            .HasNoKey();
        // String names must match members of ViewCallsDb. A mismatch shows up when the model is
        // built, not when the code compiles.
        builder.Property("Callid")
            .HasMaxLength(14);
        builder.Property("Firmaid")
            .HasMaxLength(3);
        builder.Property("Callregid")
            .HasMaxLength(14);
        builder.Property("Callkjahr")
            .HasMaxLength(8);
        builder.Property("Callnummerzusatz")
            .HasMaxLength(1);
        builder.Property("Callstatusid")
            .HasMaxLength(14);
        builder.Property("Kunid")
            .HasMaxLength(14);
        builder.Property("Kontaktid")
            .HasMaxLength(14);
        builder.Property("Kontakttypid")
            .HasMaxLength(14);
        builder.Property("Kunemotionid")
            .HasMaxLength(14);
        builder.Property("Teamid")
            .HasMaxLength(14);
        builder.Property("Mitarbid")
            .HasMaxLength(14);
        builder.Property("Zugewiesenermitarbid")
            .HasMaxLength(14);
        builder.Property("Priorid")
            .HasMaxLength(14);
        builder.Property("Callbeschreibung")
            .HasMaxLength(200);
        // These long text columns use the 4000 limit, while Callbeschreibung is capped at 200.
        builder.Property("Calltechnischentext")
            .HasMaxLength(4000);
        builder.Property("Callaktivitaettextnohtml")
            .HasMaxLength(4000);
        builder.Property("Callerreichbarkeit")
            .HasMaxLength(100);
        builder.Property("Artid")
            .HasMaxLength(14);
        builder.Property("Snid")
            .HasMaxLength(14);
        builder.Property("Createuser")
            .HasMaxLength(14);
        builder.Property("Updateuser")
            .HasMaxLength(14);
        builder.Property("Callkey")
            .HasMaxLength(30);
        builder.Property("Kzusadrid")
            .HasMaxLength(14);
        builder.Property("Tckid")
            .HasMaxLength(14);
        builder.Property("Benid")
            .HasMaxLength(14);
        builder.Property("Orgtckid")
            .HasMaxLength(14);
        builder.Property("Callbemerkung")
            .HasMaxLength(4000);
        // Callmessageid is limited to 500, wider than the usual identifier limit of 14.
        builder.Property("Callmessageid")
            .HasMaxLength(500);
        builder.Property("Callkundentext")
            .HasMaxLength(4000);
        builder.Property("Smvertrid")
            .HasMaxLength(14);
        builder.Property("Snherstellid")
            .HasMaxLength(14);
        builder.Property("Slaausgrundid")
            .HasMaxLength(14);
    }
}
