/*
 * Holds the RxPlusService business-layer settings as one class of plain auto-properties with no
 * logic of its own. The class-level RadixConfig attribute tags it with the name "RxPlusService".
 * Every property except IosApiUrl and IosApiKey carries its own RadixConfig attribute and a
 * RadixConfigDescription with three texts, in German, Italian and English order. String properties
 * hold single IDs or ';'-separated lists, and nothing here splits, trims or validates them.
 * Strings start as null and bools as false, except the last eight bools, which are initialised to
 * true.
 */
using JalraRo.Api.Configuration.Attributes;

namespace CYNOVIK.RxPlusService.BL.Config
{
    /// <summary>
    /// The name passed here is the only argument any RadixConfig attribute in this class receives;
    /// the property-level attributes take none.
    /// </summary>
    [RadixConfig("RxPlusService")]
    public class RxPlusServiceConfig
    {
        /// <summary>
        /// IosApiUrl and IosApiKey are the only properties without RadixConfig or description
        /// attributes; both start as null, and this class does not check that they are set or well
        /// formed.
        /// </summary>
        public string IosApiUrl { get; set; }
        public string IosApiKey { get; set; }

        /// <summary>
        /// Has no initializer, so it stays false until configured, which leaves the wider search
        /// over planned-time entries off.
        /// </summary>
        [RadixConfig]
        [RadixConfigDescription("In Ticketliste auch Tickets anzeigen in denen Mitarbeiter nur in Planzeiten steht",
            "Mostrare anche i ticket in cui il collaboratore appare solo nelle ore di pianificazione.",
            "Also show tickets in which the employee appears only during planning hours")]
        public bool TicketlistQuerySearchAlsoInPlannedTimes { get; set; }

        /// <summary>
        /// One raw string of ';'-separated entries, each shaped "Name report=REPORTID" per its
        /// description, for example "Summary=12;Detail=15"; it is stored as written and starts as
        /// null.
        /// </summary>
        [RadixConfig]
        [RadixConfigDescription(
            "Ids für Ticketinfo Auswahl (Name report=REPORTID). Mehrere Einträge mit ';' trennen",
            "Ids per la selezione della ticketinfo (Name report = REPORTID). Separare più voci con ';'",
            "Ids for ticketinfo selection (Name report = REPORTID). Separate multiple entries with ';'")]
        public string SendTicketInfoReports { get; set; }

        /// <summary>
        /// Switch for completing several activities at once; false unless configured.
        /// </summary>
        [RadixConfig]
        [RadixConfigDescription("Mehrfachabschluss von Aktivitäten erlauben",
            "Consentire la chiusura multipla delle attività", "Multiple completion of activities active")]
        public bool AllowMultipleCompletionActivity { get; set; }

        /// <summary>
        /// Described as a delivery-address filter used when several activities are completed
        /// together, so it belongs with AllowMultipleCompletionActivity; both start false.
        /// </summary>
        [RadixConfig]
        [RadixConfigDescription(
            "Berücksichtigen von Lieferadressen als Filter beim Mehrfachabschluss von Aktivitäten",
            "Considerazione degli ind. di destinazione come filtro nella  chiusura multipla delle attività",
            "Consideration of delivery address in case of multiple completion of activities")]
        public bool ConsiderationDeliveryaddressOnMultipleCompletionActivity { get; set; }

        /// <summary>
        /// An ID kept as a string and null until configured; per its description it is the employee
        /// time type used when recording travel time.
        /// </summary>
        [RadixConfig]
        [RadixConfigDescription("MITARBZEITVGID Arbeitsvorgang zum Erfassen der Fahrtzeit",
            "ID del processo di lavoro per la registrazione del tempo di viaggio",
            "Employee time type Id for travel time")]
        public string EmployeeTimeTypeIdTravelTime { get; set; }

