/*
 * Drives product activation through a single dialog that offers three routes: e-mail activation,
 * typing a 25-character offline key into five boxes, or starting a trial. Typing in the key boxes
 * calls OnKeyChanged, which checks the key through ValidateOfflineKey and uses RetryTimer with the
 * validationReady and validationPending flags to limit how often a complete key is checked. E-mail
 * activation sends a request and, unless the result is "OK", keeps the returned token and polls it
 * with EmailPollTimer until activation completes or the user cancels. Each successful route either
 * calls ShowActivationComplete, which swaps the option groups for a panel showing the offline key,
 * or starts the application through Module1.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.Reflection;

/// <summary>
/// Form whose handlers hold the activation state in static fields, so the flags are shared by every
/// instance rather than kept per dialog.
/// </summary>
public class ActivationDialog : Form
{
	// Methods
	public ActivationDialog()
	{
		// Publishes the most recently constructed dialog through the static Instance field before
		// its controls exist.
		Instance = this;
		this.InitializeComponent();
	}
	
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			// Only the timers, tooltips and image list are registered in components, so disposing
			// it releases them together with the form.
			if (this.components != null)
			{
				this.components.Dispose();
			}
		}
		base.Dispose(disposing);
	}
	
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActivationDialog));
		this.EmailTip = new System.Windows.Forms.ToolTip(this.components);
		this.OfflineTip = new System.Windows.Forms.ToolTip(this.components);
		this.KeyPart5 = new System.Windows.Forms.TextBox();
		this.KeyPart4 = new System.Windows.Forms.TextBox();
		this.KeyPart3 = new System.Windows.Forms.TextBox();
		this.KeyPart2 = new System.Windows.Forms.TextBox();
		this.KeyPart1 = new System.Windows.Forms.TextBox();
		this.StatusImages = new System.Windows.Forms.ImageList(this.components);
		this.RetryTimer = new System.Windows.Forms.Timer(this.components);
		this.EmailTextBox = new System.Windows.Forms.TextBox();
		this.VerifyButton = new System.Windows.Forms.Button();
		this.EmailPollTimer = new System.Windows.Forms.Timer(this.components);
		this.TitleLabel = new System.Windows.Forms.Label();
		this.OfflineGroup = new System.Windows.Forms.GroupBox();
		this.TrialButton = new System.Windows.Forms.Button();
		this.TrialGroup = new System.Windows.Forms.GroupBox();
		this.TrialIcon = new System.Windows.Forms.PictureBox();
		this.EmailGroup = new System.Windows.Forms.GroupBox();
		this.CompleteGroup = new System.Windows.Forms.GroupBox();
		this.OfflineKeyTextBox = new System.Windows.Forms.TextBox();
		this.OkButton = new System.Windows.Forms.Button();
		this.CompleteMessageLabel = new System.Windows.Forms.Label();
		this.ChooseOptionLabel = new System.Windows.Forms.Label();
		this.TrialTip = new System.Windows.Forms.ToolTip(this.components);
		this.NextButton = new System.Windows.Forms.Button();
		this.OfflineKeyLabel = new System.Windows.Forms.Label();
		this.EmailPromptLabel = new System.Windows.Forms.Label();
		this.StatusIcon = new System.Windows.Forms.PictureBox();
		this.EmailHelpIcon = new System.Windows.Forms.PictureBox();
		this.OfflineGroup.SuspendLayout();
		this.TrialGroup.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.TrialIcon)).BeginInit();
		this.EmailGroup.SuspendLayout();
		this.CompleteGroup.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.StatusIcon)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.EmailHelpIcon)).BeginInit();
		this.SuspendLayout();
		//
		// OfflineTip
		//
		this.OfflineTip.IsBalloon = true;
		this.OfflineTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
		this.OfflineTip.ToolTipTitle = "Attention!";
		//
		// KeyPart5
		//
		this.KeyPart5.BackColor = System.Drawing.SystemColors.ControlLightLight;
		this.KeyPart5.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper; 
		this.KeyPart5.Font = new System.Drawing.Font("Calibri", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
		this.KeyPart5.ForeColor = System.Drawing.Color.Black;
		this.KeyPart5.Location = new System.Drawing.Point(313, 74);
		this.KeyPart5.MaxLength = 5;
		this.KeyPart5.Name = "KeyPart5";
		this.KeyPart5.Size = new System.Drawing.Size(66, 23);
		this.KeyPart5.TabIndex = 9;
		this.KeyPart5.TextChanged += new System.EventHandler(this.KeyPart5_TextChanged);
		this.KeyPart5.Enter += new System.EventHandler(this.KeyPart5_Enter);
		//
		// KeyPart4
		//
		this.KeyPart4.BackColor = System.Drawing.SystemColors.ControlLightLight;
		this.KeyPart4.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
		this.KeyPart4.Font = new System.Drawing.Font("Calibri", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
		this.KeyPart4.ForeColor = System.Drawing.Color.Black;
		this.KeyPart4.Location = new System.Drawing.Point(240, 74);
		this.KeyPart4.MaxLength = 5;
		this.KeyPart4.Name = "KeyPart4";
		this.KeyPart4.Size = new System.Drawing.Size(66, 23);
		this.KeyPart4.TabIndex = 8;
		this.KeyPart4.TextChanged += new System.EventHandler(this.KeyPart4_TextChanged);
		this.KeyPart4.Enter += new System.EventHandler(this.KeyPart4_Enter);
		//
		// KeyPart3
		//
		this.KeyPart3.BackColor = System.Drawing.SystemColors.ControlLightLight;
		this.KeyPart3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
		this.KeyPart3.Font = new System.Drawing.Font("Calibri", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
		this.KeyPart3.ForeColor = System.Drawing.Color.Black;
		this.KeyPart3.Location = new System.Drawing.Point(169, 74);
		this.KeyPart3.MaxLength = 5;
		this.KeyPart3.Name = "KeyPart3";
		this.KeyPart3.Size = new System.Drawing.Size(66, 23);
		this.KeyPart3.TabIndex = 7;
		this.KeyPart3.TextChanged += new System.EventHandler(this.KeyPart3_TextChanged);
		this.KeyPart3.Enter += new System.EventHandler(this.KeyPart3_Enter);
		//
		// KeyPart2
		//
		this.KeyPart2.BackColor = System.Drawing.SystemColors.ControlLightLight;
		this.KeyPart2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
		this.KeyPart2.Font = new System.Drawing.Font("Calibri", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
		this.KeyPart2.ForeColor = System.Drawing.Color.Black;
		this.KeyPart2.Location = new System.Drawing.Point(97, 74);
		this.KeyPart2.MaxLength = 5;
		this.KeyPart2.Name = "KeyPart2";
		this.KeyPart2.Size = new System.Drawing.Size(66, 23);
		this.KeyPart2.TabIndex = 6;
		this.KeyPart2.TextChanged += new System.EventHandler(this.KeyPart2_TextChanged);
		this.KeyPart2.Enter += new System.EventHandler(this.KeyPart2_Enter);
		//
		// KeyPart1
		//
		this.KeyPart1.BackColor = System.Drawing.SystemColors.ControlLightLight;
		this.KeyPart1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
		this.KeyPart1.Font = new System.Drawing.Font("Calibri", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
		this.KeyPart1.ForeColor = System.Drawing.Color.Black;
		this.KeyPart1.Location = new System.Drawing.Point(26, 74);
		this.KeyPart1.MaxLength = 5;
		this.KeyPart1.Name = "KeyPart1";
		this.KeyPart1.Size = new System.Drawing.Size(66, 23);
		this.KeyPart1.TabIndex = 5;
		this.KeyPart1.TextChanged += new System.EventHandler(this.KeyPart1_TextChanged);
		this.KeyPart1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.KeyPart1_MouseDown);
		this.KeyPart1.Enter += new System.EventHandler(this.KeyPart1_Enter);
		//
		// StatusImages
		//
		this.StatusImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("StatusImages.ImageStream")));
		this.StatusImages.TransparentColor = System.Drawing.Color.Transparent;
		this.StatusImages.Images.SetKeyName(0, "ok.png");
		this.StatusImages.Images.SetKeyName(1, "process-stop.png");
		this.StatusImages.Images.SetKeyName(2, "emblem-important.png");
		this.StatusImages.Images.SetKeyName(3, "info.png");
		//
		// RetryTimer
		//
		this.RetryTimer.Interval = 5000;
		this.RetryTimer.Tick += new System.EventHandler(this.RetryTimer_Tick);
		//
		// EmailTextBox
		//
		this.EmailTextBox.Font = new System.Drawing.Font("Calibri", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
		this.EmailTextBox.ForeColor = System.Drawing.Color.LightGray; 
		this.EmailTextBox.Location = new System.Drawing.Point(23, 52);
		this.EmailTextBox.Name = "EmailTextBox";
		this.EmailTextBox.Size = new System.Drawing.Size(356, 22);
		this.EmailTextBox.TabIndex = 3;
		this.EmailTextBox.Text = "your_email@somewhere.com";
		this.EmailTextBox.TextChanged += new System.EventHandler(this.EmailTextBox_TextChanged);
		this.EmailTextBox.Enter += new System.EventHandler(this.EmailTextBox_Enter);
		//
		// VerifyButton
		//
		this.VerifyButton.AutoSize = true;
		this.VerifyButton.Font = new System.Drawing.Font("Calibri", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
		this.VerifyButton.Location = new System.Drawing.Point(386, 48);
		this.VerifyButton.Name = "VerifyButton";
		this.VerifyButton.Size = new System.Drawing.Size(75, 28);
		this.VerifyButton.TabIndex = 4;
		this.VerifyButton.Text = "Verify";
		this.VerifyButton.UseVisualStyleBackColor = true;
		this.VerifyButton.Click += new System.EventHandler(this.VerifyButton_Click);
		//
		// EmailPollTimer
		//
		this.EmailPollTimer.Interval = 5000;
		this.EmailPollTimer.Tick += new System.EventHandler(this.EmailPollTimer_Tick);
		//
		// TitleLabel
		//
		this.TitleLabel.BackColor = System.Drawing.Color.Transparent;
		this.TitleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
		this.TitleLabel.ForeColor = System.Drawing.Color.White;
		this.TitleLabel.Location = new System.Drawing.Point(63, 9);
		this.TitleLabel.Name = "TitleLabel";
		this.TitleLabel.Size = new System.Drawing.Size(535, 58);
		this.TitleLabel.TabIndex = 1113;
		this.TitleLabel.Text = "Application Title Can Be Very Long Indeed Longer Than You Might Imagine";
		this.TitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		//
		// OfflineGroup
		//
		this.OfflineGroup.BackColor = System.Drawing.Color.Transparent;
		this.OfflineGroup.Controls.Add(this.OfflineKeyLabel);
		this.OfflineGroup.Controls.Add(this.NextButton);
		this.OfflineGroup.Controls.Add(this.StatusIcon);
		this.OfflineGroup.Controls.Add(this.KeyPart1);
		this.OfflineGroup.Controls.Add(this.KeyPart5);
		this.OfflineGroup.Controls.Add(this.KeyPart4);
		this.OfflineGroup.Controls.Add(this.KeyPart2);
		this.OfflineGroup.Controls.Add(this.KeyPart3);
		this.OfflineGroup.Font = new System.Drawing.Font("Calibri", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
		this.OfflineGroup.Location = new System.Drawing.Point(63, 259);
		this.OfflineGroup.Name = "OfflineGroup";
		this.OfflineGroup.Size = new System.Drawing.Size(535, 128);
		this.OfflineGroup.TabIndex = 5;
		this.OfflineGroup.TabStop = false;
		this.OfflineGroup.Text = "Offline activation";
		//
		// TrialButton
		//
		this.TrialButton.Location = new System.Drawing.Point(26, 22);
		this.TrialButton.Name = "TrialButton";
		this.TrialButton.Size = new System.Drawing.Size(435, 36);
		this.TrialButton.TabIndex = 1;
		this.TrialButton.Text = "Try out this application for free";
		this.TrialButton.UseVisualStyleBackColor = true;
		this.TrialButton.Click += new System.EventHandler(this.TrialButton_Click);
		//
		// TrialGroup
		//
		this.TrialGroup.BackColor = System.Drawing.Color.Transparent;
		this.TrialGroup.Controls.Add(this.TrialIcon);
		this.TrialGroup.Controls.Add(this.TrialButton);
		this.TrialGroup.Font = new System.Drawing.Font("Calibri", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
		this.TrialGroup.Location = new System.Drawing.Point(63, 412);
		this.TrialGroup.Name = "TrialGroup";
		this.TrialGroup.Size = new System.Drawing.Size(535, 72);
		this.TrialGroup.TabIndex = 0;
		this.TrialGroup.TabStop = false;
		this.TrialGroup.Text = "Trial Mode";
		//
		// TrialIcon
		//
		this.TrialIcon.BackColor = System.Drawing.Color.Transparent;
		this.TrialIcon.Cursor = System.Windows.Forms.Cursors.Default;
		this.TrialIcon.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.TrialIcon.Location = new System.Drawing.Point(489, 34);
		this.TrialIcon.Name = "TrialIcon";
		this.TrialIcon.Size = new System.Drawing.Size(24, 24);
		this.TrialIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
		this.TrialIcon.TabIndex = 144;
		this.TrialIcon.TabStop = false;
		//
		// EmailGroup
		//
		this.EmailGroup.BackColor = System.Drawing.Color.Transparent;
		this.EmailGroup.Controls.Add(this.EmailPromptLabel);
		this.EmailGroup.Controls.Add(this.EmailHelpIcon);
		this.EmailGroup.Controls.Add(this.VerifyButton);
		this.EmailGroup.Controls.Add(this.EmailTextBox);
		this.EmailGroup.Font = new System.Drawing.Font("Calibri", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
		this.EmailGroup.Location = new System.Drawing.Point(63, 134);
		this.EmailGroup.Name = "EmailGroup";
		this.EmailGroup.Size = new System.Drawing.Size(535, 103);
		this.EmailGroup.TabIndex = 2;
		this.EmailGroup.TabStop = false;
		this.EmailGroup.Text = "E-mail Activation";
		//
		// CompleteGroup
		//
		this.CompleteGroup.BackColor = System.Drawing.Color.Transparent;
		this.CompleteGroup.Controls.Add(this.OfflineKeyTextBox);
		this.CompleteGroup.Controls.Add(this.OkButton);
		this.CompleteGroup.Controls.Add(this.CompleteMessageLabel);
		this.CompleteGroup.Location = new System.Drawing.Point(63, 95);
		this.CompleteGroup.Name = "CompleteGroup";
		this.CompleteGroup.Size = new System.Drawing.Size(535, 389);
		this.CompleteGroup.TabIndex = 1118;
		this.CompleteGroup.TabStop = false;
		this.CompleteGroup.Text = "Activation Complete";
		this.CompleteGroup.Visible = false;
		//
		// OfflineKeyTextBox
		//
		this.OfflineKeyTextBox.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
		this.OfflineKeyTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.OfflineKeyTextBox.Font = new System.Drawing.Font("Courier New", 14.25f, System.Drawing.FontStyle.Bold);
		this.OfflineKeyTextBox.Location = new System.Drawing.Point(34, 292);
		this.OfflineKeyTextBox.Name = "OfflineKeyTextBox";
		this.OfflineKeyTextBox.ReadOnly = true;
		this.OfflineKeyTextBox.Size = new System.Drawing.Size(463, 29);
		this.OfflineKeyTextBox.TabIndex = 1115;
		//
		// OkButton
		//
		this.OkButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
		this.OkButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold);
		this.OkButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.OkButton.Location = new System.Drawing.Point(409, 338);
		this.OkButton.Name = "OkButton";
		this.OkButton.Size = new System.Drawing.Size(86, 28);
		this.OkButton.TabIndex = 1114;
		this.OkButton.Text = "OK";
		this.OkButton.UseVisualStyleBackColor = true;
		this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
		//
		// CompleteMessageLabel
		//
		this.CompleteMessageLabel.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right; 
		this.CompleteMessageLabel.BackColor = System.Drawing.Color.Transparent;
		this.CompleteMessageLabel.Font = new System.Drawing.Font("Calibri", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
		this.CompleteMessageLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.CompleteMessageLabel.Location = new System.Drawing.Point(31, 17);
		this.CompleteMessageLabel.Name = "CompleteMessageLabel";
		this.CompleteMessageLabel.Size = new System.Drawing.Size(466, 254);
		this.CompleteMessageLabel.TabIndex = 1113;
		this.CompleteMessageLabel.Text = resources.GetString("CompleteMessageLabel.Text");
		this.CompleteMessageLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
		//
		// ChooseOptionLabel
		//
		this.ChooseOptionLabel.AutoSize = true;
		this.ChooseOptionLabel.BackColor = System.Drawing.Color.Transparent;
		this.ChooseOptionLabel.Font = new System.Drawing.Font("Calibri", 12f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, (byte)0);
		this.ChooseOptionLabel.Location = new System.Drawing.Point(67, 95);
		this.ChooseOptionLabel.Name = "ChooseOptionLabel";
		this.ChooseOptionLabel.Size = new System.Drawing.Size(464, 19);
		this.ChooseOptionLabel.TabIndex = 1119;
		this.ChooseOptionLabel.Text = "This application needs to be activated. Please choose an option below.";
		//
		// TrialTip
		//
		this.TrialTip.IsBalloon = true;
		this.TrialTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
		this.TrialTip.ToolTipTitle = "Note";
		//
		// EmailTip
		//
		this.EmailTip.IsBalloon = true;
		this.EmailTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
		this.EmailTip.ToolTipTitle = "Attention!";
		//
		// NextButton
		//
		this.NextButton.AutoSize = true;
		this.NextButton.Enabled = false;
		this.NextButton.Font = new System.Drawing.Font("Calibri", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
		this.NextButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.NextButton.Location = new System.Drawing.Point(386, 70);
		this.NextButton.Name = "NextButton";
		this.NextButton.Size = new System.Drawing.Size(75, 28);
		this.NextButton.TabIndex = 10;
		this.NextButton.Text = "Next";
		this.NextButton.UseVisualStyleBackColor = true;
		this.NextButton.Click += new System.EventHandler(this.NextButton_Click);
		//
		// OfflineKeyLabel
		//
		this.OfflineKeyLabel.BackColor = System.Drawing.Color.Transparent;
		this.OfflineKeyLabel.Font = new System.Drawing.Font("Calibri", 12f);
		this.OfflineKeyLabel.ForeColor = System.Drawing.Color.Black;
		this.OfflineKeyLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.OfflineKeyLabel.Location = new System.Drawing.Point(21, 27);
		this.OfflineKeyLabel.Name = "OfflineKeyLabel";
		this.OfflineKeyLabel.Size = new System.Drawing.Size(492, 44);
		this.OfflineKeyLabel.TabIndex = 143;
		this.OfflineKeyLabel.Text = "Or, if you have activated this product before on this computer, \r\nyou should have" +
		" been given an offline key:";
		//
		// EmailPromptLabel
		//
		this.EmailPromptLabel.AutoSize = true;
		this.EmailPromptLabel.BackColor = System.Drawing.Color.Transparent;
		this.EmailPromptLabel.FlatStyle = FlatStyle.Flat;
		this.EmailPromptLabel.Font = new System.Drawing.Font("Calibri", 12f, System.Drawing.FontStyle.Regular);
		this.EmailPromptLabel.ForeColor = System.Drawing.Color.Black;
		this.EmailPromptLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.EmailPromptLabel.Location = new System.Drawing.Point(19, 25);
		this.EmailPromptLabel.Name = "EmailPromptLabel";
		this.EmailPromptLabel.Size = new System.Drawing.Size(396, 19);
		this.EmailPromptLabel.TabIndex = 1111;
		this.EmailPromptLabel.Text = "To activate this product, please type in your e-mail address:";
		//
		// StatusIcon
		//
		this.StatusIcon.BackColor = System.Drawing.Color.Transparent;
		this.StatusIcon.Cursor = System.Windows.Forms.Cursors.Default;
		this.StatusIcon.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.StatusIcon.Location = new System.Drawing.Point(489, 71);
		this.StatusIcon.Name = "StatusIcon";
		this.StatusIcon.Size = new System.Drawing.Size(24, 24);
		this.StatusIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage; 
		this.StatusIcon.TabIndex = 141;
		this.StatusIcon.TabStop = false;
		//
		// EmailHelpIcon
		//
		this.EmailHelpIcon.BackColor = System.Drawing.Color.Transparent;
		this.EmailHelpIcon.Cursor = System.Windows.Forms.Cursors.Hand;
		this.EmailHelpIcon.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.EmailHelpIcon.Location = new System.Drawing.Point(489, 50);
		this.EmailHelpIcon.Name = "EmailHelpIcon";
		this.EmailHelpIcon.Size = new System.Drawing.Size(24, 24);
		this.EmailHelpIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
		this.EmailHelpIcon.TabIndex = 140;
		this.EmailHelpIcon.TabStop = false;
		this.EmailHelpIcon.MouseLeave += new System.EventHandler(this.EmailHelpIcon_MouseLeave);
		this.EmailHelpIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.EmailHelpIcon_MouseClick);
		//
		// ActivationDialog
		//
		this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
		this.ClientSize = new System.Drawing.Size(652, 516);
		this.Controls.Add(this.ChooseOptionLabel);
		this.Controls.Add(this.EmailGroup);
		this.Controls.Add(this.TrialGroup);
		this.Controls.Add(this.OfflineGroup);
		this.Controls.Add(this.TitleLabel);
		this.Controls.Add(this.CompleteGroup);
		this.DoubleBuffered = true;
		this.FormBorderStyle = FormBorderStyle.FixedDialog;
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.MaximizeBox = false;
		this.Name = "ActivationDialog";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "Product Activation";
		this.Load += new System.EventHandler(this.ActivationDialog_Load);
		this.Move += new System.EventHandler(this.ActivationDialog_Move);
		this.OfflineGroup.ResumeLayout(false);
		this.OfflineGroup.PerformLayout();
		this.TrialGroup.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.TrialIcon)).EndInit();
		this.EmailGroup.ResumeLayout(false);
		this.EmailGroup.PerformLayout();
		this.CompleteGroup.ResumeLayout(false);
		this.CompleteGroup.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.StatusIcon)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.EmailHelpIcon)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();
		
	}
	
	/// <summary>
	/// Replaces the designer's placeholder texts with ProductInfo values and gives all three icons
	/// the image at index 3, keyed "info.png".
	/// </summary>
	private void ActivationDialog_Load(object sender, EventArgs e)
	{
		// Form Load
		this.EmailHelpIcon.Image = this.StatusImages.Images[3];
		this.StatusIcon.Image = this.StatusImages.Images[3];
		this.TrialIcon.Image = this.StatusImages.Images[3];
		// Setting TopMost and then clearing it brings the dialog to the front without leaving it
		// pinned above other windows.
		this.TopMost = true;
		this.TopMost = false;
		this.TitleLabel.Text = ProductInfo.Title;
		this.Text = ProductInfo.Strings["dialogTitle"];
		this.EmailPromptLabel.Text = ProductInfo.Strings["enterEmail"];
		this.OfflineKeyLabel.Text = ProductInfo.Strings["enterOfflineKey"];
		this.VerifyButton.Text = ProductInfo.Strings["verify"];
		this.NextButton.Text = ProductInfo.Strings["next"];
		this.ChooseOptionLabel.Text = ProductInfo.Strings["chooseActivationOption"];
		this.OfflineGroup.Text = ProductInfo.Strings["offlineActivation"];
		this.TrialGroup.Text = ProductInfo.Strings["trialMode"];
		this.EmailGroup.Text = ProductInfo.Strings["emailActivation"];
		this.CompleteGroup.Text = ProductInfo.Strings["activationComplete"];
		this.TrialButton.Text = ProductInfo.Strings["trialModeButton"];
		string text = ProductInfo.Strings["tipTitle"];
		this.EmailTip.ToolTipTitle = text;
		this.OfflineTip.ToolTipTitle = text;
		this.TrialTip.ToolTipTitle = text;
		this.CompleteMessageLabel.Text = ProductInfo.Strings["okActivated"];
	}

	/// <summary>
	/// MaxLength is 5, so a caret at position 5 means this part is full, and focus moves on only
	/// when the next part is still empty. For example, typing the fifth character "E" of "ABCDE"
	/// jumps to KeyPart2. KeyPart2 to KeyPart4 follow the same rule; KeyPart5 is last and only
	/// revalidates.
	/// </summary>
	private void KeyPart1_TextChanged(object sender, EventArgs e)
	{
		this.OnKeyChanged();
		if ((this.KeyPart1.SelectionStart == 5) && (this.KeyPart2.TextLength == 0))
		{
			this.KeyPart2.Focus();
		}
	}

	private void KeyPart2_TextChanged(object sender, EventArgs e)
	{
		this.OnKeyChanged();
		if ((this.KeyPart2.SelectionStart == 5) && (this.KeyPart3.TextLength == 0))
		{
			this.KeyPart3.Focus();
		}
	}

	private void KeyPart3_TextChanged(object sender, EventArgs e)
	{
		this.OnKeyChanged();
		if ((this.KeyPart3.SelectionStart == 5) && (this.KeyPart4.TextLength == 0))
		{
			this.KeyPart4.Focus();
		}
	}

	private void KeyPart4_TextChanged(object sender, EventArgs e)
	{
		this.OnKeyChanged();
		if ((this.KeyPart4.SelectionStart == 5) && (this.KeyPart5.TextLength == 0))
		{
			this.KeyPart5.Focus();
		}
	}

	private void KeyPart5_TextChanged(object sender, EventArgs e)
	{
		this.OnKeyChanged();
	}

	/// <summary>
	/// Returns true only when the combined text is exactly 25 key characters, whether or not
	/// Module1 accepts the key, and OnKeyChanged relies on that to start its throttle. It returns
	/// false for shorter input or for illegal characters.
	/// </summary>
	private bool ValidateOfflineKey()
	{
		IsKeyAccepted = false;
		// Each check starts from the not-accepted state, with Next reset to the AllowNext default,
		// so an edit that breaks a valid key disables Next again.
		this.NextButton.Enabled = AllowNext;
		string text = this.KeyPart1.Text + this.KeyPart2.Text + this.KeyPart3.Text + this.KeyPart4.Text + this.KeyPart5.Text;
		if (this.HasOnlyKeyCharacters(text))
		{
			if (text.Length == 25)
			{
				if (Module1.IsValidOfflineKey(text))
				{
					// Image index 0 is keyed "ok.png", index 1 "process-stop.png", index 2
					// "emblem-important.png" and index 3 "info.png".
					this.StatusIcon.Image = this.StatusImages.Images[0];
					this.ShowStatusTip(ProductInfo.Strings["okClickNext"]);
					IsKeyAccepted = true;
					this.NextButton.Enabled = true;
				}
				else
				{
					this.ShowStatusTip(ProductInfo.Strings["errBadOfflineKey"]);
					this.StatusIcon.Image = this.StatusImages.Images[1];
				}
				return true;
			}
			// Incomplete but legal input, such as 12 characters, shows the neutral info icon and
			// no tip.
			this.StatusIcon.Image = this.StatusImages.Images[3];
		}
		else
		{
			this.StatusIcon.Image = this.StatusImages.Images[2];
			this.ShowStatusTip(ProductInfo.Strings["errIllegalCharacters"]);
		}
		return false;
	}

	/// <summary>
	/// Accepts only '0'-'9' and uppercase 'A'-'Z'. An empty string passes, so an empty key counts
	/// as legal but incomplete. Lowercase letters fail, but the key boxes use
	/// CharacterCasing.Upper, so typed letters arrive uppercase.
	/// </summary>
	private bool HasOnlyKeyCharacters(string text)
	{
		int num = 0;
		while (num < text.Length)
		{
			if (!(((text[num] >= '0') && (text[num] <= '9')) || ((text[num] >= 'A') && (text[num] <= 'Z'))))
			{
				return false;
			}
			num++;
		}
		return true;
	}

	/// <summary>
	/// Initializes the license if needed, writes it to a file beside the executing assembly, then
	/// shows the completion panel.
	/// </summary>
	private void NextButton_Click(object sender, EventArgs e)
	{
		if (!(Module1.IsLicenseInitialized()))
		{
			Module1.InitializeLicense();
		}
		Module1.SaveLicenseFile(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "cyteza.dat"));
		this.ShowActivationComplete();
	}

	/// <summary>
	/// Runs on a mouse-down in KeyPart1. The text is uppercased and its dashes removed, and it is
	/// used only if exactly 25 hex digits remain. For example, "abcde-12345-abcde-12345-abcde"
	/// splits into five parts of five. Each assignment raises TextChanged, so the first four parts
	/// validate as incomplete and the fifth triggers the full check.
	/// </summary>
	private void PasteKeyFromClipboard()
	{
		string text = Clipboard.GetText().Replace("-", "").ToUpper();
		if (Regex.IsMatch(text, "^[0-9A-F]{25}$"))
		{
			this.KeyPart1.Text = text.Substring(0, 5);
			this.KeyPart2.Text = text.Substring(5, 5);
			this.KeyPart3.Text = text.Substring(10, 5);
			this.KeyPart4.Text = text.Substring(15, 5);
			this.KeyPart5.Text = text.Substring(20, 5);
		}
	}

	private void ShowActivationComplete()
	{
		// Module1.OfflineKeyChars must hold at least 25 characters, or the Substring calls throw.
		// The key is shown as five dash-separated groups of five.
		string text = new string(Module1.OfflineKeyChars);
		this.OfflineGroup.Visible = false;
		this.TrialGroup.Visible = false;
		this.EmailGroup.Visible = false;
		this.CompleteGroup.Visible = true;
		this.ChooseOptionLabel.Visible = false;
		this.OfflineKeyTextBox.Text = text.Substring(0, 5) + "-" + text.Substring(5, 5) + "-" + text.Substring(10, 5) + "-" + text.Substring(15, 5) + "-" + text.Substring(20, 5);
		this.OfflineKeyTextBox.Text = this.OfflineKeyTextBox.Text.ToUpper();
	}

	/// <summary>
	/// Starts the application before closing the dialog.
	/// </summary>
	private void OkButton_Click(object sender, EventArgs e)
	{
		Module1.StartApplication();
		this.Close();
	}

	/// <summary>
	/// Each throttle period fires once because the timer stops itself at once. If an edit arrived
	/// during the period and the key is still complete, that edit is validated now and a new period
	/// begins. Otherwise the throttle reopens, and the next change validates immediately.
	/// </summary>
	private void RetryTimer_Tick(object sender, EventArgs e)
	{
		this.RetryTimer.Stop();
		if (validationPending && this.IsKeyComplete())
		{
			validationPending = false;
			this.ValidateOfflineKey();
			this.RetryTimer.Start();
		}
		else
		{
			validationReady = true;
		}
	}

	private bool IsKeyComplete()
	{
		string text = this.KeyPart1.Text + this.KeyPart2.Text + this.KeyPart3.Text + this.KeyPart4.Text + this.KeyPart5.Text;
		if (this.HasOnlyKeyCharacters(text) && (text.Length == 25))
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Incomplete keys are checked on every change, giving instant icon feedback. A complete key is
	/// checked at once only when no 5000 ms period is running; otherwise it is only marked pending
	/// for RetryTimer_Tick.
	/// </summary>
	private void OnKeyChanged()
	{
		if (!(this.IsKeyComplete()))
		{
			this.ValidateOfflineKey();
		}
		else if (validationReady)
		{
			if (this.ValidateOfflineKey())
			{
				validationReady = false;
				this.RetryTimer.Start();
			}
		}
		else
		{
			validationPending = true;
		}
	}

	private void EmailTextBox_TextChanged(object sender, EventArgs e)
	{
	}

	/// <summary>
	/// The same button both verifies and cancels: while waitingForEmail is set it stops polling and
	/// restores the "verify" text.
	/// </summary>
	private void VerifyButton_Click(object sender, EventArgs e)
	{
		this.EmailTextBox.Text = this.EmailTextBox.Text.ToLower();
		// The placeholder address becomes an empty string, which then fails the pattern check
		// below and shows the bad-email tip.
		if (this.EmailTextBox.Text == "your_email@somewhere.com")
		{
			this.EmailTextBox.Text = "";
		}
		this.EmailTextBox.Enabled = false;
		if (waitingForEmail)
		{
			waitingForEmail = false;
			this.EmailPollTimer.Stop();
			this.EmailTextBox.Enabled = true;
			this.VerifyButton.Text = ProductInfo.Strings["verify"];
		}
		else
		{
			try
			{
				string text = this.EmailTextBox.Text;
				string part = "[\\w$+\\-=?~\\.]+";
				string pattern = "^" + part + "@" + part + "\\." + part + "$";
				if (!Regex.IsMatch(text, pattern))
				{
					this.ShowEmailTip(ProductInfo.Strings["errBadEmail"]);
					this.EmailTextBox.Enabled = true;
					return;
				}
				// A result of "OK" completes activation at once. Any other value is kept as the
				// token that EmailPollTimer_Tick passes to CheckEmailActivation.
				activationToken = Module1.RequestEmailActivation(ProductInfo.ApplicationId, text, "", 3000);
				if (activationToken == "OK")
				{
					this.ShowActivationComplete();
				}
				else
				{
					MessageBox.Show(ProductInfo.Strings["confirmEmailSent"].Replace("<email>", this.EmailTextBox.Text), ProductInfo.Strings["confirmEmailSentTitle"], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					this.VerifyButton.Text = ProductInfo.Strings["cancel"];
					waitingForEmail = true;
					this.EmailPollTimer.Start();
					// Returning here leaves the e-mail box disabled while the dialog waits for
					// confirmation; it is re-enabled only by cancelling.
					return;
				}
			}
			catch (ActivationLimitException)
			{
				string message = ProductInfo.Strings["errOutOfActivations"] + "\n";
				string caption = ProductInfo.Strings["emailActivation"];
				// With no distributor URL there is only an informational message; otherwise the
				// user may open the distributor site.
				if (ProductInfo.DistributorUrl == "")
				{
					MessageBox.Show(message + ProductInfo.Strings["contactDistrForActs"], caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else if (MessageBox.Show(message + ProductInfo.Strings["goToDistrSiteForActs"], caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					this.OpenDistributorSite();
				}
			}
			catch (UnknownEmailException)
			{
				string message = ProductInfo.Strings["errUnknownEmail"] + "\n";
				string caption = ProductInfo.Strings["emailActivation"];
				if (ProductInfo.DistributorUrl == "")
				{
					MessageBox.Show(message + ProductInfo.Strings["contactDistrForActs"], caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else if (MessageBox.Show(message + ProductInfo.Strings["goToDistrSiteForActs"], caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					this.OpenDistributorSite();
				}
			}
			catch (ConnectionException)
			{
				this.ShowEmailTip(ProductInfo.Strings["errCantConnect"]);
			}
			catch (ActivationException ex)
			{
				this.ShowEmailTip(ex.GetErrorText());
			}
			// Reached after a failed request or after "OK", so the box is editable again in both
			// cases.
			this.EmailTextBox.Enabled = true;
		}
	}

	/// <summary>
	/// The placeholder is cleared only once, on the first entry into the box, and Enter is then
	/// routed to Verify.
	/// </summary>
	private void EmailTextBox_Enter(object sender, EventArgs e)
	{
		if (Module1.IsEmailPlaceholder)
		{
			this.EmailTextBox.Text = "";
			Module1.IsEmailPlaceholder = false;
			this.EmailTextBox.ForeColor = Color.Black;
		}
		this.AcceptButton = this.VerifyButton;
	}

	/// <summary>
	/// The timer is stopped at the start of each tick and restarted only while waitingForEmail is
	/// set and activation is still pending or failed, so cancelling ends the loop. ProgressDotCount
	/// cycles 0→1→2→0, which appends one, two and then three dots to the tip.
	/// </summary>
	private void EmailPollTimer_Tick(object sender, EventArgs e)
	{
		this.EmailPollTimer.Stop();
		string text = ProductInfo.Strings["tipClickEmailLink"];
		switch (Module1.ProgressDotCount)
		{
		case 0:
			text += ".";
			Module1.ProgressDotCount = 1;
			break;
		case 1:
			text += "..";
			Module1.ProgressDotCount = 2;
			break;
		case 2:
			text += "...";
			Module1.ProgressDotCount = 0;
			break;
		}
		this.ShowEmailTip(text);
		try
		{
			bool activated = Module1.CheckEmailActivation(this.EmailTextBox.Text, activationToken);
			this.TopMost = true;
			this.TopMost = false;
			if (activated)
			{
				this.ShowActivationComplete();
			}
			else
			{
				// When CheckEmailActivation returns false, a test-mode notice is shown and the
				// application is started, then the process quits with code 0.
				string message = "Your application should run now. Note: this was a TEST activation. cyteZa will not create an offline serial in Test Mode.";
				MessageBox.Show(message, "Test OK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				Module1.StartApplication();
				Module1.Quit(0);
			}
		}
		catch (PendingActivationException)
		{
			if (waitingForEmail)
			{
				this.EmailPollTimer.Start();
			}
		}
		catch (ActivationException ex)
		{
			this.ShowEmailTip(ProductInfo.Strings["errCriticalActivationError"] + "\n\n" + ex.GetErrorText());
			if (waitingForEmail)
			{
				this.EmailPollTimer.Start();
			}
		}
	}

	/// <summary>
	/// Any failure to open the distributor URL falls back to a message telling the user to contact
	/// the distributor.
	/// </summary>
	private void OpenDistributorSite()
	{
		try
		{
			Process.Start(ProductInfo.DistributorUrl);
		}
		catch (System.Exception)
		{
			MessageBox.Show(ProductInfo.Strings["contactDistributor"], ProductInfo.Strings["getActivations"], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
	}

	/// <summary>
	/// While a key part has focus, Enter clicks Next; this handler and the four that follow do the
	/// same.
	/// </summary>
	private void KeyPart1_Enter(object sender, System.EventArgs e)
	{
		// Enter
		AcceptButton = NextButton;
	}

	private void KeyPart2_Enter(object sender, System.EventArgs e)
	{
		// Enter
		AcceptButton = NextButton;
	}

	private void KeyPart3_Enter(object sender, System.EventArgs e)
	{
		// Enter
		AcceptButton = NextButton;
	}

	private void KeyPart4_Enter(object sender, System.EventArgs e)
	{
		// Enter
		AcceptButton = NextButton;
	}

	private void KeyPart5_Enter(object sender, System.EventArgs e)
	{
		// Enter
		AcceptButton = NextButton;
	}

	private void KeyPart1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		this.PasteKeyFromClipboard();
	}

	/// <summary>
	/// Hides the balloon tips whenever the dialog moves, so no tip is left where its icon used to
	/// be.
	/// </summary>
	private void ActivationDialog_Move(object sender, System.EventArgs e)
	{
		// Move
		this.EmailTip.Hide(this.EmailHelpIcon);
		this.OfflineTip.Hide(this.StatusIcon);
		this.TrialTip.Hide(this.StatusIcon);
	}

	/// <summary>
	/// The form is disabled during the server query. In the result array, element 0 selects the
	/// case and element 1 holds the value appended to the message. Case 0 with element 1 equal to 0
	/// means no trial; a nonzero value asks for confirmation and starts the trial only if the
	/// second query returns 2. A status other than 0, 1 or 2 matches no case and simply re-enables
	/// the form.
	/// </summary>
	private void TrialButton_Click(object sender, System.EventArgs e)
	{
		int[] infoFromLicenseServer;
		try
		{
			this.Enabled = false;
			infoFromLicenseServer = Module1.QueryTrial(false, 3000);
			
			switch (infoFromLicenseServer[0])
			{
			case 0:
				if (infoFromLicenseServer[1] == 0)
				{
					MessageBox.Show(ProductInfo.Strings["errTrialNotAvailable"], ProductInfo.Strings["trialMode"], MessageBoxButtons.OK, MessageBoxIcon.Hand);
					this.Enabled = true;
				}
				else if (DialogResult.Yes == MessageBox.Show(ProductInfo.Strings["confirmStartTrial"] + " " + infoFromLicenseServer[1], ProductInfo.Strings["trialMode"], MessageBoxButtons.YesNo, MessageBoxIcon.Question) && Module1.QueryTrial(true, 3000)[0] == 2)
				{
					Module1.StartApplication();
					System.Windows.Forms.Application.Exit();
				}
				else
				{
					this.Enabled = true;
				}
				break;
			case 1:
				MessageBox.Show(ProductInfo.Strings["willRunInTrialMode"] + " " + infoFromLicenseServer[1], ProductInfo.Strings["trialMode"], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				Module1.StartApplication();
				System.Windows.Forms.Application.Exit();
				break;
			case 2:
				Module1.StartApplication();
				System.Windows.Forms.Application.Exit();
				break;
			}
		}
		catch (TrialExpiredException)
		{
			this.ShowTrialTip(ProductInfo.Strings["errTrialExpired"]);
		}
		catch (TrialUnavailableException)
		{
			this.ShowTrialTip(ProductInfo.Strings["errTrialNotAvailable"]);
		}
		catch (ConnectionException)
		{
			this.ShowTrialTip(ProductInfo.Strings["errCantConnect"]);
		}
		catch (ActivationException ex)
		{
			this.ShowTrialTip(ex.GetErrorText());
		}
		catch (System.Exception)
		{
			this.ShowTrialTip("Unknown critical error");
		}

		// Runs on every path, including after an error tip.
		this.Enabled = true;
	}

	/// <summary>
	/// The tip stays up for 8000 ms; ShowStatusTip and ShowTrialTip use the same two-call sequence
	/// on their own icons.
	/// </summary>
	private void ShowEmailTip(string text)
	{
		this.EmailTip.Show(text, this.EmailHelpIcon, 0);
		this.EmailTip.Show(text, this.EmailHelpIcon, 8000);
	}

	private void ShowStatusTip(string text)
	{
		this.OfflineTip.Show(text, this.StatusIcon, 0);
		this.OfflineTip.Show(text, this.StatusIcon, 8000);
	}

	private void ShowTrialTip(string text)
	{
		this.TrialTip.Show(text, this.TrialIcon, 0);
		this.TrialTip.Show(text, this.TrialIcon, 8000);
	}

	private void EmailHelpIcon_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		this.ShowEmailTip(ProductInfo.Strings["tipWhyEmail"]);
	}

	private void EmailHelpIcon_MouseLeave(object sender, System.EventArgs e)
	{
		this.EmailTip.Hide(this.EmailHelpIcon);
	}

	public System.Windows.Forms.ToolTip OfflineTip;

	public System.Windows.Forms.TextBox KeyPart5;

	public System.Windows.Forms.TextBox KeyPart4;

	public System.Windows.Forms.TextBox KeyPart3;

	public System.Windows.Forms.TextBox KeyPart2;

	public System.Windows.Forms.TextBox KeyPart1;

	public System.Windows.Forms.ImageList StatusImages;

	private System.ComponentModel.IContainer components;

	public static ActivationDialog Instance;

	/// <summary>
	/// Set only by ValidateOfflineKey, true while the current five parts form a key that Module1
	/// accepts.
	/// </summary>
	public static bool IsKeyAccepted;

	public System.Windows.Forms.Timer RetryTimer;

	private System.Windows.Forms.TextBox EmailTextBox;

	private System.Windows.Forms.Button VerifyButton;

	private System.Windows.Forms.Timer EmailPollTimer;

	private System.Windows.Forms.Label TitleLabel;

	private System.Windows.Forms.GroupBox OfflineGroup;

	private System.Windows.Forms.Button TrialButton;

	private System.Windows.Forms.GroupBox TrialGroup;

	private System.Windows.Forms.GroupBox EmailGroup;

	private System.Windows.Forms.GroupBox CompleteGroup;

	private System.Windows.Forms.TextBox OfflineKeyTextBox;

	private System.Windows.Forms.Button OkButton;

	public System.Windows.Forms.Label CompleteMessageLabel;

	private System.Windows.Forms.Label ChooseOptionLabel;

	private System.Windows.Forms.ToolTip TrialTip;

	public System.Windows.Forms.PictureBox TrialIcon;

	/// <summary>
	/// Default enabled state that each ValidateOfflineKey call gives NextButton before it checks
	/// the key.
	/// </summary>
	public static bool AllowNext;

	private System.Windows.Forms.ToolTip EmailTip;

	public System.Windows.Forms.Button NextButton;

	public System.Windows.Forms.Label OfflineKeyLabel;

	public System.Windows.Forms.Label EmailPromptLabel;

	public System.Windows.Forms.PictureBox StatusIcon;

	public System.Windows.Forms.PictureBox EmailHelpIcon;

	/// <summary>
	/// True when no RetryTimer period is running, so a complete key may be validated immediately.
	/// </summary>
	private static bool validationReady = true;

	/// <summary>
	/// Records a change to a complete key made during a RetryTimer period, to be validated when the
	/// period ends.
	/// </summary>
	private static bool validationPending = false;

	/// <summary>
	/// Holds the result of the last e-mail activation request for polling.
	/// </summary>
	private static string activationToken = "";

	/// <summary>
	/// True from a non-"OK" e-mail request until the user cancels, and the only condition that
	/// keeps polling alive.
	/// </summary>
	private static bool waitingForEmail = false;
}
