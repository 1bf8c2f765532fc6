-- Stock sums of the stand-in Oracle server (see README, Stand-ins): on the server the ERP keeps
-- ARTIKELLAGERSUMMEN in step with LAGERBEWEGUNGEN; these triggers stand for that. Every movement
-- written, changed or removed moves one row of the whole booking year (period 0) of its company,
-- article, version, depot (and storing place where the depot keeps sums per place) and the booking
-- year of its date (JAHRE, else the calendar year), in or out by its quantity and sign
-- (LagerBewVorzeichen): out by a negative sign and, in the ERP's codes (direction 1 in, 2 out; sign 1
-- as the direction, 2 reversed, as StocktemplateHelper reads them), by direction 2 with sign 1 or
-- direction 1 with sign 2; in otherwise; the row is made when there is none (its id from the id
-- counter; the stand-in puts 0 in its other NOT NULL columns, at /* NOT NULL */ and /* 0 */). A
-- spare part of an activity removed takes its movement along. The two views hold no rows: a
-- movement inserted into STANDIN_LAGERBUCHUNGEN is booked on the sums through
-- STANDIN_LAGERSUMMENBUCHUNGEN. The stand-in runs this file once the tables stand.

CREATE VIEW IF NOT EXISTS STANDIN_LAGERBUCHUNGEN AS SELECT NULL AS FirmaID, NULL AS ArtID, NULL AS ArtMatrixID, NULL AS DepotID,
    NULL AS StplID, NULL AS Stellplatz, NULL AS Datum, NULL AS Richtung, NULL AS Vorzeichen, NULL AS Menge WHERE 0;
CREATE VIEW IF NOT EXISTS STANDIN_LAGERSUMMENBUCHUNGEN AS SELECT NULL AS FirmaID, NULL AS ArtID, NULL AS ArtMatrixID, NULL AS DepotID,
    NULL AS BJahr, NULL AS StplID, NULL AS Stellplatz, NULL AS Eingang, NULL AS Ausgang WHERE 0;

CREATE TRIGGER IF NOT EXISTS STANDIN_LAGERBUCHUNGEN INSTEAD OF INSERT ON STANDIN_LAGERBUCHUNGEN BEGIN
    INSERT INTO STANDIN_LAGERSUMMENBUCHUNGEN SELECT NEW.FirmaID, NEW.ArtID, NEW.ArtMatrixID, NEW.DepotID,
        COALESCE((SELECT JahrKode FROM JAHRE WHERE FirmaID = NEW.FirmaID AND date(JahrDatumBeginn) <= date(NEW.Datum) AND date(JahrDatumEnde) >= date(NEW.Datum)
            AND JahrTyp = 1 + IFNULL((SELECT FirmaVerschobenesJahr <> 0 FROM FIRMEN WHERE FirmaID = NEW.FirmaID), 0)), strftime('%Y', NEW.Datum)),
        IIF(JePlatz, NEW.StplID, NULL), IIF(JePlatz, NEW.Stellplatz, NULL),
        IIF(Ein, NEW.Menge, 0), IIF(Ein, 0, NEW.Menge)
    FROM (SELECT IFNULL((SELECT DepotSummeJeStellplatz FROM DEPOTS WHERE DepotID = NEW.DepotID), 0) <> 0 AS JePlatz,
        NEW.Vorzeichen >= 0 AND (NEW.Richtung = 2) = (NEW.Vorzeichen = 2) AS Ein);
END;

