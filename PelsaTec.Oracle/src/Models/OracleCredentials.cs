/*
 * Carries a token and account identifier as settable strings.
 */
namespace PelsaTec.Oracle.Models
{
    public class OracleCredentials
    {
        public string Token { get; set; }
        public string AccountId { get; set; }
    }
}
