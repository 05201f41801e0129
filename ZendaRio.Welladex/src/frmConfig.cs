/*
 * A borderless settings dialog. On load it copies the stored AccountConfig values into the
 * checkboxes, radio buttons, hide-time combo and toggles. Three tab panels on the left each bring
 * one content panel to the same spot at (161, 44) and hide the other two. OK writes every value
 * back, both to the AccountConfig fields and through WriteConfig as "1"/"0" style strings, and
 * also updates the registry start-up entry. The window is moved by dragging pn_Top, which uses the
 * shared formMove and start_point fields. The Paint handlers draw the border, the divider lines
 * and the version text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZendaRio.Welladex
{
    public partial class frmConfig : Form
    {
        public frmConfig()
        {
            InitializeComponent();
            // The form has no border, so frmConfig_Paint draws the outline itself; double
            // buffering here keeps that custom drawing from flickering.
            SetStyle(ControlStyles.UserPaint |
             ControlStyles.AllPaintingInWmPaint |
             ControlStyles.DoubleBuffer, true);
        }

        private void frmConfig_Load(object sender, EventArgs e)
        {
            try
            {
                // Opens on the alarm tab. The sender is null, which Alarm_Click ignores.
                Alarm_Click(null, e);

                // Basic Info
                checkBox_AutoStart.Checked      = AccountConfig.WEBFAX_AUTO_START;
                checkBox_AutoLogin.Checked      = AccountConfig.WEBFAX_USER_AUTOLOGIN;

                // Alarm Info
                if (AccountConfig.WEBFAX_ALARM_TYPE.Equals("1"))
                    radioBtn_Alarm_Popup.Checked = true;
                else
                    radioBtn_Alarm_Popup.Checked = false;

                // Tray is always set to the opposite of Popup, so exactly one of the two alarm
                // modes is selected: ALARM_TYPE "1" means popup, and any other value means tray.
                radioBtn_Alarm_Tray.Checked     = (radioBtn_Alarm_Popup.Checked == true) ? false : true;
                // The stored hide term is a combo index, not a number of seconds, because pb_OK
                // saves SelectedIndex. For example, a stored "3" selects item "4". Any value above
                // 9, the last index, such as "10", falls back to index 0. If the text is not a
                // number, int.Parse throws, the empty catch swallows it, and the lines after this
                // one are skipped, so the toggles keep their designer defaults.
                if (cbBox_Alarm_HideTime.Items.Count - 1 < int.Parse(AccountConfig.WEBFAX_ALARM_HIDETERM))
                {
                    cbBox_Alarm_HideTime.SelectedIndex = 0;
                } else
                {
                    cbBox_Alarm_HideTime.SelectedIndex = int.Parse(AccountConfig.WEBFAX_ALARM_HIDETERM);
                }

                // The hide-time combo and its label only apply to popup alerts, so they are shown
                // or hidden to match the loaded mode.
                if (radioBtn_Alarm_Popup.Checked == true)
                {
                    cbBox_Alarm_HideTime.Show();
                    lbl_HideTerm.Show();
                } else
                {
                    cbBox_Alarm_HideTime.Hide();
                    lbl_HideTerm.Hide();
                }

                toggle_Alarm_SendS.SetCheck(AccountConfig.WEBFAX_ALARM_SEND_OK);
                toggle_Alarm_SendF.SetCheck(AccountConfig.WEBFAX_ALARM_SEND_FAIL);
                toggle_Alarm_Recv.SetCheck(AccountConfig.WEBFAX_ALARM_RECV_OK);
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Unlike pn_Basic_Click, this moves the basic panel but leaves its designer size of
        /// 490x80.
        /// </summary>
        private void lbl_Basic_Click(object sender, EventArgs e)
        {
            try
            {
                lbl_Basic.ForeColor = Color.FromArgb(54, 119, 220);
                pn_Basic.BackColor = Color.FromArgb(242, 245, 250);

                lbl_Alarm.ForeColor = Color.Black;
                pn_Alarm.BackColor = Color.White;

                lbl_Info.ForeColor = Color.Black;
                pn_Info.BackColor = Color.White;

                pn_Basic_Form.Location = new Point(161, 44);

                pn_Basic_Form.Show();
                pn_Alarm_Form.Hide();
                pn_Info_Form.Hide();
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// pn_Basic is created hidden and sits at the same position as pn_Alarm, so this handler
        /// fires only while that panel has been made visible.
        /// </summary>
        private void pn_Basic_Click(object sender, EventArgs e)
        {
            try
            {
                lbl_Basic.ForeColor = Color.FromArgb(54, 119, 220);
                pn_Basic.BackColor  = Color.FromArgb(242, 245, 250);

                lbl_Alarm.ForeColor = Color.Black;
                pn_Alarm.BackColor  = Color.White;

                lbl_Info.ForeColor = Color.Black;
                pn_Info.BackColor = Color.White;

                pn_Basic_Form.Location = new Point(161, 44);
                pn_Basic_Form.Size = new Size(537, 411);

                pn_Basic_Form.Show();
                pn_Alarm_Form.Hide();
                pn_Info_Form.Hide();
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Highlights the alarm tab in blue with a tinted background, resets the other two tabs to
        /// black on white, and gives the alarm panel the shared content position and size.
        /// </summary>
        private void Alarm_Click(object sender, EventArgs e)
        {
            try
            {
                lbl_Basic.ForeColor     = Color.Black;
                pn_Basic.BackColor      = Color.White;

                lbl_Alarm.ForeColor     = Color.FromArgb(54, 119, 220);
                pn_Alarm.BackColor      = Color.FromArgb(242, 245, 250);

                lbl_Info.ForeColor      = Color.Black;
                pn_Info.BackColor       = Color.White;

                pn_Alarm_Form.Location  = new Point(161, 44);
                pn_Alarm_Form.Size      = new Size(537, 411);

                pn_Basic_Form.Hide();
                pn_Alarm_Form.Show();
                pn_Info_Form.Hide();
            }
            catch (Exception ex)
            {

            }
        }

        private void Info_Click(object sender, EventArgs e)
        {
            try
            {
                lbl_Basic.ForeColor = Color.Black;
                pn_Basic.BackColor = Color.White;

                lbl_Alarm.ForeColor = Color.Black;
                pn_Alarm.BackColor = Color.White;

                lbl_Info.ForeColor = Color.FromArgb(54, 119, 220);
                pn_Info.BackColor = Color.FromArgb(242, 245, 250);

                pn_Info_Form.Location = new Point(161, 44);
                pn_Info_Form.Size = new Size(537, 411);

                pn_Basic_Form.Hide();
                pn_Alarm_Form.Hide();
                pn_Info_Form.Show();
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Set true by a press on pn_Top and false on release; while true, mouse moves drag the
        /// whole form.
        /// </summary>
        private bool formMove = false;
        /// <summary>
        /// Point where the press happened, in pn_Top coordinates.
        /// </summary>
        private Point start_point = new Point(0, 0);

        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            formMove = true;
            start_point = new Point(e.X, e.Y);
        }

        private void panel1_MouseUp(object sender, MouseEventArgs e)
        {
            formMove = false;
        }

        /// <summary>
        /// The panel-relative e.Location is passed to the form's PointToScreen, and the borderless
        /// form's client origin equals its Location. Together these make the form move by the
        /// distance the cursor has travelled since the press. For example, pressing at (10, 5) and
        /// moving to (15, 8) shifts the form by (5, 3), which keeps the grabbed point under the
        /// cursor.
        /// </summary>
        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            if (formMove)
            {
                Point p = PointToScreen(e.Location);
                Location = new Point(p.X - this.start_point.X, p.Y - this.start_point.Y);
            }
        }

        private void frmConfig_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                var graphics = e.Graphics;

                // Vertical divider between the tab column, which is 159 pixels wide starting at x
                // = 1, and the content area. It runs from under the title bar down to the button
                // strip.
                graphics.DrawLine(new Pen(Color.FromArgb(234, 234, 234)), new Point(160, 42), new Point(160, 458));
                // DrawRectangle covers width+1 by height+1 pixels, so the size is reduced by 1 to
                // keep the right and bottom edges inside the window.
                graphics.DrawRectangle(new Pen(Color.FromArgb(36, 48, 69)), new Rectangle(0, 0, this.Width - 1, this.Height - 1));

            }
            catch (Exception ex)
            {

            }
        }

        private void radioBtn_Alarm_Popup_Click(object sender, EventArgs e)
        {
            try
            {
                // Only acts when the click leaves Popup checked; it then shows the hide-time
                // controls and clears Tray.
                if (radioBtn_Alarm_Popup.Checked == true)
                {
                    cbBox_Alarm_HideTime.Show();
                    lbl_HideTerm.Show();
                    
                    radioBtn_Alarm_Popup.Checked    = true;
                    radioBtn_Alarm_Tray.Checked     = false;
                }
            }
            catch(Exception ex)
            {
                using (ClsError Error = new ClsError())
                {
                    Error.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// Tray alerts have no auto-hide time, so the combo and its label are hidden.
        /// </summary>
        private void radioBtn_Alarm_Tray_Click(object sender, EventArgs e)
        {
            try
            {
                cbBox_Alarm_HideTime.Hide();
                lbl_HideTerm.Hide();

                radioBtn_Alarm_Popup.Checked = false;
                radioBtn_Alarm_Tray.Checked = true;
            }
            catch(Exception ex)
            {

            }
        }

        /// <summary>
        /// Closes without writing anything to AccountConfig or the registry; pb_Cancle_Click does
        /// the same.
        /// </summary>
        private void pb_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void pb_OK_Click(object sender, EventArgs e)
        {
            try
            {
                // Basic Info Save
                AccountConfig.WEBFAX_AUTO_START = checkBox_AutoStart.Checked;
                // Each setting is first changed in memory, then written out. If an exception
                // occurs partway through, the writes already made stay in effect, the error dialog
                // appears, and the form stays open.
                AccountConfig.WriteConfig("WEBFAX", "AUTO_START", (checkBox_AutoStart.Checked == true) ? "1":"0");
                SetAutoStart(AccountConfig.WEBFAX_AUTO_START);

                AccountConfig.WEBFAX_USER_AUTOLOGIN = checkBox_AutoLogin.Checked;
                AccountConfig.WriteConfig("WEBFAX", "USER_AUTOLOGIN", (checkBox_AutoLogin.Checked == true) ? "1":"0");

                // Alarm Info Save
                if(radioBtn_Alarm_Popup.Checked == true)
                {
                    AccountConfig.WEBFAX_ALARM_TYPE = "1";
                    AccountConfig.WriteConfig("WEBFAX", "ALARM_TYPE", "1");

                    // Saved as the index so that frmConfig_Load can restore it directly. The hide
                    // term is only written in popup mode; in tray mode the earlier value is kept.
                    AccountConfig.WEBFAX_ALARM_HIDETERM = cbBox_Alarm_HideTime.SelectedIndex.ToString();
                    AccountConfig.WriteConfig("WEBFAX", "ALARM_HIDETERM", cbBox_Alarm_HideTime.SelectedIndex.ToString());
                }

                if (radioBtn_Alarm_Tray.Checked == true)
                {
                    AccountConfig.WEBFAX_ALARM_TYPE = "2";
                    AccountConfig.WriteConfig("WEBFAX", "ALARM_TYPE", "2");
                }

                AccountConfig.WEBFAX_ALARM_SEND_OK   = toggle_Alarm_SendS.Checked;
                AccountConfig.WriteConfig("WEBFAX", "ALARM_SEND_OK", (toggle_Alarm_SendS.Checked == true) ? "1" : "0");

                AccountConfig.WEBFAX_ALARM_SEND_FAIL = toggle_Alarm_SendF.Checked;
                AccountConfig.WriteConfig("WEBFAX", "ALARM_SEND_FAIL", (toggle_Alarm_SendF.Checked == true) ? "1" : "0");

                AccountConfig.WEBFAX_ALARM_RECV_OK   = toggle_Alarm_Recv.Checked;
                AccountConfig.WriteConfig("WEBFAX", "ALARM_RECV_OK", (toggle_Alarm_Recv.Checked == true) ? "1" : "0");

                // OK lets frmProgram apply the alarm settings at once.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch(Exception Ex)
            {
                AlertDialog Message = new AlertDialog("환경설정", "환경설정 저장 중 오류가 발생하였습니다.(-1)", AlertDialog.AlertType.OK);
                Message.ShowDialog();
                return;
            }
        }

        private void pb_Cancle_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void pn_Alarm_Form_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                var graphics = e.Graphics;

                graphics.DrawLine(new Pen(Color.FromArgb(234, 234, 234)), new Point(20, 45), new Point(487, 45));
                graphics.DrawLine(new Pen(Color.FromArgb(234, 234, 234)), new Point(20, 180), new Point(487, 180));

            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Adds or removes a value named ZendaRio.Welladex under the Windows Run key, using the
        /// executable path as its data.
        /// </summary>
        private void SetAutoStart(bool bSet)
        {
            try
            {
                ClsReg registry = new ClsReg();

                registry.SubKey = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run";


                if(bSet == true)
                {
                    // Writes only when no value exists yet, so an existing entry is left as it is
                    // even if it points to a different path.
                    if(string.IsNullOrEmpty(registry.Read("ZendaRio.Welladex")))
                    {
                        registry.Write("ZendaRio.Welladex", Application.ExecutablePath);
                    }
                } else
                {
                    registry.DeleteKey("ZendaRio.Welladex");
                }
            }
            catch(Exception ex)
            {

            }
        }

        /// <summary>
        /// Flips Checked on each ToggleClick. pb_OK reads that Checked value when saving. The SendF
        /// and Recv handlers below work the same way.
        /// </summary>
        private void toggle_Alarm_SendS_ToggleClick(object sender, EventArgs e)
        {
            try
            {
                if (toggle_Alarm_SendS.Checked)
                {
                    toggle_Alarm_SendS.Checked = false;
                }
                else
                {
                    toggle_Alarm_SendS.Checked = true;
                }
            }
            catch (Exception Ex)
            {

            }
        }

        private void toggle_Alarm_SendF_ToggleClick(object sender, EventArgs e)
        {
            try
            {
                if (toggle_Alarm_SendF.Checked)
                {
                    toggle_Alarm_SendF.Checked = false;
                }
                else
                {
                    toggle_Alarm_SendF.Checked = true;
                }
            }
            catch (Exception Ex)
            {

            }
        }

        private void toggle_Alarm_Recv_ToggleClick(object sender, EventArgs e)
        {
            try
            {
                if (toggle_Alarm_Recv.Checked)
                {
                    toggle_Alarm_Recv.Checked = false;
                }
                else
                {
                    toggle_Alarm_Recv.Checked = true;
                }
            }
            catch (Exception Ex)
            {

            }
        }

        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                String Version = "버전 " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();

                var graphics = e.Graphics;

                Rectangle rt_Version = new Rectangle(91, 49, 100, 23);
                // Paints over part of the background image with white before writing the version,
                // so whatever the image shows there is hidden. This runs on every repaint.
                graphics.FillRectangle(Brushes.White, rt_Version);
                graphics.DrawString(Version, new System.Drawing.Font("NotoSans", 8.0f, FontStyle.Bold), Brushes.Black, rt_Version);
            }
            catch (Exception ex)
            {

            }
        }
    }
}
