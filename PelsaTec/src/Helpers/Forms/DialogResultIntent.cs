/*
 * Lists dialog result intents; FormHelpers.Intent holds the current one and starts at None.
 */
namespace PelsaTec.Helpers.Forms;

public enum DialogResultIntent
{
    None,
    Ok,
    Cancel,
    SwitchToTPSL,
    SwitchToReduce
}
