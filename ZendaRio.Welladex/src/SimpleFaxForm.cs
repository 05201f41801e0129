/*
 * Runs a compact fax-compose screen: recipient fax numbers are typed into a custom text box,
 * documents are added by file dialog or drag and drop and passed to TIFConvert, a sender number is
 * picked from a combo box, and a button sends. Recipient and document state live in the static
 * stores ReceiverInfo and DocFileInfo, and after each change the control rebuilds its labels and
 * list view from them through ReLoadReceiver and ReLoadSendDocListView. When a third recipient is
 * added, or a send succeeds, it raises SetFormEvent so the host can switch screens, then disposes
 * itself. Load must run first, since it picks the sender index, draws both lists and registers the
 * drag-drop hook.
 */
using Newtonsoft.Json;
using ZendaRio.Welladex.Models;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using static ZendaRio.Welladex.BizNoFFControls.SendDocListView;

namespace ZendaRio.Welladex
{
    public partial class SimpleFaxForm : UserControl
    {
        /// <summary>
        /// Lets the host switch main screens; in this control sendType and bChangLocation are
        /// passed as either "2" with true or "1" with false.
        /// </summary>
        public delegate void SetFormHandler(ClsMisc.MainFormType form, string sendType, bool bChangLocation);
        /// <summary>
        /// This control always raises it with false.
        /// </summary>
        public delegate void LogoutHandler(bool checkLogout);
        /// <summary>
        /// Both events are invoked directly, so the host subscribes before a recipient is added or
        /// a fax is sent.
        /// </summary>
        public event SetFormHandler SetFormEvent;
        public event LogoutHandler LogoutEvent;

