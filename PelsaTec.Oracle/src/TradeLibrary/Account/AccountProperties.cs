/*
 * Data holder exposing account id, numeric account ID and tags as public fields.
 */
namespace PelsaTec.Oracle.TradeLibrary.Account
{
    public class AccountProperties
    {
        public string id;
        public int mt4AccountID;
        public string[] tags;
    }
}