        /// <summary>
        /// The StateId_ properties from here on are string state IDs. The ticket ones cover
        /// creation, completion and two special closing types. The activity ones cover creation,
        /// three closing types, moves between planning and elaboration, reactivation, and starting
        /// or stopping time recording.
        /// </summary>
        [RadixConfig]
        [RadixConfigDescription("SMZUSTANDID für Ticket bei Neuanlage",
            "SMZUSTANDID stato del ticket durante la creazione", "State Id for new ticket")]
        public string StateId_TicketNew { get; set; }

        [RadixConfig]
        [RadixConfigDescription("SMZUSTANDID für Ticket bei Abschluss Aktivität",
            "SMZUSTANDID stato del ticket al completamento dell'attività",
            "State Id for completed ticket")]
        public string StateId_TicketCompleted { get; set; }

        /// <summary>
        /// The descriptions name three closing types: 'Normal', 'Mit Überprüfung' (with
        /// verification) and 'Mit Nachbesuch' (with follow-up visit). This property and the next
        /// give ticket states for the last two, while the activity states below cover all three.
        /// </summary>
        [RadixConfig]
        [RadixConfigDescription(
            "SMZUSTANDID Zustand Ticket bei Abschluss mit Typ = 'Mit Überprüfung' (erledigt)",
            "SMZUSTANDID stato ticket al completamento con tipo = 'Con verifica' (completato)",
            "State Id for closing ticket with verification")]
        public string StateId_TicketClosingWithVerification { get; set; }

        [RadixConfig]
        [RadixConfigDescription(
            "SMZUSTANDID Zustand Ticket bei  Abschluss mit Typ = 'Mit Nachbesuch' (erledigt)",
            "SMZUSTANDID stato ticket al completamento con tipo = 'Con nuova attività' (completato)",
            "State Id for closing ticket with a follow-up visit")]
        public string StateId_TicketClosingWithAFollowupVisit { get; set; }

        /// <summary>
        /// First of three activity closing states, one for each closing type named in the
        /// descriptions; its verification and follow-up counterparts follow directly.
        /// </summary>
        [RadixConfig]
        [RadixConfigDescription(
            "SMZUSTANDID Zustand Aktivität bei Abschluss mit Typ 'Normal' (erledigt)",
            "SMZUSTANDID stato attività al completamento con tipo 'Normale' (evaso)",
            "State Id for closing activity")]
        public string StateId_ActivityClosing { get; set; }

        [RadixConfig]
        [RadixConfigDescription(
            "SMZUSTANDID Zustand Aktivität bei  Abschluss mit Typ = 'Mit Überprüfung' (erledigt)",
            "SMZUSTANDID stato attività al completamento con tipo = 'Con verifica' (completato)",
            "State Id for closing activity with verification")]
        public string StateId_ActivityClosingWithVerification { get; set; }

        [RadixConfig]
        [RadixConfigDescription(
            "SMZUSTANDID Zustand Aktivität bei  Abschluss mit Typ = 'Mit Nachbesuch' (erledigt)",
            "SMZUSTANDID stato attività al completamento con tipo = 'Con nuova attività' (completato)",
            "State Id for closing activity with a follow-up visit")]
        public string StateId_ActivityClosingWithAFollowupVisit { get; set; }

        /// <summary>
        /// Described as a suggested default state for the activity created together with a new
        /// ticket, so it goes with StateId_TicketNew, ActivityTypeId_NewActivity and
        /// InvoiceTypeId_NewActivity.
        /// </summary>
        [RadixConfig]
        [RadixConfigDescription(
            "Id Vorschlagswert Zustand Aktivität bei Neuanlage Ticket",
            "Id proposto dello stato dell'attività durante la creazione di un nuovo ticket",
            "Id predefinito stato attività per la creazione di nuovi ticket")]
        public string StateId_ActivityNew { get; set; }

