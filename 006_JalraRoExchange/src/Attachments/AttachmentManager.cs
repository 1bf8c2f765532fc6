/*
 * Brings an EWS item's attachments into line with a list of local file attachments, matched by
 * name without regard to case. Names missing from the item are added from disk. A name already on
 * the item is replaced only when the local timestamp is later. Each timestamp is read from
 * ContentId if that parses as a sortable date; otherwise the file write time or the EWS
 * LastModifiedTime is used. The timestamp that is used is written back into ContentId, so later
 * runs compare against it. Nothing here saves the item to the server.
 */
using NLog;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace JalraRo.Exchange.Attachments
{
	public class AttachmentManager
	{
		private static readonly ILogger logger = LogManager.GetCurrentClassLogger();

		/// <summary>
		/// Ersetzt die alten Dokumente im EWS-Item durch die übergebenen.
		/// </summary>
		/// <param name="attachments"></param>
		/// <param name="ewsItem"></param>
		public void AddToEwsItem(IEnumerable<Attachment> attachments, Microsoft.Exchange.WebServices.Data.Item ewsItem)
		{
			// Vorhandene Attachments durchsuchen (wurden die Dokumente geändert)
			if (attachments != null)
			{
				foreach (Attachment attachment in attachments)
				{
					// The first attachment whose name matches without regard to case wins, so
					// "Doc.pdf" and "doc.pdf" count as the same document.
					Microsoft.Exchange.WebServices.Data.Attachment ewsAttachment = ewsItem.Attachments?.FirstOrDefault(q => string.Compare(q.Name, attachment.Name, true) == 0);

					if (ewsAttachment == null)
					{
						// Attachment noch nicht vorhanden, hinzufügen
						logger.Info("Dokument " + attachment.Name + " wird in Exchange hinzugefügt.");
						Microsoft.Exchange.WebServices.Data.Attachment newAttachment = ewsItem.Attachments.AddFileAttachment(attachment.Name, attachment.Filename);
						// Storing the timestamp in "s" format lets GetLastModifiedTime parse it on
						// a later run instead of falling back to Exchange's LastModifiedTime.
						newAttachment.ContentId = this.GetLastModifiedTime(attachment.ContentId, File.GetLastWriteTime(attachment.Filename), attachment.Name).ToString("s");
					}
					else
					{
						var fileTimeInTts = this.GetLastModifiedTime(attachment.ContentId, File.GetLastWriteTime(attachment.Filename), attachment.Name);
						var fileTimeInExchange = this.GetLastModifiedTime(ewsAttachment.ContentId, ewsAttachment.LastModifiedTime, ewsAttachment.Name);
						logger.Debug($"Dokument {attachment.Name} wurde zuletzt um {fileTimeInTts} geändert. In Exchange um {fileTimeInExchange}.");
						// The comparison is strict and both sides are cut to whole seconds. A
						// local time of 10:00:00.900 against a stored "…T10:00:00" therefore
						// counts as equal, and the Exchange copy is kept.
						if (fileTimeInTts > fileTimeInExchange)
						{
							// Attachment aktueller als vorhandene, löschen und hinzufügen
							logger.Info("Dokument " + attachment.Name + " ist aktueller als in Exchange");
							ewsItem.Attachments.Remove(ewsAttachment);
							Microsoft.Exchange.WebServices.Data.Attachment newAttachment = ewsItem.Attachments.AddFileAttachment(attachment.Name, attachment.Filename);
							newAttachment.ContentId = fileTimeInTts.ToString("s");
						}
					}
				}
			}

			if (ewsItem.Attachments != null)
			{
				// nicht mehr vorhandene Attachments löschen
				List<Microsoft.Exchange.WebServices.Data.Attachment> attachmentsToRemove = new List<Microsoft.Exchange.WebServices.Data.Attachment>();
				// Removals are collected first and applied after the loop, because removing from a
				// collection while enumerating it breaks the enumeration.
				foreach (Microsoft.Exchange.WebServices.Data.Attachment ewsAttachment in ewsItem.Attachments)
				{
					// When the attachments list is null, no attachment is removed, so a null list
					// leaves the item's attachments untouched.
					if (attachments != null
						&& !attachments.Any(attachment => string.Compare(attachment.Name, ewsAttachment.Name, true) == 0))
					{
						// alter Anhang nicht mehr vorhanden
						logger.Info("Dokument " + ewsAttachment.Name + " ist nicht mehr vorhanden und wird gelöscht.");
						attachmentsToRemove.Add(ewsAttachment);
					}
				}

				attachmentsToRemove.ForEach(q => ewsItem.Attachments.Remove(q));
			}
		}

		/// <summary>
		/// A space is swapped for "T" so that a value such as "yyyy-MM-dd HH:mm:ss" also matches
		/// the sortable "s" pattern. A null or unparseable ContentId makes TryParseExact return
		/// false, and the fallback time is used.
		/// </summary>
		internal DateTime GetLastModifiedTime(string contentID, DateTime fallbackTime, string name)
		{
			DateTime lastModTimeFile;
			if (!DateTime.TryParseExact(contentID?.Replace(" ", "T"), "s", CultureInfo.InvariantCulture , DateTimeStyles.None, out lastModTimeFile))
			{
				logger.Debug("ContentId von " + name + " ist nicht gefüllt, verwende Zeitstempel von Anhang");
				lastModTimeFile = fallbackTime;
			}
			// Drops the millisecond part, e.g. 10:00:00.250 becomes 10:00:00. Ticks finer than a
			// millisecond are dropped too.
			return lastModTimeFile.AddTicks(-(lastModTimeFile.Ticks % TimeSpan.TicksPerSecond));
		}
	}
}
