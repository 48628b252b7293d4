using System;
using System.Linq;
using System.Windows.Forms;
using briveria;
using briveria.test;
using Newtonsoft.Json.Linq;
using PrileTro;
using PrileTro.Entity;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// 学生端的抢答界面（UCTestRace，由老师的 TestRaceOpen 强制打开）
    /// </summary>
    public partial class StudentSide
    {
        private UCTestRace race()
        {
            return UiThread.Field(form, "currentModule") as UCTestRace;
        }

        /// <summary>
        /// 可以作答时显示的题目（提交按钮可见），否则为空
        /// </summary>
        public string RaceSubject()
        {
            return ui.Run(() =>
            {
                UCTestRace uc = race();
                if (uc == null || !((Control)UiThread.Field(uc, "btnSubmit")).Visible)
                {
                    return "";
                }
                return ((FlowLayoutPanel)UiThread.Field(uc, "panelContainer")).Controls.OfType<Label>().First().Text;
            });
        }

        //选代码为 code 的选项，提交
        public void RaceAnswer(string code)
        {
            ui.Run(() =>
            {
                UCTestRace uc = race();
                FlowLayoutPanel panel = (FlowLayoutPanel)UiThread.Field(uc, "panelContainer");
                panel.Controls.OfType<FlowLayoutPanel>().First().Controls.OfType<RadioButton>().First(r => code.Equals(r.Tag)).Checked = true;
                UiThread.Call(uc, "btnSubmit_Click", uc, EventArgs.Empty);
            });
        }

        /// <summary>
        /// 老师结束抢答后学生看到的：答对人数、答错人数、第一个答对的人
        /// </summary>
        public string[] RaceResult()
        {
            return ui.Run(() =>
            {
                UCTestRace uc = race();
                return uc == null ? new string[0] : new[] { "lblRaceOkCnt", "lblRaceErrorCnt", "lblRaceFirstUser" }.Select(n => ((Label)UiThread.Field(uc, n)).Text).ToArray();
            });
        }

        public bool TestSharing()
        {
            return AppEnv.TEST_SHARING;
        }
    }

    /// <summary>
    /// 课堂抢答（老师主机的证书考试模块 343，许可检查之后的部分）：老师开抢答，学生端被 Zmq 消息强制打开，学生答题，老师看到第一个答对的人和人数；关闭
    /// </summary>
    [Collection("Classroom")]
    public class TestRaceTests : IClassFixture<ClassroomFixture>
    {
        private readonly ClassroomFixture c;

        public TestRaceTests(ClassroomFixture c)
        {
            this.c = c;
        }

        private static string Text(UCBase uc, string name)
        {
            return ((Control)UiThread.Field(uc, name)).Text;
        }

        /// <summary>
        /// 像 CalveTia 那样同步闯关题库（老师机和同进程学生端共用本地缓存目录），从菜单打开抢答（第一关），学生端随之打开
        /// </summary>
        private UCBase OpenRace()
        {
            foreach (CacheItem item in CacheUtils.GetCacheConfigItems(CacheUtils.CT_TEST_SUBJECT))
            {
                bool done = false;
                c.Teacher.Run(() => CacheUtils.GetJson(c.Main, ServerFixture.TeacherId, CacheUtils.CT_TEST_SUBJECT, CacheUtils.CT_TEST_SUBJECT, item.Code, item.Name, 1, 1000, data =>
                {
                    CacheUtils.JArrayToDB(c.Main, CacheUtils.CT_TEST_SUBJECT, CacheUtils.CT_TEST_SUBJECT, item.Code, item.Name, (JArray)JObject.Parse(data)["rows"], d => done = true, m => done = true, null, true);
                }, m => done = true));
                Assert.True(UiThread.WaitFor(() => done), item.Code);
            }
            SysConfig.SetValue("CurrentLevelTest", 1);

            UCBase uc = c.LoadModule(ModuleInfoHelper.GetModule(343));
            Assert.IsType<UCTestRace>(uc);
            Assert.True(AppEnv.TEST_SHARING);
            Assert.Equal("第一关", c.Teacher.Run(() => Text(uc, "lblLevelName")));
            Assert.True(UiThread.WaitFor(() => c.Student.CurrentModule() == "briveria.test.UCTestRace"), "student race screen not opened");
            Assert.True(c.Student.TestSharing());
            return uc;
        }

        //老师点“开始”/“结束”
        private void ClickRace(UCBase uc)
        {
            c.Teacher.Run(() => UiThread.Call(uc, "btnRace_Click", uc, EventArgs.Empty));
        }

        [Fact]
        public void TeacherRaceStudentAnswersFirstCorrectUserAndCounts()
        {
            UCBase uc = OpenRace();
            try
            {
                Assert.Equal("1、“永”字共有几画？【A】", c.Teacher.Run(() => ((FlowLayoutPanel)UiThread.Field(uc, "panelContainer")).Controls[0].Text));
                Assert.Equal("", c.Student.RaceSubject());

                // 开始：学生端出现这道题，答 A（对）
                ClickRace(uc);
                Assert.True(UiThread.WaitFor(() => c.Student.RaceSubject() == "“永”字共有几画？"), "student has no race subject");
                c.Student.RaceAnswer("A");
                Assert.True(UiThread.WaitFor(() => c.Teacher.Run(() => Text(uc, "lblRaceFirstUser")) == "S001_0"), "teacher did not get the answer");
                Assert.Equal("1", c.Teacher.Run(() => Text(uc, "lblRaceOkCnt")));
                Assert.Equal("0", c.Teacher.Run(() => Text(uc, "lblRaceErrorCnt")));
                Assert.Contains("【S001_0：A】", c.Teacher.Run(() => Text(uc, "txRaceTips")));
                Assert.Equal("", c.Student.RaceSubject());

                // 结束：在线学生 1 人、答对 1 人，结果发给学生
                ClickRace(uc);
                Assert.True(UiThread.WaitFor(() => c.Student.RaceResult().SequenceEqual(new[] { "1", "0", "S001_0" })), "student did not get the result: " + string.Join(",", c.Student.RaceResult()));
            }
            finally
            {
                c.CloseModule();
            }
            Assert.False(AppEnv.TEST_SHARING);
            Assert.True(UiThread.WaitFor(() => c.Student.CurrentModule() == ""), "student race screen not closed");
            Assert.False(c.Student.TestSharing());
        }

        [Fact]
        public void WrongAnswerIsNotFirstCorrect()
        {
            UCBase uc = OpenRace();
            try
            {
                // 第二题（答案 B），学生答 A
                c.Teacher.Run(() => UiThread.Call(uc, "btnPageNext_Click", uc, EventArgs.Empty));
                ClickRace(uc);
                Assert.True(UiThread.WaitFor(() => c.Student.RaceSubject() == "楷书“横”画的收笔通常是？"), "student has no race subject");
                c.Student.RaceAnswer("A");
                Assert.True(UiThread.WaitFor(() => c.Teacher.Run(() => Text(uc, "lblRaceErrorCnt")) == "1"), "teacher did not get the answer");
                Assert.Equal("0", c.Teacher.Run(() => Text(uc, "lblRaceOkCnt")));
                Assert.Equal("", c.Teacher.Run(() => Text(uc, "lblRaceFirstUser")));

                ClickRace(uc);
                Assert.True(UiThread.WaitFor(() => c.Student.RaceResult().SequenceEqual(new[] { "0", "1", "" })), "student did not get the result: " + string.Join(",", c.Student.RaceResult()));
            }
            finally
            {
                c.CloseModule();
            }
        }
    }
}