        /// <summary>
        /// Moves an activity back from elaboration to planning, the reverse of
        /// StateId_ActivityAllocation below, which is the state set when an activity is assigned
        /// through planning.
        /// </summary>
        [RadixConfig]
        [RadixConfigDescription("SMZUSTANDID Zustand Aktivität bei  Zurücksetzen Akvität von in Ausarbeitung zu Planung",
            "ID stato attività al ripristino dell'attività da 'in elaborazione' a 'pianificazione",
            "State Id for activity of elaboration in planning")]
        public string StateId_ActivityFromEditingInPlanning { get; set; }

        /// <summary>
        /// Unlike the other activity states, its description applies this one to both the activity
        /// and its ticket when an archived activity is reactivated.
        /// </summary>
        [RadixConfig]
        [RadixConfigDescription(
            "SMZUSTANDID für Aktivität und Ticket beim Reaktivieren einer Aktivität aus dem Archiv",
            "SMZUSTANDID stato per attività e ticket durante la riattivazione di un'attività dallo storico",
            "State Id for activity from done in elaboration")]
        public string StateId_ActivityReactivation { get; set; }

        [RadixConfig]
        [RadixConfigDescription("SMZUSTANDID Zustand Aktivität bei Zuweisung über Planen (in Ausarbeitung)",
            "SMZUSTANDID stato attività durante l'assegnazione tramite la pianificazione (in elaborazione)",
            "State Id for activity from planning in elaboration")]
        public string StateId_ActivityAllocation { get; set; }

        /// <summary>
        /// Part of the follow-up-visit set. On a 'Mit Nachbesuch' closing,
        /// StateId_ActivityClosingWithAFollowupVisit describes the closed activity and this one the
        /// new activity. That new activity's type comes from ActivityTypeId_FollowUpActivity and
        /// its invoice type from the mapping below.
        /// </summary>
        [RadixConfig]
        [RadixConfigDescription("SMZUSTANDID Zustand neue Aktivität bei Abschluss mit Typ = 'Mit Nachbesuch'",
            "SMZUSTANDID stato della nuova attività al completamento con tipo = 'Con nuova attività'",
            "State Id for new activity on follow-up visit")]
        public string StateId_ActivityNewOnClosingWithAFollowupVisit { get; set; }

        /// <summary>
        /// Start and stop of time recording each have their own state ID.
        /// StartsTheActivityTimeAsSoonAsTheActivityIsOpened, described further down, ties the start
        /// to opening the activity.
        /// </summary>
        [RadixConfig]
        [RadixConfigDescription("SMZUSTANDID für Aktivität beim Starten der Zeiterfassung",
            "SMZUSTANDID stato dell'attività all'avvio della registrazione del tempo",
            "State Id for activity at start activity time")]
        public string StateId_ActivityOnStartActivityTime { get; set; }

        [RadixConfig]
        [RadixConfigDescription("SMZUSTANDID für Aktivität beim Stoppen der Zeiterfassung",
            "SMZUSTANDID stato dell'attività all'arresto della registrazione del tempo",
            "State Id for activity at stop activity time")]
        public string StateId_ActivityOnStopActivityTime { get; set; }

        /// <summary>
        /// Type ID for the activity created with a ticket; the follow-up activity has its own type
        /// in ActivityTypeId_FollowUpActivity, so the two can differ.
        /// </summary>
        [RadixConfig]
        [RadixConfigDescription("AKTARTID für neue Aktivität bei Anlage Ticket",
            "AKTARTID per nuova attività all'apertura di un ticket.",
            "Activity type Id for new activity when creating ticket?")]
        public string ActivityTypeId_NewActivity { get; set; }

        /// <summary>
        /// False unless configured. Compare CustomerDescriptionOfTheActivityFromTicket, which per
        /// its description goes further and makes the activity's own customer note non-editable.
        /// </summary>
        [RadixConfig]
        [RadixConfigDescription(
            "Kundennotiz der Aktivität bei Anlage Ticket aus Ticket übernehmen?",
            "Trasferire la nota di attività del cliente dal ticket quando si crea il ticket?",
            "Transfer customer note of activity from ticket when creating ticket?")]
        public bool TransferCustomerNoteOfActivityFromTicketWhenCreatingTicket { get; set; }

