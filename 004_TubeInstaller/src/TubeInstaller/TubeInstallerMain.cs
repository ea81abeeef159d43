/*
 * A WinForms installer: the user picks one of eight system variants, and the install click then
 * runs a fixed sequence. It backs up the program and config folders into a timestamped archive
 * folder and installs the files that sit beside the installer. It then lays the default config and
 * the chosen variant's config over the config folder, and can restore listed user settings from
 * the backup. ConfigureComponents keeps at most one variant checked and sets which controls are
 * enabled from the shared installationComplete flag. Both checkbox handlers call it.
 * TransferDirectory writes to logFile, so it must only run while the install click has that writer
 * open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TubeBase;
using TubeControls;
using XMLProcessing;

namespace TubeInstaller
{
	public class TubeInstallerMain : Form
	{
		/// <summary>
		/// Per-file action returned by the callback passed to TransferDirectory.
		/// </summary>
		private enum FileTransferMethod
		{
			Copy,
			Move,
			Skip
		}


		// C:\RENLATIXInstallationArchive on Windows, where the base path is C:\; below the base path elsewhere.
		private static string installationArchiveRootDirectory => Path.Combine(nqDirectory.nqBasePath_initial, "RENLATIXInstallationArchive");
		private const string tubeScanSubfolder = "TubeScan";
		private const string configRootSubdirectory = "RENLATIXConfig Folders";
		private const string defaultConfigSubfolder = "RENLATIXConfig 330 Low Resolution";
		private const bool writeDefaultSettingsExplicitly = true;
		/// <summary>
		/// Folder of the running assembly: source of the installed files and location of the
		/// settings-to-preserve ini.
		/// </summary>
		private string homeDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
		/// <summary>
		/// Parallel to configSubfolders: checkbox i selects configSubfolders[i], so both arrays
		/// must keep the same order.
		/// </summary>
		private nqCheckBox[] systemSelectionCheckBoxes;
		private string[] configSubfolders;
		/// <summary>
		/// The one box that was checked before the latest change, so a second tick can uncheck it;
		/// null when none is checked.
		/// </summary>
		private nqCheckBox lastCheckedSystemSelectionCheckBox;
		/// <summary>
		/// Stays null unless the ini exists at load, in which case setting preservation is skipped.
		/// </summary>
		private string[] settingsToPreserve;
		/// <summary>
		/// Set once installation finishes; from then on the selection controls are disabled and the
		/// log button is enabled.
		/// </summary>
		private bool installationComplete;
		private string logFilePath;
		private StreamWriter logFile;
		private IContainer components;
		private Label label_PleaseSelectYourSystem;
		private nqCheckBox nqCheckBox_330mm_LowResolution;
		private nqCheckBox nqCheckBox_430mm_LowResolution;
		private nqCheckBox nqCheckBox_660mm_LowResolution;
		private Button button_Exit;
		private Button button_StartInstallation;
		private Button button_ShowLogFile;
		private nqCustomListBox nqTouchScrollListBox_SettingsToPreserve;
		private nqCheckBox nqCheckBox_850mm_LowResolution;
		private nqCheckBox nqCheckBox_330mm_HighResolution;
		private nqCheckBox nqCheckBox_430mm_HighResolution;
		private nqCheckBox nqCheckBox_660mm_HighResolution;
		private nqCheckBox nqCheckBox_850mm_HighResolution;
		private nqCheckBox nqCheckBox_SettingsToPreserve;


		public TubeInstallerMain()
		{
			InitializeComponent();
			Text = Text + " " + nqTubeScanVersion.Version;
			nqCheckBox_SettingsToPreserve.Checked = true;
			nqTouchScrollListBox_SettingsToPreserve.Font = new Font("Microsoft Sans Serif", 12f);
			systemSelectionCheckBoxes = new nqCheckBox[]
			{
				nqCheckBox_330mm_LowResolution,
				nqCheckBox_430mm_LowResolution,
				nqCheckBox_660mm_LowResolution,
				nqCheckBox_850mm_LowResolution,
				nqCheckBox_330mm_HighResolution,
				nqCheckBox_430mm_HighResolution,
				nqCheckBox_660mm_HighResolution,
				nqCheckBox_850mm_HighResolution
			};
			// Entry 0 is the default folder, which the install copies first for every variant.
			configSubfolders = new string[]
			{
				defaultConfigSubfolder,
				"RENLATIXConfig 430 Low Resolution",
				"RENLATIXConfig 660 Low Resolution",
				"RENLATIXConfig 850 Low Resolution",
				"RENLATIXConfig 330 High Resolution",
				"RENLATIXConfig 430 High Resolution",
				"RENLATIXConfig 660 High Resolution",
				"RENLATIXConfig 850 High Resolution"
			};
			// No variant is checked yet, so this leaves Start Installation disabled.
			ConfigureComponents();
		}

		private void TubeInstallerMain_Load(object sender, EventArgs e)
		{
			// One setting name per line, each later matched under the UserSettings element.
			string path = Path.Combine(homeDirectory, "TubeInstallerSettingsToPreserve.ini");
			if (File.Exists(path))
			{
				settingsToPreserve = File.ReadAllLines(path);
				nqTouchScrollListBox_SettingsToPreserve.Items.Clear();
				nqTouchScrollListBox_SettingsToPreserve.Items.AddRange(settingsToPreserve);
			}
		}

		private void ConfigureComponents()
		{
			bool anySystemChecked = false;
			// Guards calls made before the constructor has filled the checkbox array.
			if (systemSelectionCheckBoxes != null)
			{
				// Example: A is checked and the user ticks B, giving a count of 2. A is unchecked,
				// the count drops to 1, and Single below then finds B.
				if (systemSelectionCheckBoxes.Count(delegate(nqCheckBox systemSelectionCheckBox)
				{
					return systemSelectionCheckBox.Checked;
				}) > 1)
				{
					lastCheckedSystemSelectionCheckBox.Checked = false;
				}
				anySystemChecked = (systemSelectionCheckBoxes.Count(delegate(nqCheckBox systemSelectionCheckBox)
				{
					return systemSelectionCheckBox.Checked;
				}) > 0);
				// Single cannot see two checked boxes here, because the step above has already
				// reduced them to one.
				lastCheckedSystemSelectionCheckBox = (anySystemChecked ? systemSelectionCheckBoxes.Single(delegate(nqCheckBox systemSelectionCheckBox)
				{
					return systemSelectionCheckBox.Checked;
				}) : null);
				nqCheckBox[] array = systemSelectionCheckBoxes;
				int i = 0;
				while (i < array.Length)
				{
					nqCheckBox nqCheckBox = array[i];
					nqCheckBox.Enabled = !installationComplete;
					i++;
				}
			}
			nqCheckBox_SettingsToPreserve.Enabled = !installationComplete;
			// Follows the preserve checkbox even after installation.
			nqTouchScrollListBox_SettingsToPreserve.Enabled = nqCheckBox_SettingsToPreserve.Checked;
			button_StartInstallation.Enabled = (anySystemChecked && !installationComplete);
			button_ShowLogFile.Enabled = installationComplete;
		}

		/// <summary>
		/// Walks every file under sourceDirectory and rebuilds its relative path under
		/// targetDirectory. The overwrite flag affects only Copy, and File.Move throws if the
		/// target already exists. The log is flushed after each line, so it records every step up
		/// to a failing call.
		/// </summary>
		private void TransferDirectory(string sourceDirectory, string targetDirectory, bool recursively, Func<string, FileTransferMethod> decideFileTransferMethod, bool overwrite = false)
		{
			string[] files = Directory.GetFiles(sourceDirectory, "*.*", recursively ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly);
			for (int i = 0; i < files.Length; i++)
			{
				string path = files[i];
				// Strips the source prefix with or without a trailing backslash. For example,
				// "C:\A" or "C:\A\" with file "C:\A\s\f.txt" both give "s\f.txt".
				int prefixLength = sourceDirectory.EndsWith("\\") ? sourceDirectory.Length : (sourceDirectory.Length + 1);
				string relativePath = path.Substring(prefixLength);
				string targetPath = Path.Combine(targetDirectory, relativePath);
				string directoryName = Path.GetDirectoryName(targetPath);
				// Created even for files that are then skipped.
				Directory.CreateDirectory(directoryName);
				switch (decideFileTransferMethod(path))
				{
				case FileTransferMethod.Copy:
					if (!File.Exists(targetPath) || overwrite)
					{
						logFile.WriteLine("Copying \"{0}\" to \"{1}\".", path, targetPath);
						logFile.Flush();
						File.Copy(path, targetPath, overwrite);
					}
					else
					{
						logFile.WriteLine("Skipping copying \"{0}\" to \"{1}\", because \"{1}\" already exists and \"overwrite == false\".", path, targetPath);
						logFile.Flush();
					}
					break;
				case FileTransferMethod.Move:
					logFile.WriteLine("Moving \"{0}\" to \"{1}\".", path, targetPath);
					logFile.Flush();
					File.Move(path, targetPath);
					break;
				case FileTransferMethod.Skip:
					logFile.WriteLine("Skipping \"{0}\".", path);
					logFile.Flush();
					break;
				}
			}
		}

		private void SystemSelectionCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			ConfigureComponents();
		}

		private void nqCheckBox_SettingsToPreserve_CheckedChanged(object sender, EventArgs e)
		{
			ConfigureComponents();
		}

		private void button_StartInstallation_Click(object sender, EventArgs e)
		{
			DateTime utcNow = DateTime.UtcNow;
			string timeStamp = utcNow.ToString("yyyy-MM-dd-HH-mm-ss");
			string backupRootDirectory = Path.Combine(installationArchiveRootDirectory, timeStamp);
			Directory.CreateDirectory(backupRootDirectory);
			logFilePath = Path.Combine(backupRootDirectory, "TubeInstaller.log");
			// The writer opened here is the one TransferDirectory and the steps below write to.
			logFile = File.CreateText(logFilePath);
			logFile.WriteLine("Backup root directory: \"{0}\"", backupRootDirectory);
			logFile.Flush();
			string programDirectory = Path.Combine(nqDirectory.pathProg, tubeScanSubfolder);
			if (Directory.Exists(programDirectory))
			{
				string programBackupDirectory = Path.Combine(backupRootDirectory, tubeScanSubfolder);
				// License-extension files are copied and stay in place. All other files are moved
				// out into the backup.
				TransferDirectory(programDirectory, programBackupDirectory, true, (string path) => (Path.GetExtension(path) == ".li1" || Path.GetExtension(path) == ".lic") ? FileTransferMethod.Copy : FileTransferMethod.Move, false);
				// Removes each subfolder, including subfolder copies of license files already
				// saved in the backup.
				string[] directories = Directory.GetDirectories(programDirectory);
				for (int i = 0; i < directories.Length; i++)
				{
					string subdirectory = directories[i];
					Directory.Delete(subdirectory, true);
				}
			}
			if (Directory.Exists(nqDirectory.pathRenlatixConfig))
			{
				// The backup mirrors the config folder's path below nqBasePath_initial, so this
				// assumes pathRenlatixConfig starts with that base path.
				string configBackupDirectory = Path.Combine(backupRootDirectory, nqDirectory.pathRenlatixConfig.Substring(nqDirectory.nqBasePath_initial.Length));
				char[] digits = new char[]
				{
					'0',
					'1',
					'2',
					'3',
					'4',
					'5',
					'6',
					'7',
					'8',
					'9'
				};
				// Non-recursive, so config subfolders stay untouched. Files are copied when their
				// name without extension starts with one of the three prefixes and ends in a
				// digit, or when they are the system settings or logo file. All others are moved.
				// For example, "whtbal3.ini" gives "whtbal3", whose last digit sits at index 6,
				// which is the length minus 1, so it is copied.
				TransferDirectory(nqDirectory.pathRenlatixConfig, configBackupDirectory, false, (string path) => (Path.GetFileNameWithoutExtension(path).StartsWith(nqFile.DefaultCameraIniFilenamePrefix) && Path.GetFileNameWithoutExtension(path).LastIndexOfAny(digits) == Path.GetFileNameWithoutExtension(path).Length - 1) || (Path.GetFileNameWithoutExtension(path).StartsWith("whtbal") && Path.GetFileNameWithoutExtension(path).LastIndexOfAny(digits) == Path.GetFileNameWithoutExtension(path).Length - 1) || ((Path.GetFileNameWithoutExtension(path).StartsWith(nqFile.DefaultWhiteBalanceFilenamePrefix) && Path.GetFileNameWithoutExtension(path).LastIndexOfAny(digits) == Path.GetFileNameWithoutExtension(path).Length - 1) || Path.GetFileName(path) == nqFile.SystemSettingsFileName || Path.GetFileName(path) == nqFile.CompanyLogoFileName) ? FileTransferMethod.Copy : FileTransferMethod.Move, false);
			}
			homeDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
			// Files starting with "TubeInstaller" are skipped. Without overwrite, license files
			// kept in the program folder are not replaced.
			TransferDirectory(homeDirectory, programDirectory, true, (string path) => Path.GetFileNameWithoutExtension(path).StartsWith("TubeInstaller") ? FileTransferMethod.Skip : FileTransferMethod.Copy, false);
			// The config source folders sit beside the installer's folder, under its parent.
			string configFoldersRoot = Path.Combine(Path.GetDirectoryName(homeDirectory), configRootSubdirectory);
			string defaultConfigSource = Path.Combine(configFoldersRoot, defaultConfigSubfolder);
			// Without overwrite, files kept in the config folder by the backup step survive this
			// copy.
			TransferDirectory(defaultConfigSource, nqDirectory.pathRenlatixConfig, false, (string path) => FileTransferMethod.Copy, false);
			// Start is enabled only with exactly one box checked, so Single finds exactly one
			// match here.
			int index = Array.IndexOf<nqCheckBox>(systemSelectionCheckBoxes, systemSelectionCheckBoxes.Single(delegate(nqCheckBox systemSelectionCheckBox)
			{
				return systemSelectionCheckBox.Checked;
			}));
			// Index 0 is the default folder already copied above. Other variants are copied over
			// it with overwrite.
			if (index != 0)
			{
				string chosenConfigSource = Path.Combine(configFoldersRoot, configSubfolders[index]);
				TransferDirectory(chosenConfigSource, nqDirectory.pathRenlatixConfig, false, (string path) => FileTransferMethod.Copy, true);
			}
			// The user settings file as it sits in the backed-up config folder.
			string backedUpUserSettingsPath = Path.Combine(backupRootDirectory, nqDirectory.pathRenlatixConfig.Substring(nqDirectory.nqBasePath_initial.Length), nqFile.UserSettingsFileName);
			if (nqCheckBox_SettingsToPreserve.Checked && settingsToPreserve != null && File.Exists(backedUpUserSettingsPath))
			{
				string userSettingsPath = Path.Combine(nqDirectory.pathRenlatixConfig, nqFile.UserSettingsFileName);
				XMLRules xMLRules = new XMLRules();
				for (int i = 0; i < settingsToPreserve.Length; i++)
				{
					string settingName = settingsToPreserve[i];
					logFile.WriteLine("Preserving setting \"{0}\", if present.", settingName);
					logFile.Flush();
					// One preserve rule per listed name, each addressed as a path below the
					// UserSettings element.
					xMLRules.AddPreserveRule("UserSettings/" + settingName, null);
				}
				XMLProcessor xMLProcessor = new XMLProcessor(xMLRules);
				// Values come from the backed-up file and defaults from the newly installed file.
				// The returned names replace the ini list shown on screen.
				xMLProcessor.LoadCustomerSettings(backedUpUserSettingsPath);
				string[] preservedSettings = xMLProcessor.LoadDefaultSettingsAndApplyRules(userSettingsPath);
				logFile.WriteLine("Preserved settings:");
				logFile.Flush();
				for (int j = 0; j < preservedSettings.Length; j++)
				{
					string preservedSetting = preservedSettings[j];
					logFile.WriteLine(preservedSetting);
					logFile.Flush();
				}
				nqTouchScrollListBox_SettingsToPreserve.Items.Clear();
				nqTouchScrollListBox_SettingsToPreserve.Items.AddRange(preservedSettings);
				// The merged result is written over the installed user settings file.
				xMLProcessor.Save(userSettingsPath, false);
			}
			GD.ReInitFromDirectory(nqDirectory.pathRenlatixConfig, true);
			GD.SaveAllSettings(nqDirectory.pathRenlatixConfig, true);
			// Closed before ConfigureComponents disables Start, so no further install can write to
			// this closed writer.
			logFile.Close();
			installationComplete = true;
			ConfigureComponents();
			if (nqMessageBox.Show("Installation complete.\r\nDo you want to see the installation log file?", nqMessageBox.nqMessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				// Opens the log with the program associated with its file type.
				Process.Start(logFilePath);
			}
		}

		private void button_Exit_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void button_ShowLogFile_Click(object sender, EventArgs e)
		{
			// logFilePath is set only by the install, and this button is enabled only after it.
			Process.Start(logFilePath);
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
			label_PleaseSelectYourSystem = new System.Windows.Forms.Label();
			button_Exit = new System.Windows.Forms.Button();
			button_StartInstallation = new System.Windows.Forms.Button();
			nqCheckBox_660mm_LowResolution = new TubeControls.nqCheckBox();
			nqCheckBox_430mm_LowResolution = new TubeControls.nqCheckBox();
			nqCheckBox_330mm_LowResolution = new TubeControls.nqCheckBox();
			button_ShowLogFile = new System.Windows.Forms.Button();
			nqTouchScrollListBox_SettingsToPreserve = new TubeControls.nqCustomListBox();
			nqCheckBox_850mm_LowResolution = new TubeControls.nqCheckBox();
			nqCheckBox_330mm_HighResolution = new TubeControls.nqCheckBox();
			nqCheckBox_430mm_HighResolution = new TubeControls.nqCheckBox();
			nqCheckBox_660mm_HighResolution = new TubeControls.nqCheckBox();
			nqCheckBox_850mm_HighResolution = new TubeControls.nqCheckBox();
			nqCheckBox_SettingsToPreserve = new TubeControls.nqCheckBox();
			base.SuspendLayout();

			label_PleaseSelectYourSystem.AutoSize = true;
			label_PleaseSelectYourSystem.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f);
			label_PleaseSelectYourSystem.ForeColor = System.Drawing.Color.FromArgb(36, 109, 183);
			label_PleaseSelectYourSystem.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			label_PleaseSelectYourSystem.Location = new System.Drawing.Point(20, 20);
			label_PleaseSelectYourSystem.Name = "label_PleaseSelectYourSystem";
			label_PleaseSelectYourSystem.Size = new System.Drawing.Size(191, 20);
			label_PleaseSelectYourSystem.TabIndex = 0;
			label_PleaseSelectYourSystem.Text = "Please select your system";

			button_Exit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			button_Exit.BackColor = System.Drawing.Color.FromArgb(172, 177, 181);
			button_Exit.FlatAppearance.BorderSize = 0;
			button_Exit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			button_Exit.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f);
			button_Exit.Location = new System.Drawing.Point(916, 642);
			button_Exit.Name = "button_Exit";
			button_Exit.Size = new System.Drawing.Size(70, 70);
			button_Exit.TabIndex = 258;
			button_Exit.Text = "Exit";
			button_Exit.UseVisualStyleBackColor = false;
			button_Exit.Click += new System.EventHandler(button_Exit_Click);

			button_StartInstallation.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			button_StartInstallation.BackColor = System.Drawing.Color.FromArgb(172, 177, 181);
			button_StartInstallation.Enabled = false;
			button_StartInstallation.FlatAppearance.BorderSize = 0;
			button_StartInstallation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			button_StartInstallation.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f);
			button_StartInstallation.Location = new System.Drawing.Point(596, 642);
			button_StartInstallation.Name = "button_StartInstallation";
			button_StartInstallation.Size = new System.Drawing.Size(140, 70);
			button_StartInstallation.TabIndex = 256;
			button_StartInstallation.Text = "Start Installation";
			button_StartInstallation.UseVisualStyleBackColor = false;
			button_StartInstallation.Click += new System.EventHandler(button_StartInstallation_Click);

			nqCheckBox_660mm_LowResolution.BackColor = System.Drawing.Color.White;
			nqCheckBox_660mm_LowResolution.Cursor = System.Windows.Forms.Cursors.Hand;
			nqCheckBox_660mm_LowResolution.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f);
			nqCheckBox_660mm_LowResolution.ForeColor = System.Drawing.Color.FromArgb(36, 109, 183);
			nqCheckBox_660mm_LowResolution.GlobalBinding = null;
			nqCheckBox_660mm_LowResolution.Location = new System.Drawing.Point(440, 50);
			nqCheckBox_660mm_LowResolution.Name = "nqCheckBox_660mm_LowResolution";
			nqCheckBox_660mm_LowResolution.Size = new System.Drawing.Size(200, 40);
			nqCheckBox_660mm_LowResolution.TabIndex = 3;
			nqCheckBox_660mm_LowResolution.Text = "660 mm Standard";
			nqCheckBox_660mm_LowResolution.UseVisualStyleBackColor = false;
			nqCheckBox_660mm_LowResolution.CheckedChanged += new System.EventHandler(SystemSelectionCheckBox_CheckedChanged);

			nqCheckBox_430mm_LowResolution.BackColor = System.Drawing.Color.White;
			nqCheckBox_430mm_LowResolution.Cursor = System.Windows.Forms.Cursors.Hand;
			nqCheckBox_430mm_LowResolution.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f);
			nqCheckBox_430mm_LowResolution.ForeColor = System.Drawing.Color.FromArgb(36, 109, 183);
			nqCheckBox_430mm_LowResolution.GlobalBinding = null;
			nqCheckBox_430mm_LowResolution.Location = new System.Drawing.Point(230, 50);
			nqCheckBox_430mm_LowResolution.Name = "nqCheckBox_430mm_LowResolution";
			nqCheckBox_430mm_LowResolution.Size = new System.Drawing.Size(200, 40);
			nqCheckBox_430mm_LowResolution.TabIndex = 2;
			nqCheckBox_430mm_LowResolution.Text = "430 mm Standard";
			nqCheckBox_430mm_LowResolution.UseVisualStyleBackColor = false;
			nqCheckBox_430mm_LowResolution.CheckedChanged += new System.EventHandler(SystemSelectionCheckBox_CheckedChanged);

			nqCheckBox_330mm_LowResolution.BackColor = System.Drawing.Color.White;
			nqCheckBox_330mm_LowResolution.Cursor = System.Windows.Forms.Cursors.Hand;
			nqCheckBox_330mm_LowResolution.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f);
			nqCheckBox_330mm_LowResolution.ForeColor = System.Drawing.Color.FromArgb(36, 109, 183);
			nqCheckBox_330mm_LowResolution.GlobalBinding = null;
			nqCheckBox_330mm_LowResolution.Location = new System.Drawing.Point(20, 50);
			nqCheckBox_330mm_LowResolution.Name = "nqCheckBox_330mm_LowResolution";
			nqCheckBox_330mm_LowResolution.Size = new System.Drawing.Size(200, 40);
			nqCheckBox_330mm_LowResolution.TabIndex = 1;
			nqCheckBox_330mm_LowResolution.Text = "330 mm Standard";
			nqCheckBox_330mm_LowResolution.UseVisualStyleBackColor = false;
			nqCheckBox_330mm_LowResolution.CheckedChanged += new System.EventHandler(SystemSelectionCheckBox_CheckedChanged);

			button_ShowLogFile.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			button_ShowLogFile.BackColor = System.Drawing.Color.FromArgb(172, 177, 181);
			button_ShowLogFile.Enabled = false;
			button_ShowLogFile.FlatAppearance.BorderSize = 0;
			button_ShowLogFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			button_ShowLogFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f);
			button_ShowLogFile.Location = new System.Drawing.Point(756, 642);
			button_ShowLogFile.Name = "button_ShowLogFile";
			button_ShowLogFile.Size = new System.Drawing.Size(140, 70);
			button_ShowLogFile.TabIndex = 257;
			button_ShowLogFile.Text = "Show Log File";
			button_ShowLogFile.UseVisualStyleBackColor = false;
			button_ShowLogFile.Click += new System.EventHandler(button_ShowLogFile_Click);

			nqTouchScrollListBox_SettingsToPreserve.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			nqTouchScrollListBox_SettingsToPreserve.Location = new System.Drawing.Point(24, 196);
			nqTouchScrollListBox_SettingsToPreserve.Name = "nqTouchScrollListBox_SettingsToPreserve";
			nqTouchScrollListBox_SettingsToPreserve.SelectedIndex = -1;
			nqTouchScrollListBox_SettingsToPreserve.SelectedItem = null;
			nqTouchScrollListBox_SettingsToPreserve.Size = new System.Drawing.Size(962, 414);
			nqTouchScrollListBox_SettingsToPreserve.TabIndex = 5;

			nqCheckBox_850mm_LowResolution.BackColor = System.Drawing.Color.White;
			nqCheckBox_850mm_LowResolution.Cursor = System.Windows.Forms.Cursors.Hand;
			nqCheckBox_850mm_LowResolution.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f);
			nqCheckBox_850mm_LowResolution.ForeColor = System.Drawing.Color.FromArgb(36, 109, 183);
			nqCheckBox_850mm_LowResolution.GlobalBinding = null;
			nqCheckBox_850mm_LowResolution.Location = new System.Drawing.Point(650, 50);
			nqCheckBox_850mm_LowResolution.Name = "nqCheckBox_850mm_LowResolution";
			nqCheckBox_850mm_LowResolution.Size = new System.Drawing.Size(200, 40);
			nqCheckBox_850mm_LowResolution.TabIndex = 259;
			nqCheckBox_850mm_LowResolution.Text = "850 mm Standard";
			nqCheckBox_850mm_LowResolution.UseVisualStyleBackColor = false;
			nqCheckBox_850mm_LowResolution.CheckedChanged += new System.EventHandler(SystemSelectionCheckBox_CheckedChanged);

			nqCheckBox_330mm_HighResolution.BackColor = System.Drawing.Color.White;
			nqCheckBox_330mm_HighResolution.Cursor = System.Windows.Forms.Cursors.Hand;
			nqCheckBox_330mm_HighResolution.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f);
			nqCheckBox_330mm_HighResolution.ForeColor = System.Drawing.Color.FromArgb(36, 109, 183);
			nqCheckBox_330mm_HighResolution.GlobalBinding = null;
			nqCheckBox_330mm_HighResolution.Location = new System.Drawing.Point(20, 100);
			nqCheckBox_330mm_HighResolution.Name = "nqCheckBox_330mm_HighResolution";
			nqCheckBox_330mm_HighResolution.Size = new System.Drawing.Size(200, 40);
			nqCheckBox_330mm_HighResolution.TabIndex = 260;
			nqCheckBox_330mm_HighResolution.Text = "330 mm High Res";
			nqCheckBox_330mm_HighResolution.UseVisualStyleBackColor = false;
			nqCheckBox_330mm_HighResolution.CheckedChanged += new System.EventHandler(SystemSelectionCheckBox_CheckedChanged);

			nqCheckBox_430mm_HighResolution.BackColor = System.Drawing.Color.White;
			nqCheckBox_430mm_HighResolution.Cursor = System.Windows.Forms.Cursors.Hand;
			nqCheckBox_430mm_HighResolution.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f);
			nqCheckBox_430mm_HighResolution.ForeColor = System.Drawing.Color.FromArgb(36, 109, 183);
			nqCheckBox_430mm_HighResolution.GlobalBinding = null;
			nqCheckBox_430mm_HighResolution.Location = new System.Drawing.Point(230, 100);
			nqCheckBox_430mm_HighResolution.Name = "nqCheckBox_430mm_HighResolution";
			nqCheckBox_430mm_HighResolution.Size = new System.Drawing.Size(200, 40);
			nqCheckBox_430mm_HighResolution.TabIndex = 261;
			nqCheckBox_430mm_HighResolution.Text = "430 mm High Res";
			nqCheckBox_430mm_HighResolution.UseVisualStyleBackColor = false;
			nqCheckBox_430mm_HighResolution.CheckedChanged += new System.EventHandler(SystemSelectionCheckBox_CheckedChanged);

			nqCheckBox_660mm_HighResolution.BackColor = System.Drawing.Color.White;
			nqCheckBox_660mm_HighResolution.Cursor = System.Windows.Forms.Cursors.Hand;
			nqCheckBox_660mm_HighResolution.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f);
			nqCheckBox_660mm_HighResolution.ForeColor = System.Drawing.Color.FromArgb(36, 109, 183);
			nqCheckBox_660mm_HighResolution.GlobalBinding = null;
			nqCheckBox_660mm_HighResolution.Location = new System.Drawing.Point(440, 100);
			nqCheckBox_660mm_HighResolution.Name = "nqCheckBox_660mm_HighResolution";
			nqCheckBox_660mm_HighResolution.Size = new System.Drawing.Size(200, 40);
			nqCheckBox_660mm_HighResolution.TabIndex = 262;
			nqCheckBox_660mm_HighResolution.Text = "660 mm High Res";
			nqCheckBox_660mm_HighResolution.UseVisualStyleBackColor = false;
			nqCheckBox_660mm_HighResolution.CheckedChanged += new System.EventHandler(SystemSelectionCheckBox_CheckedChanged);

			nqCheckBox_850mm_HighResolution.BackColor = System.Drawing.Color.White;
			nqCheckBox_850mm_HighResolution.Cursor = System.Windows.Forms.Cursors.Hand;
			nqCheckBox_850mm_HighResolution.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f);
			nqCheckBox_850mm_HighResolution.ForeColor = System.Drawing.Color.FromArgb(36, 109, 183);
			nqCheckBox_850mm_HighResolution.GlobalBinding = null;
			nqCheckBox_850mm_HighResolution.Location = new System.Drawing.Point(650, 100);
			nqCheckBox_850mm_HighResolution.Name = "nqCheckBox_850mm_HighResolution";
			nqCheckBox_850mm_HighResolution.Size = new System.Drawing.Size(200, 40);
			nqCheckBox_850mm_HighResolution.TabIndex = 263;
			nqCheckBox_850mm_HighResolution.Text = "850 mm High Res";
			nqCheckBox_850mm_HighResolution.UseVisualStyleBackColor = false;
			nqCheckBox_850mm_HighResolution.CheckedChanged += new System.EventHandler(SystemSelectionCheckBox_CheckedChanged);

			nqCheckBox_SettingsToPreserve.BackColor = System.Drawing.Color.White;
			nqCheckBox_SettingsToPreserve.Cursor = System.Windows.Forms.Cursors.Hand;
			nqCheckBox_SettingsToPreserve.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f);
			nqCheckBox_SettingsToPreserve.ForeColor = System.Drawing.Color.FromArgb(36, 109, 183);
			nqCheckBox_SettingsToPreserve.GlobalBinding = null;
			nqCheckBox_SettingsToPreserve.Location = new System.Drawing.Point(20, 150);
			nqCheckBox_SettingsToPreserve.Name = "nqCheckBox_SettingsToPreserve";
			nqCheckBox_SettingsToPreserve.Size = new System.Drawing.Size(200, 40);
			nqCheckBox_SettingsToPreserve.TabIndex = 264;
			nqCheckBox_SettingsToPreserve.Text = "Preserve Settings";
			nqCheckBox_SettingsToPreserve.UseVisualStyleBackColor = false;
			nqCheckBox_SettingsToPreserve.CheckedChanged += new System.EventHandler(nqCheckBox_SettingsToPreserve_CheckedChanged);

			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.BackColor = System.Drawing.Color.White;
			base.ClientSize = new System.Drawing.Size(1008, 734);
			base.Controls.Add(nqCheckBox_SettingsToPreserve);
			base.Controls.Add(nqCheckBox_850mm_HighResolution);
			base.Controls.Add(nqCheckBox_660mm_HighResolution);
			base.Controls.Add(nqCheckBox_430mm_HighResolution);
			base.Controls.Add(nqCheckBox_330mm_HighResolution);
			base.Controls.Add(nqCheckBox_850mm_LowResolution);
			base.Controls.Add(nqTouchScrollListBox_SettingsToPreserve);
			base.Controls.Add(button_ShowLogFile);
			base.Controls.Add(button_StartInstallation);
			base.Controls.Add(button_Exit);
			base.Controls.Add(nqCheckBox_660mm_LowResolution);
			base.Controls.Add(nqCheckBox_430mm_LowResolution);
			base.Controls.Add(nqCheckBox_330mm_LowResolution);
			base.Controls.Add(label_PleaseSelectYourSystem);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			base.Name = "TubeInstallerMain";
			base.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			Text = "TubeInstaller";
			base.Load += TubeInstallerMain_Load;
			base.ResumeLayout(performLayout: false);
			PerformLayout();
		}

	}
}
