using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using Utility;

[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
[DebuggerNonUserCode]
internal sealed class Resources
{
    private static ResourceManager resourceManager;

    private static CultureInfo resourceCulture;

    internal Resources()
    {
    }

    internal static ResourceManager GetResourceManager()
    {
        if (resourceManager == null)
        {
            resourceManager = new ResourceManager(CallerGuard.GetString(-259635740), typeof(Resources).Assembly);
        }
        return resourceManager;
    }

    internal static CultureInfo GetCulture()
    {
        return resourceCulture;
    }

    internal static void SetCulture(CultureInfo culture)
    {
        resourceCulture = culture;
    }
}
internal static class Program
{
    [STAThread]
    private static void Main()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(defaultValue: false);
        Application.Run(new MainForm());
    }
}
public sealed class ConfigForm : Form
{
    private IContainer components;

    private Button okButton;

    private Button cancelButton;

    private GroupBox modeGroupBox;

    private RadioButton alternateModeRadioButton;

    private RadioButton defaultModeRadioButton;

    private GroupBox settingsGroupBox;

    private TextBox firstValueTextBox;

    private Label firstValueLabel;

    private Label firstUnitLabel;

    private Label secondUnitLabel;

    private TextBox secondValueTextBox;

    private Label secondValueLabel;

    private NumericUpDown secondLevelUpDown;

    private Label secondLevelLabel;

    private NumericUpDown firstLevelUpDown;

    private Label firstLevelLabel;

    public ConfigForm()
    {
        InitializeComponent();
    }

    private void SaveSettings()
    {
        if (defaultModeRadioButton.Checked)
        {
            IniFiles.WriteInstrumentIni(CallerGuard.GetString(-259635729), CallerGuard.GetString(-259635714), CallerGuard.GetString(-259635767));
        }
        else if (alternateModeRadioButton.Checked)
        {
            IniFiles.WriteInstrumentIni(CallerGuard.GetString(-259635729), CallerGuard.GetString(-259635714), CallerGuard.GetString(-259635754));
        }
        IniFiles.WriteInstrumentIni(CallerGuard.GetString(-259635808), CallerGuard.GetString(-259635795), firstValueTextBox.Text);
        IniFiles.WriteInstrumentIni(CallerGuard.GetString(-259635808), CallerGuard.GetString(-259635784), firstLevelUpDown.Value.ToString());
        IniFiles.WriteInstrumentIni(CallerGuard.GetString(-259635808), CallerGuard.GetString(-259635832), secondValueTextBox.Text);
        IniFiles.WriteInstrumentIni(CallerGuard.GetString(-259635808), CallerGuard.GetString(-259635822), secondLevelUpDown.Value.ToString());
    }

    private void LoadSettings()
    {
        if (IniFiles.ReadInstrumentIni(CallerGuard.GetString(-259635729), CallerGuard.GetString(-259635714)) != null)
        {
            if (IniFiles.ReadInstrumentIni(CallerGuard.GetString(-259635729), CallerGuard.GetString(-259635714)) == CallerGuard.GetString(-259635767))
            {
                defaultModeRadioButton.Checked = true;
                alternateModeRadioButton.Checked = false;
            }
            else if (IniFiles.ReadInstrumentIni(CallerGuard.GetString(-259635729), CallerGuard.GetString(-259635714)) == CallerGuard.GetString(-259635754))
            {
                alternateModeRadioButton.Checked = true;
                defaultModeRadioButton.Checked = false;
            }
        }
        if (IniFiles.ReadInstrumentIni(CallerGuard.GetString(-259635808), CallerGuard.GetString(-259635795)) != null)
        {
            firstValueTextBox.Text = IniFiles.ReadInstrumentIni(CallerGuard.GetString(-259635808), CallerGuard.GetString(-259635795));
        }
        if (IniFiles.ReadInstrumentIni(CallerGuard.GetString(-259635808), CallerGuard.GetString(-259635784)) != null)
        {
            firstLevelUpDown.Value = Convert.ToDecimal(IniFiles.ReadInstrumentIni(CallerGuard.GetString(-259635808), CallerGuard.GetString(-259635784)));
        }
        if (IniFiles.ReadInstrumentIni(CallerGuard.GetString(-259635808), CallerGuard.GetString(-259635832)) != null)
        {
            secondValueTextBox.Text = IniFiles.ReadInstrumentIni(CallerGuard.GetString(-259635808), CallerGuard.GetString(-259635832));
        }
        if (IniFiles.ReadInstrumentIni(CallerGuard.GetString(-259635808), CallerGuard.GetString(-259635822)) != null)
        {
            secondLevelUpDown.Value = Convert.ToDecimal(IniFiles.ReadInstrumentIni(CallerGuard.GetString(-259635808), CallerGuard.GetString(-259635822)));
        }
    }

