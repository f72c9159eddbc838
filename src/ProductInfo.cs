/*
 * Holds the product's settings, read once from App.config's appSettings when the class is first
 * used, and its user-facing texts looked up by key. Module1 builds its licence-server requests,
 * licence text, offline key and launch path from these settings, so they must be set before it
 * runs.
 */
using System.Collections.Generic;
using System.Configuration;

// The product's texts, and its settings from the program's App.config.
public static class ProductInfo
{
	/// <summary>
	/// Written into the licence text after "Product: "; a missing key leaves null, which the string
	/// concatenation turns into an empty value.
	/// </summary>
	public static string Title = ConfigurationManager.AppSettings["Title"];

	/// <summary>
	/// Hashed with the machine name into the offline key, so changing it makes every offline key
	/// given out before it invalid; it is also sent as app= in each server request.
	/// </summary>
	public static string ApplicationId = ConfigurationManager.AppSettings["ApplicationId"];

	/// <summary>
	/// The only setting with a fallback: a missing key gives an empty string instead of null.
	/// </summary>
	public static string DistributorUrl = ConfigurationManager.AppSettings["DistributorUrl"] ?? "";

	/// <summary>
	/// Request appends queries such as "activate?app=..." directly to this value, so it must
	/// already end with the path separator.
	/// </summary>
	public static string LicenseServerUrl = ConfigurationManager.AppSettings["LicenseServerUrl"];

	/// <summary>
	/// Path.Combine joins this to the launcher's base directory: a relative path resolves there,
	/// while a rooted one replaces that directory.
	/// </summary>
	public static string ApplicationPath = ConfigurationManager.AppSettings["ApplicationPath"];

	/// <summary>
	/// confirmEmailSent holds the literal marker &lt;email&gt;; some texts break lines with \r\n,
	/// others with \n alone.
	/// </summary>
	public static Dictionary<string, string> Strings = new Dictionary<string, string>
	{
		{ "dialogTitle", "Product Activation" },
		{ "chooseActivationOption", "This application needs to be activated. Please choose an option below." },
		{ "emailActivation", "E-mail Activation" },
		{ "enterEmail", "To activate this product, please type in your e-mail address:" },
		{ "verify", "Verify" },
		{ "cancel", "Cancel" },
		{ "tipWhyEmail", "Your e-mail address identifies your purchase. The licence server sends you a link: click it to activate this computer." },
		{ "errBadEmail", "This is not a valid e-mail address." },
		{ "confirmEmailSentTitle", "E-mail sent" },
		{ "confirmEmailSent", "An e-mail has been sent to <email>.\nPlease click the link in it to activate this product." },
		{ "tipClickEmailLink", "Waiting for you to click the link in the e-mail" },
		{ "errUnknownEmail", "This e-mail address is not registered for this product." },
		{ "errOutOfActivations", "This purchase has no activations left." },
		{ "contactDistrForActs", "Please contact your distributor to get more activations." },
		{ "goToDistrSiteForActs", "Do you want to go to your distributor's site to get activations?" },
		{ "getActivations", "Get activations" },
		{ "contactDistributor", "Please contact your distributor." },
		{ "errCantConnect", "Cannot connect to the licence server. Please check your internet connection." },
		{ "errCriticalActivationError", "The activation failed." },
		{ "offlineActivation", "Offline activation" },
		{ "enterOfflineKey", "Or, if you have activated this product before on this computer, \r\nyou should have been given an offline key:" },
		{ "next", "Next" },
		{ "errIllegalCharacters", "The offline key holds only the digits 0-9 and the letters A-F." },
		{ "errBadOfflineKey", "This offline key is not valid for this product on this computer." },
		{ "okClickNext", "The offline key is valid. Click Next." },
		{ "trialMode", "Trial Mode" },
		{ "trialModeButton", "Try out this application for free" },
		{ "confirmStartTrial", "Do you want to start the trial now? Days of trial:" },
		{ "willRunInTrialMode", "This application runs in trial mode. Days left:" },
		{ "errTrialExpired", "The trial of this application has expired." },
		{ "errTrialNotAvailable", "No trial is available for this application." },
		{ "activationComplete", "Activation Complete" },
		{ "okActivated", "This product is now activated on this computer.\r\n\r\nIf you need to activate it again on this computer, you can use this offline key:" },
		{ "tipTitle", "Attention!" }
	};
}
