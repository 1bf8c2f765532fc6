/*
 * Declares asynchronous operations that each take a DbContext supplied by the caller, so one
 * context can be shared across several calls. Three methods complete with a tuple that pairs a
 * result with other values, and two complete with a single string.
 */
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages;

public interface IPackVerkauflfs2
{
    Task AddprotokollnichtkommartikelAsync(DbContext context, string p_Vklfsbewid, string p_Vklfsstuid, bool p_Inklstueckliste);

    /// <summary>
    /// p_Errorstring is passed in and also comes back in the tuple, so callers should read the
    /// returned value.
    /// </summary>
    Task<(string p_Ladelisteid, string p_Errorstring)> CreateladelisteAsync(DbContext context, string p_Firmaid, string p_Vklfsid,
        string p_Dokzustandid, string p_Mitarbid, string p_Benid, string p_Errorstring, decimal? p_Commit);

    Task<string> Createlager4llAsync(DbContext context, string p_Vklfsid, decimal p_Usekollonummern, decimal p_Checkverfuegbarkeit);

    /// <summary>
    /// Has the same arguments as Createlager4llAsync, plus p_Gegendepotid and p_Gegenstplid.
    /// </summary>
    Task<string> Createlager4ll4defineddepotAsync(DbContext context, string p_Vklfsid, decimal p_Usekollonummern,
        decimal p_Checkverfuegbarkeit, string p_Gegendepotid, string p_Gegenstplid);

    /// <summary>
    /// Extends CreateladelisteAsync's arguments with p_Newvklfsid and the nullable p_Modus, and
    /// returns the same tuple shape.
    /// </summary>
    Task<(string p_Ladelisteid, string p_Errorstring)> CreateupdateladelisteAsync(DbContext context, string p_Firmaid, string p_Vklfsid,
        string p_Dokzustandid, string p_Mitarbid, string p_Benid, string p_Errorstring, decimal? p_Commit,
        string p_Newvklfsid, decimal? p_Modus);

    /// <summary>
    /// p_Vklfsbewid, p_Vklfsstuid and p_Aktmenge go in, and new counterparts come back next to
    /// p_Restmenge.
    /// </summary>
    Task<(decimal? p_Restmenge, string p_Newvklfsbewid, string p_Newvklfsstuid, decimal? p_Newaktmenge)> Existrestmenge4artikelAsync(
        DbContext context, string p_Firmaid, string p_Vklfsid, string p_Artid, decimal p_Menge,
        string p_Mitarbid, string p_Vklfsbewid, string p_Vklfsstuid, decimal p_Aktmenge);

    Task<(string p_Parentid, string p_Errorstring)> SplitladelistebyartklaAsync(DbContext context, string p_Vklfsid, string p_Artkladefid);
}
