/*
 * An on/off switch drawn as a single picture box that shows the on or off bitmap of the chosen
 * ImageStyle. Checked is a plain auto-property, so setting it alone leaves the picture unchanged;
 * SetCheck and the ImageStyle setter both store state and redraw it. A click raises ToggleClick
 * first and only then shows the image for the current Checked value, so the state does not flip by
 * itself. A handler that changes Checked has its result shown, and with no handler the picture
 * stays as it was.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZendaRio.Welladex
{
    /// <summary>
    /// 프로젝트 정보 페이지 토글 버튼
    /// </summary>
    public partial class ToggleSwitch : UserControl
    {
        /// <summary>
        /// Defaults to Normal; changing it through ImageStyle swaps both bitmaps.
        /// </summary>
        private ImageStyles m_ImageStyle;

        /// <summary>
        /// on/off 상태값
        /// </summary>
        public bool Checked
        {
            get;
            set;
        }

        /// <summary>
        /// Bitmaps for the two states; the picture box shows one of them, and ImageStyle replaces
        /// both.
        /// </summary>
        Image on = Properties.Resources.btn_toggle_on01;
        Image off = Properties.Resources.btn_toggle_off01;

        /// <summary>
        /// Constructor
        /// </summary>
        public ToggleSwitch()
        {
            InitializeComponent();

            // m_ImageStyle still holds its default Normal here, so this picks the same Normal
            // bitmaps the fields already hold.
            switch (m_ImageStyle)
            {
                case ImageStyles.Normal:
                    this.on = Properties.Resources.btn_toggle_on01;
                    this.off = Properties.Resources.btn_toggle_off01;
                    break;
                case ImageStyles.Dark:
                    this.on = Properties.Resources.btn_toggle_on02;
                    this.off = Properties.Resources.btn_toggle_off02;
                    break;
            }
        }

        /// <summary>
        /// 이미지 타입입니다.
        /// </summary>
        public enum ImageStyles
        {
            /// <summary>
            /// 기본
            /// </summary>
            Normal,
            /// <summary>
            /// dark 타입
            /// </summary>
            Dark
        }

        /// <summary>
        /// 토클 버튼의 디자인
        /// </summary>
        [Description("토클 버튼의 디자인을 선택합니다.")]
        [Category("Appearance")]
        public ImageStyles ImageStyle
        {
            get
            {
                return m_ImageStyle;
            }
            set
            {
                m_ImageStyle = value;
                this.on = value == ImageStyles.Dark ? Properties.Resources.btn_toggle_on02 : Properties.Resources.btn_toggle_on01;
                this.off = value == ImageStyles.Dark ? Properties.Resources.btn_toggle_off02 : Properties.Resources.btn_toggle_off01;
                // The current state is redrawn at once with the new style's bitmap.
                this.pb_toggle.Image = Checked ? this.on : this.off;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 토글 버튼 클릭 시 이벤트 입니다.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void UserToggleClickEventHandler(object sender, System.EventArgs e);

        /// <summary>
        /// 토글 클릭 => on/off 변경 이벤트
        /// </summary>
        public event UserToggleClickEventHandler ToggleClick;
        
        private void pb_toggle_Click(object sender, System.EventArgs e)
        {
            if (ToggleClick != null)
            {
                ToggleClick(sender, e);
            }

            if (Checked)
            {
                this.pb_toggle.Image = this.on;
            }
            else
            {
                this.pb_toggle.Image = this.off;
            }
        }

        /// <summary>
        /// on/off 변경
        /// </summary>
        /// <param name="value"></param>
        public void SetCheck(bool value)
        {
            // Unlike setting Checked directly, this also shows the matching bitmap, and it raises
            // no ToggleClick.
            this.Checked = value;
            if (value)
            {
                this.pb_toggle.Image = this.on;
            }
            else
            {
                this.pb_toggle.Image = this.off;
            }
        }
    }
}
