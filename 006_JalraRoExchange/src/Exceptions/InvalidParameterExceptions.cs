/*
 * An exception carrying a mailbox address, a map of parameter names to values and optional extra
 * text. Message combines them each time it is read. For example, AdditionalData "x" with the pairs
 * id=1 and n=2 gives: Invalid Parameters for mailbox "…"(x): id = 1, n = 2.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace JalraRo.Exchange.Exceptions
{
    public class InvalidParameterExceptions : Exception
    {
        public string EmailAddress { get; set; }
        public Dictionary<string, string> Parameters { get; set; }
        public string AdditionalData { get; set; }

        public InvalidParameterExceptions(string emailAddress, Dictionary<string, string> parameters, string additionalData = "")
        {
            this.EmailAddress = emailAddress;
            this.Parameters = parameters;
            this.AdditionalData = additionalData;
        }

        public override string Message
        {
            get
            {
                var message = string.Format("Invalid Parameters for mailbox \"{0}\"", this.EmailAddress);
                // An empty or null AdditionalData adds nothing. Otherwise it is appended in
                // parentheses directly after the closing quote, with no space.
                if (!string.IsNullOrEmpty(this.AdditionalData))
                    message += "(" + this.AdditionalData + ")";

                // A null or empty map leaves out the colon and the list entirely.
                if (this.Parameters != null
                    && this.Parameters.Count > 0)
                {
                    message += ": "; 
                    // The pairs appear in the dictionary's enumeration order, joined by ", ".
                    message += string.Join(", ", this.Parameters.Select(kvp => kvp.Key + " = " + kvp.Value));
                }

                return message;
            }
        }
    }
}
