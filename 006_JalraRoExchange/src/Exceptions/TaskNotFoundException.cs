/*
 * An exception storing a mailbox address, an EWS id and extra text. Message is built only from the
 * address and, when non-empty, the extra text in parentheses; EwsId is kept only as a property.
 */
using System;

namespace JalraRo.Exchange.Exceptions
{
	public class TaskNotFoundException : Exception
	{
		public string EmailAddress { get; set; }
		public string EwsId { get; set; }
		public string AdditionalData { get; set; }

		public TaskNotFoundException(string emailAddress, string ewsId, string additionalData)
		{
			this.EmailAddress = emailAddress;
			this.EwsId = ewsId;
			this.AdditionalData = additionalData;
		}

		public override string Message
		{
			get
			{
				var message = "Invalid Parameters for mailbox \"" + this.EmailAddress + "\"";
				if (!string.IsNullOrEmpty(this.AdditionalData))
					message += "(" + this.AdditionalData + ")";
				return message;
			}
		}
	}
}
