/*
 * Lets the user view and edit stored runtime and camera settings in a dialog. On load, values are
 * read from PrileTro.SysConfig into "0"-suffixed fields and shown in the controls; the camera
 * group appears only for a user with CanHost and CanOmcs both 1 and at least one camera. The
 * preference radio list rebuilds the tree of per-camera resolutions, and the two "…" buttons
 * change the chosen camera or one node's resolution. On OK, each control is compared with its
 * loaded value, changes are written back, and DialogResult tells the caller whether anything
 * changed.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using PrileTro;
using RaltaFen;
using System.Drawing;
using GarleLin;
using OMCS.Tools;

namespace briveria.user
{
    public partial class FormEnvParams : FormBase
    {
        /// <summary>
        /// Set by btnOk_Click whenever a setting differs from its loaded value; it decides whether
        /// the dialog closes with OK or Cancel.
        /// </summary>
        private bool sysConfigModified = false;

        /// <summary>
        /// Values as read at load time, kept only so btnOk_Click can tell which settings changed;
        /// integer flags use 1 for on and 0 for off.
        /// </summary>
        private int autoOpenHome0 = 0;
        private int canSelectShareUsers0 = 0;

        /// <summary>
        /// -1 means no stored camera; it is also reset to -1 when the stored index no longer names
        /// a camera.
        /// </summary>
        private int omcsCameraIndex0 = -1;
        private int omcsShowRealtimeInfo0 = 0;
        private String omcsPreferVideoSizeMode0 = "";
        /// <summary>
        /// Raw stored resolution string, compared on OK with the string rebuilt from the tree
        /// nodes.
        /// </summary>
        String omcsAudioVideoDevices0 = "";
        /// <summary>
        /// Maps device keys of the form index_name to their stored size; it stays empty when
        /// nothing is stored, so every camera then gets a 0x0 requested size.
        /// </summary>
        Dictionary<String, Size> cfgSizes0 = new Dictionary<String, Size>();

        /// <summary>
        /// Camera chosen in this dialog; -1 means none, and btnOk_Click saves it only when it is 0
        /// or more.
        /// </summary>
        int selectedCameraIndex = -1;

        public FormEnvParams()
        {
            InitializeComponent();
        }

        private void FormEnvParams_Load(Object sender, EventArgs e)
        {
            try
            {
                // Starts from a fixed visibility, then shows only what this user and machine
                // support.
                cbxAutoOpenHome.Visible = true;
                cbxCanSelectShareUsers.Visible = false;
                gbOmcsParams.Visible = false;

                // 运行参数
                this.autoOpenHome0 = PrileTro.SysConfig.GetInt("AutoOpenHome", 0);
                cbxAutoOpenHome.Checked = (autoOpenHome0 == 1);
                // Students never see the runtime group, though its checkbox value is still loaded
                // and compared on OK.
                if (PrileTro.AppEnv.IsStudent())
                {
                    gbEnvParams.Visible = false;
                }
                else
                {
                    gbEnvParams.Visible = true;
                }

                // 摄像头设置
                if (userInfo != null && userInfo.CanHost == 1 && userInfo.CanOmcs == 1)
                {
                    cbxCanSelectShareUsers.Visible = true;
                    this.canSelectShareUsers0 = PrileTro.SysConfig.GetInt("CanSelectShareUsers", 1);
                    cbxCanSelectShareUsers.Checked = (canSelectShareUsers0 == 1);

                    // The camera group shows only when at least one camera is present; otherwise
                    // every camera setting is left untouched on OK.
                    if (omcsHelper != null && omcsHelper.GetCameras().Count > 0)
                    {
                        gbOmcsParams.Visible = true;

                        this.omcsAudioVideoDevices0 = PrileTro.SysConfig.GetString("OmcsAudioVideoDevices", "");
                        if (!string.IsNullOrWhiteSpace(omcsAudioVideoDevices0))
                        {
                            cfgSizes0 = omcsHelper.ParseConfig(omcsAudioVideoDevices0);
                        }

                        omcsShowRealtimeInfo0 = PrileTro.SysConfig.GetInt("OmcsShowRealtimeInfo", 0);
                        omcsCameraIndex0 = PrileTro.SysConfig.GetInt("OmcsCameraIndex", -1);
                        omcsPreferVideoSizeMode0 = PrileTro.SysConfig.GetString("OmcsPreferVideoSizeMode", "Fix");

                        cbxOmcsShowRealtimeInfo.Checked = (omcsShowRealtimeInfo0 == 1);
                        // With the default -1, no camera name is shown and selectedCameraIndex
                        // stays -1.
                        if (omcsCameraIndex0 >= 0)
                        {
                            String sv = omcsHelper.GetCameraName(omcsCameraIndex0, false);
                            if (!(sv == null || sv.Trim().Length == 0))
                            {
                                txOmcsCameraIndex.Text = sv;
                                selectedCameraIndex = omcsCameraIndex0;
                            }
                            else
                            {
                                // The stored index names no camera, so the first camera is shown
                                // instead. Example: stored 3 has no name and the first index is 0,
                                // so selectedCameraIndex becomes 0 while omcsCameraIndex0 is -1,
                                // and OK therefore saves 0.
                                omcsCameraIndex0 = -1;
                                int idx = omcsHelper.GetFirstCameraIndex();
                                if (idx >= 0)
                                {
                                    String sv2 = omcsHelper.GetCameraName(idx, false);
                                    if (!(sv2 == null || sv2.Trim().Length == 0))
                                    {
                                        txOmcsCameraIndex.Text = sv2;
                                        selectedCameraIndex = idx;
                                    }
                                }
                            }
                        }

                        // Fills the radio list from the items keyed "OmcsPreferVideoSizeMode"
                        // before the loaded mode is checked; "Fix" is the default when nothing is
                        // stored.
                        RadioButtonUtils.SetItems(rbtnsOmcsPrefer, "OmcsPreferVideoSizeMode", FlowDirection.LeftToRight);
                        rbtnsOmcsPrefer.SetCheckedValue(omcsPreferVideoSizeMode0);
                    }
                }

                // Shrinks the form by the hidden group's height (345 as laid out) so no empty
                // space is left above the buttons.
                if (!gbOmcsParams.Visible)
                {
                    this.Height -= gbOmcsParams.Height;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }


        /// <summary>
        /// Rebuilds the tree with one node per camera, holding the size picked for the checked
        /// preference; only the "Fix" mode offers the manual size button.
        /// </summary>
        private void rbtnsOmcsPrefer_CheckedChanged(object sender, UCRadioButtonList.RblEventArgs e)
        {
            try
            {
                OmcsPrefer op = Utils.ToEnum<OmcsPrefer>(e.CheckedValue);
                btnSelectOmcsVideoSize.Visible = (op == OmcsPrefer.Fix);

                if (omcsHelper != null)
                {
                    List<CameraInformation> cameras = omcsHelper.GetCameras();
                    if (cameras.Count > 0)
                    {
                        tvOmcsAudioVideoDevices.Nodes.Clear();
                        foreach (CameraInformation ci in cameras)
                        {
                            // Builds the same index_name key that ParseConfig results are looked
                            // up by, e.g. index 0 named "Cam" gives "0_Cam".
                            String devName = ci.Index + "_" + ci.Name;
                            Size cfgSize = new Size(0, 0);
                            if (cfgSizes0.ContainsKey(devName))
                            {
                                cfgSize = cfgSizes0[devName];
                            }
                            Size cameraBestSize = omcsHelper.GetPreferVideoSize(ci, op, cfgSize.Width, cfgSize.Height);
                            // Cameras with no positive size get no node, so their resolution is
                            // neither shown nor saved.
                            if (cameraBestSize.Width > 0 && cameraBestSize.Height > 0)
                            {
                                TreeNode node = new TreeNode(omcsHelper.MakeAvDeviceStr(devName, cameraBestSize));
                                // The camera is kept on the node so the size button can list that
                                // camera's capabilities later.
                                node.Tag = ci;
                                tvOmcsAudioVideoDevices.Nodes.Add(node);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }


        /// <summary>
        /// Lists every camera with its index as the id, preselects the current choice, and shows
        /// the chosen camera's name; nothing changes if the selection is cancelled.
        /// </summary>
        private void btnSelectOmcsCameraIndex_Click(object sender, EventArgs e)
        {
            try
            {
                if (omcsHelper != null)
                {
                    List<CameraInformation> cameras = omcsHelper.GetCameras();
                    if (cameras != null && cameras.Count > 0)
                    {
                        List<ListItem> items = new List<ListItem>();
                        foreach (CameraInformation ci in cameras)
                        {
                            ListItem li = new ListItem();
                            li.Id = ci.Index.ToString();
                            li.Name = ci.Name;
                            items.Add(li);
                        }

                        SelectResult sr = AppUtils.SelectItems(this, items, "选择默认摄像头", selectedCameraIndex.ToString(), "", null, 0, "", "", "id", "name");
                        if (sr.SelectedItem != null)
                        {
                            // The id was built from ci.Index, so it converts back to the camera
                            // index.
                            selectedCameraIndex = Convert.ToInt32(sr.SelectedItem.Id);
                            String cameraName = omcsHelper.GetCameraName(selectedCameraIndex, false);
                            txOmcsCameraIndex.Text = cameraName;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }


        /// <summary>
        /// Lets the user replace the selected node's resolution with one of its camera's
        /// capabilities; it acts only in "Fix" mode with a node selected.
        /// </summary>
        private void btnSelectOmcsVideoSize_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode tn = tvOmcsAudioVideoDevices.SelectedNode;
                if (omcsHelper != null && omcsHelper.GetCameras().Count > 0 && tn != null && rbtnsOmcsPrefer.GetCheckedValue().Equals("Fix"))
                {
                    CameraInformation ci = (CameraInformation)tn.Tag;
                    String devName = ci.Index + "_" + ci.Name;
                    String tnStr = tn.Text;
                    // The node text was built by MakeAvDeviceStr, so parsing it gives a map keyed
                    // by this camera's device key.
                    Dictionary<String, Size> dd = omcsHelper.ParseConfig(tnStr);
                    Size vs = dd[devName];

                    if (ci.CameraCapabilities != null && ci.CameraCapabilities.Count > 0)
                    {
                        List<ListItem> items = new List<ListItem>();
                        foreach (CameraCapability cc in ci.CameraCapabilities)
                        {
                            // Display text shows width x height with the maximum frame rate in
                            // brackets, e.g. "640x480 【30】".
                            String valueStr = cc.VideoSize.Width + "x" + cc.VideoSize.Height + " 【" + cc.MaxFrameRate + "】";
                            // The item id is the full node string, so choosing it can be copied
                            // straight into the node text.
                            ListItem li = new ListItem(omcsHelper.MakeAvDeviceStr(devName, cc.VideoSize), valueStr);
                            items.Add(li);
                        }

                        SelectResult sr = AppUtils.SelectItems(this, items, "选择摄像机分辨率", tnStr, "", null, 0, "", "", "id", "name");
                        if (sr.SelectedItem != null)
                        {
                            tn.Text = sr.SelectedItem.Id;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }


        /// <summary>
        /// Compares each control with its loaded value, writes changed settings, and closes with OK
        /// only if something changed.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // 运行参数
                int c1 = 0;
                if (cbxAutoOpenHome.Checked)
                {
                    c1 = 1;
                }
                if (c1 != this.autoOpenHome0)
                {
                    sysConfigModified = true;
                    PrileTro.SysConfig.SetValue("AutoOpenHome", c1);
                }

                // Only checked when the checkbox was shown, i.e. for host users with camera
                // rights.
                if (cbxCanSelectShareUsers.Visible)
                {
                    int c2 = 0;
                    if (cbxCanSelectShareUsers.Checked)
                    {
                        c2 = 1;
                    }
                    if (c2 != this.canSelectShareUsers0)
                    {
                        sysConfigModified = true;
                    }
                    // This value is written whenever the checkbox is visible, while the flag is
                    // set only when it differs from the loaded value.
                    PrileTro.SysConfig.SetValue("CanSelectShareUsers", c2);
                }
                

                // 摄像头参数
                if (gbOmcsParams.Visible)
                {
                    int showRtInfo = 0;
                    if (cbxOmcsShowRealtimeInfo.Checked)
                    {
                        showRtInfo = 1;
                    }
                    if (showRtInfo != omcsShowRealtimeInfo0)
                    {
                        sysConfigModified = true;
                        PrileTro.SysConfig.SetValue("OmcsShowRealtimeInfo", showRtInfo);
                    }

                    String omcsPreferVideoSizeMode = rbtnsOmcsPrefer.GetCheckedValue();
                    if (!omcsPreferVideoSizeMode.Equals(omcsPreferVideoSizeMode0))
                    {
                        sysConfigModified = true;
                        PrileTro.SysConfig.SetValue("OmcsPreferVideoSizeMode", omcsPreferVideoSizeMode);
                    }
                    // An index of -1 means no camera was ever chosen, so nothing is stored for it.
                    if (selectedCameraIndex >= 0 && selectedCameraIndex != omcsCameraIndex0)
                    {
                        sysConfigModified = true;
                        PrileTro.SysConfig.SetValue("OmcsCameraIndex", selectedCameraIndex);
                    }

                    // Joins all node texts with ";", e.g. two nodes give "A;B", the form the
                    // stored string is compared against.
                    String avs = "";
                    if (tvOmcsAudioVideoDevices.Nodes.Count > 0)
                    {
                        foreach (TreeNode tn in tvOmcsAudioVideoDevices.Nodes)
                        {
                            if (!string.IsNullOrWhiteSpace(avs))
                            {
                                avs += ";";
                            }
                            avs += tn.Text;
                        }
                    }

                    // An empty tree produces no save, so an existing stored value is kept.
                    if (!string.IsNullOrWhiteSpace(avs))
                    {
                        if (!avs.Equals(omcsAudioVideoDevices0))
                        {
                            sysConfigModified = true;
                            // The size map is saved through omcsHelper, not by writing the
                            // SysConfig key directly.
                            Dictionary<String, Size> dd = omcsHelper.ParseConfig(avs);
                            omcsHelper.Save(dd);
                        }
                    }

                }


                // The caller can use OK to learn that settings changed; a dialog with no changes
                // closes with Cancel, the same result as the Cancel button.
                if (sysConfigModified)
                {
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    this.DialogResult = DialogResult.Cancel;
                }
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }


        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Closes without writing anything; all edits made in the dialog are discarded.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }
    }
}
