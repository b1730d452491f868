/*
 * Enumerates six app locations; FormHelpers passes Register when it builds a tracked landing-page
 * URL.
 */
namespace PelsaTec.Extensions;

public enum AppLocationContext
{
    Home,
    Register,
    Login,
    Lander,
    Settings,
    Other
}
