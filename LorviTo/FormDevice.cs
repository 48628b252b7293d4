using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PrileTro;
using OMCS.Tools;
using GarleLin;

namespace LorviTo
{
    public partial class FormDevice : briveria.FormBase
    {
        public OmcsHelper omcsHelper;
        public OmcsParams clientParams;

        private List<ListItem> microphoneItems = new List<ListItem>();
        private List<ListItem> speakerItems = new List<ListItem>();

        public FormDevice()
        {
            InitializeComponent();
        }

        private void FormDevice_Load(object sender, EventArgs e)
        {
            try
            {
                if (omcsHelper != null && clientParams != null)
                {
                    List<CameraInformation> cameraList = omcsHelper.GetCameras();
                    if (cameraList != null && cameraList.Count > 0)
                    {
                        List<TreeNode> cameraNodeList = new List<TreeNode>();
                        TreeNode selectedCameraNode = null;
                        foreach (CameraInformation camerInfo in cameraList)
                        {
                            TreeNode cameraNode = new TreeNode(camerInfo.Index.ToString() + "、摄像头 (" + camerInfo.Name + ")");
                            cameraNode.Tag = camerInfo;
                            foreach (CameraCapability capability in camerInfo.CameraCapabilities)
                            {
                                TreeNode capabilityNode = new TreeNode(capability.VideoSize.Width.ToString() + "x" + capability.VideoSize.Height.ToString() + " 【" + capability.MaxFrameRate.ToString() + "】");
                                capabilityNode.Tag = capability;
                                if (camerInfo.Index == clientParams.CameraIndex)
                                {
                                    if (capability.VideoSize.Equals(clientParams.CameraVideoSize))
                                    {
                                        selectedCameraNode = capabilityNode;
                                    }
                                }

                                cameraNode.Nodes.Add(capabilityNode);
                            }

                            cameraNodeList.Add(cameraNode);
                        }

                        tvCamera.Nodes.AddRange(cameraNodeList.ToArray());
                        if (selectedCameraNode != null)
                        {
                            tvCamera.SelectedNode = selectedCameraNode;
                        }
                        tvCamera.ExpandAll();
                    }

                    List<MicrophoneInformation> microphoneList = omcsHelper.GetMicrophones();
                    if (microphoneList != null && microphoneList.Count > 0)
                    {
                        int selectedIndex = -1;
                        int index = 0;
                        foreach (MicrophoneInformation microphone in microphoneList)
                        {
                            if (microphone.Index == clientParams.MicrophoneIndex)
                            {
                                selectedIndex = index;
                            }
                            string itemName = microphone.Index.ToString() + "、" + microphone.Name;
                            ListItem item = new ListItem();
                            item.Id = microphone.Index.ToString();
                            item.Name = itemName;
                            item.Tag = microphone;
                            microphoneItems.Add(item);
                            index++;
                        }

                        cbxMicrophone.ValueMember = "id";
                        cbxMicrophone.DisplayMember = "name";
                        cbxMicrophone.DataSource = microphoneItems;
                        cbxMicrophone.SelectedIndex = selectedIndex;
                    }

                    List<SpeakerInformation> speakerList = omcsHelper.GetSpeakers();
                    if (speakerList != null && speakerList.Count > 0)
                    {
                        int selectedIndex = -1;
                        int index = 0;
                        foreach (SpeakerInformation speaker in speakerList)
                        {
                            if (speaker.Index == clientParams.SpeakerIndex)
                            {
                                selectedIndex = index;
                            }
                            string itemName = speaker.Index.ToString() + "、" + speaker.Name;
                            ListItem item = new ListItem();
                            item.Id = speaker.Index.ToString();
                            item.Name = itemName;
                            item.Tag = speaker;
                            speakerItems.Add(item);
                            index++;
                        }

                        cbxSpeaker.ValueMember = "id";
                        cbxSpeaker.DisplayMember = "name";
                        cbxSpeaker.DataSource = speakerItems;
                        cbxSpeaker.SelectedIndex = selectedIndex;
                    }

                    tbCameraEncodeQuality.Value = tbCameraEncodeQuality.Maximum - clientParams.CameraEncodeQuality;
                    tbMaxCameraFrameRate.Value = clientParams.MaxCameraFrameRate;

                    tbDesktopEncodeQuality.Value = tbDesktopEncodeQuality.Maximum - clientParams.DesktopEncodeQuality;
                    tbMaxDesktopFrameRate.Value = clientParams.MaxDesktopFrameRate;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                if (tvCamera.SelectedNode == null)
                {
                    MessageBox.Show("请选择摄像头", "提示");
                    return;
                }
                if (tvCamera.SelectedNode.Parent == null)
                {
                    MessageBox.Show("请选择摄像头的分辨率", "提示");
                    return;
                }
                if (cbxMicrophone.SelectedIndex < 0)
                {
                    MessageBox.Show("请选择麦克风", "提示");
                    return;
                }
                if (cbxSpeaker.SelectedIndex < 0)
                {
                    MessageBox.Show("请选择扬声器", "提示");
                    return;
                }

                TreeNode capabilityNode = tvCamera.SelectedNode;
                CameraInformation cameraInfo = (CameraInformation)capabilityNode.Parent.Tag;
                CameraCapability capability = (CameraCapability)capabilityNode.Tag;
                OmcsParams param = new OmcsParams(clientParams);
                param.CameraIndex = cameraInfo.Index;
                param.CameraEncodeQuality = tbCameraEncodeQuality.Maximum - tbCameraEncodeQuality.Value;
                param.MaxCameraFrameRate = tbMaxCameraFrameRate.Value;
                if (cbxMicrophone.SelectedIndex >= 0 && cbxMicrophone.SelectedIndex < microphoneItems.Count)
                {
                    param.MicrophoneIndex = Convert.ToInt32(microphoneItems[cbxMicrophone.SelectedIndex].Id);
                }
                if (cbxSpeaker.SelectedIndex >= 0 && cbxSpeaker.SelectedIndex < speakerItems.Count)
                {
                    param.SpeakerIndex = Convert.ToInt32(speakerItems[cbxSpeaker.SelectedIndex].Id);
                }
                param.DesktopEncodeQuality = tbDesktopEncodeQuality.Maximum - tbDesktopEncodeQuality.Value;
                param.MaxDesktopFrameRate = tbMaxDesktopFrameRate.Value;
                param.CameraVideoSize = capability.VideoSize;

                clientParams = param;

                this.DialogResult = DialogResult.OK;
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
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        private void tvCamera_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (tvCamera.SelectedNode != null && omcsHelper != null && microphoneItems != null && microphoneItems.Count > 0)
                {
                    TreeNode node = tvCamera.SelectedNode;
                    if (node.Parent != null)
                    {
                        node = node.Parent;
                    }
                    CameraInformation camera = (CameraInformation)node.Tag;
                    if (camera != null)
                    {
                        int preferedMicrophoneIndex = omcsHelper.GetCameraMatchMicrophoneIndex(camera.Index);
                        if (preferedMicrophoneIndex >= 0)
                        {
                            for (int i = 0; i < microphoneItems.Count; i++)
                            {
                                if (preferedMicrophoneIndex == Convert.ToInt32(microphoneItems[i].Id))
                                {
                                    cbxMicrophone.SelectedIndex = i;
                                    break;
                                }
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
    }
}
