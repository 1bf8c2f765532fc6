<?xml version="1.0" encoding="UTF-8"?>
<!-- An Italian electronic invoice (FatturaElettronica, FatturaPA 1.2: the root in its namespace, the
     elements below it without one) as an HTML page: for each invoice body its header, the supplier
     and the customer, the lines and the totals. InfoboxHelper turns the page into a PDF. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="UTF-8" indent="no"/>

  <xsl:template match="/">
    <html>
      <head>
        <meta http-equiv="Content-Type" content="text/html; charset=UTF-8"/>
        <title>Fattura elettronica</title>
        <style>
          body { font-family: Arial, sans-serif; font-size: 10pt; }
          table { border-collapse: collapse; width: 100%; margin-bottom: 10px; }
          th, td { border: 1px solid #999999; padding: 2px 4px; vertical-align: top; text-align: left; }
          td.number { text-align: right; }
        </style>
      </head>
      <body>
        <xsl:for-each select="*/FatturaElettronicaBody">
          <xsl:apply-templates select="."/>
        </xsl:for-each>
      </body>
    </html>
  </xsl:template>

  <xsl:template match="FatturaElettronicaBody">
    <xsl:variable name="header" select="../FatturaElettronicaHeader"/>
    <xsl:variable name="document" select="DatiGenerali/DatiGeneraliDocumento"/>

    <h2>
      <xsl:text>Fattura elettronica </xsl:text>
      <xsl:value-of select="$document/TipoDocumento"/>
      <xsl:text> n. </xsl:text>
      <xsl:value-of select="$document/Numero"/>
      <xsl:text> del </xsl:text>
      <xsl:value-of select="$document/Data"/>
    </h2>
    <p>
      <xsl:text>Divisa: </xsl:text>
      <xsl:value-of select="$document/Divisa"/>
      <xsl:for-each select="$header/DatiTrasmissione">
        <br/>
        <xsl:text>Trasmittente: </xsl:text>
        <xsl:value-of select="IdTrasmittente/IdPaese"/>
        <xsl:value-of select="IdTrasmittente/IdCodice"/>
        <xsl:text>, progressivo invio: </xsl:text>
        <xsl:value-of select="ProgressivoInvio"/>
        <xsl:text>, codice destinatario: </xsl:text>
        <xsl:value-of select="CodiceDestinatario"/>
        <xsl:if test="PECDestinatario">
          <xsl:text>, PEC destinatario: </xsl:text>
          <xsl:value-of select="PECDestinatario"/>
        </xsl:if>
      </xsl:for-each>
      <xsl:for-each select="$document/Causale">
        <br/>
        <xsl:text>Causale: </xsl:text>
        <xsl:value-of select="."/>
      </xsl:for-each>
    </p>

    <table>
      <tr>
        <th>Cedente / prestatore</th>
        <th>Cessionario / committente</th>
      </tr>
      <tr>
        <td><xsl:apply-templates select="$header/CedentePrestatore"/></td>
        <td><xsl:apply-templates select="$header/CessionarioCommittente"/></td>
      </tr>
    </table>

    <table>
      <tr>
        <th>N.</th>
        <th>Codice</th>
        <th>Descrizione</th>
        <th>Quantità</th>
        <th>U.M.</th>
        <th>Prezzo unitario</th>
        <th>Prezzo totale</th>
        <th>IVA %</th>
      </tr>
      <xsl:for-each select="DatiBeniServizi/DettaglioLinee">
        <tr>
          <td><xsl:value-of select="NumeroLinea"/></td>
          <td>
            <xsl:for-each select="CodiceArticolo">
              <xsl:value-of select="CodiceValore"/>
              <xsl:if test="position() != last()"><br/></xsl:if>
            </xsl:for-each>
          </td>
          <td>
            <xsl:value-of select="Descrizione"/>
            <!-- the references that FatturaElettronicaHelper adds to the line (OpzPreLinea…) -->
            <xsl:for-each select="*[starts-with(local-name(), 'OpzPreLinea')]">
              <br/>
              <xsl:value-of select="."/>
            </xsl:for-each>
          </td>
          <td class="number"><xsl:value-of select="Quantita"/></td>
          <td><xsl:value-of select="UnitaMisura"/></td>
          <td class="number"><xsl:value-of select="PrezzoUnitario"/></td>
          <td class="number"><xsl:value-of select="PrezzoTotale"/></td>
          <td class="number">
            <xsl:value-of select="AliquotaIVA"/>
            <xsl:if test="Natura">
              <xsl:text> </xsl:text>
              <xsl:value-of select="Natura"/>
            </xsl:if>
          </td>
        </tr>
      </xsl:for-each>
    </table>

    <table>
      <tr>
        <th>IVA %</th>
        <th>Natura</th>
        <th>Imponibile</th>
        <th>Imposta</th>
        <th>Esigibilità</th>
        <th>Riferimento normativo</th>
      </tr>
      <xsl:for-each select="DatiBeniServizi/DatiRiepilogo">
        <tr>
          <td class="number"><xsl:value-of select="AliquotaIVA"/></td>
          <td><xsl:value-of select="Natura"/></td>
          <td class="number"><xsl:value-of select="ImponibileImporto"/></td>
          <td class="number"><xsl:value-of select="Imposta"/></td>
          <td><xsl:value-of select="EsigibilitaIVA"/></td>
          <td><xsl:value-of select="RiferimentoNormativo"/></td>
        </tr>
      </xsl:for-each>
    </table>

    <p>
      <xsl:text>Totale imponibile: </xsl:text>
      <xsl:value-of select="format-number(sum(DatiBeniServizi/DatiRiepilogo/ImponibileImporto), '0.00')"/>
      <br/>
      <xsl:text>Totale imposta: </xsl:text>
      <xsl:value-of select="format-number(sum(DatiBeniServizi/DatiRiepilogo/Imposta), '0.00')"/>
      <xsl:if test="$document/ImportoTotaleDocumento">
        <br/>
        <b>
          <xsl:text>Totale documento: </xsl:text>
          <xsl:value-of select="$document/ImportoTotaleDocumento"/>
          <xsl:text> </xsl:text>
          <xsl:value-of select="$document/Divisa"/>
        </b>
      </xsl:if>
    </p>
  </xsl:template>

  <!-- A party: name, VAT number, tax code and seat. -->
  <xsl:template match="CedentePrestatore | CessionarioCommittente">
    <xsl:variable name="data" select="DatiAnagrafici"/>
    <b>
      <xsl:value-of select="$data/Anagrafica/Denominazione"/>
      <xsl:value-of select="$data/Anagrafica/Titolo"/>
      <xsl:if test="$data/Anagrafica/Titolo and $data/Anagrafica/Nome">
        <xsl:text> </xsl:text>
      </xsl:if>
      <xsl:value-of select="$data/Anagrafica/Nome"/>
      <xsl:if test="$data/Anagrafica/Nome and $data/Anagrafica/Cognome">
        <xsl:text> </xsl:text>
      </xsl:if>
      <xsl:value-of select="$data/Anagrafica/Cognome"/>
    </b>
    <xsl:if test="$data/IdFiscaleIVA">
      <br/>
      <xsl:text>Partita IVA: </xsl:text>
      <xsl:value-of select="$data/IdFiscaleIVA/IdPaese"/>
      <xsl:value-of select="$data/IdFiscaleIVA/IdCodice"/>
    </xsl:if>
    <xsl:if test="$data/CodiceFiscale">
      <br/>
      <xsl:text>Codice fiscale: </xsl:text>
      <xsl:value-of select="$data/CodiceFiscale"/>
    </xsl:if>
    <xsl:if test="$data/RegimeFiscale">
      <br/>
      <xsl:text>Regime fiscale: </xsl:text>
      <xsl:value-of select="$data/RegimeFiscale"/>
    </xsl:if>
    <xsl:for-each select="Sede">
      <br/>
      <xsl:value-of select="Indirizzo"/>
      <xsl:if test="NumeroCivico">
        <xsl:text> </xsl:text>
        <xsl:value-of select="NumeroCivico"/>
      </xsl:if>
      <br/>
      <xsl:value-of select="CAP"/>
      <xsl:text> </xsl:text>
      <xsl:value-of select="Comune"/>
      <xsl:if test="Provincia">
        <xsl:text> (</xsl:text>
        <xsl:value-of select="Provincia"/>
        <xsl:text>)</xsl:text>
      </xsl:if>
      <xsl:text> </xsl:text>
      <xsl:value-of select="Nazione"/>
    </xsl:for-each>
  </xsl:template>
</xsl:stylesheet>