        [RadixConfig]
        [RadixConfigDescription("AKTARTID für neue Aktivität bei Abschluss mit Nachbesuch",
            "AKTARTID per la nuova attività al termine con visita successiva",
            "Activity type Id for new activity on follow-up visit")]
        public string ActivityTypeId_FollowUpActivity { get; set; }

        /// <summary>
        /// A single invoice type ID for new activities, unlike InvoiceTypeIds below, which holds a
        /// ';'-separated list.
        /// </summary>
        [RadixConfig]
        [RadixConfigDescription("SMFAKARTID für neue Aktivität bei Anlage Ticket",
            "SMFAKARTID per la nuova attività durante la creazione del ticket",
            "Invoice type Id for new activity")]
        public string InvoiceTypeId_NewActivity { get; set; }

        /// <summary>
        /// Per its description, a ';'-separated list of old=new ID pairs. For example, "A=B;C=D"
        /// maps a closed activity's invoice type A to B for its follow-up activity, and C to D.
        /// Only the raw string is stored here.
        /// </summary>
        [RadixConfig]
        [RadixConfigDescription(
            "SMFAKARTID Mapping Fakturierarten bei Nachbesuch (AlteID = NeueID). Mehrere Einträge mit ';' trennen",
            "SMFAKARTID mapping tipi fatt. per chius. con nuova att. (VecchiaID = NuovaID) Sep. più voci con ';'",
            "Mapping invoice type Id for new activity on follow-up visit (format: ID1=ID2)")]
        public string InvoiceTypeIdMapping_ForNewActivityOnClosingWithAFollowupVisit { get; set; }

        /// <summary>
        /// This ID and EmployeeGraphicDefinitionId each select the graphic definition used for
        /// pictures, one for articles and one for employees; both start null.
        /// </summary>
        [RadixConfig]
        [RadixConfigDescription("GRAFDEFID Grafikdefinition Artikel für Anzeige Artikelbild",
            "GRAFDEFID def. grafica articoli per immagine articolo", "Graficdefinition Id for article")]
        public string ArticleGraphicDefinitionId { get; set; }

        [RadixConfig]
        [RadixConfigDescription("GRAFDEFID Grafikdefinition Mitarbeiter für Anzeige Mitarbeiterbild",
            "GRAFDEFID def. Grafica collaboratori per immagine collaboratore",
            "Graficdefinition Id for employee")]
        public string EmployeeGraphicDefinitionId { get; set; }

        /// <summary>
        /// Register ID used when creating quality controls. The additional-field ID further down
        /// separately sets the sort key of the quality control view.
        /// </summary>
        [RadixConfig]
        [RadixConfigDescription("REGISTERID für Qualitätskontrollen-Register",
            "REGISTERID per registro controllo qualitá",
            "Register for new quality control")]
        public string RegisterId_QualityControl { get; set; }

        /// <summary>
        /// Full ';'-separated list of ticket classification definitions to show or edit. The
        /// mandatory list follows as a separate string, and this class does not check that its IDs
        /// also appear here.
        /// </summary>
        [RadixConfig]
        [RadixConfigDescription(
            "KLADEFID Klassifizierungsdefinition Ticket zum Anzeigen/Ändern. Mehrere Einträge mit ';' trennen",
            "KLADEFID def. class. Ticket per visualizzare/modificare. Separere più voci  con ';'",
            "Classification definitions for ticket")]
        public string ClassificationDefinitionIds_Ticket { get; set; }

