using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using System.Linq;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales
{
  /// <summary>
  /// Readonly wrapper around Sales dbcontext
  /// </summary>
  public class SalesContextReadOnly : DbContextReadOnly<SalesContext>
  {
    /// <inheritdoc cref="DbContextReadOnly{TContext}.DbContextReadOnly(TContext)"/>
    public SalesContextReadOnly(SalesContext context)
      : base(context)
    { }


    /// <summary>
    /// DbSet <see cref="Adressen"/> in this Context
    /// </summary>
    public virtual IQueryable<AdressenDb> Adressen => GetReadOnly(q => q.Adressen);

    /// <summary>
    /// DbSet <see cref="Angebote"/> in this Context
    /// </summary>
    public virtual IQueryable<AngeboteDb> Angebote => GetReadOnly(q => q.Angebote);

    /// <summary>
    /// DbSet <see cref="AngeboteBewegungen"/> in this Context
    /// </summary>
    public virtual IQueryable<AngeboteBewegungenDb> AngeboteBewegungen => GetReadOnly(q => q.AngeboteBewegungen);

    /// <summary>
    /// DbSet <see cref="AngeboteStuecklisten"/> in this Context
    /// </summary>
    public virtual IQueryable<AngeboteStuecklistenDb> AngeboteStuecklisten => GetReadOnly(q => q.AngeboteStuecklisten);

    /// <summary>
    /// DbSet <see cref="Artikel"/> in this Context
    /// </summary>
    public virtual IQueryable<ArtikelDb> Artikel => GetReadOnly(q => q.Artikel);

    /// <summary>
    /// DbSet <see cref="ArtikelReservierungenDetail"/> in this Context
    /// </summary>
    public virtual IQueryable<ArtikelReservierungenDetailDb> ArtikelReservierungenDetail => GetReadOnly(q => q.ArtikelReservierungenDetail);

    /// <summary>
    /// DbSet <see cref="Auftraege"/> in this Context
    /// </summary>
    public virtual IQueryable<AuftraegeDb> Auftraege => GetReadOnly(q => q.Auftraege);

    /// <summary>
    /// DbSet <see cref="AuftraegeBewegungen"/> in this Context
    /// </summary>
    public virtual IQueryable<AuftraegeBewegungenDb> AuftraegeBewegungen => GetReadOnly(q => q.AuftraegeBewegungen);

    /// <summary>
    /// DbSet <see cref="AuftraegeStuecklisten"/> in this Context
    /// </summary>
    public virtual IQueryable<AuftraegeStuecklistenDb> AuftraegeStuecklisten => GetReadOnly(q => q.AuftraegeStuecklisten);

    /// <summary>
    /// DbSet <see cref="Dokumente"/> in this Context
    /// </summary>
    public virtual IQueryable<DokumenteDb> Dokumente => GetReadOnly(q => q.Dokumente);

    /// <summary>
    /// DbSet <see cref="DokumenteGruppen"/> in this Context
    /// </summary>
    public virtual IQueryable<DokumenteGruppenDb> DokumenteGruppen => GetReadOnly(q => q.DokumenteGruppen);

    /// <summary>
    /// DbSet <see cref="DokumenteVerknuepfungen"/> in this Context
    /// </summary>
    public virtual IQueryable<DokumenteVerknuepfungenDb> DokumenteVerknuepfungen => GetReadOnly(q => q.DokumenteVerknuepfungen);

    /// <summary>
    /// DbSet <see cref="DokumenteZustaende"/> in this Context
    /// </summary>
    public virtual IQueryable<DokumenteZustaendeDb> DokumenteZustaende => GetReadOnly(q => q.DokumenteZustaende);

    /// <summary>
    /// DbSet <see cref="FakturierSchablonen"/> in this Context
    /// </summary>
    public virtual IQueryable<FakturierSchablonenDb> FakturierSchablonen => GetReadOnly(q => q.FakturierSchablonen);

    /// <summary>
    /// DbSet <see cref="FakturierSchablonenAlternativ"/> in this Context
    /// </summary>
    public virtual IQueryable<FakturierSchablonenAlternativDb> FakturierSchablonenAlternativ => GetReadOnly(q => q.FakturierSchablonenAlternativ);

    /// <summary>
    /// DbSet <see cref="Jahre"/> in this Context
    /// </summary>
    public virtual IQueryable<JahreDb> Jahre => GetReadOnly(q => q.Jahre);

    /// <summary>
    /// DbSet <see cref="KolloNummern"/> in this Context
    /// </summary>
    public virtual IQueryable<KolloNummernDb> KolloNummern => GetReadOnly(q => q.KolloNummern);

    /// <summary>
    /// DbSet <see cref="Konten"/> in this Context
    /// </summary>
    public virtual IQueryable<KontenDb> Konten => GetReadOnly(q => q.Konten);

    /// <summary>
    /// DbSet <see cref="KontenNummern"/> in this Context
    /// </summary>
    public virtual IQueryable<KontenNummernDb> KontenNummern => GetReadOnly(q => q.KontenNummern);

    /// <summary>
    /// DbSet <see cref="Kostenebenen"/> in this Context
    /// </summary>
    public virtual IQueryable<KostenebenenDb> Kostenebenen => GetReadOnly(q => q.Kostenebenen);

    /// <summary>
    /// DbSet <see cref="Kunden"/> in this Context
    /// </summary>
    public virtual IQueryable<KundenDb> Kunden => GetReadOnly(q => q.Kunden);

    /// <summary>
    /// DbSet <see cref="KundenExporteurDaten"/> in this Context
    /// </summary>
    public virtual IQueryable<KundenExporteurDatenDb> KundenExporteurDaten => GetReadOnly(q => q.KundenExporteurDaten);

    /// <summary>
    /// DbSet <see cref="KundenZusatzAdressen"/> in this Context
    /// </summary>
    public virtual IQueryable<KundenZusatzAdressenDb> KundenZusatzAdressen => GetReadOnly(q => q.KundenZusatzAdressen);

    /// <summary>
    /// DbSet <see cref="LagerSchablonen"/> in this Context
    /// </summary>
    public virtual IQueryable<LagerSchablonenDb> LagerSchablonen => GetReadOnly(q => q.LagerSchablonen);

    /// <summary>
    /// DbSet <see cref="Masseinheiten"/> in this Context
    /// </summary>
    public virtual IQueryable<MasseinheitenDb> Masseinheiten => GetReadOnly(q => q.Masseinheiten);

    /// <summary>
    /// DbSet <see cref="Mitarbeiter"/> in this Context
    /// </summary>
    public virtual IQueryable<MitarbeiterDb> Mitarbeiter => GetReadOnly(q => q.Mitarbeiter);

    /// <summary>
    /// DbSet <see cref="MwStKodes"/> in this Context
    /// </summary>
    public virtual IQueryable<MwStKodesDb> MwStKodes => GetReadOnly(q => q.MwStKodes);

    /// <summary>
    /// DbSet <see cref="PackStueckTypen"/> in this Context
    /// </summary>
    public virtual IQueryable<PackStueckTypenDb> PackStueckTypen => GetReadOnly(q => q.PackStueckTypen);

    /// <summary>
    /// DbSet <see cref="Register"/> in this Context
    /// </summary>
    public virtual IQueryable<RegisterDb> Register => GetReadOnly(q => q.Register);

    /// <summary>
    /// DbSet <see cref="Seriennummern"/> in this Context
    /// </summary>
    public virtual IQueryable<SeriennummernDb> Seriennummern => GetReadOnly(q => q.Seriennummern);

    /// <summary>
    /// DbSet <see cref="SeriennummernBewegungen"/> in this Context
    /// </summary>
    public virtual IQueryable<SeriennummernBewegungenDb> SeriennummernBewegungen => GetReadOnly(q => q.SeriennummernBewegungen);

    /// <summary>
    /// DbSet <see cref="Verpackungen"/> in this Context
    /// </summary>
    public virtual IQueryable<VerpackungenDb> Verpackungen => GetReadOnly(q => q.Verpackungen);

    /// <summary>
    /// DbSet <see cref="Vertreter"/> in this Context
    /// </summary>
    public virtual IQueryable<VertreterDb> Vertreter => GetReadOnly(q => q.Vertreter);

    /// <summary>
    /// DbSet <see cref="VKChancen"/> in this Context
    /// </summary>
    public virtual IQueryable<VKChancenDb> VKChancen => GetReadOnly(q => q.VKChancen);

    /// <summary>
    /// DbSet <see cref="VKChancenGruppen"/> in this Context
    /// </summary>
    public virtual IQueryable<VKChancenGruppenDb> VKChancenGruppen => GetReadOnly(q => q.VKChancenGruppen);

    /// <summary>
    /// DbSet <see cref="VKChancenKlassifizierungen"/> in this Context
    /// </summary>
    public virtual IQueryable<VKChancenKlassifizierungenDb> VKChancenKlassifizierungen => GetReadOnly(q => q.VKChancenKlassifizierungen);

    /// <summary>
    /// DbSet <see cref="VKChancenStati"/> in this Context
    /// </summary>
    public virtual IQueryable<VKChancenStatiDb> VKChancenStati => GetReadOnly(q => q.VKChancenStati);

    /// <summary>
    /// DbSet <see cref="VKLieferscheine"/> in this Context
    /// </summary>
    public virtual IQueryable<VKLieferscheineDb> VKLieferscheine => GetReadOnly(q => q.VKLieferscheine);

    /// <summary>
    /// DbSet <see cref="VKLieferscheineBewegungen"/> in this Context
    /// </summary>
    public virtual IQueryable<VKLieferscheineBewegungenDb> VKLieferscheineBewegungen => GetReadOnly(q => q.VKLieferscheineBewegungen);

    /// <summary>
    /// DbSet <see cref="VKLieferscheineMasse"/> in this Context
    /// </summary>
    public virtual IQueryable<VKLieferscheineMasseDb> VKLieferscheineMasse => GetReadOnly(q => q.VKLieferscheineMasse);

    /// <summary>
    /// DbSet <see cref="VKLieferscheineStuecklisten"/> in this Context
    /// </summary>
    public virtual IQueryable<VKLieferscheineStuecklistenDb> VKLieferscheineStuecklisten => GetReadOnly(q => q.VKLieferscheineStuecklisten);

    /// <summary>
    /// DbSet <see cref="VKRechnungen"/> in this Context
    /// </summary>
    public virtual IQueryable<VKRechnungenDb> VKRechnungen => GetReadOnly(q => q.VKRechnungen);

    /// <summary>
    /// DbSet <see cref="VKRechnungenBewegungen"/> in this Context
    /// </summary>
    public virtual IQueryable<VKRechnungenBewegungenDb> VKRechnungenBewegungen => GetReadOnly(q => q.VKRechnungenBewegungen);

    /// <summary>
    /// DbSet <see cref="VKRechnungsGruppen"/> in this Context
    /// </summary>
    public virtual IQueryable<VKRechnungsGruppenDb> VKRechnungsGruppen => GetReadOnly(q => q.VKRechnungsGruppen);

    /// <summary>
    /// DbSet <see cref="VKTransportgruende"/> in this Context
    /// </summary>
    public virtual IQueryable<VKTransportgruendeDb> VKTransportgruende => GetReadOnly(q => q.VKTransportgruende);

    /// <summary>
    /// DbSet <see cref="Waehrungen"/> in this Context
    /// </summary>
    public virtual IQueryable<WaehrungenDb> Waehrungen => GetReadOnly(q => q.Waehrungen);

    /// <summary>
    /// DbSet <see cref="Zahlungsarten"/> in this Context
    /// </summary>
    public virtual IQueryable<ZahlungsartenDb> Zahlungsarten => GetReadOnly(q => q.Zahlungsarten);

    /// <summary>
    /// DbSet <see cref="ZusatzFelder"/> in this Context
    /// </summary>
    public virtual IQueryable<ZusatzFelderDb> ZusatzFelder => GetReadOnly(q => q.ZusatzFelder);

    /// <summary>
    /// DbSet <see cref="Zusatzkostentraeger"/> in this Context
    /// </summary>
    public virtual IQueryable<ZusatzkostentraegerDb> Zusatzkostentraeger => GetReadOnly(q => q.Zusatzkostentraeger);

  }

}
