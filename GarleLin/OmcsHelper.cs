/*
 * Finds the local cameras, microphones and speakers and pairs each camera with a microphone. It
 * picks a video size for each camera and starts or restarts an OmcsClient with those choices. The
 * constructor filters the device lists and records the first usable devices through
 * checkDeviceInfo. SyncConfig then reconciles them with the stored "OmcsCameraIndex" and
 * "OmcsAudioVideoDevices" settings and writes back a size for every camera. A SetParams overload
 * must fill clientParams before Open creates the client from it. OpenAll keeps the first camera in
 * this process and passes each further camera to a new LorviTo.exe process as a serialized
 * OmcsParams string.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using RaltaFen;
using PrileTro;
using OMCS;
using OMCS.Tools;

namespace GarleLin
{
    public class OmcsHelper
    {
        /// <summary>
        /// Resolution preference used by every GetPreferVideoSize call in this helper; SetParams
        /// and OpenAll also write its name string into OmcsParams.CameraPrefer.
        /// </summary>
        OmcsPrefer omcsPrefer;
        /// <summary>
        /// These three callbacks are only stored here and handed to each OmcsClient that Open
        /// creates.
        /// </summary>
        OmcsClient.OnConnectionEventDelegate onConnectionEvent;
        OmcsClient.OnConnectorDisconnectedEventDelegate onConnectorDisconnectedEvent;
        OmcsClient.OnDeviceEventDelegate onDeviceEvent;


        /// <summary>
        /// Display label per device type, filled in the constructor; GetDeviceName indexes it
        /// directly, so a type that was never added throws KeyNotFoundException.
        /// </summary>
        Dictionary<OMCS.MultimediaDeviceType, string> deviceNames = new Dictionary<OMCS.MultimediaDeviceType, string>();

        Logger log = null;
        System.Windows.Forms.Form form;

        /// <summary>
        /// Parameters for the next Open. SetParams replaces the whole object, while
        /// ChangeCameraIndex and Open(host, port, ...) change single fields of it.
        /// </summary>
        OmcsParams clientParams = null;
        /// <summary>
        /// Stays null until Open runs; every method that uses the client checks for null first and
        /// does nothing without it.
        /// </summary>
        OmcsClient omcsClient = null;

        /// <summary>
        /// Indexes of the kept cameras joined with "_" in discovery order; for example, kept
        /// cameras 0 and 2 give "0_2".
        /// </summary>
        string cameraIndexSS = "";
        /// <summary>
        /// Index of each kept camera; SyncConfig accepts a stored camera index only if it appears
        /// here.
        /// </summary>
        List<int> cameraIndexs = new List<int>();
        List<CameraInformation> cameraInfos = new List<CameraInformation>();
        List<MicrophoneInformation> microphoneInfos = new List<MicrophoneInformation>();
        List<SpeakerInformation> speakerInfos = new List<SpeakerInformation>();

        /// <summary>
        /// Camera index to paired microphone index. Only the first pairing per camera is added, and
        /// CameraMatchMicrophone skips microphones already present as values, so a microphone is
        /// paired with at most one camera.
        /// </summary>
        Dictionary<int, int> cameraMicrophoneInxs = new Dictionary<int, int>();

        /// <summary>
        /// First usable device of each kind, or -1 when there is none; SyncConfig may replace the
        /// camera and microphone with the stored choice, and SetParams copies all three into
        /// clientParams.
        /// </summary>
        int firstCameraIndex = -1;
        int firstMicrophoneIndex = -1;
        int firstSpeakerIndex = -1;
        /// <summary>
        /// Size picked for the first kept camera from the preference alone, with no configured
        /// size; it stays (0,0) when there is no camera or no capability qualifies.
        /// </summary>
        Size firstCameraVideoSize = new Size(0, 0);

        /// <summary>
        /// When a list is not passed, the current devices are queried from OMCS.Tools.
        /// checkDeviceInfo has to run before SyncConfig, because SyncConfig reads the lists,
        /// indexes and pairings that checkDeviceInfo fills.
        /// </summary>
        public OmcsHelper(Logger log, System.Windows.Forms.Form form, OmcsPrefer omcsPrefer, OmcsClient.OnConnectionEventDelegate onConnectionEvent
            , OmcsClient.OnDeviceEventDelegate onDeviceEvent, OmcsClient.OnConnectorDisconnectedEventDelegate onConnectorDisconnectedEvent, List<CameraInformation> cameras = null, List<MicrophoneInformation> microphones = null, List<SpeakerInformation> speakers = null)
        {
            this.log = log;
            this.form = form;
            this.omcsPrefer = omcsPrefer;

            this.onConnectionEvent = onConnectionEvent;
            this.onDeviceEvent = onDeviceEvent;
            this.onConnectorDisconnectedEvent = onConnectorDisconnectedEvent;

            deviceNames.Add(MultimediaDeviceType.CAMERA, "摄像头");
            deviceNames.Add(MultimediaDeviceType.AUDIO, "麦克风");
            deviceNames.Add(MultimediaDeviceType.DESKTOP, "电脑桌面");
            deviceNames.Add(MultimediaDeviceType.WHITEBOARD, "电子白板");
            deviceNames.Add(MultimediaDeviceType.MESSAGE, "短消息");

            if (cameras == null)
            {
                cameras = OMCS.Tools.Camera.GetCameras();
            }
            if (microphones == null)
            {
                microphones = OMCS.Tools.SoundDevice.GetMicrophones();
            }
            if (speakers == null)
            {
                speakers = OMCS.Tools.SoundDevice.GetSpeakers();
            }
            checkDeviceInfo(cameras, microphones, speakers);


            // The returned dictionary is discarded here; what matters is the update of the first
            // camera and microphone and the rewrite of the stored size setting.
            SyncConfig();
        }

        /// <summary>
        /// True only if the camera lists a capability with exactly this width and height; frame
        /// rate is not checked, and a null camera gives false.
        /// </summary>
        public bool IsValidVideoSize(CameraInformation camera, Size videoSize)
        {
            bool valid = false;
            if (camera != null)
            {
                foreach (CameraCapability cc in camera.CameraCapabilities)
                {
                    if (cc.VideoSize.Width == videoSize.Width)
                    {
                        if (cc.VideoSize.Height == videoSize.Height)
                        {
                            valid = true;
                            break;
                        }
                    }
                }
            }
            return valid;
        }

        ///根据摄像头获取指定偏好的分辨率；
        ///有的摄像头在指定分辨率时，还要看帧率；
        public Size GetPreferVideoSize(CameraInformation camera, OmcsPrefer prefer, int cfgWidth = 0, int cfgHeight = 0)
        {
            // Stays (0,0) when no capability qualifies at any frame-rate floor, or when prefer is
            // none of Max, Min and Fix.
            Size videoSize = new Size(0, 0);
            // Floors are tried in order 30, 10, 1, stopping at the first floor that yields a size.
            // For Max with capabilities 1280x720 at 10 fps and 640x480 at 30 fps, the 30 pass sees
            // only 640x480 and returns it, so the larger size is never reached.
            int[] maxFrameRates = new int[] { 30, 10, 1 };

            bool found = false;
            for (int i = 0; i < maxFrameRates.Length; i++)
            {
                Size maxSize = new Size(0, 0);
                // Starts above any real height so the first qualifying capability always replaces
                // it.
                Size minSize = new Size(999999, 999999);
                Size and640480 = new Size(0, 0);
                // Used only when some capability matches both cfgWidth and cfgHeight exactly; with
                // the default 0 values no match is possible.
                Size cfgSize = new Size(cfgWidth, cfgHeight);

                bool needMax = false;
                bool needMin = false;
                bool need640480 = false;
                bool needCfgSize = false;

                foreach (CameraCapability cc in camera.CameraCapabilities)
                {
                    // Capabilities below this pass's floor play no part in any choice for this
                    // pass.
                    if (cc.MaxFrameRate >= maxFrameRates[i])
                    {
                        // Max and Min compare heights only, and a tie keeps the capability seen
                        // first.
                        if (cc.VideoSize.Height > maxSize.Height)
                        {
                            maxSize = cc.VideoSize;
                            needMax = true;
                        }
                        if (cc.VideoSize.Height < minSize.Height)
                        {
                            minSize = cc.VideoSize;
                            needMin = true;
                        }

                        if (cc.VideoSize.Width == 640)
                        {
                            if (cc.VideoSize.Height == 480)
                            {
                                and640480 = cc.VideoSize;
                                need640480 = true;
                            }
                        }

                        if (cfgWidth > 0)
                        {
                            if (cc.VideoSize.Width == cfgWidth)
                            {
                                if (cfgHeight > 0)
                                {
                                    if (cc.VideoSize.Height == cfgHeight)
                                    {
                                        needCfgSize = true;
                                    }
                                }
                            }
                        }
                    }
                }

                // For Fix the order is the configured size, then 640x480, then the smallest
                // height, all within the current floor.
                if (prefer == OmcsPrefer.Max)
                {
                    if (needMax)
                    {
                        videoSize = maxSize;
                        found = true;
                    }
                }
                else if (prefer == OmcsPrefer.Min)
                {
                    if (needMin)
                    {
                        videoSize = minSize;
                        found = true;
                    }
                }
                else if (prefer == OmcsPrefer.Fix)
                {
                    if (needCfgSize)
                    {
                        videoSize = cfgSize;
                        found = true;
                    }
                    else if (need640480)
                    {
                        videoSize = and640480;
                        found = true;
                    }
                    else if (needMin)
                    {
                        videoSize = minSize;
                        found = true;
                    }
                }

                // A result at a higher floor wins over any size that only a lower floor would
                // allow.
                if (found)
                {
                    break;
                }
            }

            return videoSize;
        }

        void checkDeviceInfo(List<CameraInformation> cameras, List<MicrophoneInformation> microphones, List<SpeakerInformation> speakers)
        {
            cameraIndexSS = "";

            cameraInfos.Clear();
            microphoneInfos.Clear();
            speakerInfos.Clear();

            firstCameraIndex = -1;
            firstMicrophoneIndex = -1;
            firstSpeakerIndex = -1;
            firstCameraVideoSize = new Size(0, 0);

            if (speakers != null && speakers.Count > 0)
            {
                foreach (SpeakerInformation speaker in speakers)
                {
                    speakerInfos.Add(speaker);

                    if (firstSpeakerIndex < 0)
                    {
                        firstSpeakerIndex = speaker.Index;
                    }
                }
            }
            if (microphones != null && microphones.Count > 0)
            {
                foreach (MicrophoneInformation microphone in microphones)
                {
                    // Entries with this Description prefix are left out of the list and never
                    // become the first microphone.
                    if (!microphone.Description.StartsWith("@device:sw:"))
                    {
                        microphoneInfos.Add(microphone);

                        if (firstMicrophoneIndex < 0)
                        {
                            firstMicrophoneIndex = microphone.Index;
                        }
                    }
                }
            }
            
            if (cameras != null && cameras.Count > 0)
            {
                foreach (CameraInformation camera in cameras)
                {
                    if (!camera.Description.StartsWith("@device:sw:"))
                    {
                        if (!string.IsNullOrWhiteSpace(cameraIndexSS))
                        {
                            cameraIndexSS += "_";
                        }

                        cameraIndexSS += camera.Index;
                        cameraIndexs.Add(camera.Index);

                        cameraInfos.Add(camera);

                        // Cameras are paired in discovery order, so an earlier camera claims its
                        // microphone before a later one can match it.
                        MicrophoneInformation microphone = CameraMatchMicrophone(camera);
                        if (microphone != null)
                        {
                            if (!cameraMicrophoneInxs.ContainsKey(camera.Index))
                            {
                                cameraMicrophoneInxs.Add(camera.Index, microphone.Index);
                            }
                        }

                        // For the first kept camera only, its paired microphone replaces the first
                        // listed microphone, and its size is taken without any configured size.
                        if (firstCameraIndex < 0)
                        {
                            firstCameraIndex = camera.Index;
                            firstCameraVideoSize = GetPreferVideoSize(camera, omcsPrefer);
                            if (microphone != null)
                            {
                                firstMicrophoneIndex = microphone.Index;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Looks up the configured size under "Index_Name"; for example, camera 1 named "Cam A"
        /// uses key "1_Cam A". With no entry, 0x0 is passed, so Fix falls back to 640x480 or the
        /// smallest size.
        /// </summary>
        public Size GetCameraVideoSize(CameraInformation camera, Dictionary<string, Size> cfgSizes)
        {
            Size cfgSize = new Size(0, 0);
            string cameraIndexAndName = camera.Index + "_" + camera.Name;
            if (cfgSizes != null && cfgSizes.ContainsKey(cameraIndexAndName))
            {
                cfgSize = cfgSizes[cameraIndexAndName];
            }

            return GetPreferVideoSize(camera, omcsPrefer, cfgSize.Width, cfgSize.Height);
        }

        /// <summary>
        /// Builds fresh parameters from the first devices chosen at discovery and SyncConfig. The
        /// encode qualities and frame-rate caps are set to fixed values equal to the OmcsParams
        /// defaults.
        /// </summary>
        public void SetParams(string serverHost, int serverPort, string seatNum, string coursewaresRootPath)
        {
            clientParams = new OmcsParams();
            clientParams.CameraPrefer = omcsPrefer.ToString();

            clientParams.ServerHost = serverHost;
            clientParams.ServerPort = serverPort;
            clientParams.SeatNum = seatNum;

            clientParams.CoursewaresRootPath = coursewaresRootPath;

            clientParams.CameraIndex = firstCameraIndex;
            clientParams.MicrophoneIndex = firstMicrophoneIndex;
            clientParams.SpeakerIndex = firstSpeakerIndex;
              
            clientParams.CameraVideoSize = firstCameraVideoSize;
            clientParams.CameraEncodeQuality = 3;

            clientParams.DesktopEncodeQuality = 6;

            clientParams.MaxCameraFrameRate = 10;
            clientParams.MaxDesktopFrameRate = 10;
        }

        /// <summary>
        /// Expects the '#'-separated format that OmcsParams.ToString produces.
        /// </summary>
        public void SetParams(string startArgs)
        {
            clientParams = new OmcsParams(startArgs);
        }

        /// <summary>
        /// Keeps the caller's object itself, so later ChangeCameraIndex edits also appear in that
        /// object.
        /// </summary>
        public void SetParams(OmcsParams omcsParams)
        {
            this.clientParams = omcsParams;
        }

        public string GetCameraIndexSS()
        {
            return cameraIndexSS;
        }

        /// <summary>
        /// Reads entries "key=WxH" separated by ';'. For example, "0_Cam=1280x720;1_Cam B=640x480"
        /// gives two entries. An entry without exactly one '=' or exactly one 'x' after it is
        /// skipped. A non-numeric width or height makes Convert.ToInt32 throw FormatException, and
        /// a repeated key makes Dictionary.Add throw ArgumentException.
        /// </summary>
        public Dictionary<string, Size> ParseConfig(string avDeviceStr)
        {
            Dictionary<string, Size> cfgCameraSizes = new Dictionary<string, Size>();

            if (!string.IsNullOrWhiteSpace(avDeviceStr))
            {
                string[] cameraIndexSizes = avDeviceStr.Split(new string[] { ";" }, System.StringSplitOptions.RemoveEmptyEntries);
                if (cameraIndexSizes != null && cameraIndexSizes.Length > 0)
                {
                    for (int i = 0; i < cameraIndexSizes.Length; i++)
                    {
                        string[] keyValue = cameraIndexSizes[i].Split(new string[] { "=" }, System.StringSplitOptions.None);
                        if (keyValue.Length == 2)
                        {
                            string cameraIndexAndName = keyValue[0];
                            string[] widthHeight = keyValue[1].Split(new string[] { "x" }, System.StringSplitOptions.None);
                            if (widthHeight.Length == 2)
                            {
                                Size cfgSize = new Size(System.Convert.ToInt32(widthHeight[0]), System.Convert.ToInt32(widthHeight[1]));

                                cfgCameraSizes.Add(cameraIndexAndName, cfgSize);
                            }
                        }
                    }
                }
            }

            return cfgCameraSizes;
        }

        /// <summary>
        /// A missing or blank setting gives an empty dictionary, not null.
        /// </summary>
        public Dictionary<string, Size> LoadConfig()
        {
            string avDeviceStr = SysConfig.GetString("OmcsAudioVideoDevices", "");
            return ParseConfig(avDeviceStr);
        }

        /// <summary>
        /// Does nothing and returns null when no camera was kept. A stored camera index that names
        /// a kept camera becomes the first camera, together with its paired microphone if there is
        /// one. Otherwise the current first camera is written back to the setting. Then a size is
        /// chosen for every kept camera, and Save overwrites the whole stored string, which drops
        /// entries for absent cameras and replaces stored sizes the camera cannot deliver.
        /// </summary>
        public Dictionary<string, Size> SyncConfig()
        {
            if (cameraInfos.Count > 0)
            {
                int sysCameraIndex = SysConfig.GetInt("OmcsCameraIndex", -1);
                if (sysCameraIndex >= 0 && cameraIndexs.Contains(sysCameraIndex))
                {
                    firstCameraIndex = sysCameraIndex;
                    int matchedMicrophoneIndex = GetCameraMatchMicrophoneIndex(sysCameraIndex);
                    if (matchedMicrophoneIndex >= 0)
                    {
                        firstMicrophoneIndex = matchedMicrophoneIndex;
                    }
                }
                else
                {
                    if (firstCameraIndex >= 0)
                    {
                        SysConfig.SetValue("OmcsCameraIndex", firstCameraIndex);
                    }
                }

                Dictionary<string, Size> cfgSizes = ParseConfig(SysConfig.GetString("OmcsAudioVideoDevices", ""));

                Dictionary<string, Size> cliCameraSizes = new Dictionary<string, Size>();
                foreach (CameraInformation camera in cameraInfos)
                {
                    string cameraIndexAndName = camera.Index + "_" + camera.Name;
                    Size cfgSize = new Size(0, 0);
                    if (cfgSizes != null)
                    {
                        if (cfgSizes.ContainsKey(cameraIndexAndName))
                        {
                            cfgSize = cfgSizes[cameraIndexAndName];
                        }
                    }

                    Size videoSize = GetPreferVideoSize(camera, omcsPrefer, cfgSize.Width, cfgSize.Height);
                    // If two kept cameras share index and name, the first one's size is kept.
                    if (!cliCameraSizes.ContainsKey(cameraIndexAndName))
                    {
                        cliCameraSizes.Add(cameraIndexAndName, videoSize);
                    }
                }

                return Save(cliCameraSizes);
            }

            return null;
        }

        /// <summary>
        /// Produces one entry in the format ParseConfig reads; ("0_Cam", 1280x720) gives
        /// "0_Cam=1280x720".
        /// </summary>
        public string MakeAvDeviceStr(string cameraIndexAndName, Size cameraSize)
        {
            return cameraIndexAndName + "=" + cameraSize.Width + "x" + cameraSize.Height;
        }

        /// <summary>
        /// Joins the entries with ';' and replaces the stored setting with the result. Null or
        /// empty input writes nothing and returns null; otherwise the same dictionary is returned.
        /// </summary>
        public Dictionary<string, Size> Save(Dictionary<string, Size> cfgSizes)
        {
            if (cfgSizes != null && cfgSizes.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                foreach (string cameraIndexAndName in cfgSizes.Keys)
                {
                    Size cameraSize = cfgSizes[cameraIndexAndName];

                    string newAvDevice = MakeAvDeviceStr(cameraIndexAndName, cameraSize);

                    if (sb.Length > 0)
                    {
                        sb.Append(";");
                    }
                    sb.Append(newAvDevice);
                }
                string devices = sb.ToString();
                SysConfig.SetValue("OmcsAudioVideoDevices", devices);

                return cfgSizes;
            }

            return null;
        }


        /// <summary>
        /// These getters return the helper's own lists, so changes a caller makes to them also
        /// affect lookups and pairing here.
        /// </summary>
        public List<CameraInformation> GetCameras()
        {
            return cameraInfos;
        }

        public List<MicrophoneInformation> GetMicrophones()
        {
            return microphoneInfos;
        }

        public List<SpeakerInformation> GetSpeakers()
        {
            return speakerInfos;
        }

        public int GetFirstCameraIndex()
        {
            return firstCameraIndex;
        }

        public int GetFirstMicrophoneIndex()
        {
            return firstMicrophoneIndex;
        }

        public int GetFirstSpeakerIndex()
        {
            return firstSpeakerIndex;
        }

        public OmcsParams GetClientParams()
        {
            return clientParams;
        }

        public string GetDeviceName(MultimediaDeviceType deviceType)
        {
            return deviceNames[deviceType];
        }

        /// <summary>
        /// Reports false until Open has created a client; after that it is the client's own answer.
        /// </summary>
        public bool IsWorking()
        {
            bool working = false;
            if (omcsClient != null)
            {
                working = omcsClient.IsWorking();
            }
            return working;
        }

        /// <summary>
        /// Gives -1 when the camera has no paired microphone.
        /// </summary>
        public int GetCameraMatchMicrophoneIndex(int cameraIndex)
        {
            int microphoneIndex = -1;
            if (cameraMicrophoneInxs != null && cameraMicrophoneInxs.Count > 0)
            {
                if (cameraMicrophoneInxs.ContainsKey(cameraIndex))
                {
                    microphoneIndex = cameraMicrophoneInxs[cameraIndex];
                }
            }
            return microphoneIndex;
        }

        /// <summary>
        /// Searches unpaired microphones for one whose name contains the camera name, shortening
        /// the name by one character from the end after each miss. For example, camera "HD Cam X"
        /// tries "HD Cam X", then "HD Cam ", then "HD Cam", which matches "Mic (HD Cam)". If no
        /// prefix matches, a microphone with the same Index as the camera is used. A null camera or
        /// no kept microphones gives null.
        /// </summary>
        public MicrophoneInformation CameraMatchMicrophone(CameraInformation camera)
        {
            MicrophoneInformation ret = null;
            if (camera != null)
            {
                if (microphoneInfos.Count > 0)
                {
                    string cameraName = camera.Name;
                    bool found = false;
                    int index = cameraName.Length;
                    while (index > 0)
                    {
                        for (int i = 0; i < microphoneInfos.Count; i++)
                        {
                            MicrophoneInformation microInfo = microphoneInfos[i];
                            // Microphones already paired with another camera are skipped, even
                            // when their name matches better.
                            if (cameraMicrophoneInxs == null || !cameraMicrophoneInxs.ContainsValue(microInfo.Index))
                            {
                                if (microInfo.Name.IndexOf(cameraName) >= 0)
                                {
                                    ret = microInfo;
                                    found = true;
                                    break;
                                }
                            }
                        }

                        if (found)
                        {
                            break;
                        }

                        // When index reaches 0 the loop ends, so an empty prefix never matches
                        // every microphone; an empty camera name goes straight to the index
                        // fallback.
                        index--;
                        cameraName = cameraName.Substring(0, index);
                    }
                    // This fallback by equal index also skips microphones that are already paired.
                    if (ret == null)
                    {
                        for (int i = 0; i < microphoneInfos.Count; i++)
                        {
                            MicrophoneInformation microInfo = microphoneInfos[i];
                            if (cameraMicrophoneInxs == null || !cameraMicrophoneInxs.ContainsValue(microInfo.Index))
                            {
                                if (microInfo.Index == camera.Index)
                                {
                                    ret = microInfo;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Builds a tab-indented text report of kept cameras, microphones and speakers. Each camera
        /// line is followed by its capabilities as WxH with the max frame rate in brackets, then
        /// its paired microphone. A section is left out when its list is empty, so no devices give
        /// an empty string.
        /// </summary>
        public string GetDeviceInfo()
        {
            StringBuilder sb = new StringBuilder();

            if (cameraInfos.Count > 0)
            {
                sb.AppendLine("摄像头：");
                foreach (CameraInformation camera in cameraInfos)
                {
                    sb.AppendLine("\t" + camera.Index + "、摄像头 (" + camera.Name + ")");
                    foreach (CameraCapability cc in camera.CameraCapabilities)
                    {
                        sb.AppendLine("\t\t" + cc.VideoSize.Width + "x" + cc.VideoSize.Height + " 【" + cc.MaxFrameRate + "】");
                    }

                    int microIndex = GetCameraMatchMicrophoneIndex(camera.Index);
                    if (microIndex >= 0)
                    {
                        MicrophoneInformation microInfo = GetMicrophoneByIndex(microIndex);
                        if (microInfo != null)
                        {
                            sb.AppendLine("\t\t关联：" + microInfo.Index + "、" + microInfo.Name);
                        }
                    }
                }
            }
            if (microphoneInfos.Count > 0)
            {
                sb.AppendLine("麦克风：");
                foreach (MicrophoneInformation microphoneInfo in microphoneInfos)
                {
                    sb.AppendLine("\t" + microphoneInfo.Index + "、" + microphoneInfo.Name);
                }
            }
            if (speakerInfos.Count > 0)
            {
                sb.AppendLine("扬声器：");
                foreach (SpeakerInformation speakerInfo in speakerInfos)
                {
                    sb.AppendLine("\t" + speakerInfo.Index + "、" + speakerInfo.Name);
                }
            }

            string deviceInfo = sb.ToString();
            return deviceInfo;
        }

        /// <summary>
        /// Searches only the kept cameras and returns null when none has the index; the microphone
        /// and speaker lookups below work the same way.
        /// </summary>
        public CameraInformation GetCameraByIndex(int cameraIndex)
        {
            CameraInformation ret = null;
            if (cameraInfos.Count > 0)
            {
                foreach (CameraInformation ci in cameraInfos)
                {
                    if (ci.Index == cameraIndex)
                    {
                        ret = ci;
                        break;
                    }
                }
            }
            return ret;
        }

        public MicrophoneInformation GetMicrophoneByIndex(int microphoneIndex)
        {
            MicrophoneInformation ret = null;
            if (microphoneInfos.Count > 0)
            {
                foreach (MicrophoneInformation mi in microphoneInfos)
                {
                    if (mi.Index == microphoneIndex)
                    {
                        ret = mi;
                        break;
                    }
                }
            }
            return ret;
        }

        public SpeakerInformation GetSpeakerByIndex(int speakerIndex)
        {
            SpeakerInformation ret = null;
            if (speakerInfos.Count > 0)
            {
                foreach (SpeakerInformation si in speakerInfos)
                {
                    if (si.Index == speakerIndex)
                    {
                        ret = si;
                        break;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns "" for an unknown index; withPrefix wraps the name in the camera label.
        /// </summary>
        public string GetCameraName(int cameraIndex, bool withPrefix = false)
        {
            string cameraName = "";

            CameraInformation camera = GetCameraByIndex(cameraIndex);
            if (camera != null)
            {
                if (withPrefix)
                {
                    cameraName = "摄像头 (" + camera.Name + ")";
                }
                else
                {
                    cameraName = camera.Name;
                }
            }

            return cameraName;
        }

        public string GetMicrophoneName(int microphoneIndex)
        {
            string microphoneName = "";
            if (microphoneInfos.Count > 0)
            {
                foreach (MicrophoneInformation mi in microphoneInfos)
                {
                    if (mi.Index == microphoneIndex)
                    {
                        microphoneName = mi.Name;
                        break;
                    }
                }
            }
            return microphoneName;
        }

        public string GetSpeakerName(int speakerIndex)
        {
            string speakerName = "";
            if (speakerInfos.Count > 0)
            {
                foreach (SpeakerInformation si in speakerInfos)
                {
                    if (si.Index == speakerIndex)
                    {
                        speakerName = si.Name;
                        break;
                    }
                }
            }
            return speakerName;
        }

        /// <summary>
        /// Switches the running client's camera and microphone by setting its properties, without
        /// closing and reopening it. It does nothing without a client, parameters or kept cameras,
        /// or when the camera is already active. The new microphone index is -1 when the camera has
        /// no pairing, and it is set before the camera index.
        /// </summary>
        public void ChangeCameraIndex(int newCameraIndex)
        {
            if (omcsClient != null)
            {
                if (clientParams != null)
                {
                    if (cameraInfos.Count > 0)
                    {
                        if (omcsClient.CameraIndex != newCameraIndex)
                        {
                            int newMicrophoneIndex = GetCameraMatchMicrophoneIndex(newCameraIndex);
                            if (omcsClient.MicrophoneIndex != newMicrophoneIndex)
                            {
                                omcsClient.MicrophoneIndex = newMicrophoneIndex;
                                clientParams.MicrophoneIndex = newMicrophoneIndex;
                            }

                            omcsClient.CameraIndex = newCameraIndex;
                            clientParams.CameraIndex = newCameraIndex;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Switches camera by restarting the client, unlike ChangeCameraIndex. It copies
        /// clientParams, sets the new camera, its paired microphone (or -1) and a size that takes
        /// the stored setting into account, then calls Reset. Nothing happens unless the camera is
        /// in the kept list.
        /// </summary>
        public void ResetCameraIndex(int newCameraIndex)
        {
            if (omcsClient != null)
            {
                if (clientParams != null)
                {
                    if (cameraInfos.Count > 0)
                    {
                        if (omcsClient.CameraIndex != newCameraIndex)
                        {
                            CameraInformation cameraInfo = GetCameraByIndex(newCameraIndex);
                            if (cameraInfo != null)
                            {
                                Dictionary<string, Size> cfgSizes = LoadConfig();

                                OmcsParams omcsParams = new OmcsParams(clientParams);
                                omcsParams.CameraIndex = newCameraIndex;
                                omcsParams.MicrophoneIndex = GetCameraMatchMicrophoneIndex(newCameraIndex);
                                Size cfgVideoSize = new Size(0, 0);
                                string cameraIndexAndName = cameraInfo.Index + "_" + cameraInfo.Name;
                                if (cfgSizes != null)
                                {
                                    if (cfgSizes.ContainsKey(cameraIndexAndName))
                                    {
                                        cfgVideoSize = cfgSizes[cameraIndexAndName];
                                    }
                                }
                                omcsParams.CameraVideoSize = GetPreferVideoSize(cameraInfo, omcsPrefer, cfgVideoSize.Width, cfgVideoSize.Height);

                                Reset(omcsParams);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates a new client from clientParams as it is now; Reset closes the previous client
        /// before calling this.
        /// </summary>
        public void Open()
        {
            omcsClient = new OmcsClient(log, form, clientParams, onConnectionEvent, onDeviceEvent, onConnectorDisconnectedEvent);
        }

        /// <summary>
        /// Uses the first devices, then replaces the video size with one that takes the stored
        /// per-camera setting into account. It keeps firstCameraVideoSize when no camera was chosen
        /// or the setting is empty.
        /// </summary>
        public void Open(string serverHost, int serverPort, string seatNum, string coursewaresRootPath)
        {
            SetParams(serverHost, serverPort, seatNum, coursewaresRootPath);

            if (clientParams.CameraIndex >= 0)
            {
                Dictionary<string, Size> cfgSizes = LoadConfig();
                if (cfgSizes != null)
                {
                    if (cfgSizes.Count > 0)
                    {
                        CameraInformation camera = GetCameraByIndex(clientParams.CameraIndex);
                        if (camera != null)
                        {
                            Size cameraVideoSize = GetCameraVideoSize(camera, cfgSizes);
                            if (cameraVideoSize.Width != clientParams.CameraVideoSize.Width || cameraVideoSize.Height != clientParams.CameraVideoSize.Height)
                            {
                                clientParams.CameraVideoSize = cameraVideoSize;
                            }
                        }
                    }
                }
            }

            Open();
        }

        /// <summary>
        /// Opens one client per kept camera, each with its paired microphone, the first speaker and
        /// a size that takes the stored setting into account. Only the first camera runs in this
        /// process; each further camera is started as a separate process. With no cameras it falls
        /// back to a plain Open.
        /// </summary>
        public void OpenAll(string serverHost, int serverPort, string seatNum, string coursewaresRootPath)
        {
            if (cameraInfos.Count > 0)
            {
                Dictionary<string, Size> cfgSizes = LoadConfig();

                int index = 0;
                foreach (CameraInformation camera in cameraInfos)
                {
                    OmcsParams omcsParams = new OmcsParams();
                    omcsParams.CoursewaresRootPath = coursewaresRootPath;
                    omcsParams.CameraIndex = camera.Index;
                    omcsParams.MicrophoneIndex = GetCameraMatchMicrophoneIndex(camera.Index);
                    omcsParams.SpeakerIndex = firstSpeakerIndex;
                                 
                    omcsParams.CameraVideoSize = GetCameraVideoSize(camera, cfgSizes);
                                
                    omcsParams.ServerHost = serverHost;
                    omcsParams.ServerPort = serverPort;
                    omcsParams.CameraPrefer = omcsPrefer.ToString();
                    if (index == 0)
                    {
                        omcsParams.SeatNum = seatNum;

                        SetParams(omcsParams);
                        Open();
                    }
                    else
                    {
                        // Each extra process gets a distinct seat number made by appending "@" and
                        // the camera index; for example, seat "M001" with camera 2 gives "M001@2".
                        omcsParams.SeatNum = seatNum + "@" + camera.Index;

                        // The whole parameter set goes on the command line as the '#'-separated
                        // string from OmcsParams.ToString.
                        string startArgs = omcsParams.ToString();
                        RaltaFen.Utils.ProcessStart("LorviTo", "LorviTo.exe", startArgs, "", false, true, false, false);
                    }

                    index++;
                }
            }
            else
            {
                Open(serverHost, serverPort, seatNum, coursewaresRootPath);
            }
        }

        /// <summary>
        /// Closes the client but keeps the reference, so IsWorking still asks the closed client.
        /// </summary>
        public void Close()
        {
            if (omcsClient != null)
            {
                omcsClient.Close();
            }
        }

        public void CloseAll()
        {
            // With more than one kept camera, it first sends a message with fixed arguments to the
            // window with this title, then closes this process's own client.
            if (cameraInfos.Count > 1)
            {
                RaltaFen.WndMsg.SendMsgToWindow("书法e学宝音视频", 1033, 11, 22);
            }
            Close();
        }

        /// <summary>
        /// Order matters: the old client is closed before the new parameters are stored and a new
        /// client is created from them.
        /// </summary>
        public void Reset(OmcsParams omcsParams)
        {
            Close();
            SetParams(omcsParams);
            Open();
        }

    }
}