        [RadixConfig]
        [RadixConfigDescription(
            "KLADEFID Klassifizierungsdefinition Ticket Pflichteingabe. Mehrere Einträge mit ';' trennen",
            "KLADEFID def. class. Inserimento obbligatorio. Separare più voci  con ';'",
            "Mandatory classification definitions for ticket")]
        public string ClassificationDefinitionIds_Ticket_Mandatory { get; set; }

        /// <summary>
        /// Master list of invoice type IDs, ';'-separated. InvoiceTypeId_ForManualTimeRecording
        /// depends on it, so removing an ID here can leave that setting naming an ID that is no
        /// longer listed.
        /// </summary>
        [RadixConfig]
        [RadixConfigDescription("Ids der SM-Fakturierarten (mit ; getrennt)",
            "Ids dei tipi di fatturazione (separeti con ;)",
            "Ids of the sm-billing types (with ; separated)")]
        public string InvoiceTypeIds { get; set; }

        /// <summary>
        /// Each ID here must also appear in InvoiceTypeIds, per the description; for example, "A;B"
        /// here needs both A and B there. Nothing in this class enforces that rule.
        /// </summary>
        [RadixConfig]
        [RadixConfigDescription("Ids der SM-Fakturierarten für manuelle Zeiterfassung (müssen auch in 'InvoiceTypeIds' vorhanden sein)",
            "Ids dei tipi di fatturazione per selezione nella reg. manuale tempi (deve essere presente anche in 'InvoiceTypeIds')",
            "Id of the sm-billing type manual time recording (must also be present in 'InvoiceTypeIds')")]
        public string InvoiceTypeId_ForManualTimeRecording { get; set; }

        /// <summary>
        /// Filters activity times to the current employee and defaults to false.
        /// ShowOnlyOwnActivitiesIntoTicketDetail below applies the same kind of filter to
        /// activities in ticket detail but defaults to true.
        /// </summary>
        [RadixConfig]
        [RadixConfigDescription("Nur die Aktivitätszeiten des aktuellen Mitarbeiters anzeigen",
            "Mostrare solo i tempi delle attività dell'attuale collaboratore",
            "Show only the activity times of the current employee")]
        public bool ShowOnlyTheActivityTimesOfTheCurrentEmployee { get; set; }

        /// <summary>
        /// This setting and AbortOnClosingActivityIfAdditionalFieldsWithMandatoryInputHaveNoValue
        /// both tie closing an activity to missing input, one for counter readings and one for
        /// mandatory additional fields; both start false.
        /// </summary>
        [RadixConfig]
        [RadixConfigDescription("Pflichteingabe der Zählerstände vor Abschluss Aktivität",
            "Inserimento obbligatorio dei contatori prima della chiusura dell'attività",
            "Mandatory input of the value during counter reading")]
        public bool MandatoryInputOfTheValueDuringCounterReading { get; set; }

        [RadixConfig]
        [RadixConfigDescription("Automatisches Starten der Aktivitätszeit beim Öffnen der Aktivität",
            "Avvio automatico del tempo dell'attività all'apertura dell'attività",
            "Starts the activity time as soon as the activity is opened")]
        public bool StartsTheActivityTimeAsSoonAsTheActivityIsOpened { get; set; }

        /// <summary>
        /// When on, per its description, the ticket's customer note is used as is and the
        /// activity's own note can no longer be edited.
        /// </summary>
        [RadixConfig]
        [RadixConfigDescription("Kundenotiz aus Ticket wird fix verwendet, jene in der Aktivität ist nicht mehr editierbar",
            "La nota cliente ticket viene utilizzata in modo fisso, quella nell'attività non è più modificabile",
            "Customer note from ticket is used permanently, the one in the activity can no longer be edited")]
        public bool CustomerDescriptionOfTheActivityFromTicket { get; set; }

        /// <summary>
        /// Per its description, sets the 'use text for invoicing' flag on the activity's customer
        /// note when the activity is created.
        /// </summary>
        [RadixConfig]
        [RadixConfigDescription("Text für Fakturierung verwenden' für Kundennotiz Aktivität setzen bei Neuanlage",
            "Utilizza testo per fatturazione' per la nota  cliente dell'attività durante la creazione",
            "Use activity text for invoicing")]
        public bool UseActivityDescriptionForInvoicing { get; set; }

