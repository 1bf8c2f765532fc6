/*
 * Verifies every signer of a CMS signed-data blob against certificates embedded in the blob, then
 * returns the signed content as text. Decrypt wraps this step and turns any failure, whether a
 * parse error, a missing signature or a failed verification, into a logged error and an empty
 * string.
 */
using Org.BouncyCastle.X509;
using System.IO;

using Serilog;
using System;
using Org.BouncyCastle.Cms;
using Org.BouncyCastle.X509.Store;
using System.Collections;

namespace CYNOVIK.System.BL.Common.Helpers
{
  public static class CryptographyHelper
  {
    private static string DecryptCmsSignedData(CmsSignedData signedData)
    {
      var certStore = signedData.GetCertificates();
      var signers = signedData.GetSignerInfos().GetSigners();

      // An unsigned blob is rejected here, because the loop below would otherwise accept it
      // without checking anything.
      if (signers.Count == 0)
        throw new CmsException("Keine Signatur vorhanden");

      foreach (SignerInformation signer in signers)
      {
        bool verified = false;
        // Only certificates matching this signer's ID are tried. One successful verification is
        // enough for that signer.
        foreach (object obj in certStore.EnumerateMatches(signer.SignerID))
        {
          if (obj is X509Certificate certificate && signer.Verify(certificate.GetPublicKey()))
          {
            verified = true;
            break;
          }
        }

        if (!verified)
          throw new CmsException("Signatur konnte nicht verifiziert werden");
      }

      using (MemoryStream msReadData = new MemoryStream())
      {
        signedData.SignedContent.Write(msReadData);
        // Rewinds the stream after writing so the reader starts at the first byte of the content.
        msReadData.Seek(0, SeekOrigin.Begin);

        using (StreamReader sr = new StreamReader(msReadData))
        {
          return sr.ReadToEnd();
        }
      }

    }

    public static string Decrypt(byte[] file)
    {
      try
      {
        return DecryptCmsSignedData(new CmsSignedData(file));
      }
      catch (Exception e)
      {
        Log.Error(e, "Fehler beim Dekodieren einer Encrypteten Datei");
      }

      // Callers cannot tell a failure from genuinely empty content, except through the log.
      return "";
    }
  }
}
