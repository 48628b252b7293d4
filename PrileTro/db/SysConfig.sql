-- 系统设置（SysConfig.db）：SysConfig.SetValue 只做 update，所以每个键都要预先有一行
CREATE TABLE SysConfig (
    key TEXT PRIMARY KEY, val TEXT
);
INSERT INTO SysConfig VALUES
    ('DbVersion', '709'),
    ('PlayMusic', '0'),
    ('ServerHostPref', 'https://sf.cloud.example'),
    ('TrainLearnMode', 'normal'),
    ('TrainLearnView', 'video'),
    ('TrainLearnSize', 'middle'),
    ('TrainLearnSpace', 'nine'),
    ('CurrentLevelExplore', '0'),
    ('CurrentLevelTest', '0'),
    ('OmcsMicrophoneIndex', '-1'),
    ('OmcsSpeakerIndex', '-1'),
    ('OmcsCameraIndex', '-1'),
    ('OmcsAudioVideoDevices', ''),
    ('OmcsDesktopEncodeQuality', '3'),
    ('OmcsDesktopMaxFrameRate', '10'),
    ('OmcsPreferVideoSizeMode', 'Fix'),
    ('OmcsShowRealtimeInfo', '0'),
    ('CanSelectShareUsers', '1'),
    ('AutoOpenHome', '0');