CREATE TRIGGER IF NOT EXISTS STANDIN_LAGERSUMMENBUCHUNGEN INSTEAD OF INSERT ON STANDIN_LAGERSUMMENBUCHUNGEN BEGIN
    UPDATE ARTIKELLAGERSUMMEN SET ArtLagerEingangMenge = ArtLagerEingangMenge + NEW.Eingang, ArtLagerAusgangMenge = ArtLagerAusgangMenge + NEW.Ausgang
    WHERE ArtLagerID = (SELECT ArtLagerID FROM ARTIKELLAGERSUMMEN WHERE FirmaID = NEW.FirmaID AND ArtID = NEW.ArtID
        AND IFNULL(ArtMatrixID, '') = IFNULL(NEW.ArtMatrixID, '') AND DepotID = NEW.DepotID AND IFNULL(TRIM(ArtLagerBJahr), '') = IFNULL(TRIM(NEW.BJahr), '')
        AND IFNULL(StplID, '') = IFNULL(NEW.StplID, '') AND IFNULL(ArtLagerStellplatz, '') = IFNULL(NEW.Stellplatz, '')
        AND ArtLagerJahr = 0 AND ArtLagerMonat = 0 AND ArtLagerKW = 0 LIMIT 1);
    INSERT INTO STANDIN_IDCOUNTER (NAME, LASTVALUE) SELECT 'ARTIKELLAGERSUMMEN', 1 WHERE changes() = 0
        ON CONFLICT (NAME) DO UPDATE SET LASTVALUE = LASTVALUE + 1;
    INSERT INTO ARTIKELLAGERSUMMEN (ArtLagerID, FirmaID, ArtID, ArtMatrixID, DepotID, ArtLagerBJahr, StplID, ArtLagerStellplatz,
        ArtLagerEingangMenge, ArtLagerAusgangMenge, CreateDate /* NOT NULL */)
    SELECT NEW.FirmaID || printf('%011d', LASTVALUE), NEW.FirmaID, NEW.ArtID, NEW.ArtMatrixID, NEW.DepotID, NEW.BJahr, NEW.StplID, NEW.Stellplatz,
        NEW.Eingang, NEW.Ausgang, datetime('now', 'localtime') /* 0 */
    FROM STANDIN_IDCOUNTER WHERE NAME = 'ARTIKELLAGERSUMMEN' AND changes() > 0;
END;

CREATE TRIGGER IF NOT EXISTS LAGERBEWEGUNGEN_SUMMEN_INSERT AFTER INSERT ON LAGERBEWEGUNGEN BEGIN
    INSERT INTO STANDIN_LAGERBUCHUNGEN VALUES (NEW.FirmaID, NEW.ArtID, NEW.ArtMatrixID, NEW.DepotID, NEW.StplID, NEW.LagerBewStellplatz,
        NEW.LagerBewDatum, NEW.LagerBewRichtung, NEW.LagerBewVorzeichen, NEW.LagerBewMenge);
END;
CREATE TRIGGER IF NOT EXISTS LAGERBEWEGUNGEN_SUMMEN_DELETE AFTER DELETE ON LAGERBEWEGUNGEN BEGIN
    INSERT INTO STANDIN_LAGERBUCHUNGEN VALUES (OLD.FirmaID, OLD.ArtID, OLD.ArtMatrixID, OLD.DepotID, OLD.StplID, OLD.LagerBewStellplatz,
        OLD.LagerBewDatum, OLD.LagerBewRichtung, OLD.LagerBewVorzeichen, -OLD.LagerBewMenge);
END;
CREATE TRIGGER IF NOT EXISTS LAGERBEWEGUNGEN_SUMMEN_UPDATE AFTER UPDATE ON LAGERBEWEGUNGEN BEGIN
    INSERT INTO STANDIN_LAGERBUCHUNGEN VALUES (OLD.FirmaID, OLD.ArtID, OLD.ArtMatrixID, OLD.DepotID, OLD.StplID, OLD.LagerBewStellplatz,
        OLD.LagerBewDatum, OLD.LagerBewRichtung, OLD.LagerBewVorzeichen, -OLD.LagerBewMenge);
    INSERT INTO STANDIN_LAGERBUCHUNGEN VALUES (NEW.FirmaID, NEW.ArtID, NEW.ArtMatrixID, NEW.DepotID, NEW.StplID, NEW.LagerBewStellplatz,
        NEW.LagerBewDatum, NEW.LagerBewRichtung, NEW.LagerBewVorzeichen, NEW.LagerBewMenge);
END;

CREATE TRIGGER IF NOT EXISTS AKTERSATZTEILE_LAGERBEWEGUNG_DELETE AFTER DELETE ON AKTERSATZTEILE BEGIN
    DELETE FROM LAGERBEWEGUNGEN WHERE LagerBewID = OLD.LagerBewID;
END;
