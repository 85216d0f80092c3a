/*
 * Edits the program's options and stores them in setting.ini beside the executable as KEY:value
 * lines. The constructor first sets defaults: the first search source, the desktop as download
 * folder and the designer colours. It then replaces each default with the value found in the file.
 * The two colour panels hold the colour state: a pick changes a panel's BackColor, and its change
 * event passes the colour to the delegates. Save reads every control back, writes all six keys,
 * hands the download folder to MainUi.DownAddress and closes the window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace MusicSpyV2
{
    /// <summary>
    /// The settings window. It shows the values of setting.ini (or the defaults when there is no
    /// file) and Save writes every line that MainUi.InitSetting reads. A picked colour is applied
    /// at once through SetFormColor / SetLrcColor, which the caller sets after Show().
    /// </summary>
    public class Setting : Form
    {
        public Action<Color> SetFormColor;
        public Action<Color> SetLrcColor;
        private readonly string _settingPath = Path.Combine(Application.StartupPath, "setting.ini");

        public Setting()
        {
            InitializeComponent();
            // Keeps a source selected when the file is missing or has no SEARCH line.
            cmbSearch.SelectedIndex = 0;
            txtDown.Text = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            if (!File.Exists(_settingPath))
            {
                return;
            }
            var values = new Dictionary<string, string>();
            foreach (string line in File.ReadAllLines(_settingPath, Encoding.Default))
            {
                // Splits at the first colon only, so "DOWN:C:\Music" gives key DOWN and value
                // C:\Music; lines with no key before a colon are skipped, and a repeated key keeps
                // its last value.
                int i = line.IndexOf(':');
                if (i > 0)
                {
                    values[line.Substring(0, i)] = line.Substring(i + 1);
                }
            }
            string value;
            if (values.TryGetValue("DOWN", out value)) txtDown.Text = value;
            // A value that is not a number throws here, and a speed outside 0 to 100 makes the
            // Value setter throw.
            if (values.TryGetValue("SPEED", out value)) numSpeed.Value = Convert.ToInt32(value);
            if (values.TryGetValue("SEARCH", out value)) cmbSearch.SelectedIndex = Convert.ToInt32(value);
            // Colours are stored as ToArgb integers, so -1 reads back as opaque white; the change
            // events fire here, but both delegates are still null inside the constructor.
            if (values.TryGetValue("FORMCOLOR", out value)) panelFormColor.BackColor = Color.FromArgb(Convert.ToInt32(value));
            if (values.TryGetValue("LRCCOLOR", out value)) panelLrcColor.BackColor = Color.FromArgb(Convert.ToInt32(value));
            if (values.TryGetValue("PIC", out value)) txtPic.Text = value;
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            folderBrowser.SelectedPath = txtDown.Text;
            if (folderBrowser.ShowDialog() == DialogResult.OK)
            {
                txtDown.Text = folderBrowser.SelectedPath;
            }
        }

        private void btnPic_Click(object sender, EventArgs e)
        {
            if (openPic.ShowDialog() == DialogResult.OK)
            {
                txtPic.Text = openPic.FileName;
            }
        }

        private void panelColor_Click(object sender, EventArgs e)
        {
            Panel panel = (Panel)sender;
            colorDialog.Color = panel.BackColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                // Raises BackColorChanged, which applies the colour at once; picking the same
                // colour raises nothing.
                panel.BackColor = colorDialog.Color;
            }
        }

        private void panelFormColor_BackColorChanged(object sender, EventArgs e)
        {
            if (SetFormColor != null) SetFormColor(panelFormColor.BackColor);
        }

        private void panelLrcColor_BackColorChanged(object sender, EventArgs e)
        {
            if (SetLrcColor != null) SetLrcColor(panelLrcColor.BackColor);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Mono's NumericUpDown does not take typed text into Value, so the text is read here.
            decimal speed;
            // Typed text is clamped to the control's range, e.g. 250 becomes 100; text that is not
            // a number keeps the current Value.
            if (decimal.TryParse(numSpeed.Text, out speed))
            {
                numSpeed.Value = Math.Max(numSpeed.Minimum, Math.Min(numSpeed.Maximum, speed));
            }
            // Uses the same keys and encoding that the constructor reads, so saved values load
            // back unchanged.
            File.WriteAllLines(_settingPath, new[]
                {
                    "DOWN:" + txtDown.Text,
                    "SPEED:" + (int)numSpeed.Value,
                    "SEARCH:" + cmbSearch.SelectedIndex,
                    "FORMCOLOR:" + panelFormColor.BackColor.ToArgb(),
                    "LRCCOLOR:" + panelLrcColor.BackColor.ToArgb(),
                    "PIC:" + txtPic.Text
                }, Encoding.Default);
            // Lets the main window use the new folder without rereading the file.
            MainUi.DownAddress = txtDown.Text;
            Close();
        }

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The six labels sit at y = 18 + i * 36, level with the control rows at 14, 50, 86 and so
        /// on; the third label, at 90, faces cmbSearch.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtDown = new System.Windows.Forms.TextBox();
            this.btnDown = new System.Windows.Forms.Button();
            this.numSpeed = new System.Windows.Forms.NumericUpDown();
            this.cmbSearch = new System.Windows.Forms.ComboBox();
            this.panelFormColor = new System.Windows.Forms.Panel();
            this.panelLrcColor = new System.Windows.Forms.Panel();
            this.txtPic = new System.Windows.Forms.TextBox();
            this.btnPic = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.folderBrowser = new System.Windows.Forms.FolderBrowserDialog();
            this.openPic = new System.Windows.Forms.OpenFileDialog();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            ((System.ComponentModel.ISupportInitialize)(this.numSpeed)).BeginInit();
            this.SuspendLayout();
            string[] labels = { "下载目录", "下载限速(百KB/s,0不限)", "默认搜索", "窗体颜色", "歌词颜色", "背景图片" };
            for (int i = 0; i < labels.Length; i++)
            {
                this.Controls.Add(new System.Windows.Forms.Label { Text = labels[i], AutoSize = true, Location = new System.Drawing.Point(12, 18 + i * 36) });
            }
            //
            // txtDown
            //
            this.txtDown.Location = new System.Drawing.Point(180, 14);
            this.txtDown.Name = "txtDown";
            this.txtDown.ReadOnly = true;
            this.txtDown.Size = new System.Drawing.Size(220, 23);
            //
            // btnDown
            //
            this.btnDown.Location = new System.Drawing.Point(406, 13);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(60, 25);
            this.btnDown.Text = "浏览";
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            //
            // numSpeed
            //
            this.numSpeed.Location = new System.Drawing.Point(180, 50);
            this.numSpeed.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numSpeed.Name = "numSpeed";
            this.numSpeed.Size = new System.Drawing.Size(80, 23);
            //
            // cmbSearch
            //
            this.cmbSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearch.Items.AddRange(new object[] { "虾米音乐", "百度音乐", "网盘搜索", "SoundCloud", "Mrtzcmp3" });
            this.cmbSearch.Location = new System.Drawing.Point(180, 86);
            this.cmbSearch.Name = "cmbSearch";
            this.cmbSearch.Size = new System.Drawing.Size(140, 25);
            //
            // panelFormColor
            //
            this.panelFormColor.BackColor = System.Drawing.Color.Snow;
            this.panelFormColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelFormColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelFormColor.Location = new System.Drawing.Point(180, 122);
            this.panelFormColor.Name = "panelFormColor";
            this.panelFormColor.Size = new System.Drawing.Size(60, 23);
            this.panelFormColor.BackColorChanged += new System.EventHandler(this.panelFormColor_BackColorChanged);
            this.panelFormColor.Click += new System.EventHandler(this.panelColor_Click);
            //
            // panelLrcColor
            //
            this.panelLrcColor.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.panelLrcColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelLrcColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelLrcColor.Location = new System.Drawing.Point(180, 158);
            this.panelLrcColor.Name = "panelLrcColor";
            this.panelLrcColor.Size = new System.Drawing.Size(60, 23);
            this.panelLrcColor.BackColorChanged += new System.EventHandler(this.panelLrcColor_BackColorChanged);
            this.panelLrcColor.Click += new System.EventHandler(this.panelColor_Click);
            //
            // txtPic
            //
            this.txtPic.Location = new System.Drawing.Point(180, 194);
            this.txtPic.Name = "txtPic";
            this.txtPic.ReadOnly = true;
            this.txtPic.Size = new System.Drawing.Size(220, 23);
            //
            // btnPic
            //
            this.btnPic.Location = new System.Drawing.Point(406, 193);
            this.btnPic.Name = "btnPic";
            this.btnPic.Size = new System.Drawing.Size(60, 25);
            this.btnPic.Text = "浏览";
            this.btnPic.Click += new System.EventHandler(this.btnPic_Click);
            //
            // btnSave
            //
            this.btnSave.Location = new System.Drawing.Point(196, 236);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 30);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            //
            // openPic
            //
            this.openPic.Filter = "图片|*.jpg;*.jpeg;*.png;*.bmp;*.gif";
            //
            // Setting
            //
            this.ClientSize = new System.Drawing.Size(480, 280);
            this.Controls.Add(this.txtDown);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.numSpeed);
            this.Controls.Add(this.cmbSearch);
            this.Controls.Add(this.panelFormColor);
            this.Controls.Add(this.panelLrcColor);
            this.Controls.Add(this.txtPic);
            this.Controls.Add(this.btnPic);
            this.Controls.Add(this.btnSave);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Setting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "设置";
            ((System.ComponentModel.ISupportInitialize)(this.numSpeed)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private TextBox txtDown;
        private Button btnDown;
        private NumericUpDown numSpeed;
        private ComboBox cmbSearch;
        private Panel panelFormColor;
        private Panel panelLrcColor;
        private TextBox txtPic;
        private Button btnPic;
        private Button btnSave;
        private FolderBrowserDialog folderBrowser;
        private OpenFileDialog openPic;
        private ColorDialog colorDialog;
    }
}
