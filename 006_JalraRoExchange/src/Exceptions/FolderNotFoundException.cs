/*
 * An exception for a folder missing from a mailbox. Both values are kept as settable properties,
 * and Message is rebuilt from them on every read, so changing a property after construction
 * changes the text.
 */
using System;

namespace JalraRo.Exchange.Exceptions
{
    public class FolderNotFoundException : Exception
    {
        public string FolderName { get; set; }
        public string EmailAddress { get; set; }

        public FolderNotFoundException(string emailAddress, string folderName)
        {
            this.FolderName = folderName;
            this.EmailAddress = emailAddress;
        }

        public override string Message
        {
            get
            {
                return string.Format("Folder \"{0}\" not found for mailbox \"{1}\"", this.FolderName, this.EmailAddress);
            }
        }
    }
}
