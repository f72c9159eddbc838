using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

// The launcher: its start, this computer's licence and the licence-server client.
public static class Module1
{
	[STAThread]
	public static void Main()
	{
		Application.Run(new ActivationDialog());
	}

	// This computer's key for this product: 25 upper-case hexadecimal digits.
	private static string ComputeOfflineKey()
	{
		using (SHA256 sha = SHA256.Create())
		{
			byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(ProductInfo.ApplicationId + "\n" + Environment.MachineName));
			return BitConverter.ToString(hash).Replace("-", "").Substring(0, 25);
		}
	}

	public static bool IsValidOfflineKey(string key)
	{
		return key == ComputeOfflineKey();
	}

	public static bool IsLicenseInitialized()
	{
		return license != null;
	}

	public static void InitializeLicense()
	{
		OfflineKeyChars = ComputeOfflineKey().ToCharArray();
		license = "Product: " + ProductInfo.Title + "\r\nApplicationId: " + ProductInfo.ApplicationId + "\r\nComputer: " + Environment.MachineName + "\r\nActivated: " + DateTime.UtcNow.ToString("u") + "\r\n";
	}

	public static void SaveLicenseFile(string path)
	{
		File.WriteAllText(path, license);
	}

	public static void StartApplication()
	{
		Process.Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ProductInfo.ApplicationPath));
	}

	public static void Quit(int exitCode)
	{
		Environment.Exit(exitCode);
	}

	// "OK" when this computer is activated already, else the token that CheckEmailActivation polls with.
	public static string RequestEmailActivation(string applicationId, string email, string serial, int timeoutMs)
	{
		string answer = Request("activate?app=" + Uri.EscapeDataString(applicationId) + "&email=" + Uri.EscapeDataString(email) + "&serial=" + Uri.EscapeDataString(serial) + "&computer=" + Uri.EscapeDataString(Environment.MachineName), timeoutMs);
		if (answer == "OK")
		{
			InitializeLicense();
		}
		return answer;
	}

	// True when activated, false for a test activation; PendingActivationException while the link is not clicked.
	public static bool CheckEmailActivation(string email, string token)
	{
		string answer = Request("check?app=" + Uri.EscapeDataString(ProductInfo.ApplicationId) + "&email=" + Uri.EscapeDataString(email) + "&token=" + Uri.EscapeDataString(token), 3000);
		if (answer == "TEST")
		{
			return false;
		}
		if (answer != "ACTIVATED")
		{
			throw new ActivationException(answer);
		}
		InitializeLicense();
		return true;
	}

	// { state, days }: 0 = a trial of that many days can start (none when 0), 1 = in trial with days left, 2 = runs.
	public static int[] QueryTrial(bool start, int timeoutMs)
	{
		string[] answer = Request("trial?app=" + Uri.EscapeDataString(ProductInfo.ApplicationId) + "&computer=" + Uri.EscapeDataString(Environment.MachineName) + "&start=" + (start ? "1" : "0"), timeoutMs).Split(' ');
		return new int[] { int.Parse(answer[0]), int.Parse(answer[1]) };
	}

	// GET from the licence server: its answer, or the exception for the refusal it names ("REASON text").
	private static string Request(string query, int timeoutMs)
	{
		HttpWebRequest request = (HttpWebRequest)WebRequest.Create(ProductInfo.LicenseServerUrl + query);
		request.Timeout = timeoutMs;
		try
		{
			using (WebResponse response = request.GetResponse())
			using (StreamReader reader = new StreamReader(response.GetResponseStream()))
			{
				return reader.ReadToEnd();
			}
		}
		catch (WebException ex)
		{
			if (ex.Response == null)
			{
				throw new ConnectionException(ex.Message);
			}
			string text;
			using (StreamReader reader = new StreamReader(ex.Response.GetResponseStream()))
			{
				text = reader.ReadToEnd();
			}
			int space = text.IndexOf(' ');
			string message = text.Substring(space + 1);
			switch (space < 0 ? text : text.Substring(0, space))
			{
			case "OUT_OF_ACTIVATIONS":
				throw new ActivationLimitException(message);
			case "UNKNOWN_EMAIL":
				throw new UnknownEmailException(message);
			case "PENDING":
				throw new PendingActivationException(message);
			case "TRIAL_EXPIRED":
				throw new TrialExpiredException(message);
			case "TRIAL_UNAVAILABLE":
				throw new TrialUnavailableException(message);
			}
			throw new ActivationException(message);
		}
	}

	public static char[] OfflineKeyChars;

	public static bool IsEmailPlaceholder = true;

	public static int ProgressDotCount = 0;

	private static string license;
}
