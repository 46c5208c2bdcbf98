// Stand-in for the message classes of Aspose.Email, a paid library: a MimeKit message with the
// members the program calls.
using MimeKit;

namespace Aspose.Email
{
    public class SaveOptions
    {
        public static SaveOptions DefaultEml { get; } = new SaveOptions();
    }
}

namespace Aspose.Email.Mapi
{
    public class MapiMessage
    {
        private readonly MimeMessage message;

        internal MapiMessage(MimeMessage message)
        {
            this.message = message;
        }

        public string Subject
        {
            get { return message.Subject; }
        }

        /// <summary>
        /// The X-Message-Class header, "IPM.Note" when the message has none.
        /// </summary>
        public string MessageClass
        {
            get { return message.Headers["X-Message-Class"] ?? "IPM.Note"; }
        }

        public void Save(string fileName, SaveOptions options)
        {
            message.WriteTo(fileName);
        }
    }
}
