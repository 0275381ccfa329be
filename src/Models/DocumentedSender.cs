/*
 * Extends Contact with a DocumentedId for the sender role.
 */
namespace DrariLix.Models
{
    public class DocumentedSender : Contact
    {
        public long DocumentedId { get; set; }

        public DocumentedSender()
        {
        }
    }
}
