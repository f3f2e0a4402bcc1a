/*
 * Modal dialog that picks a firmware image, shows the version stored inside it and the PBX's
 * current version, and uploads the image through the firmware file component. UpgradeFirmware
 * shows the dialog and offers a PBX restart only when it returns OK. The component's state changes
 * drive the dialog: errors go to the caption, progress goes to the bar, completion closes the
 * dialog with OK, and a return to Closed re-enables Upload.
 */
using AdminAPI;
using CommonUtils;
using System;
using System.Drawing.Printing;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Nini.Config;
using tar_cs;
using Wrapper;

namespace BraviLor
{
    /// <summary>
    /// CDR Incovery Manager firmware upgrade dialog.
    /// </summary>
    public partial class FirmwareDialog : DbModalForm
    {
        /// <summary> Static method to upgrade firmware.
        /// </summary>
        public static void UpgradeFirmware()
        {
            // In this dialog's code only the Complete state sets DialogResult.OK, so Cancel or
            // closing the window offers no restart.
            FirmwareDialog dlg = new FirmwareDialog();
            if (dlg.ShowUpgradeDialog() == DialogResult.OK)
                Main.RestartPbxDialog("RESET_PBX_CAPTION_QUERY", "UPGRADE_FW_OK_RESTART");
        }

        public FirmwareDialog()
        {
            InitializeComponent();
            // Subscribing here lets every state change of the upload component, including those
            // raised inside FirmwareUpgrade, reach the handler below.
            zenlavikFirmware.StateChanged += zenlavikFirmwareComponent_StateChanged;
        }

        public DialogResult ShowUpgradeDialog()
        {
            // The caption ends up showing whichever of the upload text and the PBX version is set
            // last.
            GetPbxVersion();
            EnableUploadBtn();
            SetCaption(National.GetText("ZENLAVIK_PROGRESS_DIALOG_UPLOAD"));
            return ShowDialog();
        }

        //----------------------------------- PBX VERSION INFORMATION

        private void GetPbxVersion()
        {
            // Request for PBX firmware version
            CtiMessage msg = new CtiMessage("CTI_GET_VERSION_REQ");
            ctiHelper.Request(msg, OnXmlGetVersionResp);
        }

        private void OnXmlGetVersionResp(CtiMessage resp)
        {
            XmlElement elem = resp.FindIE("CTI_IE_RESULT");
            // Any result other than OK leaves Version and the caption unchanged.
            if (elem.Attributes["Result"].Value == "OK")
            {
                elem = resp.FindIE("CTI_IE_VERSION");
                Version = elem.Attributes["Ver"].Value;
                SetCaption(Version);
            }
        }

        //----------------------------------- UPLOAD INFORMATION

        private void EnableUploadBtn()
        {
            // Upload is allowed only for an existing file while the component is Closed;
            // Connecting, progress or error states disable it.
            btnUpload.Enabled =
                File.Exists(cbFile.Text)
                && zenlavikFirmware.State == ZenlavikFileState.Closed;
        }

        private void ChooseFile()
        {
            // Open FilenNme Dialog
            OpenFileDialog OpenDialog = new OpenFileDialog();
            OpenDialog.Filter = "Firmware File [*.img]|*.img";

            if (OpenDialog.ShowDialog() == DialogResult.OK)
            {
                // Removing an existing entry before adding keeps each path in the list once, moved
                // to the end; assigning Text then fires TextChanged, which refreshes the version
                // label and the button.
                int index = cbFile.Items.IndexOf(OpenDialog.FileName);
                if (index != -1)
                {
                    cbFile.Items.RemoveAt(index);
                }
                cbFile.Items.Add(OpenDialog.FileName);
                cbFile.Text = OpenDialog.FileName;
            }
        }

        //----------------------------------- GENERAL INFORMATION

        private void Close(DialogResult result)
        {
            // DialogResult is set before closing so ShowDialog returns it; the upload component is
            // closed as well, and the error count restarts at zero.
            DialogResult = result;
            zenlavikFirmware.Close();
            Close();
            Errors = 0;
        }

