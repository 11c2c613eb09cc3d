using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace IPDiscovery
{
    /// <summary>
    /// 2014-05-01 CQ 104727 NetDiscovery FTP upgrade integration
    /// Uploads a firmware file to each device in turn by anonymous FTP and shows the status of each.
    /// </summary>
    public partial class frmFtpUpgrade : Form
    {
        private string _fileName = null;
        private List<DiscoveryInfo> _modems = null;

        public frmFtpUpgrade(string fileName, List<DiscoveryInfo> modems)
        {
            this.InitializeComponent();

            this._fileName = fileName;
            this._modems = modems;

            // The items are in the order of _modems, so an index in one is the same device in the
            // other.
            foreach (DiscoveryInfo m in this._modems)
            {
                ListViewItem item = new ListViewItem(m.MAC);
                item.SubItems.Add(m.IP);
                item.SubItems.Add("Waiting");
                this.lvDevices.Items.Add(item);
            }
        }

        private void frmFtpUpgrade_Shown(object sender, EventArgs e)
        {
            // The uploads run on the worker thread, so the window stays usable meanwhile.
            this.backgroundWorker.RunWorkerAsync();
        }

        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            for (int i = 0; i < this._modems.Count; ++i)
            {
                // The progress value carries the index of the device whose status changes.
                this.backgroundWorker.ReportProgress(i, "Uploading...");

                try
                {
                    FtpWebRequest request = (FtpWebRequest)WebRequest.Create(
                        string.Format("ftp://{0}/{1}", this._modems[i].IP, Path.GetFileName(this._fileName)));
                    request.Method = WebRequestMethods.Ftp.UploadFile;

                    using (FileStream file = File.OpenRead(this._fileName))
                    using (Stream stream = request.GetRequestStream())
                    {
                        file.CopyTo(stream);
                    }

                    // The upload is complete once the server answers after the data connection
                    // is closed.
                    request.GetResponse().Close();

                    this.backgroundWorker.ReportProgress(i, "Done");
                }
                catch (Exception x)
                {
                    // A failed device shows its error and the next device is still upgraded.
                    this.backgroundWorker.ReportProgress(i, x.Message);
                }
            }
        }

        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.lvDevices.Items[e.ProgressPercentage].SubItems[this.chStatus.Index].Text = (string)e.UserState;
        }
    }
}
