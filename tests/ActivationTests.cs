/*
 * Two NUnit fixtures check the activation dialog and Module1. Before each dialog test a new dialog
 * is shown, and afterwards it is closed and disposed. Its private controls are read by reflection.
 * The licence tests check the saved licence text, the exception type Request picks for each server
 * refusal, and that a port with no listener gives a ConnectionException.
 * ProductInfo.LicenseServerUrl is shared static state, so tests that change it put it back in a
 * finally block.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;

// The dialog, created and shown as Module1.Main does, with the texts and settings of src/App.config.
[TestFixture]
public class ActivationDialogTests
{
	private ActivationDialog dialog;

	[SetUp]
	public void ShowDialog()
	{
		this.dialog = new ActivationDialog();
		this.dialog.Show();
		// This runs pending window messages so the shown form is ready before a test reads it.
		Application.DoEvents();
	}

	[TearDown]
	public void CloseDialog()
	{
		this.dialog.Close();
		this.dialog.Dispose();
	}

	private T Field<T>(string name)
	{
		// If the field is renamed, GetField returns null and the test fails with a
		// NullReferenceException.
		return (T)typeof(ActivationDialog).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(this.dialog);
	}

	// StatusImages: 0 ok, 1 stop, 2 important, 3 info; each placeholder has its own colour.
	private void AssertStatusIcon(int index)
	{
		// Only the pixel at (8, 8) is compared, so the icon counts as that entry when the colours
		// there match.
		Assert.AreEqual(((Bitmap)this.dialog.StatusImages.Images[index]).GetPixel(8, 8), ((Bitmap)this.dialog.StatusIcon.Image).GetPixel(8, 8));
	}

	[Test]
	public void ShowsTheProductTexts()
	{
		Assert.AreEqual(ProductInfo.Strings["dialogTitle"], this.dialog.Text);
		Assert.AreEqual(ProductInfo.Title, Field<Label>("TitleLabel").Text);
		Assert.AreEqual(ProductInfo.Strings["emailActivation"], Field<GroupBox>("EmailGroup").Text);
		Assert.AreEqual(ProductInfo.Strings["offlineActivation"], Field<GroupBox>("OfflineGroup").Text);
		Assert.AreEqual(ProductInfo.Strings["trialMode"], Field<GroupBox>("TrialGroup").Text);
		this.AssertStatusIcon(3);
	}

	[Test]
	public void RefusesAWrongOfflineKey()
	{
		this.dialog.KeyPart1.Text = "12345";
		this.dialog.KeyPart2.Text = "12345";
		this.dialog.KeyPart3.Text = "12345";
		this.dialog.KeyPart4.Text = "12345";
		// With four parts filled the status stays at info (3). Only the fifth part completes the
		// key, which is then refused (1).
		this.AssertStatusIcon(3);
		this.dialog.KeyPart5.Text = "12345";
		this.AssertStatusIcon(1);
		Assert.IsFalse(ActivationDialog.IsKeyAccepted);
		Assert.IsFalse(this.dialog.NextButton.Enabled);
	}

	[Test]
	public void RefusesAnIllegalCharacterBeforeTheKeyIsComplete()
	{
		this.dialog.KeyPart1.Text = "AB#";
		this.AssertStatusIcon(2);
		Assert.IsFalse(this.dialog.NextButton.Enabled);
	}

	[Test]
	public void VerifySendsNothingForAMalformedAddress()
	{
		// Port 0 lets the system choose a free port. Nothing accepts on it, so Pending shows
		// whether any connection was tried.
		TcpListener server = new TcpListener(IPAddress.Loopback, 0);
		server.Start();
		string url = ProductInfo.LicenseServerUrl;
		ProductInfo.LicenseServerUrl = "http://localhost:" + ((IPEndPoint)server.LocalEndpoint).Port + "/";
		try
		{
			Field<TextBox>("EmailTextBox").Text = "user-at-example.com";
			Field<Button>("VerifyButton").PerformClick();
			Assert.IsFalse(server.Pending());
			Assert.IsTrue(Field<TextBox>("EmailTextBox").Enabled);
		}
		finally
		{
			ProductInfo.LicenseServerUrl = url;
			server.Stop();
		}
	}
}

// Module1 as the dialog calls it, against the licence-server stand-in that `make test` starts.
[TestFixture]
public class LicenseTests
{
	[Test]
	public void SavesTheLicenseToTheGivenPath()
	{
		string path = Path.GetTempFileName();
		Module1.InitializeLicense();
		Assert.IsTrue(Module1.IsLicenseInitialized());
		Module1.SaveLicenseFile(path);
		// The Activated timestamp changes on each run, so only the adjacent ApplicationId and
		// Computer lines are compared.
		StringAssert.Contains("ApplicationId: " + ProductInfo.ApplicationId + "\r\nComputer: " + Environment.MachineName, File.ReadAllText(path));
		File.Delete(path);
	}

	[Test]
	public void TheStandInRefusesEveryRequest()
	{
		Assert.Throws<UnknownEmailException>(() => Module1.RequestEmailActivation(ProductInfo.ApplicationId, "user@example.com", "", 3000));
		Assert.Throws<TrialUnavailableException>(() => Module1.QueryTrial(false, 3000));
		// Assert.Throws needs the exact type. /check gets REFUSED, which matches no case, so
		// Request throws the base type with the text after the first space.
		ActivationException refusal = Assert.Throws<ActivationException>(() => Module1.CheckEmailActivation("user@example.com", "token"));
		Assert.AreEqual("The licence server stand-in refuses every request.", refusal.GetErrorText());
	}

	[Test]
	public void NoServerListeningIsAConnectionError()
	{
		TcpListener port = new TcpListener(IPAddress.Loopback, 0);
		port.Start();
		// The port is freed again, so the request meets no listener. The WebException then has no
		// Response, and Request throws a ConnectionException.
		port.Stop();
		string url = ProductInfo.LicenseServerUrl;
		ProductInfo.LicenseServerUrl = "http://localhost:" + ((IPEndPoint)port.LocalEndpoint).Port + "/";
		try
		{
			Assert.Throws<ConnectionException>(() => Module1.QueryTrial(false, 3000));
		}
		finally
		{
			ProductInfo.LicenseServerUrl = url;
		}
	}
}
