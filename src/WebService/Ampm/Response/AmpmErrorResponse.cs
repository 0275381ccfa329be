/*
 * Error payload holder: an integer msgNo code and msg text.
 */
namespace DrariLix.WebService.Ampm.Response
{
    public class AmpmErrorResponse
    {
        public int msgNo { get; set; }
        public string msg { get; set; }
    }
}
