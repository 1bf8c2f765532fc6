using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales;

/// <summary>
/// Header row for sales and purchase documents. It carries the same shared interfaces as the
/// parts-list lines. The document kind is marked by the separate bool flags such as Angebot,
/// Auftrag and VKRechnung. Nothing here stops several of them being true, or all of them false.
/// </summary>
public class DokumenteDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    #region Auto generated Props

    #region Kopf

    public string ID { get; set; }

    /// <summary>
    /// Firma, für welche der Eintrag gilt
    /// </summary>
    public string FirmaID { get; set; }

    /// <summary>
    /// Belegdatum
    /// </summary>
    public DateTime? Datum { get; set; }

    /// <summary>
    /// n eindeutige Auftragsnummer
    /// </summary>
    public string Nummer { get; set; }

    /// <summary>
    /// Hier kann bei manuellen Buchungen auch Buchungstext und Periode angegeben werden.
    /// Das System zieht den Debitoren-/Kreditoren-Account (für die Sachbuchung) als Vorbassung
    /// </summary>
    public string KontoID { get; set; }

    /// <summary>
    /// Rechnungsdebitor bzw. Lieferkreditor kann geändert werden
    /// </summary>
    public string LiefID { get; set; }

    /// <summary>
    /// Der Debitoren-/Kreditorenstamm kann zusätzliche Debitoren/Kreditoren als Rechnungsträger zugeordnet werden
    /// </summary>
    public string LiefRechnTraegerID { get; set; }

    /// <summary>
    /// Je Rechnungsdebitor bzw. -kreditor, bei welchen Zusatzadressen erfasst wurden, kann eine Adresse ausgewählt
    /// werden. Die Auswahl kann beim Erfasssen des Auftrages geändert werden
    /// </summary>
    public string LzusAdrID { get; set; }

    /// <summary>
    /// Für einen Auftrag an einem Projekt anstatt der LZusAdr des Debitors eine eigene LZusAdr aus dem Projekt
    /// auswählen
    /// </summary>
    public string ProjektLZusAdrID { get; set; }

    /// <summary>
    /// Lieferdebitor bzw. Rechnungskreditor kann geändert werden
    /// </summary>
    public string KunID { get; set; }

    /// <summary>
    /// Der Debitoren-/Kreditorenstamm kann zusätzliche Debitoren/Kreditoren als Rechnungsträger zugeordnet werden
    /// </summary>
    public string KunRechnTraegerID { get; set; }

    /// <summary>
    /// Je Lieferdebitor bzw. -kreditor, bei welchen Zusatzadressen erfasst wurden, kann eine Adresse ausgewählt
    /// werden. Die Auswahl kann beim Erfasssen des Auftrages geändert werden
    /// </summary>
    public string KzusAdrID { get; set; }

    /// <summary>
    /// Für einen Auftrag an einem Projekt anstatt der KZusAdr des Debitors eine eigene KZusAdr aus dem Projekt
    /// auswählen
    /// </summary>
    public string ProjektKZusAdrID { get; set; }

    public string WaehrID { get; set; }

    /// <summary>
    /// Bei fremden Währungen kann die gültige Währung mit Kurs ausgesucht werden. Der im Währungsstammsatz definierte
    /// Kurs ist nicht änderbar
    /// </summary>
    public double KursDivi { get; set; }

    /// <summary>
    /// Bei fremden Währungen kann die gültige Währung mit Kurs ausgesucht werden. Der im Währungsstammsatz definierte
    /// Kurs ist nicht änderbar
    /// </summary>
    public double KursMulti { get; set; }

    /// <summary>
    /// Hauptwährung oder fixe (nicht änderbare) Fremdwährung, welche dem Debitor/der Betriebsstätte/der Firma zugeordnet
    /// ist
    /// </summary>
    public string HauptWaehrID { get; set; }

    /// <summary>
    /// Buchungsschablone, welche für die Fibu vorgetragen wird
    /// </summary>
    public string BuchSchabID { get; set; }

    /// <summary>
    /// Die Preisschlüssel sind für einen Mandaten eindeutig. Der Preisschlüssel kann nur an einer Stelle verändert
    /// bzw. erfasst werden. Im Debitorenstamm. Die Preisschlüssel können manuell auf den Belegkopf bzw. in der
    /// Belegzeile geändert werden.
    /// </summary>
    public string PreisSchlID { get; set; }

    /// <summary>
    /// Damit der Eintrag gültig ist, wird PreisEingInkl, PreisAbbuchInkl bzw. PreisEinkaufInkl gesetzt.
    /// Bei False ist der Einstand zu den Preisen inkl. der Spesen zu verstehen
    /// </summary>
    public bool PreisEingabeInkl { get; set; }

    /// <summary>
    /// Der Debitoren-/Kreditorenstamm kann verschiedene ZArt. zugeordnet werden. HV: Bei welchen ZArt muss AG2
    /// gestetzt werden (für Druck bzw. Schnittstelle zum HV notwendig). AG 2 steht in tbl_System.2Stellen11
    /// </summary>
    public string ZArtID { get; set; }

    /// <summary>
    /// Gültig für die Zahlungsbedingungen (Ratenzahlung, Prozentsätze bzw. spezieller Fälligkeiten ... Nettobetrag/Tag,
    /// Vortag, Wochentag, ...)
    /// </summary>
    public DateTime? ZArtAbDatum { get; set; }

    /// <summary>
    /// Wird von Debitorenstamm/Betriebsstättenstamm/Firmenstamm als Vorbelegung herangezogen.
    /// </summary>
    public bool MwStAufschub { get; set; }

    /// <summary>
    /// DokZst am Mandant über Umsatzbereinigung wählbar
    /// </summary>
    public string DokZustandID { get; set; }

    /// <summary>
    /// Unter dokumentengruppen können Belegarten bzw. Dokumentengruppe zusammengefasst werden. Mit der
    /// Dokumentengruppe werden Auswertungen in Printmaster rasch durchgeführt.
    /// Es sind auch Gruppierungen möglich. Dabei müssen den Dokumentengruppen die jeweilige Gruppe zugewiesen werden.
    /// </summary>
    public string DokGruppeID { get; set; }

    /// <summary>
    /// Vorbelegung DepotID aus Adressen-Debitorenstamm (im Erfasssen Standard für Buchung)
    /// </summary>
    public string DepotID { get; set; }

    /// <summary>
    /// Auch der Stellplatz kann (neben dem Depot) im Debitorenstamm definiert werden
    /// </summary>
    public string Stellplatz { get; set; }

    /// <summary>
    /// Depot, von wo ein Disponat arbeitet
    /// </summary>
    public string GegenDepotID { get; set; }

    /// <summary>
    /// Stellplatz am Depot, von wo ein Disponat arbeitet
    /// </summary>
    public string GegenStellplatz { get; set; }

    /// <summary>
    /// Für jedes Depot muss eine (oder mehrere) Schablonen definiert werden. Das System zieht automatisch die
    /// Hauptschablone des ersten Lagers in der Artikelauslage nach
    /// </summary>
    public string LagerSchabID { get; set; }

    /// <summary>
    /// Wenn auf dem Belegkopf TransportID nicht definiert wird, bzw. geändert wird, werden über die Repis der
    /// TransportID vom Debitoren/Kreditorenstamm bzw. Firmenstamm, wenn dieser auch nicht aus gefüllt ist, aus den
    /// Defaults des Betriebsstättenstamms aus gefüllt
    /// </summary>
    public string VKTransportID { get; set; }

    /// <summary>
    /// Wenn auf dem Belegkopf TransportID nicht definiert wird, bzw. geändert wird, werden über die Repis der
    /// TransportID vom Debitoren/Kreditorenstamm bzw. Firmenstamm, wenn dieser auch nicht aus gefüllt ist, aus den
    /// Defaults des Betriebsstättenstamms aus gefüllt
    /// </summary>
    public string EKTransportID { get; set; }

    /// <summary>
    /// Über den Debitoren/Kreditorenstamm wird die MwStBerechnungsart vorgegeben.
    /// 0 -  Keine Veränderung der MwSt. beim Ändern der MwSt. in der Zeile
    /// 1 - MwSt.berechnung aufgrund der FirmaID aus der tbl_Land des Kreditors (bei Rechnungsdokumenten aus der
    /// LkzKzus)
    /// 2 - wie 1, aber von der LkzBetSt
    /// 3 - wie 1 aber aus dem Firmenstamm
    /// </summary>
    public int MwStBerechnung { get; set; }

    /// <summary>
    /// MwSt gilt auf Auftragsebene (Debitors/Kreditors-, Betriebststätten- bzw. Firmenstamm)
    /// </summary>
    public string MwStID { get; set; }

    /// <summary>
    /// Über Defaults Betriebsstätte/Firmenstamm kann die MwSt festgehalten werden.
    /// </summary>
    public string StempelSpesenMwStID { get; set; }

    /// <summary>
    /// Über Defaults Betriebsstätte/Firmenstamm kann die MwSt festgehalten werden.
    /// </summary>
    public string BankSpesenMwStID { get; set; }

    /// <summary>
    /// Über Defaults Betriebsstätte/Firmenstamm kann die MwSt festgehalten werden.
    /// </summary>
    public string VerpackSpesenMwStID { get; set; }

    /// <summary>
    /// Über Defaults Betriebsstätte/Firmenstamm kann die MwSt festgehalten werden.
    /// </summary>
    public string LieferSpesenMwStID { get; set; }

    /// <summary>
    /// 0: Kein Rabatt
    /// 1: Kundenrabatttype
    /// 2: Artikelrabattype
    /// 3: Wareneinstandspreissuche
    /// 4: Zeilensuche
    /// 5: Preislistensuche
    /// </summary>
    public int RechnungsRabattTyp { get; set; }

    /// <summary>
    /// Gesamtrechnungsrabatt OHNE Warenrabatt
    /// </summary>
    public double RechnungsRabatt1 { get; set; }

    /// <summary>
    /// Gesamtrechnungsrabatt OHNE Warenrabatt
    /// </summary>
    public double RechnungsRabatt2 { get; set; }

    /// <summary>
    /// Gesamtrechnungsrabatt OHNE Warenrabatt
    /// </summary>
    public double RechnungsRabatt3 { get; set; }

    /// <summary>
    /// Gesamtrechnungsrabatt OHNE Warenrabatt
    /// </summary>
    public double RechnungsRabatt4 { get; set; }

    /// <summary>
    /// Gesamtrechnungsrabatt OHNE Warenrabatt
    /// </summary>
    public double RechnungsRabatt5 { get; set; }

    /// <summary>
    /// Rabatt wird ohne Vorsteuer gerechnet.
    /// Gesamtrechnungsrabatt OHNE Warenrabatt
    /// </summary>
    public decimal RechnungsRabattAbsOW { get; set; }

    /// <summary>
    /// Wenn RechnungsRabattAbsOW nicht = 0 ist dann wird der Rabatt vom Einstand abgezogen, sonst vom Verrechnungswert.
    /// Gesamtrechnungsrabatt OHNE Warenrabatt
    /// </summary>
    public decimal RechnungsRabattAbsHW { get; set; }

    /// <summary>
    /// Rabatt wird inkl. Vorsteuer gerechnet.
    /// Summe für alle RechnungsRabattInkl als Basis
    /// </summary>
    public decimal RechnungsRabattInklOW { get; set; }

    /// <summary>
    /// Summe für alle RechnungsRabattInkl als Basis
    /// </summary>
    public decimal RechnungsRabattInklHW { get; set; }

    /// <summary>
    /// Percentage stored as a decimal, while RechnungsRabatt1 to RechnungsRabatt5 are doubles. They
    /// cannot be combined in C# without a cast.
    /// </summary>
    public decimal RechnungsRabattProzent { get; set; }

    public string VertrID { get; set; }

    /// <summary>
    /// Zahlungsbetrag kann bei Mahnung/Anzahlung explizit angegeben werden. Wenn nicht angegeben, wird der Zahlbetrag
    /// (incl. MwSt) berechnet.
    /// </summary>
    public decimal ZahlungsbetragOW { get; set; }

    /// <summary>
    /// Zahlungsbetrag kann bei Mahnung/Anzahlung explizit angegeben werden. Wenn nicht angegeben, wird der Zahlbetrag
    /// (incl. MwSt) berechnet.
    /// </summary>
    public decimal ZahlungsbetragHW { get; set; }

    /// <summary>
    /// The OW and HW totals are separate columns. Nothing here derives the HW value from the OW
    /// value, so both must be written together to stay consistent.
    /// </summary>
    public decimal WarenbetragOW { get; set; }

    public decimal WarenbetragInklOW { get; set; }

    public decimal MwStGrundlageOW { get; set; }

    public decimal MwStBetragOW { get; set; }

    public decimal ZeilenRabattBetragOW { get; set; }

    public decimal RechnRabattBetragOW { get; set; }

    public decimal WarenrabatteBetragOW { get; set; }

    public decimal LizenzrechteBetragOW { get; set; }

    public decimal WarenbetragHW { get; set; }

    public decimal WarenbetragInklHW { get; set; }

    public decimal MwStGrundlageHW { get; set; }

    public decimal MwStBetragHW { get; set; }

    public decimal ZeilenRabattBetragHW { get; set; }

    public decimal RechnRabattBetragHW { get; set; }

    public decimal WarenrabatteBetragHW { get; set; }

    public decimal LizenzrechteBetragHW { get; set; }

    public decimal ProvGrundlageAbzugOW { get; set; }

    public decimal ProvBetragAbsOW { get; set; }

    public decimal ProvGrundlageAbzugHW { get; set; }

    public decimal ProvBetragAbsHW { get; set; }

    public int ProvisionsListe { get; set; }

    public string LiefBedID { get; set; }

    public string FraID1 { get; set; }

    public string FraID2 { get; set; }

    public string VersMittelID { get; set; }

    public string VersArtID { get; set; }

    public decimal LiefBedWertOW { get; set; }

    public int LiefBedAnzahlKM { get; set; }

    public int LiefBedAnzahlFahrtZeit { get; set; }

    public string VerpackArt { get; set; }

    public decimal VerpackSpesenOW { get; set; }

    public decimal LieferSpesenOW { get; set; }

    public decimal BankSpesenOW { get; set; }

    public decimal StempelSpesenOW { get; set; }

    public decimal VerpackSpesenHW { get; set; }

    public decimal LieferSpesenHW { get; set; }

    public decimal BankSpesenHW { get; set; }

    public decimal StempelSpesenHW { get; set; }

    public int AnzahlKolli { get; set; }

    public double Gewicht { get; set; }

    public double Volumen { get; set; }

    /// <summary>
    /// Pflanzenpasscodierung
    /// </summary>
    public long PflanzenPassNummer { get; set; }

    public bool Gedruckt { get; set; }

    public bool GedrucktAutomatisch { get; set; }

    /// <summary>
    /// wird bei jedem tatsächlichen Druck (im SearchReport/PrintDialog!) gesetzt
    /// </summary>
    public DateTime? GedrucktDatumZeit { get; set; }

    public string GedrucktUser { get; set; }

    public decimal StatistikFaktor { get; set; }

    public string Bemerkung { get; set; }

    public DateTime? CreateDate { get; set; }

    public DateTime? UpdateDate { get; set; }

    public DateTime? ModifyDate { get; set; }

    /// <summary>
    /// The update counter is nullable. A header that was never counted holds null, and increment or
    /// compare logic has to handle that before using it.
    /// </summary>
    public long? UpdateCnt { get; set; }

    public string CreateUser { get; set; }

    public string UpdateUser { get; set; }

    public string FraID3 { get; set; }

    /// <summary>
    /// Gewichtseinheit des Dokuemnts
    /// 0: Gramm
    /// 1: Kilogramm
    /// 2: Tonnen
    /// </summary>
    public int GewichtEinheit { get; set; }

    /// <summary>
    /// Volumeneinheit des Dokuemnts
    /// 0: Liter
    /// 1: Kubikmeter
    /// </summary>
    public int VolumenEinheit { get; set; }

    /// <summary>
    /// Id der verwendeten Preisliste für Online-Shop-Debitor, Vertragsdebitor im Warenkorb und Nacherfassung
    /// von Dokumenten über den Barcodescanner. IM.
    /// </summary>
    public string PreisListeKlaID { get; set; }

    /// <summary>
    /// Wird für Erstellung eines Zahlungsbeleges verwendet
    /// </summary>
    public string ZahlungKontoID { get; set; }

    /// <summary>
    /// Wenn bei KR Skonto festgelegt wird, dann wird dieses Flag an der ER gesetzt
    /// </summary>
    public bool OffPostAufloesen { get; set; }

    /// <summary>
    /// Lagerdokument erzeugt
    /// </summary>
    public bool Lager { get; set; }

    /// <summary>
    /// AngeboteListenansicht ist Angebot gesetzt.
    /// </summary>
    public bool Angebot { get; set; }

    /// <summary>
    /// AuftraegeListenansicht ist Auftrag gesetzt.
    /// </summary>
    public bool Auftrag { get; set; }

    public bool Ladeliste { get; set; }

    public bool VKLieferschein { get; set; }

    public bool VKKassenbeleg { get; set; }

    public bool VKRechnung { get; set; }

    public bool Anfrage { get; set; }

    public bool Bestellung { get; set; }

    public bool EKLieferschein { get; set; }

    public bool EKRechnung { get; set; }

    public bool Produktion { get; set; }

    public bool Arbeitsauftrag { get; set; }

    public bool Buchung { get; set; }

    /// <summary>
    /// The fiscal year is stored as a string, so comparing or sorting it as text will not follow
    /// numeric order unless the width is fixed.
    /// </summary>
    public string Kjahr { get; set; }

    /// <summary>
    /// Artikel sind für diesen Auft. an einen ArtikelEtikett zu senden.
    /// </summary>
    public bool ArtikelEtiketten1 { get; set; }

    /// <summary>
    /// Artikel sind für diesen Auft. an einen ArtikelEtikett zu senden.
    /// </summary>
    public bool ArtikelEtiketten2 { get; set; }

    /// <summary>
    /// Artikel sind für diesen Auft. an einen ArtikelEtikett zu senden.
    /// </summary>
    public bool ArtikelEtiketten3 { get; set; }

    public string KorrAdrID { get; set; }

    public string KontaktID { get; set; }

    public bool AnlagenBuchhaltung { get; set; }

    public string PrjID { get; set; }

    /// <summary>
    /// TicketBearbeiter aus den Debitorenstamm, über Default automatisch gezogen, kann geändert werden
    /// </summary>
    public string MitArbID { get; set; }

    public string KorrSprID { get; set; }

    /// <summary>
    /// The number and its suffix are stored separately. Anything that relies on the pair being
    /// unique has to compare both columns.
    /// </summary>
    public long EKVKNummer { get; set; }

    public string EKVKNummerZusatz { get; set; }

    public int EKVKDokumentArt { get; set; }

    /// <summary>
    /// Register-ID von Verkaufs-Kassenguthaben-Eintrg zur Belegnummer wenn EKVKDokumentArt = 4
    /// </summary>
    public string DokEKVKRegID { get; set; }

    public string EKVKSchabID { get; set; }

    public bool Ticket { get; set; }

    /// <summary>
    /// Wenn Aktivität in der Aufgabe erfasst wird kann die Aktivität gesetzt werden (ist generell für jeden
    /// Belegtype erlaubt) wird zum Beleg der Aktionstype gesetzt
    /// </summary>
    public bool Aktivitaet { get; set; }

    /// <summary>
    /// Verkaufs-Beleg tbl_DokumenteG.AufTyp=0, 4 --&gt; Status 770
    /// </summary>
    public bool Mod770 { get; set; }

    /// <summary>
    /// Gibt an, ob der Wert händisch oder vom System gesetzt wurde
    /// </summary>
    public bool AnzahlKolliManuell { get; set; }

    /// <summary>
    /// Gibt an, ob der Wert händisch oder vom System gesetzt wurde
    /// </summary>
    public bool GewichtManuell { get; set; }

    /// <summary>
    /// Gibt an, ob der Wert händisch oder vom System gesetzt wurde
    /// </summary>
    public bool VolumenManuell { get; set; }

    /// <summary>
    /// Die Berechnung, die Anzahl und die Einheit (Kubikmeter oder Liter) für den Druck zwischenspeichern
    /// </summary>
    public double VolumenStueck { get; set; }

    /// <summary>
    /// Die Berechnung, die Anzahl und die Einheit (Kubikmeter oder Liter) für den Druck zwischenspeichern
    /// </summary>
    public double VolumenLaenge { get; set; }

    /// <summary>
    /// Die Berechnung, die Anzahl und die Einheit (Kubikmeter oder Liter) für den Druck zwischenspeichern
    /// </summary>
    public double VolumenBreite { get; set; }

    /// <summary>
    /// Die Berechnung, die Anzahl und die Einheit (Kubikmeter oder Liter) für den Druck zwischenspeichern
    /// </summary>
    public double VolumenHoehe { get; set; }

    /// <summary>
    /// Euro-Sammelschein für Debitorenrechtsträger im fixen AW Eingabe Kreditor-/Debitorenstamm gesetzt
    /// zugewiesenen KolliNummer in tbl_EuroSammelScheinAW suchen
    /// </summary>
    public long KolliNummer { get; set; }

    /// <summary>
    /// Verbindung zu einer Ticket ID. Dient zur Identifizierung (siehe IMErpSyncPostGet für Tickets)
    /// </summary>
    public string TckID { get; set; }

    /// <summary>
    /// LieferBeding2 des Dokumentes oder der Fra2 Datensatz.
    /// </summary>
    public string LiefBedID2 { get; set; }

    public decimal LiefBedWertOW2 { get; set; }

    public int LiefBedAnzahlKM2 { get; set; }

    public int LiefBedAnzahlFahrtZeit2 { get; set; }

    public decimal LieferSpesenOW1 { get; set; }

    /// <summary>
    /// LieferSpesenOW1 and LieferSpesenOW2 are separate columns from LieferSpesenOW. Whether they
    /// add up to it is not enforced here.
    /// </summary>
    public decimal LieferSpesenOW2 { get; set; }

    public bool LeergueterBuchung { get; set; }

    /// <summary>
    /// MwStSatz der Kaution als Leergutbestandteil
    /// </summary>
    public string KautionMwStID { get; set; }

    /// <summary>
    /// Leergutkaution die in der Rechnung ausgewiesen wird
    /// </summary>
    public decimal LeergutKautionOW { get; set; }

    /// <summary>
    /// Leergutkaution die auf dieser Rechnung zurückgenommen wird
    /// </summary>
    public decimal LeergutRueckgabeOW { get; set; }

    /// <summary>
    /// Leergutkaution die in der Rechnung ausgwiesen wird
    /// </summary>
    public decimal LeergutKautionHW { get; set; }

    /// <summary>
    /// Leergutkaution die auf dieser Rechnung zurückgenommen wird
    /// </summary>
    public decimal LeergutRueckgabeHW { get; set; }

    /// <summary>
    /// Plain int whose meaning is not documented here. Treat its values as codes, not quantities.
    /// </summary>
    public int LeergutFuer { get; set; }

    /// <summary>
    /// Auf VK-Rechnung ist mit "MwSt Deduction of condominum expenses" anzugeben
    /// </summary>
    public bool KondominiumVorsteuer { get; set; }

    /// <summary>
    /// Vorsteuer bezogenem Vorsteuerbetrag für KondominiumVorsteuer = True
    /// </summary>
    public decimal VorsteuerGrundlageOW { get; set; }

    /// <summary>
    /// Vorsteuer bezogenem Vorsteuerbetrag für KondominiumVorsteuer = True
    /// </summary>
    public decimal VorsteuerGrundlageHW { get; set; }

    public decimal VorsteuerBetragOW { get; set; }

    public decimal VorsteuerBetragHW { get; set; }

    public double VorsteuerProzent { get; set; }

    /// <summary>
    /// Im Debitorenstamm kann vorbelegt werden, ob auf der Rechnungsausgangsbelegzeile der Prozentsatz/Zuschlag
    /// ausgewiesen werden muss. (Rechnung für private und nicht private)
    /// TypEURechnung
    /// 0 = empty
    /// 1 = privat
    /// 2 = nicht privat
    /// </summary>
    public int TypEURechnung { get; set; }

    public string VersArtText { get; set; }

    /// <summary>
    /// Artikelgruppe des Belegs
    /// </summary>
    public string StGrpID { get; set; }

    /// <summary>
    /// Artikelgruppe der Rechnung
    /// </summary>
    public string RTStGrpID { get; set; }

    /// <summary>
    /// Zuschlag, der bei der Ausgangsrechnung verrechnet werden soll
    /// </summary>
    public decimal Zuschlag1BetragOW { get; set; }

    /// <summary>
    /// Zuschlag, der bei der Ausgangsrechnung verrechnet werden soll
    /// </summary>
    public decimal Zuschlag2BetragOW { get; set; }

    public decimal Zuschlag1BetragHW { get; set; }

    public decimal Zuschlag2BetragHW { get; set; }

    public bool PlanMengen { get; set; }

    /// <summary>
    /// Benutzerdefinierter Liefertermin wird in IMB-internen Dokumenten verwendet
    /// </summary>
    public string LiefTermTypID { get; set; }

    /// <summary>
    /// Wird gesetzt wenn dodumentenexport durchgeführt worden ist
    /// </summary>
    public DateTime? ExportiertDatum { get; set; }

    public string LiefBedID3 { get; set; }

    public decimal LiefBedWertOW3 { get; set; }

    public int LiefBedAnzahlKM3 { get; set; }

    public int LiefBedAnzahlFahrtZeit3 { get; set; }

    public decimal LieferSpesenOW3 { get; set; }

    public decimal LieferSpesenHW3 { get; set; }

    /// <summary>
    /// Gruppenvertreter des Vertreters (Übergeordneter)
    /// </summary>
    public string GruppenVertrID { get; set; }

    /// <summary>
    /// Provision(Absatzprovision) die dem Vertreter berechnet werden soll.
    /// </summary>
    public decimal ProvisionBetragKGOW { get; set; }

    public decimal ProvisionBetragPauschalOW { get; set; }

    public double ProvisionProzent { get; set; }

    public double ProvisionProzentGruppenVert { get; set; }

    /// <summary>
    /// Trackingnummer zur Sendung die generiert wurde
    /// </summary>
    public string FraTrackingNummer { get; set; }

    public string WaehrIDLiefBed3 { get; set; }

    /// <summary>
    /// The rate pair for the third delivery condition is kept apart from KursDivi and KursMulti.
    /// Amounts in the FW3 columns must use these, not the header rate.
    /// </summary>
    public double KursDiviLiefBed3 { get; set; }

    public double KursMultiLiefBed3 { get; set; }

    /// <summary>
    /// The FW3 amounts belong to the currency in WaehrIDLiefBed3, not to WaehrID. Adding them
    /// straight to OW totals mixes currencies.
    /// </summary>
    public decimal LieferSpesenFW3 { get; set; }

    public decimal LiefBedWertFW3 { get; set; }

    /// <summary>
    /// Option, an welcher Stelle die MwStAufschub geprüft werden soll.
    /// </summary>
    public int MwStAufschubTyp { get; set; }

    public bool PreisAktionAusschluss { get; set; }

    /// <summary>
    /// Kostenebene der Zahlung für Storno
    /// </summary>
    public string StornoEKKoeID { get; set; }

    public decimal GutscheinBetragOW { get; set; }

    public decimal GutscheinBetragHW { get; set; }

    public string StornoEKKontoID { get; set; }

    public string ZahlungKoaID { get; set; }

    public string ZahlungKoeID { get; set; }

    public string ZahlungVtsID { get; set; }

    public string ZahlungZktrID { get; set; }

    /// <summary>
    /// Datum des Zahlungseinganges zur Rechnung. Gültig für VK-Rechnung UND EK-Rechnung
    /// </summary>
    public DateTime? EVDatum { get; set; }

    /// <summary>
    /// Bei Zahlungsbeleg und manueller Filialdepotsteuerung
    /// </summary>
    public string PSPDetID { get; set; }

    /// <summary>
    /// CIG Nummer des Zahlungsbelegs für Übertragung an SAP
    /// </summary>
    public string CIG { get; set; }

    /// <summary>
    /// CUP Nummer des Zahlungsbelegs für Übertragung an SAP
    /// </summary>
    public string CUP { get; set; }

    /// <summary>
    /// Zeitpunkt des Schicken des Lieferavis gesetzt wird
    /// </summary>
    public DateTime? LieferavisDatumZeit { get; set; }

    /// <summary>
    /// Zeitpunkt des Bekommens des Lieferavis gesetzt wird
    /// </summary>
    public DateTime? LieferavisAmDatumZeit { get; set; }

    /// <summary>
    /// federführende Bank aus der Kostenvoranschl. DA wird in Rechnung ausgewiesen
    /// </summary>
    public string BnkGrpID { get; set; }

    public DateTime? DatumMitteilungVorfinanz { get; set; }

    /// <summary>
    /// Ansprechpartner aus dem DA wird in Rechnung ausgewiesen
    /// </summary>
    public string VertrKontaktID { get; set; }

    public string BarcodeArchivierung { get; set; }

    public string TokenArchivierung { get; set; }

    public DateTime? ExportiertDatumZeit { get; set; }

    /// <summary>
    /// Archivierung der Dokumente wird gesetzt (ArchiviertDatumZeit = DateTime.Now)
    /// </summary>
    public DateTime? ArchiviertDatumZeit { get; set; }

    /// <summary>
    /// Über Button Archivieren wird die manuelle Archivierung gestartet - wird dann auf True gesetzt
    /// </summary>
    public bool ManuelleArchivierung { get; set; }

    public string VertrID2 { get; set; }

    /// <summary>
    /// federführende Bank aus der Kostenvoranschl. (Bauakt) wird in Rechnung ausgewiesen
    /// </summary>
    public string BnkAltID { get; set; }

    public decimal LiefBedWertInklOW { get; set; }

    public decimal LiefBedWertInklOW2 { get; set; }

    public decimal LiefBedWertInklOW3 { get; set; }

    public decimal VerpackSpesenInklOW { get; set; }

    public decimal LieferSpesenInklOW { get; set; }

    public decimal LieferSpesenInklFW3 { get; set; }

    public decimal BankSpesenInklOW { get; set; }

    public decimal LiefBedWertInklFW3 { get; set; }

    public decimal RechnRabattBetragInklOW { get; set; }

    public decimal RechnRabattBetragInklHW { get; set; }

    public string DokKunHRCHKUNID1 { get; set; }

    public string DokKunHRCHKUNID2 { get; set; }

    public string DokKunHRCHKUNID3 { get; set; }

    public string DokKunHRCHKUNID4 { get; set; }

    public string DokKunHRCHKUNID5 { get; set; }

    public string DokKunHRCHKUNID6 { get; set; }

    public string DokKunHRCHKUNID7 { get; set; }

    public string DokKunHRCHKUNID8 { get; set; }

    public string DokKunHRCHKUNID9 { get; set; }

    public string DokKunHRCHKUNID10 { get; set; }

    public int KunHRCHNUMEBENEN { get; set; }

    public string TipoDocumento { get; set; }

    public string NumeroBollo { get; set; }

    public string RUP { get; set; }

    public string DEC { get; set; }

    public string KodeAusschr { get; set; }

    public string FraTrackingAufruf { get; set; }

    /// <summary>
    /// Liste Condizioni di Pagamento
    /// </summary>
    public string CondizioniPagamento { get; set; }

    public bool MwstSplitPayment { get; set; }

    /// <summary>
    /// Preisschlüssel vom Arbeitspapierdetail
    /// </summary>
    public string PreisSchlIDMontage { get; set; }

    /// <summary>
    /// Kundenummer der Bestellung. Der überneordneten Kunde. siehe auch KunID.
    /// </summary>
    public string DokKunIDSammelLief { get; set; }

    public string DokVkLfsIDSammelLief { get; set; }

    /// <summary>
    /// Plain int with no documented range. It is kept separate from the string CodiceDestinario.
    /// </summary>
    public int SucheCodiceDestinario { get; set; }

    public string CodiceDestinario { get; set; }

    /// <summary>
    /// Rif Amministrazio che si intende.
    /// Vorbelegung bei Fattura.
    /// Wert kann jedoch auch von der Eingabe aus dem Auftrag zur Fatura in Gdi 300 vorbelegt werden.
    /// </summary>
    public string RifAmministrazione { get; set; }

    public decimal StempelspesenFatturaPAOW { get; set; }

    public decimal StempelspesenFatturaPAHW { get; set; }

    public bool StempelspesenManuell { get; set; }

    /// <summary>
    /// Punkt de venta (Verkaufstelle) JalraRo.XRuntime 
    /// </summary>
    public string LegDocIdPdV { get; set; }

    /// <summary>
    /// Benutzer, wer die Rechnung auf eine Behörde geschickt hat
    /// </summary>
    public string LegDocBenId { get; set; }

    /// <summary>
    /// Datum und Zeitpunkt, wann die Rechnung auf eine Behörde geschickt wurde
    /// </summary>
    public DateTime? LegDocArchDatum { get; set; }

    /// <summary>
    /// Verträge welcher Sitzung (tbl_OV_Vertr.id)
    /// In GV Version 2.3
    /// </summary>
    public string OvVertrID { get; set; }

    /// <summary>
    /// Beschlüsse welcher Sitzung (tbl_OV_Beschl.id)
    /// In GV Version 2.3
    /// </summary>
    public string OvBeschlussID { get; set; }

    /// <summary>
    ///  Beschlussart, wann der Datensatz ins Protokoll kommt  
    ///  0 Bei Verabschiedung | 
    /// 
    ///  1 Bei Vorschau | 
    /// 
    ///  2 Beim Einladen | 
    /// 
    ///  3 manuelle Beschlussfassung - letzte Möglichkeit!!
    /// 
    ///  4 Bei Versammlungsbeginn | 
    /// 
    ///  5 Bei Eröffnung | 
    /// 
    ///  6 Bei Versammlungsschluss | 
    /// 
    ///  In GV Version 2.3</summary>
    public int ProtokollierungTyp { get; set; }

    /// <summary>
    /// Datum, bei welchem der Datensatz ins Protokoll kommt (Versadatum, Vorschreibdatum) In GV Version 2.3
    /// </summary>
    public DateTime? ProtokollierungDatum { get; set; }

    /// <summary>
    /// In GV Version 2.3
    /// </summary>
    public string ProtokollierungNummer { get; set; }

    /// <summary>
    /// Plain int flag or code. Nothing here restricts its range.
    /// </summary>
    public int LeergutJeZeile { get; set; }

    public bool MwStWiederVerkaeufer { get; set; }

    public string KunExporteurID { get; set; }

    public string LiefExporteurID { get; set; }

    /// <summary>
    /// Extra Projektinformation
    /// </summary>
    public string PrjID2 { get; set; }

    public string GrafikId { get; set; }

    /// <summary>
    /// Dieser Betrag wird für die Rundung der MwSt.betrages zur Ausgabe verwendet.
    /// Die Basis (Netto-Warenbetrag) wird allerdings nicht verändert. Der Betrag wird separat als Zeile "Rundung"
    /// ausgewiesen.
    /// </summary>
    public decimal MwStRundungOW { get; set; }

    public decimal MwStRundungHW { get; set; }

    /// <summary>
    /// OpenLogic - DocumentKind und DocumentProperty und ZahlDatum verwenden, um Dokumente von einem anderen System
    /// aus zu öffnen
    /// </summary>
    public string DocumentKind { get; set; }

    public string DocumentProperty { get; set; }

    public DateTime? ZahlDatum { get; set; }

    /// <summary>
    /// Wenn das Dokument (eine Rechnung) archiviert wurde, dan wird hier der Archivierungstoken hinterlsegt. Der Token
    /// ist AES verschlüsselt.
    /// Dies ist der Barcode2, der auf der Rechnung gedruckt wurde, und wird im Report zur Wiederfindung mit dem Archiv
    /// verwendet.
    /// </summary>
    public string TokenArchivierungER { get; set; }

    public string AppInfoText { get; set; }

    /// <summary>
    /// Wenn der Schwellwert (Parameter SchwellwertArchiverhalten = 0) überschritten wird bei 'Archivieren' MWSt.Integrationsmeldung
    /// = 780 
    /// Wenn PdF erzeugt und Archiviert bei Rechnungsausgang MWSt.Integrationmeldung = 850
    /// Wert wird auf die entsprechende LegDade.Id gesetzt. Damit weiß der Betrtiebsprüfer welche Rechnung archiviert
    /// wurde wenn der Schwellwert von 0 angegeben wurde.
    /// </summary>
    public string LegDocIDDoc { get; set; }

    /// <summary>
    /// The three zone values match the three delivery conditions one to one and are stored
    /// independently of each other.
    /// </summary>
    public int LiefBedFraZone { get; set; }

    public int LiefBedFraZone2 { get; set; }

    public int LiefBedFraZone3 { get; set; }

    /// <summary>
    /// Plain int type code. No values are documented in this class.
    /// </summary>
    public int XRecInvoiceType { get; set; }

    /// <summary>
    /// ID der Archivierung jede Rechnung hat eine eigne FS ID
    /// </summary>
    public string WrkFlowID { get; set; }

    /// <summary>
    /// für den allfälligen Stornogrund
    /// </summary>
    public string BemerkungFreigabeLiefRec { get; set; }

    /// <summary>
    /// ergibt einen Wert, wenn MwSt-Integration in Folge 'Archivieren' läuft (diesen Barcode auf Rechnung drucken
    /// bzw. für betreffende Rechnung Archivbarcode auf (LgSt.0 Archiv) )
    /// </summary>
    public string BarcodeArchivMwStIntegr { get; set; }

    /// <summary>
    /// ergibt einen Wert, wenn MwSt-Integration in Folge 'Archivieren' läuft (diesen Archiviert Token auf Rechnung drucken
    /// bzw. für betreffende Rechnung Archiv Token auf (LgSt.0 Archiv) )
    /// </summary>
    public string TokenArchiviertMwStIntegr { get; set; }

    /// <summary>
    /// Rechnung an BMF - Exportzeitpunkt (Versand) je Rechnung für MwSt Rechnungsvalidierung im BMF bzw. XRechnung
    /// - generell Export Rechnungsdruck
    /// </summary>
    public DateTime? ExportDatumZeitMwStIntegr { get; set; }

    /// <summary>
    /// Rechnung an BMF  - Zeitpunkt Archivierung Rechnung beim Integrationsverfahren und in LGSt 0501
    /// im Mandanten - Archivstart
    /// </summary>
    public DateTime? ArchivDatumZeitMwStIntegr { get; set; }

    /// <summary>
    /// Dieser Betrag wird für die Rundung bei der Kassenrechnung des MwSt.betrages zur Ausgabe verwendet.
    /// Die Basis (Netto-Warenbetrag) wird allerdings nicht verändert. Der Betrag wird separat als Zeile "Rundung"
    /// ausgewiesen.
    /// </summary>
    public decimal RechnRundungOW { get; set; }

    public decimal RechnRundungHW { get; set; }

    /// <summary>
    /// Diamant-Key (Matchcode) Bestandsnachbestellung an den Bausteinen
    /// </summary>
    public string DiamantKey { get; set; }

    /// <summary>
    /// Wenn Bestandsnachbestellung zu einem Auftrag durchgeführt wird, dann wird DiamantTransferAm auf Now gesetzt.
    /// Die Ergebnisse der Abfragen werden danach retoure an den Bausteinen übergeben.
    /// </summary>
    public DateTime? DiamantTransferAm { get; set; }

    #endregion

    #endregion

    #region Navigations

    /// <summary>
    /// These virtual navigation properties are loaded by EF Core on demand or through Include.
    /// Several of them point to the same target type, such as KundenDb, MwStKodesDb or VertreterDb,
    /// each through its own foreign-key field. Mapping one to the wrong key field silently joins
    /// the wrong row.
    /// </summary>
    public virtual KontenDb Konten { get; set; }

    public virtual KundenDb Kunden { get; set; }

    public virtual KundenDb Kunden_KunRechnTraegerID { get; set; }

    public virtual KundenZusatzAdressenDb KundenZusatzAdressen { get; set; }

    public virtual KundenZusatzAdressenDb KundenZusatzAdressen_ProjektKZusAdrID { get; set; }

    public virtual WaehrungenDb Waehrungen { get; set; }

    public virtual WaehrungenDb Waehrungen_HauptWaehrID { get; set; }

    public virtual ZahlungsartenDb Zahlungsarten_ZArtID { get; set; }

    public virtual DokumenteZustaendeDb DokumenteZustaende { get; set; }

    public virtual DokumenteGruppenDb DokumenteGruppen { get; set; }

    public virtual LagerSchablonenDb LagerSchablonen { get; set; }

    public virtual VKTransportgruendeDb VKTransportgruende { get; set; }

    public virtual MwStKodesDb MwStKodes { get; set; }

    public virtual MwStKodesDb MwStKodes_StempelSpesenMwStID { get; set; }

    public virtual MwStKodesDb MwStKodes_BankSpesenMwStID { get; set; }

    public virtual MwStKodesDb MwStKodes_VerpackSpesenMwStID { get; set; }

    public virtual MwStKodesDb MwStKodes_LieferSpesenMwStID { get; set; }

    public virtual VertreterDb Vertreter { get; set; }

    public virtual KontenDb Konten_ZahlungKontoID { get; set; }

    public virtual MitarbeiterDb Mitarbeiter { get; set; }

    public virtual RegisterDb Register_DokEKVKRegID { get; set; }

    public virtual VertreterDb Vertreter_GruppenVertrID { get; set; }

    public virtual WaehrungenDb Waehrungen_WaehrIDLiefBed3 { get; set; }

    public virtual KostenebenenDb Kostenebenen_StornoEKKoeID { get; set; }

    public virtual KontenDb Konten_StornoEKKontoID { get; set; }

    public virtual KostenebenenDb Kostenebenen_ZahlungKoeID { get; set; }

    public virtual ZusatzkostentraegerDb Zusatzkostentraeger_ZahlungZktrID { get; set; }

    public virtual VertreterDb Vertreter_VertrID2 { get; set; }

    /// <summary>
    /// The ten hierarchy customer links match DokKunHRCHKUNID1 to DokKunHRCHKUNID10 one to one.
    /// KunHRCHNUMEBENEN is stored separately and is not checked against how many of these are set.
    /// </summary>
    public virtual KundenDb Kunden_DokKunHRCHKUNID1 { get; set; }

    public virtual KundenDb Kunden_DokKunHRCHKUNID2 { get; set; }

    public virtual KundenDb Kunden_DokKunHRCHKUNID3 { get; set; }

    public virtual KundenDb Kunden_DokKunHRCHKUNID4 { get; set; }

    public virtual KundenDb Kunden_DokKunHRCHKUNID5 { get; set; }

    public virtual KundenDb Kunden_DokKunHRCHKUNID6 { get; set; }

    public virtual KundenDb Kunden_DokKunHRCHKUNID7 { get; set; }

    public virtual KundenDb Kunden_DokKunHRCHKUNID8 { get; set; }

    public virtual KundenDb Kunden_DokKunHRCHKUNID9 { get; set; }

    public virtual KundenDb Kunden_DokKunHRCHKUNID10 { get; set; }

    public virtual KundenDb Kunden_DokKunIDSammelLief { get; set; }

    public virtual VKLieferscheineDb VKLieferscheine_DokVkLfsIDSammelLief { get; set; }

    public virtual KundenExporteurDatenDb KundenExporteurDaten { get; set; }

    #endregion
}
