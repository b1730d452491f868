/*
 * Holds English default labels for the registration window: entering a key and an order email,
 * activating, recovering a license and learning more. Each is a settable property for translation.
 */
namespace PelsaTec.Languages
{
	public class WindowRegistration
	{
		public string LearnMore { get; set; } = "Learn more";
		public string EnterRegistrationDetails { get; set; } = "Enter your registration key below and click Activate";
		public string EnterRegistrationEmail { get; set; } = "Enter the email from your order receipt";
		public string RecoverYourLicense { get; set; } = "Recover your license";
		public string NeedLicenseKey { get; set; } = "Need a license key?";
		public string Activate { get; set; } = "Activate";
		public string ClickToActivate { get; set; } = "Click to activate";
	}
}