        /// <summary>
        /// InitializeComponent must run first, because the text box whose event is hooked on the
        /// next line exists only after it.
        /// </summary>
        public SimpleFaxForm()
        {
            InitializeComponent();
            // Removing a recipient label inside the text box calls ReLoadReceiver, which redraws
            // every label and the count and shrinks the layout when no recipient is left.
            txtBox_Receiver.ControlRemove += new ReceiverTextBox.ControlRemoveEventHandler(ReLoadReceiver);

            // User painting combined with double buffering keeps the control from flickering when
            // it is redrawn.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }

        /// <summary>
        /// One dialog is reused across clicks; RestoreDirectory puts the working directory back
        /// after each use.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog _ofd = new System.Windows.Forms.OpenFileDialog();

        private void SimpleFaxForm_Load(object sender, EventArgs e)
        {
            // The stored setting "-1" means nothing saved and maps to index 0; any other value is
            // parsed as the index written after a successful send.
            int sel = AccountConfig.WEBFAX_MDMSEL.Equals("-1") ? 0 : int.Parse(AccountConfig.WEBFAX_MDMSEL);

            // An index the combo cannot hold falls back to 0. Example: stored "3" with three items
            // gives 3 < 4, so index 0; stored "2" with three items keeps index 2.
            if (sel != 0 && cbBox_SendFaxNum.Items.Count < sel + 1)
            {
                cbBox_SendFaxNum.SelectedIndex = 0;
            }
            else
            {
                cbBox_SendFaxNum.SelectedIndex = sel;
            }
            // Both lists are drawn from the stores before the drag-drop hook is registered.
            ReLoadReceiver();
            ReLoadSendDocListView();
            DragAndDropEventArg();

        }


        #region ControlsEvent

        #region DragAndDrop
        /// <summary>
        /// Registers the list view's window handle with the FaxDragDropManager singleton and
        /// subscribes lv_SendDoc_DragDrop to its ElevatedDragDrop event; the handler compares the
        /// handle in each event with the list view's own. Each call adds another subscription, and
        /// Load calls it once.
        /// </summary>
        public void DragAndDropEventArg()
        {
            try
            {
                // Windows XP IE7 지원 Winform DragDrop 권한 상승
                FaxDragDropManager.Instance.EnableDragDrop(this.lv_SendDoc.Handle);
                FaxDragDropManager.Instance.ElevatedDragDrop += lv_SendDoc_DragDrop;
            }
            catch (Exception ex)
            {
            }
        }
        #endregion

        #region 보낼문서(listview) 관련
        /// <summary>
        /// Clears the view and re-adds each DocFileData from DocFileInfo in store order, so the
        /// view always mirrors the store rather than being patched item by item.
        /// </summary>
        public void ReLoadSendDocListView()
        {
            try
            {
                // Hiding the overlay here is what ends the converting panel once FileUpload
                // finishes and reloads the list.
                this.pn_Uploading.Visible = false;
                this.lv_SendDoc.RemoveAll();

                List<DocFileData> list = DocFileInfo.GetDocFileList();

                for (int i = 0; i < list.Count; i++)
                {
                    this.lv_SendDoc.AddSendDocList(list[i]);
                }
                // The page label shows the store's total with the "장" suffix, for example "7장".
                this.lbl_DocPages2.Text = DocFileInfo.GetTotalPages(true) + "장";
            }
            catch (Exception ex)
            {
            }
        }
        #endregion

        #region 수신자 관련
        /// <summary>
        /// Keeps the layout in one of two states: compact (receiver panel 35 high) or grown by 25
        /// (60 high). The panel height serves as the flag, so repeated calls with the same count
        /// change nothing.
        /// </summary>
        public void ReLoadReceiver()
        {
            try
            {
                // 팩스번호 최대길이가 16이므로 1줄(최대 4개) 늘리면 2줄이 됨.
                // 그러므로, 1줄 늘릴때마다 여유분(5)를 빼줌
                int margin = 25;

                int ReceiverCount = ReceiverInfo.GetTotalReceiverCount();
                if (ReceiverCount > 0)
                {
                    // After AddReceiver has already grown the panel to 60, this check is false, so
                    // the layout is not grown a second time.
                    if (this.panel_Receiver.Size.Height < 60)
                    {
                        // 수신자 1건이라도 추가되면 panel_Receiver 설정
                        this.panel_Receiver.Size = new System.Drawing.Size(this.panel_Receiver.Width, this.panel_Receiver.Height + margin);
                        label3.Location = new System.Drawing.Point(label3.Location.X, label3.Location.Y + (margin / 2));

                        this.panel_SendDoc.Location = new System.Drawing.Point(this.panel_SendDoc.Location.X, this.panel_SendDoc.Location.Y + margin);
                        pb_SendFax.Location = new System.Drawing.Point(this.pb_SendFax.Location.X, this.pb_SendFax.Location.Y + margin - 15);

                        this.pn_faxinfo.Location = new System.Drawing.Point(this.pn_faxinfo.Location.X, this.pn_faxinfo.Location.Y + margin - 10);
                    }
                }
                else if (ReceiverCount == 0)
                {
                    // Height 60 passes this check; the reverse moves undo the grow offsets
                    // exactly.
                    if (this.panel_Receiver.Size.Height > 59)
                    {
                        // 수신자가 0건이고, 이미 Receiver 설정이 된 상태이면 원상복구 시켜줌
                        this.panel_Receiver.Size = new System.Drawing.Size(this.panel_Receiver.Width, this.panel_Receiver.Height - margin);
                        label3.Location = new System.Drawing.Point(label3.Location.X, label3.Location.Y - (margin / 2));

                        this.panel_SendDoc.Location = new System.Drawing.Point(this.panel_SendDoc.Location.X, this.panel_SendDoc.Location.Y - margin);
                        pb_SendFax.Location = new System.Drawing.Point(this.pb_SendFax.Location.X, this.pb_SendFax.Location.Y - margin + 15);
                        this.pn_faxinfo.Location = new System.Drawing.Point(this.pn_faxinfo.Location.X, this.pn_faxinfo.Location.Y - margin + 10);
                    }
                }

                // RemoveByKey takes the first label of that name only, so it runs until none is left.
                while (txtBox_Receiver.Controls.ContainsKey("ReceiverLabel"))
                    txtBox_Receiver.Controls.RemoveByKey("ReceiverLabel");

                // The text box's _nextX goes back to 5 before the labels are rebuilt from the
                // start of the list.
                txtBox_Receiver._nextX = 5;

                // Each stored number is shown in the dashed form AddDash returns, while the store
                // keeps the number without dashes.
                foreach (ReceiverData rd in ReceiverInfo.GetReceiverList())
                {
                    ReceiverLabel rl = new ReceiverLabel();
                    rl.SetReceiver(ReceiverInfo.AddDash(rd.faxNumber));
                    txtBox_Receiver.Controls.Add(rl);
                }

                // The count label reads, for example, "2건".
                lbl_ReceiverCnt2.Text = ReceiverCount + "건";
            }
            catch (Exception ex)
            {
            }
        }
        #endregion

        #region 보낼 문서 추가/삭제/미리보기

        /// <summary>
        /// Adds one document through the file dialog. The page limit and the image-editor check
        /// both run before the dialog opens, so a refused add never shows it.
        /// </summary>
        private void pb_DocAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the current total is checked, because the new file's pages are unknown
                // until conversion. Example: at 119 pages an add is still allowed, at 120 it is
                // refused.
                if (DocFileInfo.GetTotalPages(true) >= 120)
                {
                    AlertDialog alert = new AlertDialog("전송문서", "최대 120장까지 추가할 수 있습니다.", AlertDialog.AlertType.OK);
                    alert.Show();
                    return;
                }

                if (ClsMisc.IsRunFaxView())
                {
                    AlertDialog alert = new AlertDialog("전송문서", "팩스 이미지편집기 실행중에는 문서를 추가할 수 없습니다.", AlertDialog.AlertType.OK);
                    alert.ShowDialog();
                    return;
                }

                var strFilter = new StringBuilder();
                string filePath = string.Empty;

                // Each filter entry is a display text and a semicolon-separated pattern joined by
                // "|"; the first entry covers every convertible type.
                strFilter.Append("변환 가능한 파일(*.doc,*.docx,*.xls,*.xlsx,*.ppt,*.pptx,*.hwp,*.hwpx,*.pdf,*.tif,*.tiff,*.txt,*.jpg,*.jpeg,*.bmp,*.png,*.gif)|*.doc;*.docx;*.xls;*.xlsx;*.ppt;*.pptx;*.hwp;*.hwpx;*.pdf;*.tif;*.tiff;*.txt;*.jpg;*.jpeg;*.bmp;*.png;*.gif");
                strFilter.Append("|MS 워드 파일(*.doc,*.docx)|*.doc;*.docx");
                strFilter.Append("|MS 엑셀 파일(*.xls, *.xlsx)|*.xls;*.xlsx");
                strFilter.Append("|MS 파워포인트 파일(*.ppt, *.pptx)|*.ppt;*.pptx");
                strFilter.Append("|아래한글 파일(*.hwp, *.hwpx)|*.hwp;*.hwpx");
                strFilter.Append("|PDF 파일(*.pdf)|*.pdf");
                strFilter.Append("|팩스 파일(*.tif, *tiff)|*.tif;*.tiff");
                strFilter.Append("|텍스트 파일(*.txt)|*.txt");
                strFilter.Append("|JPG 파일(*.jpg,*.jpeg)|*.jpg;*.jpeg");
                strFilter.Append("|PNG 파일(*.png)|*.png");
                strFilter.Append("|GIF 파일(*.gif)|*.gif");
                strFilter.Append("|BMP 파일(*.bmp)|*.bmp");

                _ofd.Multiselect = false;
                _ofd.Filter = strFilter.ToString();
                // FilterIndex is 1-based, so 1 selects the combined first entry.
                _ofd.FilterIndex = 1;
                _ofd.RestoreDirectory = true;

                if (_ofd.ShowDialog() == DialogResult.OK)
                {
                    filePath = _ofd.FileName;

                    FileInfo fileInfo = new FileInfo(filePath);

                    // A typed file name can bypass the filter, so the extension is checked again
                    // before conversion starts.
                    if (ClsMisc.AcceptFileExt(fileInfo.Extension))
                    {
                        // The overlay is shown before the conversion and hidden later by
                        // ReLoadSendDocListView, or by FileUpload on failure.
                        pn_Uploading.Visible = true;
                        FileUpload(filePath);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Removes the selected documents only when something is selected and the image editor is
        /// not running, then rebuilds the view so the page label follows.
        /// </summary>
        private void pb_DocRemove_Click(object sender, EventArgs e)
        {
            try
            {
                if (!lv_SendDoc.IsExistSelectedItem())
                {
                    AlertDialog alert = new AlertDialog("전송문서", "삭제할 전송문서를 선택해주세요.", AlertDialog.AlertType.OK);
                    alert.ShowDialog();
                    return;
                }

                if (ClsMisc.IsRunFaxView())
                {
                    AlertDialog alert = new AlertDialog("전송문서", "팩스 이미지편집기 실행중에는 문서를 삭제할 수 없습니다.", AlertDialog.AlertType.OK);
                    alert.ShowDialog();
                    return;
                }

                lv_SendDoc.RemoveSendDocListBySelected();

                ReLoadSendDocListView();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Opens the merged document in the external preview module.
        /// </summary>
        private void pb_DocPreview_Click(object sender, EventArgs e)
        {
            try
            {
                int docFileCount = DocFileInfo.GetDocFileCount();
                // A cover file does not count as a document here. Example: if the only file is the
                // cover, the count drops to 0 and the add-a-document alert shows.
                if (DocFileInfo.IsExistCover())
                {
                    docFileCount -= 1;
                }
                if (docFileCount > 0)
                {
                    if (ClsMisc.IsRunFaxView())
                    {
                        AlertDialog alert = new AlertDialog("미리보기", "팩스 이미지편집기가 실행중입니다.", AlertDialog.AlertType.OK);
                        alert.ShowDialog();
                        return;
                    }
                    // MergeTif returns the merged file's path; an empty result ends the click
                    // without a message.
                    string mergedPath = DocFileInfo.MergeTif();
                    if (!string.IsNullOrEmpty(mergedPath))
                    {
                        // The merged path is kept in the session before the module is launched
                        // with the quoted path and "0" as its arguments.
                        AccountConfig.SESSION_IMAGE_EDITPATH = mergedPath;
                        ClsUtil.WinExecute(FaxConfig.WEBFAX_MODULEFILEPATH + FaxConfig.WEBFAX_PREVIEWFILENAME, "\"" + mergedPath + "\" \"0\"", true, false);
                    }

                }
                else
                {
                    AlertDialog alert = new AlertDialog("미리보기", "전송문서를 추가해주세요.", AlertDialog.AlertType.OK);
                    alert.ShowDialog();
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Each hover handler swaps in the "_over" image, and the matching MouseLeave handler below
        /// restores the normal one.
        /// </summary>
        private void pb_DocAdd_MouseHover(object sender, EventArgs e)
        {
            pb_DocAdd.Image = Properties.Resources.btn_add_over;
        }

        private void pb_DocRemove_MouseHover(object sender, EventArgs e)
        {
            pb_DocRemove.Image = Properties.Resources.btn_remove_over;
        }

        private void pb_DocPreview_MouseHover(object sender, EventArgs e)
        {
            pb_DocPreview.Image = Properties.Resources.btn_preview_over;
        }

        /// <summary>
        /// Restores the normal button image when the pointer leaves.
        /// </summary>
        private void pb_DocAdd_MouseLeave(object sender, EventArgs e)
        {
            pb_DocAdd.Image = Properties.Resources.btn_add;
        }

        private void pb_DocRemove_MouseLeave(object sender, EventArgs e)
        {
            pb_DocRemove.Image = Properties.Resources.btn_remove;
        }

        private void pb_DocPreview_MouseLeave(object sender, EventArgs e)
        {
            pb_DocPreview.Image = Properties.Resources.btn_preview;
        }
        #endregion

        #region 받는사람 입력 텍스트박스 - Enter키 입력시 이벤트
        /// <summary>
        /// 받는사람 텍스트박스 - Enter키 입력시 이벤트 발생
        /// </summary>
        private void txtBox_Receiver_KeyEnter(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyEnter may report other keys too; only Return adds the typed number.
                if (e.KeyCode == Keys.Return)
                {
                    AddReceiver();
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// 받는사람 추가
        /// </summary>
        /// <returns>받는사람 추가 성공 여부</returns>
        private bool AddReceiver()
        {
            try
            {
                // Dashes are stripped first, so "02-1234-5678" and "0212345678" are validated and
                // compared as the same number.
                string faxNum = txtBox_Receiver.text.Replace("-", "");

                ReceiverData rd = new ReceiverData();
                rd.faxNumber = faxNum;

                if (!ReceiverInfo.FaxNumberCheck(rd.faxNumber))
                {
                    AlertDialog alert = new AlertDialog("받는사람", "올바르지 않는 팩스번호입니다." + Environment.NewLine + "팩스번호를 다시 입력해주세요." + Environment.NewLine + "(ex. 02-1234-5678)", AlertDialog.AlertType.OK);
                    alert.ShowDialog();
                    txtBox_Receiver.Focus();
                    return false;
                }

                // The duplicate check runs on the stripped number, matching the form kept in the
                // store.
                if (ReceiverInfo.IsFaxNumberOverlap(rd.faxNumber))
                {
                    AlertDialog alert = new AlertDialog("받는사람", "이미 추가된 팩스번호 입니다.", AlertDialog.AlertType.OK);
                    alert.ShowDialog();
                    txtBox_Receiver.Focus();
                    return false;
                }

                ReceiverInfo.AddReceiver(rd);

                int receiverCount = ReceiverInfo.GetTotalReceiverCount();
                // A third recipient hands the work to the full send screen. Example: with two
                // stored, adding one more gives 3 > 2, SetFormEvent asks for eMF_FaxSend, this
                // control is disposed and true is returned without drawing a label.
                if (receiverCount > 2)
                {
                    SetFormEvent(ClsMisc.MainFormType.eMF_FaxSend, "2", true);
                    this.Dispose();
                    return true;
                }

                // 수신자 1건이라도 추가되면 Form 설정
                if (receiverCount == 1)
                {
                    // 팩스번호 최대길이가 16이므로 1줄(최대 4개) 늘리면 2줄이 됨.
                    // 그러므로, 1줄 늘릴때마다 여유분(5)를 빼줌
                    int margin = 25;
                    // Only the first recipient grows the whole control, by the same 25 as the
                    // inner panel, so the moved controls stay inside its bounds.
                    this.Size = new Size(this.Size.Width, this.Size.Height + margin);
                    panel_Receiver.Size = new Size(this.panel_Receiver.Width, this.panel_Receiver.Height + margin);
                    label3.Location = new System.Drawing.Point(label3.Location.X, label3.Location.Y + (margin / 2));
                    this.panel_SendDoc.Location = new Point(this.panel_SendDoc.Location.X, this.panel_SendDoc.Location.Y + margin);
                    pb_SendFax.Location = new System.Drawing.Point(this.pb_SendFax.Location.X, this.pb_SendFax.Location.Y + margin - 15);
                    this.pn_faxinfo.Location = new System.Drawing.Point(this.pn_faxinfo.Location.X, this.pn_faxinfo.Location.Y + margin - 10);
                }

                // 수신자 1건 리스트에 표시
                ReceiverLabel rl = new ReceiverLabel();
                // Only the new label is appended here instead of a full rebuild; the number is
                // taken from the stripped text and shown dashed.
                rl.SetReceiver(ReceiverInfo.AddDash(faxNum));
                txtBox_Receiver.Controls.Add(rl);

                // 하단 건수 증가
                lbl_ReceiverCnt2.Text = receiverCount + "건";

                // txt 비우기
                txtBox_Receiver.text = String.Empty;

                return true;
            }
            catch (Exception ex)
            {
                // On any exception the number is reported as not added, which stops
                // CheckSendFaxData.
                return false;
            }
        }

        #endregion

        #region 보낼문서 관련
        /// <summary>
        /// Converts one file and refreshes the list. Returns false only when an exception is
        /// thrown; a conversion that fails leaves it returning true with the overlay hidden.
        /// </summary>
        public bool FileUpload(string orgFilePath)
        {
            try
            {
                bool IsUploadFinish = false;
                // The converter is disposed when the block ends, whether or not Convert succeeds.
                using (TIFConvert tc = new TIFConvert(orgFilePath, ClsMisc.MainFormType.eMF_FaxSend))
                {
                    if (tc.Convert(out IsUploadFinish))
                    {
                        // A successful conversion that is not finished leaves the overlay visible
                        // and the list untouched.
                        if (IsUploadFinish)
                        {
                            ReLoadSendDocListView();
                        }
                    }
                    else
                    {
                        pn_Uploading.Visible = false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // A conversion that throws ends the upload overlay and is told.
                pn_Uploading.Visible = false;
                new AlertDialog("ZendaRio 인포미", "파일을 추가할 수 없습니다.", AlertDialog.AlertType.OK).ShowDialog();
                return false;
            }
        }
        #endregion

        #region 팩스 보내기
        /// <summary>
        /// 팩스 보내기 (O)
        /// </summary>
        private void pb_SendFax_Click(object sender, EventArgs e)
        {
            // Validates, asks for send details in a dialog, sends, and on success clears the
            // stores and routes the host to a completion screen.
            try
            {
                string errMsg = string.Empty;

                if (!CheckSendFaxData(out errMsg))
                {
                    // A false result with no message means AddReceiver already showed its own
                    // alert, so nothing more is shown.
                    if (!string.IsNullOrEmpty(errMsg))
                    {
                        AlertDialog alert = new AlertDialog("팩스 보내기", errMsg, AlertDialog.AlertType.OK);
                        alert.ShowDialog();
                    }
                    return;
                }

                DialogResult frmSend = DialogResult.Cancel;
                List<ArgosInfoData> argosAll = null;

                // When the session uses Argos, the approval dialog is chosen only if both the
                // documents and the recipients need approval; otherwise, and when Argos is off,
                // the standard dialog is used and argosAll stays null.
                if (AccountConfig.SESSION_USEARGOS)
                {
                    argosAll = DocFileInfo.GetSendFaxArgosList();

                    if (DocFileInfo.IsNeedApproval(argosAll) && ReceiverInfo.NeedApproval())
                    {
                        frmApprovalSendFaxInfo frm = new frmApprovalSendFaxInfo();
                        // The dialog receives the combo's selected index as the sender.
                        frm.selectedSender = cbBox_SendFaxNum.SelectedIndex;
                        frmSend = frm.ShowDialog();
                    }
                    else
                    {
                        frmSendFaxInfo frm = new frmSendFaxInfo();
                        frm.selectedSender = cbBox_SendFaxNum.SelectedIndex;
                        frmSend = frm.ShowDialog();
                    }
                }
                else
                {
                    frmSendFaxInfo frm = new frmSendFaxInfo();
                    frm.selectedSender = cbBox_SendFaxNum.SelectedIndex;
                    frmSend = frm.ShowDialog();
                }

                // Any result other than OK ends the click with nothing sent.
                if (frmSend == DialogResult.OK)
                {
                    List<NotInAddrData> lstNotInAddrData = null;
                    int status = 0;
                    // The sender is passed as the selected item's MDM ID; the empty strings fill
                    // the remaining text arguments.
                    if (ClsMisc.SendFax(string.Empty, cbBox_SendFaxNum.GetSelectedMDMID(), string.Empty, string.Empty, string.Empty, argosAll, out lstNotInAddrData, out status))
                    {
                        // 최근보낸팩스번호 추가
                        var list = ReceiverInfo.GetReceiverList();
                        for (int i = 0; i < list.Count; i++)
                        {
                            ClsMisc.AddRecentFaxnumber(list[i].faxNumber, list[i].comName, list[i].userName);
                        }

                        // The saved index is the one Load reads back on the next start.
                        AccountConfig.WriteConfig("WEBFAX", "MDMSEL", cbBox_SendFaxNum.SelectedIndex.ToString());

                        // 화면 초기화
                        ResetControls();

                        // Numbers that are not in the address book are handed to ReceiverInfo, and
                        // the completion screen that also offers to add them is requested.
                        if (lstNotInAddrData.Count > 0)
                        {
                            // 주소록 등록창 띄우기
                            ReceiverInfo.AddNotInAddrReceiverList(lstNotInAddrData);

                            SetFormEvent(ClsMisc.MainFormType.eMF_CompleteAndAddr, "2", true);
                        }
                        else
                        {
                            // 발송완료 창 띄우기
                            SetFormEvent(ClsMisc.MainFormType.eMF_Complete, "1", false);
                        }

                        this.Dispose();
                    }

                    // The status is checked whether or not SendFax returned true; both codes show
                    // an alert and raise LogoutEvent.
                    if (status == 80)
                    {
                        // 세션 만료
                        AlertDialog alert = new AlertDialog("로그인 만료", "토큰이 만료되었습니다.\n다시 로그인해주세요.", AlertDialog.AlertType.OK);
                        alert.ShowDialog();
                        LogoutEvent(false);
                    }
                    else if (status == 81)
                    {
                        // 다른기기 로그인
                        AlertDialog alert = new AlertDialog("로그인 만료", "다른 기기에서 로그인되었습니다.\n다시 로그인해주세요.", AlertDialog.AlertType.OK);
                        alert.ShowDialog();
                        LogoutEvent(false);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 팩스 보내기 (X) - 검증
        /// </summary>
        private bool CheckSendFaxData(out string errMsg)
        {
            // Checks run in a fixed order and stop at the first failure: pending text, sender,
            // recipient count, empty numbers, documents.
            errMsg = string.Empty;

            try
            {
                // 받는사람 입력후, '보내기' 버튼을 누르면, 리스트에 자동등록 
                if (!string.IsNullOrEmpty(txtBox_Receiver.text.Replace("-", "")) && !txtBox_Receiver.text.Equals("보내실 팩스번호를 입력하세요."))
                {
                    if (!AddReceiver())
                    {
                        return false;
                    }
                }

                // 발신번호 입력 여부 확인
                if (cbBox_SendFaxNum.SelectedIndex < 1)
                {
                    errMsg = "발신번호를 선택해 주세요.";
                    return false;
                }

                // 수신자 입력 여부 확인
                if (ReceiverInfo.GetTotalReceiverCount() < 1)
                {
                    errMsg = "받는사람 팩스번호를 입력해 주세요.";
                    return false;
                }

                // 수신자 팩스번호 누락 여부 확인
                for (int i = 0; i < ReceiverInfo.GetTotalReceiverCount(); i++)
                {
                    if (string.IsNullOrEmpty(ReceiverInfo.GetReceiverList()[i].faxNumber))
                    {
                        errMsg = "받는사람 팩스번호를 입력해 주세요.";
                        return false;
                    }
                }

                // 보낼 문서 입력 여부 확인
                if (DocFileInfo.GetDocFileCount() < 1)
                {
                    errMsg = "전송문서를 추가해 주세요.";
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any exception during the checks becomes a generic message, which the caller
                // shows.
                errMsg = "팩스발송데이터 검증 중 오류가 발생하였습니다.";
                return false;
            }
        }
        #endregion

        #region 발송하기 성공 후 화면 초기화
        /// <summary>
        /// 발송하기 성공 후 화면 초기화
        /// </summary>
        private void ResetControls()
        {
            // Each store is cleared before its view is reloaded, so the rebuild draws empty lists,
            // and the receiver reload shrinks the layout because the count is now 0.
            try
            {
                ReceiverInfo.RemoveAll();       // 수신자 초기화
                ReLoadReceiver();               // 수신자 UI 갱신

                DocFileInfo.RemoveAll();        // 보낼문서 초기화
                ClsMisc.RemoveAllFile();        // 보낼문서 1차 변환 임시파일 초기화
                ReLoadSendDocListView();        // 보낼문서 UI 갱신
            }
            catch (Exception ex)
            {
            }
        }
        #endregion

        #region 스캔 관련

        /// <summary>
        /// Matches SetSendDoc's signature so it can be marshalled to the UI thread.
        /// </summary>
        private delegate void DelegateDataLoad();

        /// <summary>
        /// Callable from any thread: off the UI thread it re-invokes itself through Invoke, which
        /// blocks until the reload finishes, and then returns.
        /// </summary>
        public void SetSendDoc()
        {
            if (lv_SendDoc.InvokeRequired)
            {
                this.Invoke(new DelegateDataLoad(SetSendDoc));
                return;
            }
            ReLoadSendDocListView();
        }

        /// <summary>
        /// Adds a printed or scanned file, first running personal or confidential text detection on
        /// its companion text file when the session uses Argos.
        /// </summary>
        public void AddTIFWithArgos(string orgFileName, string strFilePath)
        {
            try
            {
                // The companion text file shares the file's directory and base name. Example:
                // folder\scan1.tif gives folder\scan1.txt.
                string biTextPath = System.IO.Path.GetDirectoryName(strFilePath) + "\\" + System.IO.Path.GetFileNameWithoutExtension(strFilePath) + ".txt";
                // The extension comes from the original name and is upper-cased, so the ".PDF"
                // comparison below matches any casing.
                var extension = Path.GetExtension(orgFileName).ToUpper();

                // Images and TIF files skip detection even when Argos is on; their text file is
                // deleted, and File.Delete does nothing when it is already missing.
                if (ClsMisc.IsTIFFormat(extension) || ClsMisc.IsSupportedImageFormat(extension))
                {
                    System.IO.File.Delete(biTextPath);
                    using (TIFMonitor tm = new TIFMonitor())
                    {
                        tm.AddTIFFileToList(strFilePath, orgFileName, null, false);
                    }
                    return;
                }

                List<DetectedData> lstDetectedData = null;
                bool isMask = false;

                // Every failure branch below deletes the files it created and returns before
                // anything is added to the list.
                if (AccountConfig.SESSION_USEARGOS)
                {
                    // 텍스트 파일 생성되지 않으면 에러 메시지 호출, debug에 기록하지 않음.
                    if (!System.IO.File.Exists(biTextPath))
                    {
                        System.IO.File.Delete(strFilePath);
                        AlertDialog alert = new AlertDialog("ZendaRio 인포미", "파일을 추가할 수 없습니다.\n원인: 프린터 드라이버 설정이 잘못되었습니다.\n해결법: 인포미를 종료하신 후 다시 실행해보시기 바랍니다.", AlertDialog.AlertType.OK);
                        // Alerts in this method are posted with BeginInvoke, so the method
                        // returns right away instead of waiting for the user.
                        this.BeginInvoke(new Action(() => alert.ShowDialog()));
                        return;
                    }

                    // PDF originals arriving this way are rejected, and the message points to the
                    // add button instead.
                    if (extension.Equals(".PDF"))
                    {
                        System.IO.File.Delete(strFilePath);
                        string addMsg = "PDF 문서는 다음과 같은 방법으로 추가하셔야 합니다.\n방법1) 인포미에서 추가 버튼을 눌러서 PDF 문서를 선택합니다.\n";
                        AlertDialog alert = new AlertDialog("ZendaRio 인포미", addMsg, AlertDialog.AlertType.OK);
                        this.BeginInvoke(new Action(() => alert.ShowDialog()));
                        return;
                    }

                    try
                    {
                        string detectErrMesg = string.Empty;
                        string detectJson = string.Empty;

                        // 개인/기밀 본문 검출
                        if (!ArgosWrapper.CallFind(biTextPath, out detectJson, out detectErrMesg))
                        {
                            System.IO.File.Delete(strFilePath);
                            System.IO.File.Delete(biTextPath);

                            AlertDialog alert = new AlertDialog("ZendaRio 인포미", "개인/기밀정보 검출에 실패했습니다.\n(" + detectErrMesg + ")", AlertDialog.AlertType.OK);
                            this.BeginInvoke(new Action(() => alert.ShowDialog()));
                            return;
                        }

                        // The JSON is parsed into one DetectedData per finding.
                        lstDetectedData = JsonConvert.DeserializeObject<List<DetectedData>>(detectJson);

                        if (lstDetectedData.Count > 0)
                        {
                            frmDetectedInfo2 frm;
                            // The approval form also receives both paths, while the can-not-add
                            // form gets only the findings.
                            if (AccountConfig.SESSION_WHENDETECTED_CANSEND)
                            {
                                frm = new frmDetectedInfo2(lstDetectedData, frmDetectedInfo2.InfoType.ApprovalText);
                                frm._biTextPath = biTextPath;
                                frm._tifFilePath = strFilePath;
                            }
                            else
                            {
                                frm = new frmDetectedInfo2(lstDetectedData, frmDetectedInfo2.InfoType.CanNotAdd);
                            }

                            // Answered before the file is added: Cancel discards the image and
                            // its text file and redraws the list.
                            if (frm.ShowDialog() == DialogResult.Cancel)
                            {
                                System.IO.File.Delete(biTextPath);
                                System.IO.File.Delete(strFilePath);
                                ReLoadSendDocListView();
                                return;
                            }

                            // Masking is requested only when something was found and the dialog
                            // was not cancelled.
                            if (AccountConfig.SESSION_WHENDETECTED_MASKING)
                            {
                                isMask = true;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception during detection, including a JSON parse error, deletes
                        // both files and shows the exception text.
                        System.IO.File.Delete(biTextPath);
                        System.IO.File.Delete(strFilePath);

                        AlertDialog alert = new AlertDialog("ZendaRio 인포미", "개인/기밀정보 마스킹에 실패했습니다.\n원인: " + ex.ToString(), AlertDialog.AlertType.OK);
                        this.BeginInvoke(new Action(() => alert.ShowDialog()));
                        return;
                    }
                }

                // lstDetectedData is null and isMask false when Argos is off; the monitor is
                // disposed once the file is added.
                using (TIFMonitor tm = new TIFMonitor())
                {
                    tm.AddTIFFileToList(strFilePath, orgFileName, lstDetectedData, isMask);
                }
            }
            catch (Exception ex)
            {
            }
        }

        #endregion

        #region 파일변환중 안내 팝업 Paint
        /// <summary>
        /// Draws a one-pixel frame in the header's color around the converting panel.
        /// </summary>
        private void pn_Uploading_Paint(object sender, PaintEventArgs e)
        {
            // DrawRectangle covers width + 1 pixels, so subtracting 1 keeps the right and bottom
            // edges inside the panel. Example: 322 x 279 gives a 321 x 278 rectangle spanning
            // pixels 0 to 321.
            e.Graphics.DrawRectangle(new Pen(Color.FromArgb(36, 48, 69)), new Rectangle(0, 0, pn_Uploading.Width - 1, pn_Uploading.Height - 1));
        }
        #endregion

        #region 전송문서 편집버튼
        /// <summary>
        /// Opens exactly one selected document in the external module with the same arguments the
        /// preview uses.
        /// </summary>
        private void pb_DocEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (!lv_SendDoc.IsExistSelectedItem())
                {
                    AlertDialog alert = new AlertDialog("전송문서", "편집할 전송문서를 선택해주세요.", AlertDialog.AlertType.OK);
                    alert.ShowDialog();
                    return;
                }

                // Example: zero selected shows the select alert above, while two selected show the
                // only-one alert here.
                if (lv_SendDoc.GetSelectedItemCount() > 1)
                {
                    AlertDialog alert = new AlertDialog("전송문서", "편집할 전송문서를 하나만 선택해주세요.", AlertDialog.AlertType.OK);
                    alert.ShowDialog();
                    return;
                }

                string filePath = lv_SendDoc.GetFilePathBySelected();

                if (!string.IsNullOrEmpty(filePath))
                {
                    ClsUtil.WinExecute(FaxConfig.WEBFAX_MODULEFILEPATH + FaxConfig.WEBFAX_PREVIEWFILENAME, "\"" + filePath + "\" \"0\"", true, false);
                }
                else
                {
                    AlertDialog alert = new AlertDialog("전송문서", "편집할 전송문가 존재하지 않습니다.", AlertDialog.AlertType.OK);
                    alert.ShowDialog();
                }
            }
            catch (Exception ex)
            {
            }
        }
        #endregion

        /// <summary>
        /// Only file drops get the Copy effect; other data keeps the default None, so the cursor
        /// shows no drop.
        /// </summary>
        private void lv_SendDoc_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    e.Effect = DragDropEffects.Copy;
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Handles drops reported by the elevated drag-drop manager instead of the standard
        /// WinForms DragDrop event.
        /// </summary>
        private void lv_SendDoc_DragDrop(object sender, ElevatedDragDropArgs e)
        {
            try
            {
                bool bReject = false;

                // The manager's event is shared, so only drops on this list view's window are
                // handled.
                if (e.HWnd == lv_SendDoc.Handle)
                {
                    // The limit is checked once before the loop, not per file. Example: at 100
                    // pages, three dropped files of 10 pages each are all converted.
                    if (DocFileInfo.GetTotalPages(true) >= 120)
                    {
                        AlertDialog alert = new AlertDialog("문서추가", "최대 120장까지 추가할 수 있습니다.", AlertDialog.AlertType.OK);
                        alert.ShowDialog();
                        return;
                    }

                    if (ClsMisc.IsRunFaxView())
                    {
                        AlertDialog alert = new AlertDialog("전송문서", "팩스 이미지편집기 실행중에는 문서를 추가할 수 없습니다.", AlertDialog.AlertType.OK);
                        alert.ShowDialog();
                        return;
                    }

                    foreach (var file in e.Files)
                    {
                        FileInfo fi = new FileInfo(file);
                        if (ClsMisc.AcceptFileExt(fi.Extension))
                        {
                            pn_Uploading.Visible = true;
                            // The overlay is moved relative to the control's own location before
                            // each file's conversion.
                            pn_Uploading.Location = new Point(this.Location.X + 375, this.Location.Y + 70);
                            FileUpload(file);
                        }
                        else
                        {
                            // Rejected files do not stop the loop; a single error form shows after
                            // it, however many files were rejected.
                            bReject = true;
                        }
                    }

                    if (bReject)
                    {
                        frmFileConvertError frm = new frmFileConvertError();
                        frm.ShowDialog();
                    }
                }


            }
            catch (Exception ex)
            {
                // An exception anywhere in the drop shows the same error form used for rejected
                // files.
                frmFileConvertError frm = new frmFileConvertError();
                frm.ShowDialog();
            }
        }

        #endregion



    }
}
