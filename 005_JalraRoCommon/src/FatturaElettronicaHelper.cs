/*
 * Copies reference data from the DatiGenerali block of an XML invoice into its invoice lines as
 * readable text notes. CorrectTemporaryXMLFile finds the body, the general data and the
 * DettaglioLinee lines, then hands each kind of related-document block to AddOpzPreLinea. DDT
 * blocks are handled inline because they carry NumeroDDT and DataDDT instead of IdDocumento and
 * Data. Both paths format dates through ConvertDateTime and append a new child element to the
 * chosen line. The changed tree is then serialized back to a string.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace JalraRo.Common
{
    public static class FatturaElettronicaHelper
    {  
        public static string CorrectTemporaryXMLFile(string xml)
        {
            XDocument XMLfattura = XDocument.Parse(xml);

            var bodyElement = XMLfattura?.Root?.Element("FatturaElettronicaBody");
            var datiGenerali = bodyElement?.Element("DatiGenerali");
            var dettaglioLinee = bodyElement?.Element("DatiBeniServizi")?.Elements("DettaglioLinee");
            
            // Without general data or at least one line there is nothing to attach to, so the
            // input string comes back unchanged instead of re-serialized.
            if(datiGenerali == null || dettaglioLinee == null || !dettaglioLinee.Any())
                return xml;

            var datiOrdineAcquisto = datiGenerali.Elements("DatiOrdineAcquisto");
            AddOpzPreLinea(dettaglioLinee, datiOrdineAcquisto, "OpzPreLineaDatiOrdineAcquisto", "Dati ordine acquisto");

            var datiContratto = datiGenerali.Elements("DatiContratto");
            AddOpzPreLinea(dettaglioLinee, datiContratto, "OpzPreLineaDatiContratto", "Dati contratto");

            var datiConvenzione = datiGenerali.Elements("DatiConvenzione");
            AddOpzPreLinea(dettaglioLinee, datiConvenzione, "OpzPreLineaDatiConvenzione", "Dati convenzione");

            var datiRicezione = datiGenerali.Elements("DatiRicezione");
            AddOpzPreLinea(dettaglioLinee, datiRicezione, "OpzPreLineaDatiRicezione", "Dati ricezione");

            var datiFattureCollegate = datiGenerali.Elements("DatiFattureCollegate");
            AddOpzPreLinea(dettaglioLinee, datiFattureCollegate, "OpzPreLineaDatiFattureCollegate", "Dati fatture collegate");

            var datiDDT = datiGenerali.Elements("DatiDDT");

            if (datiDDT != null && datiDDT.Any())
            {
                foreach (var datoDDT in datiDDT)
                {
                    var riferimentoNumeroLinea = datoDDT.Element("RiferimentoNumeroLinea")?.Value;

                    if (string.IsNullOrWhiteSpace(riferimentoNumeroLinea))
                        continue;

                    // Lines are matched by exact string comparison of NumeroLinea with the
                    // reference, with no trimming, so every line needs a NumeroLinea element. A
                    // reference of " 2" does not match line "2", and unmatched references fall
                    // back to the first line.
                    var correctDettaglioLinea = dettaglioLinee.Where(q => q.Element("NumeroLinea").Value == riferimentoNumeroLinea).FirstOrDefault();

                    if (correctDettaglioLinea == null)
                        correctDettaglioLinea = dettaglioLinee.First();

                    var nDDT = datoDDT.Element("NumeroDDT")?.Value?.Trim();
                    var dDDT = datoDDT.Element("DataDDT")?.Value?.Trim();
                    // ConvertDateTime runs even when DataDDT is absent, so each DDT block with a
                    // line reference needs a DataDDT in one of the two accepted formats; otherwise
                    // the exception leaves this method.
                    dDDT = ConvertDateTime(dDDT);
                    
                    var text = "Dati DDT: " + nDDT + " - " + dDDT;

                    correctDettaglioLinea.Add(new XElement("OpzPreLineaDatiDDT", text));
                }
            }

            return XMLfattura.ToString();
        }

        /// <summary>
        /// Adds one elementName child per related block that has a RiferimentoNumeroLinea; only the
        /// first reference in a block is read, and blocks without one are skipped. With only Data
        /// and CodiceCIG set, the text reads "Dati contratto: 12 - dd.MM.yyyy, CIG: X".
        /// </summary>
        private static void AddOpzPreLinea(IEnumerable<XElement> dettaglioLinee, IEnumerable<XElement> datiCorrelati, string elementName, string description)
        {
            if (datiCorrelati != null && datiCorrelati.Any())
            {
                foreach (var elem in datiCorrelati)
                {
                    var riferimentoNumeroLinea = elem.Element("RiferimentoNumeroLinea")?.Value;

                    if (string.IsNullOrWhiteSpace(riferimentoNumeroLinea))
                        continue;

                    var idDoc = elem.Element("IdDocumento")?.Value?.Trim();
                    var vData = elem.Element("Data")?.Value?.Trim();
                    var codeCommessaConv = elem.Element("CodiceCommessaConvenzione")?.Value?.Trim();
                    var cup = elem.Element("CodiceCUP")?.Value?.Trim();
                    var cig = elem.Element("CodiceCIG")?.Value?.Trim();
                    var correctDettaglioLinea = dettaglioLinee.Where(q => q.Element("NumeroLinea").Value == riferimentoNumeroLinea).FirstOrDefault();

                    if (correctDettaglioLinea == null)
                        correctDettaglioLinea = dettaglioLinee.First();

                    var text = description + ": " + idDoc;
                    
                    // Unlike the DDT path, the date is converted only when present, so a missing
                    // Data just drops the " - date" part.
                    if (!string.IsNullOrWhiteSpace(vData))
                    {
                        vData = ConvertDateTime(vData);
                        text += " - " + vData;
                    }
                    
                    if (!string.IsNullOrWhiteSpace(cup))
                        text += ", CUP: " + cup;
                    
                    if (!string.IsNullOrWhiteSpace(cig))
                        text += ", CIG: " + cig;
                    
                    if (!string.IsNullOrWhiteSpace(codeCommessaConv))
                        text += ", Codice commessa o convenzione: " + codeCommessaConv;
                    
                    correctDettaglioLinea.Add(new XElement(elementName, text));
                }
            }
        }

        /// <summary>
        /// Tries plain yyyy-MM-dd first, then on FormatException the form with an offset suffix
        /// such as "+01:00". Either result is written as dd.MM.yyyy, and if both parses fail the
        /// second FormatException reaches the caller.
        /// </summary>
        private static string ConvertDateTime(string data)
        {
            try
            {
                data = DateTime.ParseExact(data, "yyyy-MM-dd",
                               System.Globalization.CultureInfo.InvariantCulture)
                                   .ToString("dd.MM.yyyy");
            }
            catch (FormatException)
            {
                data = DateTimeOffset.ParseExact(data, "yyyy-MM-ddzzz",
                               CultureInfo.InvariantCulture)
                               .ToString("dd.MM.yyyy");
            }
            return data;
        }
    }
}
