/*
 * Holds the settings an OmcsClient is opened with, and turns them into and out of a single string
 * of 13 '#'-separated fields. That string is how OmcsHelper.OpenAll passes settings to the extra
 * processes it starts. Any field that is not set, or a string that cannot be used, leaves the
 * defaults in place.
 */
using System;
using System.Drawing;
using RaltaFen;

namespace GarleLin
{
    public class OmcsParams
    {
        string coursewaresRootPath = "";
        /// <summary>
        /// -1 means no device of that kind is chosen.
        /// </summary>
        int cameraIndex = -1;
        int microphoneIndex = -1;
        int speakerIndex = -1;

        /// <summary>
        /// Defaults apply until a setter, the copy constructor or a usable parameter string changes
        /// them.
        /// </summary>
        Size cameraVideoSize = new Size(640, 480);
        int cameraEncodeQuality = 3;

        int desktopEncodeQuality = 6;

        int maxCameraFrameRate = 10;
        int maxDesktopFrameRate = 10;

        string seatNum = "M001";
        string serverHost = "127.0.0.1";
        int serverPort = PrileTro.Const.SERVER_PORT_OMCS;

        /// <summary>
        /// The preference is kept as the enum's name string, not as an OmcsPrefer value.
        /// </summary>
        string cameraPrefer = OmcsPrefer.Fix.ToString();


        public OmcsParams()
        {
        }

        /// <summary>
        /// The field order matches ToString: path, camera, microphone, speaker, size, camera
        /// quality, desktop quality, the two frame-rate caps, seat, host, port, preference. A blank
        /// string or fewer than 13 fields leaves every default; fields past the 13th are ignored. A
        /// non-numeric value in a numeric field makes Convert.ToInt32 throw FormatException. A
        /// value containing '#' shifts every later field, because '#' is not escaped.
        /// </summary>
        public OmcsParams(string paramStr)
        {
            if(!string.IsNullOrWhiteSpace(paramStr))
            {
                string[] fieldArray = paramStr.Split(new string[] { "#" }, System.StringSplitOptions.None);
                if(fieldArray != null && fieldArray.Length >= 13)
                {
                    coursewaresRootPath = fieldArray[0];
                    cameraIndex = System.Convert.ToInt32(fieldArray[1]);
                    microphoneIndex = System.Convert.ToInt32(fieldArray[2]);
                    speakerIndex = System.Convert.ToInt32(fieldArray[3]);

                    // A size text that cannot be used falls back to 640x480, as the second
                    // argument gives.
                    cameraVideoSize = RaltaFen.Utils.ParseVideoSize(fieldArray[4], "640x480");
                    cameraEncodeQuality = System.Convert.ToInt32(fieldArray[5]);

                    desktopEncodeQuality = System.Convert.ToInt32(fieldArray[6]);

                    maxCameraFrameRate = System.Convert.ToInt32(fieldArray[7]);
                    maxDesktopFrameRate = System.Convert.ToInt32(fieldArray[8]);

                    seatNum = fieldArray[9];
                    serverHost = fieldArray[10];
                    serverPort = System.Convert.ToInt32(fieldArray[11]);

                    cameraPrefer = fieldArray[12];
                }
            }
        }

        /// <summary>
        /// Copies every field one by one; Size is a struct, so the copy's size is independent of
        /// obj, and obj must not be null.
        /// </summary>
        public OmcsParams(OmcsParams obj)
        {
            this.coursewaresRootPath = obj.coursewaresRootPath;
            this.cameraIndex = obj.cameraIndex;
            this.microphoneIndex = obj.microphoneIndex;
            this.speakerIndex = obj.speakerIndex;

            this.cameraVideoSize = obj.cameraVideoSize;
            this.cameraEncodeQuality = obj.cameraEncodeQuality;

            this.desktopEncodeQuality = obj.desktopEncodeQuality;

            this.maxCameraFrameRate = obj.maxCameraFrameRate;
            this.maxDesktopFrameRate = obj.maxDesktopFrameRate;

            this.seatNum = obj.seatNum;
            this.serverHost = obj.serverHost;
            this.serverPort = obj.serverPort;

            this.cameraPrefer = obj.cameraPrefer;
        }

        public string CoursewaresRootPath
        {
            get { return coursewaresRootPath; }
            set { this.coursewaresRootPath = value; }
        }

        public int CameraIndex
        {
            get { return cameraIndex; }
            set { this.cameraIndex = value; }
        }

        public int MicrophoneIndex
        {
            get { return microphoneIndex; }
            set { this.microphoneIndex = value; }
        }

        public int SpeakerIndex
        {
            get { return speakerIndex; }
            set { this.speakerIndex = value; }
        }

        public Size CameraVideoSize
        {
            get { return cameraVideoSize; }
            set { this.cameraVideoSize = value; }
        }

        public int CameraEncodeQuality
        {
            get { return cameraEncodeQuality; }
            set { this.cameraEncodeQuality = value; }
        }

        public int DesktopEncodeQuality
        {
            get { return desktopEncodeQuality; }
            set { this.desktopEncodeQuality = value; }
        }

        public int MaxCameraFrameRate
        {
            get { return maxCameraFrameRate; }
            set { this.maxCameraFrameRate = value; }
        }

        public int MaxDesktopFrameRate
        {
            get { return maxDesktopFrameRate; }
            set { this.maxDesktopFrameRate = value; }
        }

        public string SeatNum
        {
            get { return seatNum; }
            set { this.seatNum = value; }
        }

        public string ServerHost
        {
            get { return serverHost; }
            set { this.serverHost = value; }
        }

        public int ServerPort
        {
            get { return serverPort; }
            set { this.serverPort = value; }
        }

        public string CameraPrefer
        {
            get { return cameraPrefer; }
            set { this.cameraPrefer = value; }
        }

        public override string ToString()
        {
            string paramStr =
                coursewaresRootPath + "#" 
                + cameraIndex + "#"
                + microphoneIndex + "#"
                + speakerIndex + "#"

                + cameraVideoSize.Width + "x" + cameraVideoSize.Height + "#"
                + cameraEncodeQuality + "#"

                + desktopEncodeQuality + "#"

                + maxCameraFrameRate + "#"
                + maxDesktopFrameRate + "#"

                + seatNum + "#"
                + serverHost + "#"
                + serverPort + "#"

                + cameraPrefer;

            return paramStr;
        }

    }
}
