/*
 * Builds a fixed dialog that edits scan settings, with each spin box seeded from a constructor
 * argument and limited to its own range, plus a debug-log checkbox. CreateNumericUpDown adds each
 * label and spin box pair to the form at a given vertical offset. Only the OK handler copies the
 * control values into the public properties. After Cancel, or if the window is closed, those
 * properties keep their defaults of 0 and false, so the caller should check DialogResult before
 * reading them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NetworkScanner
{
    public class SettingsForm : Form
    {
        private readonly NumericUpDown numPort;
        private readonly NumericUpDown numConnectTimeout;
        private readonly NumericUpDown numReceiveTimeout;
        private readonly NumericUpDown numMaxRetries;
        private readonly NumericUpDown numMaxConcurrent;
        private readonly NumericUpDown numInitialDelay;
        private readonly CheckBox chkDebugLog;

        /// <summary>
        /// These properties are read-only to callers and are set only when OK is clicked.
        /// </summary>
        public int ScanPort { get; private set; }
        public int ConnectTimeout { get; private set; }
        public int ReceiveTimeout { get; private set; }
        public int MaxRetries { get; private set; }
        public int MaxConcurrent { get; private set; }
        public int InitialDelay { get; private set; }
        public bool EnableDebugLog { get; private set; }

        public SettingsForm(int port, int connectTimeout, int receiveTimeout,
                           int retries, int concurrent, int initialDelay, bool debugLog)
        {
            Text = "扫描设置";
            Size = new Size(450, 400);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;

            // 基本设置
            numPort = CreateNumericUpDown(port, 1, 65535, "扫描端口:", 20);
            // Rows are spaced 40 pixels apart, from y=20 for the port down to y=220 for the
            // initial delay, which leaves y=260 free for the checkbox.
            numConnectTimeout = CreateNumericUpDown(connectTimeout, 500, 10000, "连接超时(ms):", 60);
            numReceiveTimeout = CreateNumericUpDown(receiveTimeout, 1000, 15000, "接收超时(ms):", 100);
            numMaxRetries = CreateNumericUpDown(retries, 0, 5, "最大重试次数:", 140);
            numMaxConcurrent = CreateNumericUpDown(concurrent, 1, 100, "最大并发数:", 180);
            numInitialDelay = CreateNumericUpDown(initialDelay, 0, 1000, "初始延迟(ms):", 220);

            // 调试选项
            chkDebugLog = new CheckBox
            {
                Text = "启用调试日志",
                Location = new Point(20, 260),
                Size = new Size(150, 20),
                Checked = debugLog
            };
            Controls.Add(chkDebugLog);

            // 按钮
            var btnOK = new Button
            {
                Text = "确定",
                Location = new Point(120, 300),
                Size = new Size(80, 30)
            };
            btnOK.Click += BtnOK_Click;
            Controls.Add(btnOK);

            var btnCancel = new Button
            {
                Text = "取消",
                Location = new Point(220, 300),
                Size = new Size(80, 30)
            };
            btnCancel.Click += BtnCancel_Click;
            Controls.Add(btnCancel);
        }

        /// <summary>
        /// Places a label at x=20 and the spin box at x=150 on the same row y, adds both to the
        /// form, and returns the spin box so its value can be read later.
        /// </summary>
        private NumericUpDown CreateNumericUpDown(int value, int min, int max, string labelText, int y)
        {
            var label = new Label
            {
                Text = labelText,
                Location = new Point(20, y),
                Size = new Size(100, 20)
            };
            Controls.Add(label);

            // Minimum and Maximum are assigned before Value because initializers run in order; a
            // seed outside the range, such as a connect timeout of 200 against a minimum of 500,
            // makes the Value setter throw ArgumentOutOfRangeException.
            var numericUpDown = new NumericUpDown
            {
                Location = new Point(150, y),
                Size = new Size(200, 23),
                Minimum = min,
                Maximum = max,
                Value = value
            };
            Controls.Add(numericUpDown);

            return numericUpDown;
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            // Each spin box holds a decimal, and every range used here fits within int.
            ScanPort = (int)numPort.Value;
            ConnectTimeout = (int)numConnectTimeout.Value;
            ReceiveTimeout = (int)numReceiveTimeout.Value;
            MaxRetries = (int)numMaxRetries.Value;
            MaxConcurrent = (int)numMaxConcurrent.Value;
            InitialDelay = (int)numInitialDelay.Value;
            EnableDebugLog = chkDebugLog.Checked;

            // Setting DialogResult lets a caller using ShowDialog receive OK, and Close then ends
            // the dialog.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // Cancel leaves every public property unchanged.
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
