/*
 * Exposes the same twelve tables as SystemContext, under the same names, but only as IQueryable.
 * It does this by wrapping the SystemContext passed to its primary constructor.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.System.BL.Radix.Infrastructure;

public class SystemContextReadOnly(SystemContext context) : DbContextReadOnly<SystemContext>(context)
{
    /// <summary>
    /// Each property passes a selector for the matching set to the base GetReadOnly. The properties
    /// are virtual, so a derived class can replace them. A table added to SystemContext needs a
    /// matching line here.
    /// </summary>
    public virtual IQueryable<BenutzerDb> Benutzer => GetReadOnly(q => q.Benutzer);
    public virtual IQueryable<EinstellungenDb> Einstellungen => GetReadOnly(q => q.Einstellungen);
    public virtual IQueryable<GrafikenDb> Grafiken => GetReadOnly(q => q.Grafiken);
    public virtual IQueryable<JobsDb> Jobs => GetReadOnly(q => q.Jobs);
    public virtual IQueryable<MeldungenDb> Meldungen => GetReadOnly(q => q.Meldungen);
    public virtual IQueryable<SprachenDb> Sprachen => GetReadOnly(q => q.Sprachen);
    public virtual IQueryable<TextDefOrdnerDb> TextDefOrdner => GetReadOnly(q => q.TextDefOrdner);
    public virtual IQueryable<TextDefOrdnerRechteDb> TextDefOrdnerRechte => GetReadOnly(q => q.TextDefOrdnerRechte);
    public virtual IQueryable<TextDefPropertiesDb> TextDefProperties => GetReadOnly(q => q.TextDefProperties);
    public virtual IQueryable<TextdokDateienDb> TextdokDateien => GetReadOnly(q => q.TextdokDateien);
    public virtual IQueryable<TextdokPropertiesDb> TextdokProperties => GetReadOnly(q => q.TextdokProperties);
    public virtual IQueryable<TextdokumenteDb> Textdokumente => GetReadOnly(q => q.Textdokumente);
}
