/*
 * Shows the users of a virtual classroom as icons in a list view and opens one video chat window
 * per user. InitModule fills the list from zmqHelper. ZmqReceivedMsg then keeps the list current
 * from online and offline messages, marks users who ask to speak and reacts to camera-switch
 * replies. Selecting a user builds a camera context menu whose item tags encode the user and a
 * camera index, which openFormChat decodes. The chatUser field carries the target user from
 * openFormChat to showFormChat, possibly across a network round trip, and formChats maps users to
 * their windows until DisposeModule closes them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using RaltaFen;
using PrileTro;
using SelveRia;

namespace briveria
{
    /// <summary>
    /// 功能：虚拟课堂
    /// </summary>
    public partial class UCVirtualClassroom : UCBase
    {
        /// <summary>
        /// Keyed by chat user: showFormChat reuses a live entry and replaces a disposed one, and
        /// closeFormChat removes entries.
        /// </summary>
        Dictionary<string, FormChat> formChats = new Dictionary<string, FormChat>(); //聊天窗口
        /// <summary>
        /// Target of the next showFormChat call. openFormChat sets it, and it is read again when a
        /// ChangeCameraIndexEnd message arrives, so another open in between changes which window
        /// that reply opens.
        /// </summary>
        string chatUser = "";

        #region UI

        public UCVirtualClassroom()
        {
            InitializeComponent();
        }

        public override void InitModule()
        {
            try
            {
                // While the tips box is hidden, showZmqTips appends nothing.
                txTips.Visible = false;

                // Without both helpers the list stays empty. Any exception is shown in a message
                // box rather than rethrown.
                if (this.omcsHelper != null && this.zmqHelper != null)
                {
                    List<string> userList = this.zmqHelper.GetUsers("");
                    if (userList != null && userList.Count > 0)
                    {
                        userList.Sort(); //对用户列表进行排序

                        foreach (string user in userList)
                        {
                            addUserItem(user);
                        }
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "提醒");
            }
        }

        public override void DisposeModule()
        {
            try
            {
                if (formChats != null && formChats.Count > 0)
                {
                    // Each pass ends with closeFormChat removing the first key, so the dictionary
                    // shrinks by one until it is empty.
                    while (formChats.Count > 0)
                    {
                        string user = formChats.First().Key; //不能用foreach循环,否则下面会抛出异常：集合已修改；可能无法执行枚举操作。
                        closeFormChat(user);
                    }
                }
            }
            catch
            {
            }
        }

        public override void ZmqReceivedMsg(string user, string data, ZmqMsg zmqMsg)
        {
            try
            {
                string msgData = zmqMsg.ArgsToString();
                showZmqTips("Received user=" + user + " action=" + zmqMsg.Action + " msgData=" + msgData);

                // Actions starting with OprUser carry a session record in their arguments. Only
                // the online and offline variants change the list, and addUserItem ignores users
                // already shown.
                if (zmqMsg.Action.StartsWith("OprUser"))
                {
                    if (zmqMsg.Action == "OprUserOnline" || zmqMsg.Action == "OprUserOffline")
                    {
                        ZmqSession session = new ZmqSession(msgData);
                        if (session != null)
                        {
                            if (zmqMsg.Action == "OprUserOnline")
                            {
                                addUserItem(session.User);
                            }
                            else
                            {
                                removeUserItem(session.User);
                            }
                        }
                    }
                }
                else if (zmqMsg.Action.StartsWith("MsgTo"))
                {
                    // Reply that the target switched cameras. It opens the chat window for
                    // chatUser, the user stored by the earlier openFormChat.
                    if(msgData.StartsWith("ChangeCameraIndexEnd"))
                    {
                        showFormChat();
                    }
                    else if (msgData.StartsWith("WantSpeak"))
                    {
                        // For example, msgData "WantSpeak#S02" splits into WantSpeak and S02, so
                        // the icon for S02 switches to image index 1. Text after a second # is
                        // ignored.
                        string[] fields = msgData.Split('#');
                        if (fields != null && fields.Length >=2 && fields[0].Equals("WantSpeak"))
                        {
                            wantSpeak(fields[1]);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        private void wantSpeak(string user)
        {
            ListViewItem lvItem = getUserItem(user);
            if (lvItem != null)
            {
                lvItem.ImageIndex = 1;
            }
        }

        /// <summary>
        /// Splits the text on backspace characters into session records and adds the user of each
        /// record, skipping users already listed.
        /// </summary>
        private void showUserList(string userList)
        {
            string[] records = userList.Split('\b');
            if (records.Length > 0)
            {
                for (int i = 0; i < records.Length; i++)
                {
                    ZmqSession session = new ZmqSession(records[i]);
                    addUserItem(session.User);
                }
            }
        }

        /// <summary>
        /// Linear scan matching each item's Tag, which addUserItem sets to the user name. Returns
        /// null when nothing matches.
        /// </summary>
        private ListViewItem getUserItem(string user)
        {
            if (this.lvUser.Items.Count > 0)
            {
                for (int i = 0; i < this.lvUser.Items.Count; i++)
                {
                    ListViewItem lvItem = this.lvUser.Items[i];
                    if (lvItem.Tag.ToString().Equals(user))
                    {
                        return lvItem;
                    }
                }
            }
            return null;
        }

        private void addUserItem(string user)
        {
            ListViewItem lvItem = getUserItem(user);
            if (lvItem == null)
            {
                // Image index 0 is the normal icon; wantSpeak switches it to 1 and lvUser_Click
                // switches it back.
                lvItem = new ListViewItem(user, 0);
                lvItem.Tag = user;
                lvUser.Items.Add(lvItem);
            }
        }

        private void removeUserItem(string user)
        {
            ListViewItem lvItem = getUserItem(user);
            if (lvItem != null)
            {
                lvUser.Items.Remove(lvItem);
            }
        }

        private void showZmqTips(string tips)
        {
            if(this.txTips.Visible)
            {
                // Lines are joined with CRLF, and the whole text box content is rewritten on every
                // call.
                string text = this.txTips.Text;
                if (text.Length > 0)
                {
                    text += "\r\n";
                }
                text += tips;
                this.txTips.Text = text;
            }
        }

        private void FormChat_OnUploadComplete(string user, string srcFileName, string destFileName)
        {
            try
            {
                string tips = "上传文件成功：\r\nuser=" + user + "\r\nsrcFileName=" + srcFileName + "\r\ndestFileName=" + destFileName;
                showZmqTips(tips);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "提醒");
            }
        }

        private void lvUser_Click(object sender, EventArgs e)
        {
            try
            {
                if (lvUser.SelectedItems.Count > 0)
                {
                    ListViewItem lvItem = lvUser.SelectedItems[0];
                    // Clicking a user acknowledges a speak request by restoring the normal icon.
                    if (lvItem.ImageIndex == 1)
                    {
                        lvItem.ImageIndex = 0;
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "提醒");
            }
        }

        private void lvUser_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (lvUser.SelectedItems.Count > 0)
                {
                    string user = lvUser.SelectedItems[0].Tag.ToString();
                    openFormChat(user);
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "提醒");
            }
        }

        private void lvUser_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The menu is rebuilt on every selection change and left empty when nothing is
                // selected.
                this.contextMenuStripCamera.Items.Clear();
                if (lvUser.SelectedItems.Count > 0)
                {
                    ListViewItem lvItem = lvUser.SelectedItems[0];
                    string cameraindexs = omcsHelper.GetCameraIndexSS(); 
                    string user = lvItem.Tag.ToString();

                    // A user name with an underscore after its first character carries its own
                    // camera list, which replaces the local list from omcsHelper. Example: S02_2_3
                    // gives "2_3", so the items are 摄像头2 and 摄像头3, tagged S02_2_3@2 and S02_2_3@3.
                    int pos = user.IndexOf("_");
                    if (pos > 0)
                    {
                        cameraindexs = user.Substring(pos + 1);
                    }

                    if (!string.IsNullOrWhiteSpace(cameraindexs))
                    {
                        string[] arr = cameraindexs.Split(new string[] {"_"}, StringSplitOptions.None);
                        for(int i=0; i < arr.Length;i++)
                        {
                            ToolStripMenuItem menu = new ToolStripMenuItem("摄像头" + arr[i]);
                            // The first camera of a user whose name starts with M is tagged with
                            // the bare name, so openFormChat opens the chat without switching
                            // cameras. Every other item gets user@index.
                            if (i == 0 && user.StartsWith("M"))
                            {
                                menu.Tag = user;
                            }
                            else
                            {
                                menu.Tag = user + "@" + arr[i];
                            }
                            this.contextMenuStripCamera.Items.Add(menu);
                        }
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "提醒");
            }
        }

        private void contextMenuStripCamera_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                string user = e.ClickedItem.Tag.ToString();
                openFormChat(user);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "提醒");
            }
        }

        private void openFormChat(string user)
        {
            // Only users starting with S that have an @ after the first character switch cameras:
            // S02_2_3@2 yields camera 2 and chatUser S02_2_3. A non-numeric index makes
            // Convert.ToInt32 throw, and the calling handler shows the error in a message box.
            if (user.StartsWith("S") && user.IndexOf("@") > 0)
            {
                int pos = user.IndexOf("@");
                int cameraIndex = Convert.ToInt32(user.Substring(pos + 1));
                user = user.Substring(0, pos);
                this.chatUser = user;

                // A student switches its own camera and opens the window at once. Otherwise the
                // request is sent to the user, and the window opens only when the
                // ChangeCameraIndexEnd reply reaches ZmqReceivedMsg.
                if (AppEnv.IsStudent())
                {
                    this.omcsHelper.ResetCameraIndex(cameraIndex);
                    this.showFormChat();
                }
                else
                {
                   zmqHelper.SendToUser(user, "ChangeCameraIndex" + cameraIndex.ToString());
                }
            }
            else
            {
                this.chatUser = user;
                showFormChat();
            }
        }

        private void showFormChat()
        {
            bool isOpened = false;
            // A live window for chatUser is restored and brought forward. A disposed one is
            // dropped from the map so that a new window replaces it below.
            if (formChats.ContainsKey(this.chatUser))
            {
                FormChat formChat = formChats[this.chatUser];
                if (formChat != null && !formChat.IsDisposed)
                {
                    formChat.BringToFront();
                    formChat.WindowState = FormWindowState.Normal;
                    isOpened = true;
                }
                else
                {
                    formChats.Remove(this.chatUser);
                    formChat = null;
                    Utils.CollectGC();
                }
            }

            if (!isOpened)
            {
                // The new window is registered before it is shown, so the key is present for
                // closeFormChat and for reuse on the next open.
                FormChat formChat = new FormChat();
                formChat.destUser = this.chatUser;
                formChat.chatAction = "video";
                formChat.autoAction = false;
                formChat.recordDuration = 0;
                formChat.onUploadComplete = FormChat_OnUploadComplete;
                this.formChats.Add(this.chatUser, formChat);
                AppUtils.Show((FormBase)this.ParentForm, formChat, false);
            }
        }

        private void closeFormChat(string user)
        {
            if (formChats.ContainsKey(user))
            {
                FormChat formChat = formChats[user];
                if (formChat != null && !formChat.IsDisposed)
                {
                    // The upload callback is detached before closing so the closing window no
                    // longer calls into this control. The entry is removed even when the form was
                    // already disposed.
                    formChat.onUploadComplete = null;
                    formChat.Close();
                }
                formChats.Remove(user);
            }
        }
        #endregion
    }
}
