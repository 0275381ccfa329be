/*
 * Extends Contact with a DocumentedId for the recipient role.
 */
namespace DrariLix.Models
{
    public class DocumentedRecipient : Contact
    {
        public long DocumentedId { get; set; }

        public DocumentedRecipient()
        {
        }
    }
}