    private void OkButton_Click(object sender, EventArgs e)
    {
        SaveSettings();
        Close();
    }

    private void CancelButton_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void ConfigForm_Activated(object sender, EventArgs e)
    {
        // Loads once, so returning from another window keeps the unsaved edits.
        Activated -= ConfigForm_Activated;
        LoadSettings();
    }

    private void ModeRadioButton_CheckedChanged(object sender, EventArgs e)
    {
        settingsGroupBox.Enabled = defaultModeRadioButton.Checked;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.okButton = new System.Windows.Forms.Button();
        this.cancelButton = new System.Windows.Forms.Button();
        this.modeGroupBox = new System.Windows.Forms.GroupBox();
        this.alternateModeRadioButton = new System.Windows.Forms.RadioButton();
        this.defaultModeRadioButton = new System.Windows.Forms.RadioButton();
        this.settingsGroupBox = new System.Windows.Forms.GroupBox();
        this.firstLevelUpDown = new System.Windows.Forms.NumericUpDown();
        this.firstLevelLabel = new System.Windows.Forms.Label();
        this.secondLevelUpDown = new System.Windows.Forms.NumericUpDown();
        this.secondLevelLabel = new System.Windows.Forms.Label();
        this.secondUnitLabel = new System.Windows.Forms.Label();
        this.firstUnitLabel = new System.Windows.Forms.Label();
        this.secondValueTextBox = new System.Windows.Forms.TextBox();
        this.secondValueLabel = new System.Windows.Forms.Label();
        this.firstValueTextBox = new System.Windows.Forms.TextBox();
        this.firstValueLabel = new System.Windows.Forms.Label();
        this.modeGroupBox.SuspendLayout();
        this.settingsGroupBox.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.firstLevelUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.secondLevelUpDown)).BeginInit();
        this.SuspendLayout();
        // 
        // okButton
        // 
        this.okButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.okButton.Location = new System.Drawing.Point(12, 263);
        this.okButton.Name = CallerGuard.GetString(-259635872);
        this.okButton.Size = new System.Drawing.Size(79, 27);
        this.okButton.TabIndex = 0;
        this.okButton.Text = CallerGuard.GetString(-259635862);
        this.okButton.UseVisualStyleBackColor = true;
        this.okButton.Click += new System.EventHandler(this.OkButton_Click);
        // 
        // cancelButton
        // 
        this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cancelButton.Location = new System.Drawing.Point(191, 261);
        this.cancelButton.Name = CallerGuard.GetString(-259635851);
        this.cancelButton.Size = new System.Drawing.Size(81, 29);
        this.cancelButton.TabIndex = 1;
        this.cancelButton.Text = CallerGuard.GetString(-259635901);
        this.cancelButton.UseVisualStyleBackColor = true;
        this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
        // 
        // modeGroupBox
        // 
        this.modeGroupBox.Controls.Add(this.alternateModeRadioButton);
        this.modeGroupBox.Controls.Add(this.defaultModeRadioButton);
        this.modeGroupBox.Location = new System.Drawing.Point(12, 12);
        this.modeGroupBox.Name = CallerGuard.GetString(-259635888);
        this.modeGroupBox.Size = new System.Drawing.Size(260, 65);
        this.modeGroupBox.TabIndex = 2;
        this.modeGroupBox.TabStop = false;
        this.modeGroupBox.Text = CallerGuard.GetString(-259635936);
        // 
        // alternateModeRadioButton
        // 
        this.alternateModeRadioButton.AutoSize = true;
        this.alternateModeRadioButton.Location = new System.Drawing.Point(122, 28);
        this.alternateModeRadioButton.Name = CallerGuard.GetString(-259635921);
        this.alternateModeRadioButton.Size = new System.Drawing.Size(129, 17);
        this.alternateModeRadioButton.TabIndex = 1;
        this.alternateModeRadioButton.Text = CallerGuard.GetString(-259635909);
        this.alternateModeRadioButton.UseVisualStyleBackColor = true;
        this.alternateModeRadioButton.CheckedChanged += new System.EventHandler(this.ModeRadioButton_CheckedChanged);
        // 
        // defaultModeRadioButton
        // 
        this.defaultModeRadioButton.AutoSize = true;
        this.defaultModeRadioButton.Checked = true;
        this.defaultModeRadioButton.Location = new System.Drawing.Point(9, 28);
        this.defaultModeRadioButton.Name = CallerGuard.GetString(-259635947);
        this.defaultModeRadioButton.Size = new System.Drawing.Size(62, 17);
        this.defaultModeRadioButton.TabIndex = 0;
        this.defaultModeRadioButton.TabStop = true;
        this.defaultModeRadioButton.Text = CallerGuard.GetString(-259635996);
        this.defaultModeRadioButton.UseVisualStyleBackColor = true;
        this.defaultModeRadioButton.CheckedChanged += new System.EventHandler(this.ModeRadioButton_CheckedChanged);
        // 
        // settingsGroupBox
        // 
        this.settingsGroupBox.Controls.Add(this.firstLevelUpDown);
        this.settingsGroupBox.Controls.Add(this.firstLevelLabel);
        this.settingsGroupBox.Controls.Add(this.secondLevelUpDown);
        this.settingsGroupBox.Controls.Add(this.secondLevelLabel);
        this.settingsGroupBox.Controls.Add(this.secondUnitLabel);
        this.settingsGroupBox.Controls.Add(this.firstUnitLabel);
        this.settingsGroupBox.Controls.Add(this.secondValueTextBox);
        this.settingsGroupBox.Controls.Add(this.secondValueLabel);
        this.settingsGroupBox.Controls.Add(this.firstValueTextBox);
        this.settingsGroupBox.Controls.Add(this.firstValueLabel);
        this.settingsGroupBox.Location = new System.Drawing.Point(12, 91);
        this.settingsGroupBox.Name = CallerGuard.GetString(-259635981);
        this.settingsGroupBox.Size = new System.Drawing.Size(260, 155);
        this.settingsGroupBox.TabIndex = 3;
        this.settingsGroupBox.TabStop = false;
        this.settingsGroupBox.Text = CallerGuard.GetString(-259635808);
        // 
        // firstLevelUpDown
        // 
        this.firstLevelUpDown.Location = new System.Drawing.Point(152, 52);
        this.firstLevelUpDown.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
        this.firstLevelUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
        this.firstLevelUpDown.Name = CallerGuard.GetString(-259636030);
        this.firstLevelUpDown.Size = new System.Drawing.Size(38, 20);
        this.firstLevelUpDown.TabIndex = 9;
        this.firstLevelUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.firstLevelUpDown.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
        // 
        // firstLevelLabel
        // 
        this.firstLevelLabel.AutoSize = true;
        this.firstLevelLabel.Location = new System.Drawing.Point(6, 54);
        this.firstLevelLabel.Name = CallerGuard.GetString(-259636016);
        this.firstLevelLabel.Size = new System.Drawing.Size(112, 13);
        this.firstLevelLabel.TabIndex = 8;
        this.firstLevelLabel.Text = CallerGuard.GetString(-259636003);
        // 
        // secondLevelUpDown
        // 
        this.secondLevelUpDown.Location = new System.Drawing.Point(152, 119);
        this.secondLevelUpDown.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
        this.secondLevelUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
        this.secondLevelUpDown.Name = CallerGuard.GetString(-259636040);
        this.secondLevelUpDown.Size = new System.Drawing.Size(38, 20);
        this.secondLevelUpDown.TabIndex = 7;
        this.secondLevelUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.secondLevelUpDown.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
        // 
        // secondLevelLabel
        // 
        this.secondLevelLabel.AutoSize = true;
        this.secondLevelLabel.Location = new System.Drawing.Point(6, 121);
        this.secondLevelLabel.Name = CallerGuard.GetString(-259636092);
        this.secondLevelLabel.Size = new System.Drawing.Size(125, 13);
        this.secondLevelLabel.TabIndex = 6;
        this.secondLevelLabel.Text = CallerGuard.GetString(-259636079);
        // 
        // secondUnitLabel
        // 
        this.secondUnitLabel.AutoSize = true;
        this.secondUnitLabel.Location = new System.Drawing.Point(197, 95);
        this.secondUnitLabel.Name = CallerGuard.GetString(-259636114);
        this.secondUnitLabel.Size = new System.Drawing.Size(40, 13);
        this.secondUnitLabel.TabIndex = 5;
        this.secondUnitLabel.Text = CallerGuard.GetString(-259636101);
        // 
        // firstUnitLabel
        // 
        this.firstUnitLabel.AutoSize = true;
        this.firstUnitLabel.Location = new System.Drawing.Point(197, 28);
        this.firstUnitLabel.Name = CallerGuard.GetString(-259636150);
        this.firstUnitLabel.Size = new System.Drawing.Size(40, 13);
        this.firstUnitLabel.TabIndex = 2;
        this.firstUnitLabel.Text = CallerGuard.GetString(-259636137);
        // 
        // secondValueTextBox
        // 
        this.secondValueTextBox.Location = new System.Drawing.Point(152, 92);
        this.secondValueTextBox.Name = CallerGuard.GetString(-259636187);
        this.secondValueTextBox.Size = new System.Drawing.Size(38, 20);
        this.secondValueTextBox.TabIndex = 4;
        this.secondValueTextBox.Text = CallerGuard.GetString(-259636175);
        this.secondValueTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // secondValueLabel
        // 
        this.secondValueLabel.AutoSize = true;
        this.secondValueLabel.Location = new System.Drawing.Point(6, 95);
        this.secondValueLabel.Name = CallerGuard.GetString(-259636165);
        this.secondValueLabel.Size = new System.Drawing.Size(120, 13);
        this.secondValueLabel.TabIndex = 3;
        this.secondValueLabel.Text = CallerGuard.GetString(-259636216);
        // 
        // firstValueTextBox
        // 
        this.firstValueTextBox.Location = new System.Drawing.Point(152, 25);
        this.firstValueTextBox.Name = CallerGuard.GetString(-259635227);
        this.firstValueTextBox.Size = new System.Drawing.Size(38, 20);
        this.firstValueTextBox.TabIndex = 1;
        this.firstValueTextBox.Text = CallerGuard.GetString(-259635214);
        this.firstValueTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // firstValueLabel
        // 
        this.firstValueLabel.AutoSize = true;
        this.firstValueLabel.Location = new System.Drawing.Point(6, 28);
        this.firstValueLabel.Name = CallerGuard.GetString(-259635206);
        this.firstValueLabel.Size = new System.Drawing.Size(101, 13);
        this.firstValueLabel.TabIndex = 0;
        this.firstValueLabel.Text = CallerGuard.GetString(-259635257);
        // 
        // ConfigForm
        // 
        this.AcceptButton = this.okButton;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.cancelButton;
        this.ClientSize = new System.Drawing.Size(282, 308);
        this.ControlBox = false;
        this.Controls.Add(this.settingsGroupBox);
        this.Controls.Add(this.modeGroupBox);
        this.Controls.Add(this.cancelButton);
        this.Controls.Add(this.okButton);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = CallerGuard.GetString(-259635729);
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = CallerGuard.GetString(-259635294);
        this.TopMost = true;
        this.Activated += new System.EventHandler(this.ConfigForm_Activated);
        this.modeGroupBox.ResumeLayout(false);
        this.modeGroupBox.PerformLayout();
        this.settingsGroupBox.ResumeLayout(false);
        this.settingsGroupBox.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.firstLevelUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.secondLevelUpDown)).EndInit();
        this.ResumeLayout(false);

    }
}