        /// <summary>
        /// Spare-part settings start here. This one widens the search, the next two govern the
        /// price and date used when booking, and AlwaysCheckAvailabilityOfSpareParts further down
        /// (default true) adds an availability check.
        /// </summary>
        [RadixConfig]
        [RadixConfigDescription("Artikel ohne aktiver Lagerbewegung bei der Ersatzteilsuche anzeigen",
            "Visualizzare gli articoli senza movimento di magazzino attivo nella ricerca dei ricambi",
            "Display articles without active stock movement in the spare parts search")]
        public bool DisplayArticlesWithoutActiveStockMovementInTheSpareParts { get; set; }

        [RadixConfig]
        [RadixConfigDescription("Preisänderung von Ersatzteilen erlauben",
            "Consentire la modifica del prezzo dei pezzi di ricambio",
            "Price change possible when entering the spare parts")]
        public bool AllowChangePriceOfSpareParts { get; set; }

        /// <summary>
        /// When false, its description says the activity date is used as the booking date instead
        /// of today's date.
        /// </summary>
        [RadixConfig]
        [RadixConfigDescription(
            "Buchungsdatum = Tagesdatum beim Buchen Ersatzteile, falls 'Nein' wird Aktitivätsdatum verwendet.",
            "Data di reg. = data odierna nella reg. ricambi, nel caso di 'No' utilizza la data dell'attività.",
            "Always use current date as booking date when booking spare part")]
        public bool AlwaysUseCurrentDateAsBookingdateWhenBookingSparePart { get; set; }


        /// <summary>
        /// Per its description, closing an activity is cancelled when a mandatory additional field
        /// has no value; off by default.
        /// </summary>
        [RadixConfig]
        [RadixConfigDescription(
            "Abbruch bei Abschluss Aktivität falls Zusatzfelder mit Pflichteingabe keinen Wert haben",
            "Annullamento chiusura attività nel caso in cui i campi aggiuntivi  obbligatori non abbiano un valore",
            "Abort on closing activity if additional fields with mandatory input have no value")]
        public bool AbortOnClosingActivityIfAdditionalFieldsWithMandatoryInputHaveNoValue { get; set; }

        /// <summary>
        /// Names an additional field that, per its description, must have the number field type,
        /// because its value serves as the sort key in the ticket article quality control view.
        /// </summary>
        [RadixConfig]
        [RadixConfigDescription("ZUSFELDDEFID Zusatzfeld Seriennummer (Feldtyp = Zahl) für Sortierung Ansicht Qualitätskontrollen",
            "ZUSFELDDEFID - Campo agg. numero di serie (Tipo = Numero) per ordinamento in vista 'Qualità'",
            "AdditionalfieldDefinitionId of serialnumber for sortkey in the ticket article quality control view")]
        public string AdditionalfieldDefinitionIdOfSerialnumberForSortkeyIntoTicketArticleQualityControlView { get; set; }

        [RadixConfig]
        [RadixConfigDescription("Offline Synchronisation der Planungsliste",
            "Sincronizzazione offline dell'elenco di pianificazione",
            "Offline synchronization of the planning list")]
        public bool OfflineSynchronizationOfThePlanningList { get; set; }

        /// <summary>
        /// False by default; per its description it turns on reading tips into the activity list.
        /// </summary>
        [RadixConfig]
        [RadixConfigDescription("Hinweise in Liste der Aktivitäten lesen",
            "Leggere gli avvisi nella lista delle attività",
            "Read tips in the list of the activities")]
        public bool ReadTipsIntoActivityList { get; set; }

