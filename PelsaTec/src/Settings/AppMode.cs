/*
 * Enumerates the two application modes, GUEST and USER.
 */
namespace PelsaTec.Settings;

public enum AppMode
{
    GUEST,
    USER
}