        private void SetCaption(string text)
        {
            Text = text;
        }

        private void SetError(string text)
        {
            // Errors counts failures since the last Close; the message replaces the caption but
            // does not close the dialog.
            Errors += 1;
            Text = text;
        }

        //----------------------------------- EVENT HANDLERS

        private void zenlavikFirmwareComponent_StateChanged(object sender, EventArgs args)
        {
            // Set label text from component state.
            ZenlavikFile obj = sender as ZenlavikFile;
            if (obj == null)
                return;

            switch (obj.State)
            {
                // When a failure reason exists it is appended in parentheses, as text + '(' +
                // reason + ')'.
                case ZenlavikFileState.SourceError:
                    // Close dialog with error to source
                    if (obj.FailureReason != null)
                        SetError(National.GetText("ZENLAVIK_PROGRESS_DIALOG_SOURCE_ERROR") + '(' + obj.FailureReason + ')');
                    else
                        SetError(National.GetText("ZENLAVIK_PROGRESS_DIALOG_SOURCE_ERROR"));
                    break;
                case ZenlavikFileState.DestinationError:
                    // Close dialog with error to destination
                    if (obj.FailureReason != null)
                        SetError(National.GetText("ZENLAVIK_PROGRESS_DIALOG_DESTINATION_ERROR") + '(' + obj.FailureReason + ')');
                    else
                        SetError(National.GetText("ZENLAVIK_PROGRESS_DIALOG_DESTINATION_ERROR"));
                    break;
                // Completion closes with OK, which makes UpgradeFirmware offer the PBX restart.
                case ZenlavikFileState.Complete:
                    // Close dialog without error info
                    Close(DialogResult.OK);
                    break;
                case ZenlavikFileState.Closed:
                    // Close dialog without error info
                    EnableUploadBtn();
                    break;
                default:
                    // Continue
                    progressBar.Value = obj.Complete;
                    break;
            }
        }

        /// <summary>
        /// Closing by any means goes through Close(DialogResult) with the current result, so the
        /// component is closed too.
        /// </summary>
        void ZenlavikFirmwareUpgradeDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Cancel transaction
            Close(DialogResult);
        }

        void btnFile_Click(object sender, EventArgs e)
        {
            // Choose file
            ChooseFile();
        }

        /// <summary>
        /// Re-checking right after the start disables Upload while the component reports a state
        /// other than Closed.
        /// </summary>
        void btnUpload_Click(object sender, EventArgs e)
        {
            // Perform operation.
            zenlavikFirmware.FirmwareUpgrade(cbFile.Text);
            // Disable upload button after operation start.
            EnableUploadBtn();
        }

        private void cbFile_TextChanged(object sender, EventArgs ea)
        {
            // Enable/Disable upload button
            EnableUploadBtn();
            // Take file version
            if (File.Exists(cbFile.Text))
            {
                // The image is read as a tar archive; the first entry named info is parsed as INI
                // text, and its Product section's VerStr value is shown.
                try
                {
                    using (Stream src = File.OpenRead(cbFile.Text))
                    {
                        TarReader reader = new TarReader(src);
                        while (reader.MoveNext(true))
                        {
                            if (reader.FileInfo.FileName == "info")
                            {
                                // The entry is copied into memory and rewound so the INI parser
                                // reads it from the start.
                                Stream dst = new MemoryStream((int)reader.FileInfo.SizeInBytes);
                                reader.Read(dst);
                                dst.Seek(0, System.IO.SeekOrigin.Begin);

                                IniConfigSource s = new IniConfigSource(dst);
                                string version = s.Configs["Product"].Get("VerStr");
                                lbFileVerion.Text = version;
                                // Returning skips the clear below; a missing info entry or any
                                // exception falls through and empties the label.
                                return;
                            }
                        }
                    }
                }
                catch { }
            }

            lbFileVerion.Text = string.Empty;
        }
    }
}