        /// <summary>
        /// From here to the end of the class, every bool is initialised to true, so these features
        /// stay on unless configuration sets them to false; this is the reverse of the bools above.
        /// </summary>
        [RadixConfig]
        [RadixConfigDescription("Nur Aktivitäten mit Status 'in Bearbeitung' im Ticketdetail anzeigen",
            "Mostrare solo le attività con stato 'In lavorazione' nel dettaglio ticket",
            "Show only tasks with 'In process' status in the ticket detail.")]
        public bool ShowOnlyActivitiesWithStateEditingIntoTicketDetail { get; set; } = true;

        [RadixConfig]
        [RadixConfigDescription("Nur Aktivitäten des aktuellen Mitarbeiters im Ticketdetail anzeigen",
            "Mostrare solo le attività dell'attuale dipendente nei dettagli del ticket.",
            "Show only the activities of the current employee in the ticket details.")]
        public bool ShowOnlyOwnActivitiesIntoTicketDetail { get; set; } = true;

        /// <summary>
        /// The German and Italian descriptions speak of adding or changing serial numbers in the
        /// ticket. AllowCreationOfNewSerialnumbers below separately covers creating new ones, and
        /// both are on by default.
        /// </summary>
        [RadixConfig]
        [RadixConfigDescription("Hinzufügen/Ändern von Seriennummern in Ticket erlauben",
            "Consentire l'aggiunta/modifica di numeri di serie nel ticket",
            "Allow adding and changing ticket article")]
        public bool AllowAddingAndChangingTicketArticle { get; set; } = true;

        /// <summary>
        /// This setting and DisplayStartAndEndOfTimesOnSummary both shape the summary shown when an
        /// activity is closed; both default to true.
        /// </summary>
        [RadixConfig]
        [RadixConfigDescription(
            "Nur die zu fakturierenden Aktivitätszeiten in der Zusammenfassung bei Abschluss Aktivität anzeigen",
            "Mostrare solo i tempi delle attività da fatturare nel riepilogo al completamento dell'attività.",
            "Show only the activity times to be billed in the summary")]
        public bool ShowOnlyTheActivityTimesToBilledOnSummary { get; set; } = true;

        /// <summary>
        /// On by default, so an availability check applies when booking spare parts unless
        /// configured off.
        /// </summary>
        [RadixConfig]
        [RadixConfigDescription("Verfügbarkeitsprüfung beim Buchen Ersatzteile",
            "Verifica di disponibilità nella registrazione ricambi",
            "Check availability of spare parts")]
        public bool AlwaysCheckAvailabilityOfSpareParts { get; set; } = true;

        [RadixConfig]
        [RadixConfigDescription(
            "Anzeige von Beginn und Ende der Zeiten in der Zusammenfassung bei Abschluss Aktivität",
            "Visualizzazione dell'inizio e della fine dei tempi nel riepilogo al completamento dell'attività'",
            "Display start and end times in summary")]
        public bool DisplayStartAndEndOfTimesOnSummary { get; set; } = true;

        /// <summary>
        /// Covers creating brand-new serial numbers only; changing them in a ticket falls under
        /// AllowAddingAndChangingTicketArticle above.
        /// </summary>
        [RadixConfig]
        [RadixConfigDescription("Erstellen von neuen Seriennummern erlauben",
            "Consentire la creazione di nuovi numeri di serie",
            "Allow creation of new serial numbers")]
        public bool AllowCreationOfNewSerialnumbers { get; set; } = true;

        /// <summary>
        /// Defaults to true. Per its description, a contact is required only when the activity is
        /// closed with a signature.
        /// </summary>
        [RadixConfig]
        [RadixConfigDescription("Pflichteingabe von Kontakt bei Abschluss der Aktivität mit Unterschrift",
            "Inserimento obbligatorio del contatto al completamento dell'attività con firma",
            "Mandatory input contact on closing the activity with signature")]
        public bool MandatoryInputContactOnClosingTheActivityWithSignature { get; set; } = true;
    }
}
