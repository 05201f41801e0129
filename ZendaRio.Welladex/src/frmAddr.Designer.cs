namespace ZendaRio.Welladex
{
    partial class frmAddr
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddr));
            this.label1 = new System.Windows.Forms.Label();
            this.pn_AddrFavor = new System.Windows.Forms.Panel();
            this.lbl_AddrFavor = new System.Windows.Forms.Label();
            this.pn_AddrDept = new System.Windows.Forms.Panel();
            this.lbl_AddrDept = new System.Windows.Forms.Label();
            this.pn_AddrUser = new System.Windows.Forms.Panel();
            this.lbl_AddrUser = new System.Windows.Forms.Label();
            this.pb_Remove = new System.Windows.Forms.PictureBox();
            this.pb_Add = new System.Windows.Forms.PictureBox();
            this.cfg_Addr = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.panel4 = new System.Windows.Forms.Panel();
            this.pb_OK = new System.Windows.Forms.PictureBox();
            this.pb_Cancle = new System.Windows.Forms.PictureBox();
            this.cfg_AddList = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.label2 = new System.Windows.Forms.Label();
            this.lbl_AddListCount = new System.Windows.Forms.Label();
            this.pb_Close = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pn_AddrRecent = new System.Windows.Forms.Panel();
            this.lbl_AddrRecent = new System.Windows.Forms.Label();
            this.pn_AddrConfirm = new System.Windows.Forms.Panel();
            this.lbl_AddrConfirm = new System.Windows.Forms.Label();
            this.pn_Msg = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.pb_Search = new System.Windows.Forms.PictureBox();
            this.textBox_SearchValue = new ZendaRio.Welladex.BizNoFFControls.SingleTextBox();
            this.cbBox_SearchItem = new SingleComboBox();
            this.cbBox_UserGroup = new AddrUserGroupComboBox();
            this.pn_AddrFavor.SuspendLayout();
            this.pn_AddrDept.SuspendLayout();
            this.pn_AddrUser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Remove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Add)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cfg_Addr)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_OK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Cancle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cfg_AddList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Close)).BeginInit();
            this.panel2.SuspendLayout();
            this.pn_AddrRecent.SuspendLayout();
            this.pn_AddrConfirm.SuspendLayout();
            this.pn_Msg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Search)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Noto Sans Med", 10.5F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(16, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "주소록";
            // 
            // pn_AddrFavor
            // 
            this.pn_AddrFavor.Controls.Add(this.lbl_AddrFavor);
            this.pn_AddrFavor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pn_AddrFavor.Location = new System.Drawing.Point(27, 71);
            this.pn_AddrFavor.Name = "pn_AddrFavor";
            this.pn_AddrFavor.Size = new System.Drawing.Size(103, 29);
            this.pn_AddrFavor.TabIndex = 1;
            this.pn_AddrFavor.Click += new System.EventHandler(this.pn_AddrFavor_Click);
            this.pn_AddrFavor.Paint += new System.Windows.Forms.PaintEventHandler(this.pn_AddrFavor_Paint);
            // 
            // lbl_AddrFavor
            // 
            this.lbl_AddrFavor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_AddrFavor.AutoSize = true;
            this.lbl_AddrFavor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_AddrFavor.Font = new System.Drawing.Font("Noto Sans", 9.75F);
            this.lbl_AddrFavor.Location = new System.Drawing.Point(8, 5);
            this.lbl_AddrFavor.Name = "lbl_AddrFavor";
            this.lbl_AddrFavor.Size = new System.Drawing.Size(89, 18);
            this.lbl_AddrFavor.TabIndex = 0;
            this.lbl_AddrFavor.Text = "즐겨찾는 번호";
            this.lbl_AddrFavor.Click += new System.EventHandler(this.lbl_AddrFavor_Click);
            // 
            // pn_AddrDept
            // 
            this.pn_AddrDept.Controls.Add(this.lbl_AddrDept);
            this.pn_AddrDept.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pn_AddrDept.Location = new System.Drawing.Point(247, 71);
            this.pn_AddrDept.Name = "pn_AddrDept";
            this.pn_AddrDept.Size = new System.Drawing.Size(60, 29);
            this.pn_AddrDept.TabIndex = 2;
            this.pn_AddrDept.Click += new System.EventHandler(this.pn_AddrDept_Click);
            this.pn_AddrDept.Paint += new System.Windows.Forms.PaintEventHandler(this.pn_AddrDept_Paint);
            // 
            // lbl_AddrDept
            // 
            this.lbl_AddrDept.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_AddrDept.AutoSize = true;
            this.lbl_AddrDept.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_AddrDept.Font = new System.Drawing.Font("Noto Sans", 9.75F);
            this.lbl_AddrDept.Location = new System.Drawing.Point(15, 5);
            this.lbl_AddrDept.Name = "lbl_AddrDept";
            this.lbl_AddrDept.Size = new System.Drawing.Size(34, 18);
            this.lbl_AddrDept.TabIndex = 0;
            this.lbl_AddrDept.Text = "부서";
            this.lbl_AddrDept.Click += new System.EventHandler(this.lbl_AddrDept_Click);
            // 
            // pn_AddrUser
            // 
            this.pn_AddrUser.Controls.Add(this.lbl_AddrUser);
            this.pn_AddrUser.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pn_AddrUser.Location = new System.Drawing.Point(306, 71);
            this.pn_AddrUser.Name = "pn_AddrUser";
            this.pn_AddrUser.Size = new System.Drawing.Size(60, 29);
            this.pn_AddrUser.TabIndex = 3;
            this.pn_AddrUser.Click += new System.EventHandler(this.pn_AddrUser_Click);
            this.pn_AddrUser.Paint += new System.Windows.Forms.PaintEventHandler(this.pn_AddrUser_Paint);
            // 
            // lbl_AddrUser
            // 
            this.lbl_AddrUser.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_AddrUser.AutoSize = true;
            this.lbl_AddrUser.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_AddrUser.Font = new System.Drawing.Font("Noto Sans", 9.75F);
            this.lbl_AddrUser.Location = new System.Drawing.Point(15, 5);
            this.lbl_AddrUser.Name = "lbl_AddrUser";
            this.lbl_AddrUser.Size = new System.Drawing.Size(34, 18);
            this.lbl_AddrUser.TabIndex = 0;
            this.lbl_AddrUser.Text = "개인";
            this.lbl_AddrUser.Click += new System.EventHandler(this.lbl_AddrUser_Click);
            // 
            // pb_Remove
            // 
            this.pb_Remove.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_Remove.Image = global::ZendaRio.Welladex.Properties.Resources.btn_remove2;
            this.pb_Remove.Location = new System.Drawing.Point(377, 340);
            this.pb_Remove.Name = "pb_Remove";
            this.pb_Remove.Size = new System.Drawing.Size(46, 22);
            this.pb_Remove.TabIndex = 5;
            this.pb_Remove.TabStop = false;
            this.pb_Remove.Click += new System.EventHandler(this.pb_Remove_Click);
            // 
            // pb_Add
            // 
            this.pb_Add.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_Add.Image = global::ZendaRio.Welladex.Properties.Resources.btn_add;
            this.pb_Add.Location = new System.Drawing.Point(377, 312);
            this.pb_Add.Name = "pb_Add";
            this.pb_Add.Size = new System.Drawing.Size(46, 22);
            this.pb_Add.TabIndex = 4;
            this.pb_Add.TabStop = false;
            this.pb_Add.Click += new System.EventHandler(this.pb_Add_Click);
            // 
            // cfg_Addr
            // 
            this.cfg_Addr.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.cfg_Addr.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.Both;
            this.cfg_Addr.AutoClipboard = true;
            this.cfg_Addr.AutoSearch = C1.Win.C1FlexGrid.AutoSearchEnum.FromCursor;
            this.cfg_Addr.BackColor = System.Drawing.Color.White;
            this.cfg_Addr.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.cfg_Addr.ColumnInfo = resources.GetString("cfg_Addr.ColumnInfo");
            this.cfg_Addr.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.cfg_Addr.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.cfg_Addr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cfg_Addr.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.cfg_Addr.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.cfg_Addr.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.cfg_Addr.Location = new System.Drawing.Point(26, 151);
            this.cfg_Addr.Name = "cfg_Addr";
            this.cfg_Addr.Rows.Count = 1;
            this.cfg_Addr.Rows.DefaultSize = 21;
            this.cfg_Addr.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.cfg_Addr.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.cfg_Addr.Size = new System.Drawing.Size(341, 371);
            this.cfg_Addr.StyleInfo = resources.GetString("cfg_Addr.StyleInfo");
            this.cfg_Addr.TabIndex = 6;
            this.cfg_Addr.Click += new System.EventHandler(this.cfg_Addr_Click);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.panel4.Controls.Add(this.pb_OK);
            this.panel4.Controls.Add(this.pb_Cancle);
            this.panel4.Location = new System.Drawing.Point(1, 554);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(798, 45);
            this.panel4.TabIndex = 12;
            // 
            // pb_OK
            // 
            this.pb_OK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_OK.Image = global::ZendaRio.Welladex.Properties.Resources.btn_ok;
            this.pb_OK.Location = new System.Drawing.Point(405, 9);
            this.pb_OK.Name = "pb_OK";
            this.pb_OK.Size = new System.Drawing.Size(54, 26);
            this.pb_OK.TabIndex = 1;
            this.pb_OK.TabStop = false;
            this.pb_OK.Click += new System.EventHandler(this.pb_OK_Click);
            // 
            // pb_Cancle
            // 
            this.pb_Cancle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_Cancle.Image = global::ZendaRio.Welladex.Properties.Resources.btn_cancle;
            this.pb_Cancle.Location = new System.Drawing.Point(349, 9);
            this.pb_Cancle.Name = "pb_Cancle";
            this.pb_Cancle.Size = new System.Drawing.Size(54, 26);
            this.pb_Cancle.TabIndex = 0;
            this.pb_Cancle.TabStop = false;
            this.pb_Cancle.Click += new System.EventHandler(this.pb_Cancle_Click);
            // 
            // cfg_AddList
            // 
            this.cfg_AddList.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.cfg_AddList.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.Both;
            this.cfg_AddList.AutoClipboard = true;
            this.cfg_AddList.AutoSearch = C1.Win.C1FlexGrid.AutoSearchEnum.FromCursor;
            this.cfg_AddList.BackColor = System.Drawing.Color.White;
            this.cfg_AddList.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.cfg_AddList.ColumnInfo = resources.GetString("cfg_AddList.ColumnInfo");
            this.cfg_AddList.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.cfg_AddList.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.cfg_AddList.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cfg_AddList.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.cfg_AddList.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.cfg_AddList.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.cfg_AddList.Location = new System.Drawing.Point(430, 116);
            this.cfg_AddList.Name = "cfg_AddList";
            this.cfg_AddList.Rows.Count = 1;
            this.cfg_AddList.Rows.DefaultSize = 21;
            this.cfg_AddList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.cfg_AddList.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.cfg_AddList.Size = new System.Drawing.Size(341, 407);
            this.cfg_AddList.StyleInfo = resources.GetString("cfg_AddList.StyleInfo");
            this.cfg_AddList.TabIndex = 14;
            this.cfg_AddList.Click += new System.EventHandler(this.cfg_AddList_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Noto Sans", 9.75F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(428, 87);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 18);
            this.label2.TabIndex = 15;
            this.label2.Text = "사용자선택";
            // 
            // lbl_AddListCount
            // 
            this.lbl_AddListCount.AutoSize = true;
            this.lbl_AddListCount.Font = new System.Drawing.Font("Noto Sans Med", 9.749999F, System.Drawing.FontStyle.Bold);
            this.lbl_AddListCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(119)))), ((int)(((byte)(220)))));
            this.lbl_AddListCount.Location = new System.Drawing.Point(738, 87);
            this.lbl_AddListCount.Name = "lbl_AddListCount";
            this.lbl_AddListCount.Size = new System.Drawing.Size(33, 18);
            this.lbl_AddListCount.TabIndex = 16;
            this.lbl_AddListCount.Text = "0 명";
            // 
            // pb_Close
            // 
            this.pb_Close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_Close.Image = global::ZendaRio.Welladex.Properties.Resources.btn_close;
            this.pb_Close.Location = new System.Drawing.Point(772, 11);
            this.pb_Close.Name = "pb_Close";
            this.pb_Close.Size = new System.Drawing.Size(15, 15);
            this.pb_Close.TabIndex = 17;
            this.pb_Close.TabStop = false;
            this.pb_Close.Click += new System.EventHandler(this.pb_Close_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.pb_Close);
            this.panel2.Location = new System.Drawing.Point(1, 1);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(798, 38);
            this.panel2.TabIndex = 19;
            this.panel2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel2_MouseDown);
            this.panel2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel2_MouseMove);
            this.panel2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel2_MouseUp);
            // 
            // pn_AddrRecent
            // 
            this.pn_AddrRecent.Controls.Add(this.lbl_AddrRecent);
            this.pn_AddrRecent.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pn_AddrRecent.Location = new System.Drawing.Point(129, 71);
            this.pn_AddrRecent.Name = "pn_AddrRecent";
            this.pn_AddrRecent.Size = new System.Drawing.Size(60, 29);
            this.pn_AddrRecent.TabIndex = 2;
            this.pn_AddrRecent.Click += new System.EventHandler(this.pn_AddrRecent_Click);
            this.pn_AddrRecent.Paint += new System.Windows.Forms.PaintEventHandler(this.pn_AddrRecent_Paint);
            // 
            // lbl_AddrRecent
            // 
            this.lbl_AddrRecent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_AddrRecent.AutoSize = true;
            this.lbl_AddrRecent.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_AddrRecent.Font = new System.Drawing.Font("Noto Sans", 9.75F);
            this.lbl_AddrRecent.Location = new System.Drawing.Point(14, 5);
            this.lbl_AddrRecent.Name = "lbl_AddrRecent";
            this.lbl_AddrRecent.Size = new System.Drawing.Size(34, 18);
            this.lbl_AddrRecent.TabIndex = 0;
            this.lbl_AddrRecent.Text = "최근";
            this.lbl_AddrRecent.Click += new System.EventHandler(this.lbl_AddrRecent_Click);
            // 
            // pn_AddrConfirm
            // 
            this.pn_AddrConfirm.Controls.Add(this.lbl_AddrConfirm);
            this.pn_AddrConfirm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pn_AddrConfirm.Location = new System.Drawing.Point(188, 71);
            this.pn_AddrConfirm.Name = "pn_AddrConfirm";
            this.pn_AddrConfirm.Size = new System.Drawing.Size(60, 29);
            this.pn_AddrConfirm.TabIndex = 20;
            this.pn_AddrConfirm.Click += new System.EventHandler(this.pn_AddrConfirm_Click);
            this.pn_AddrConfirm.Paint += new System.Windows.Forms.PaintEventHandler(this.pn_AddrConfirm_Paint);
            // 
            // lbl_AddrConfirm
            // 
            this.lbl_AddrConfirm.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_AddrConfirm.AutoSize = true;
            this.lbl_AddrConfirm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_AddrConfirm.Font = new System.Drawing.Font("Noto Sans", 9.75F);
            this.lbl_AddrConfirm.Location = new System.Drawing.Point(14, 5);
            this.lbl_AddrConfirm.Name = "lbl_AddrConfirm";
            this.lbl_AddrConfirm.Size = new System.Drawing.Size(34, 18);
            this.lbl_AddrConfirm.TabIndex = 0;
            this.lbl_AddrConfirm.Text = "승인";
            this.lbl_AddrConfirm.Click += new System.EventHandler(this.lbl_AddrConfirm_Click);
            // 
            // pn_Msg
            // 
            this.pn_Msg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(245)))), ((int)(((byte)(250)))));
            this.pn_Msg.Controls.Add(this.label3);
            this.pn_Msg.Location = new System.Drawing.Point(389, 151);
            this.pn_Msg.Name = "pn_Msg";
            this.pn_Msg.Size = new System.Drawing.Size(341, 36);
            this.pn_Msg.TabIndex = 21;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Noto Sans", 9F);
            this.label3.Location = new System.Drawing.Point(13, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(256, 17);
            this.label3.TabIndex = 0;
            this.label3.Text = "최근 사용한 팩스번호는 10개 까지 표시됩니다.";
            // 
            // pb_Search
            // 
            this.pb_Search.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_Search.Image = global::ZendaRio.Welladex.Properties.Resources.btn_search;
            this.pb_Search.Location = new System.Drawing.Point(741, 45);
            this.pb_Search.Name = "pb_Search";
            this.pb_Search.Size = new System.Drawing.Size(26, 26);
            this.pb_Search.TabIndex = 24;
            this.pb_Search.TabStop = false;
            this.pb_Search.Visible = false;
            this.pb_Search.Click += new System.EventHandler(this.pb_Search_Click);
            // 
            // textBox_SearchValue
            // 
            this.textBox_SearchValue.BackColor = System.Drawing.Color.White;
            this.textBox_SearchValue.Location = new System.Drawing.Point(527, 45);
            this.textBox_SearchValue.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.textBox_SearchValue.Name = "textBox_SearchValue";
            this.textBox_SearchValue.Size = new System.Drawing.Size(212, 26);
            this.textBox_SearchValue.TabIndex = 23;
            this.textBox_SearchValue.text = "검색어를 입력하세요.";
            this.textBox_SearchValue.UseSystemPasswordChar = false;
            // 
            // cbBox_SearchItem
            // 
            this.cbBox_SearchItem.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(198)))), ((int)(((byte)(198)))));
            this.cbBox_SearchItem.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.cbBox_SearchItem.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbBox_SearchItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBox_SearchItem.FormattingEnabled = true;
            this.cbBox_SearchItem.ItemHeight = 20;
            this.cbBox_SearchItem.Location = new System.Drawing.Point(426, 45);
            this.cbBox_SearchItem.Name = "cbBox_SearchItem";
            this.cbBox_SearchItem.Size = new System.Drawing.Size(98, 26);
            this.cbBox_SearchItem.TabIndex = 22;
            this.cbBox_SearchItem.Visible = false;
            // 
            // cbBox_UserGroup
            // 
            this.cbBox_UserGroup.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(198)))), ((int)(((byte)(198)))));
            this.cbBox_UserGroup.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.cbBox_UserGroup.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbBox_UserGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBox_UserGroup.FormattingEnabled = true;
            this.cbBox_UserGroup.ItemHeight = 20;
            this.cbBox_UserGroup.Location = new System.Drawing.Point(26, 116);
            this.cbBox_UserGroup.Name = "cbBox_UserGroup";
            this.cbBox_UserGroup.Size = new System.Drawing.Size(341, 26);
            this.cbBox_UserGroup.TabIndex = 18;
            this.cbBox_UserGroup.SelectedIndexChanged += new System.EventHandler(this.cbBox_UserGroup_SelectedIndexChanged);
            // 
            // frmAddr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.pb_Search);
            this.Controls.Add(this.textBox_SearchValue);
            this.Controls.Add(this.cbBox_SearchItem);
            this.Controls.Add(this.pn_Msg);
            this.Controls.Add(this.pn_AddrDept);
            this.Controls.Add(this.pn_AddrConfirm);
            this.Controls.Add(this.pn_AddrRecent);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.cbBox_UserGroup);
            this.Controls.Add(this.lbl_AddListCount);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cfg_AddList);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.cfg_Addr);
            this.Controls.Add(this.pb_Remove);
            this.Controls.Add(this.pb_Add);
            this.Controls.Add(this.pn_AddrUser);
            this.Controls.Add(this.pn_AddrFavor);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmAddr";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.frmAddr_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmAddr_Paint);
            this.pn_AddrFavor.ResumeLayout(false);
            this.pn_AddrFavor.PerformLayout();
            this.pn_AddrDept.ResumeLayout(false);
            this.pn_AddrDept.PerformLayout();
            this.pn_AddrUser.ResumeLayout(false);
            this.pn_AddrUser.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Remove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Add)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cfg_Addr)).EndInit();
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_OK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Cancle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cfg_AddList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Close)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.pn_AddrRecent.ResumeLayout(false);
            this.pn_AddrRecent.PerformLayout();
            this.pn_AddrConfirm.ResumeLayout(false);
            this.pn_AddrConfirm.PerformLayout();
            this.pn_Msg.ResumeLayout(false);
            this.pn_Msg.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Search)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pn_AddrFavor;
        private System.Windows.Forms.Label lbl_AddrFavor;
        private System.Windows.Forms.Panel pn_AddrDept;
        private System.Windows.Forms.Label lbl_AddrDept;
        private System.Windows.Forms.Panel pn_AddrUser;
        private System.Windows.Forms.Label lbl_AddrUser;
        private System.Windows.Forms.PictureBox pb_Add;
        private System.Windows.Forms.PictureBox pb_Remove;
        private C1.Win.C1FlexGrid.C1FlexGrid cfg_Addr;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.PictureBox pb_OK;
        private System.Windows.Forms.PictureBox pb_Cancle;
        private C1.Win.C1FlexGrid.C1FlexGrid cfg_AddList;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbl_AddListCount;
        private System.Windows.Forms.PictureBox pb_Close;
        private AddrUserGroupComboBox cbBox_UserGroup;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel pn_AddrRecent;
        private System.Windows.Forms.Label lbl_AddrRecent;
        private System.Windows.Forms.Panel pn_AddrConfirm;
        private System.Windows.Forms.Label lbl_AddrConfirm;
        private System.Windows.Forms.Panel pn_Msg;
        private System.Windows.Forms.Label label3;
        private SingleComboBox cbBox_SearchItem;
        private ZendaRio.Welladex.BizNoFFControls.SingleTextBox textBox_SearchValue;
        private System.Windows.Forms.PictureBox pb_Search;
    }
}
