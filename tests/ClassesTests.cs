using System;
using System.Collections.Specialized;
using System.IO;
using System.Windows.Forms;
using briveria;
using briveria.train;
using Newtonsoft.Json.Linq;
using PrileTro;
using RaltaFen.Data;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// 培训班（[classes]）：选课报名、签到与考勤、评价、奖励卡、作业提交与批改。
    /// 学生用种子里的个人账号（报了“软笔楷书基础班”），老师用种子里的老师账号（教这个班）。
    /// </summary>
    [Collection("hw cache")]
    public class ClassesTests : IClassFixture<ServerFixture>, IDisposable
    {
        private readonly ServerFixture server;
        private readonly UiDriver ui = new UiDriver();

        public ClassesTests(ServerFixture server)
        {
            this.server = server;
            AppEnv.APP_TYPE_CODE = AppType.PERSONAL;
            AppEnv.SERVER_HOST = server.Host;
            CacheUtils.InitCache(ModuleHost.OutDb(), false, false);
        }

        public void Dispose()
        {
            ui.Dispose();
        }

        private ModuleHost student(int id, string name, string uri, string action)
        {
            return ModuleHost.Open(ui, server, ServerFixture.PersonalLogin, ServerFixture.PersonalPassword, id, name, uri, action);
        }

        private ModuleHost teacher(int id, string name, string uri, string action)
        {
            return ModuleHost.Open(ui, server, ServerFixture.TeacherLogin, ServerFixture.TeacherPassword, id, name, uri, action);
        }

        private static void select(ComboBox cbx, string name)
        {
            for (int i = 0; i < cbx.Items.Count; i++)
            {
                if (((ListItem)cbx.Items[i]).Name == name)
                {
                    cbx.SelectedIndex = i;
                    return;
                }
            }
            throw new ArgumentException(name);
        }

        private static bool has(ComboBox cbx, string name)
        {
            foreach (object o in cbx.Items)
            {
                if (((ListItem)o).Name == name)
                {
                    return true;
                }
            }
            return false;
        }

        private static ListViewItem item(ListView list, string text)
        {
            foreach (ListViewItem i in list.Items)
            {
                if (i.Text == text)
                {
                    return i;
                }
            }
            return null;
        }

        private static ListView lv(object uc, string field)
        {
            return (ListView)UiDriver.Field(uc, field);
        }

        [Fact]
        public void EnrolFreeAndPaidClasses()
        {
            ModuleHost host = student(208, "选课报名", "briveria.train.UCTrainClassStudent", "train_student");
            UCBase uc = host.Module;
            ComboBox cbxType = (ComboBox)UiDriver.Field(uc, "cbxType");
            ComboBox cbxProvince = (ComboBox)UiDriver.Field(uc, "cbxProvince");
            ComboBox cbxCity = (ComboBox)UiDriver.Field(uc, "cbxCity");
            ComboBox cbxDistrict = (ComboBox)UiDriver.Field(uc, "cbxDistrict");
            FlowLayoutPanel list = (FlowLayoutPanel)UiDriver.Field(uc, "flowLayoutPanelList");
            ui.Expect(() => has(cbxType, "远程网络课") && has((ComboBox)UiDriver.Field(uc, "cbxSubject"), "软笔书法"));

            // 学校现场课要选地点：省 → 市 → 区县
            select(cbxType, "学校现场课");
            ui.Expect(() => has(cbxProvince, "浙江省"));
            ui.Post(host, uc, "btnSearch_Click");
            ui.Expect(() => ui.Messages.Contains("学校现场课需要选择培训地点"));
            select(cbxProvince, "浙江省");
            ui.Expect(() => has(cbxCity, "杭州市"));
            select(cbxCity, "杭州市");
            ui.Expect(() => has(cbxDistrict, "西湖区"));
            select(cbxDistrict, "西湖区");
            ui.Post(host, uc, "btnSearch_Click");
            ui.Expect(() => list.Controls.Count == 1 && ((Label)UiDriver.Field(list.Controls[0], "lblName")).Text == "杭州现场行书班");

            // 免费班：报名，再取消
            select(cbxType, "免费在线课");
            Assert.False(cbxProvince.Enabled);
            ui.Post(host, uc, "btnSearch_Click");
            ui.Expect(() => list.Controls.Count == 1 && ((Label)UiDriver.Field(list.Controls[0], "lblName")).Text == "硬笔免费体验课");
            Control btnJoin = (Control)UiDriver.Field(list.Controls[0], "btnJoin");
            Assert.Equal("报名", btnJoin.Text);
            ui.Post(host, list.Controls[0], "btnJoin_Click");
            ui.Expect(() => btnJoin.Text == "取消报名");
            Assert.Equal("未缴费", ((Label)UiDriver.Field(list.Controls[0], "lblStatus")).Text);
            ui.Post(host, list.Controls[0], "btnJoin_Click");
            ui.Expect(() => btnJoin.Text == "报名");

            // 收费的远程班：要会员卡支付密码，错的被拒绝，对的报上（从余额扣费）
            select(cbxType, "远程网络课");
            ui.Post(host, uc, "btnSearch_Click");
            ui.Expect(() => list.Controls.Count == 1 && ((Label)UiDriver.Field(list.Controls[0], "lblName")).Text == "楷书远程提高班");
            UCBase paid = (UCBase)list.Controls[0];
            btnJoin = (Control)UiDriver.Field(paid, "btnJoin");
            Func<string, Func<bool>> pass = p => ui.Do<FormInputPass>(f => { UiDriver.Text(f, "txPass", p); ui.Post(f, f, "btnOk_Click"); });
            ui.Messages.Clear();
            ui.Post(host, paid, "btnJoin_Click");
            ui.Run(pass("wrong"));
            ui.Expect(() => ui.Messages.Contains("报名失败"));
            Assert.Contains("该远程网络课要收费100元，将从会员卡余额中扣除费用。", ui.Messages);
            ui.Post(host, paid, "btnJoin_Click");
            ui.Run(pass("card123"));
            ui.Expect(() => !btnJoin.Visible); // 已缴费的收费班不能自己取消
            Assert.Equal("已缴费", ((Label)UiDriver.Field(paid, "lblStatus")).Text);
            Assert.True((int)((JObject)UiDriver.Field(paid, "trainClass"))["myStudentId"] > 0);
            host.Close();
        }

        [Fact]
        public void SigninByStudentShownOnTeacherRoll()
        {
            ModuleHost host = student(201, "课堂签到", "briveria.train.UCTrainClassSignin", "train_signin");
            ListView classes = lv(host.Module, "lvTrainClass");
            FlowLayoutPanel tiles = (FlowLayoutPanel)UiDriver.Field(host.Module, "flowLayoutPanelList");
            ui.Expect(() => classes.Items.Count == 1 && classes.Items[0].Text == "软笔楷书基础班");
            classes.Items[0].Selected = true;
            ui.Expect(() => tiles.Controls.Count == 2);
            Control first = tiles.Controls[0];
            Assert.StartsWith("课次1", ((Label)UiDriver.Field(first, "lblTitle")).Text);
            ui.Post(host, first, "btnSignin2_Click");
            ui.Expect(() => ((Label)UiDriver.Field(first, "lblStatus")).Text == "请假");
            Assert.Contains("你确定要请假吗？", ui.Messages);
            Assert.False(((Control)UiDriver.Field(first, "btnSignin1")).Visible);
            host.Close();

            // 老师的考勤：这个课次每个学生一格，学生刚才的请假在上面；没签到的学生可以由老师标记
            ModuleHost look = teacher(202, "考勤查看", "briveria.train.UCTrainClassLook", "train_look");
            ListView lvClass = lv(look.Module, "lvTrainClass");
            ListView lvLesson = lv(look.Module, "lvTrainLesson");
            FlowLayoutPanel roll = (FlowLayoutPanel)UiDriver.Field(look.Module, "flowLayoutPanelList");
            ui.Expect(() => item(lvClass, "软笔楷书基础班") != null);
            item(lvClass, "软笔楷书基础班").Selected = true;
            ui.Expect(() => lvLesson.Items.Count == 2);
            lvLesson.Items[0].Selected = true;
            ui.Expect(() => roll.Controls.Count == 1);
            Assert.Equal("李墨", ((Label)UiDriver.Field(roll.Controls[0], "lblTitle")).Text);
            Assert.Equal("请假", ((Label)UiDriver.Field(roll.Controls[0], "lblStatus")).Text);
            lvLesson.Items[0].Selected = false;
            lvLesson.Items[1].Selected = true;
            ui.Expect(() => roll.Controls.Count == 1 && ((Label)UiDriver.Field(roll.Controls[0], "lblStatus")).Text == "");
            Control other = roll.Controls[0];
            ui.Post(look, other, "btnSignin3_Click");
            ui.Expect(() => ((Label)UiDriver.Field(other, "lblStatus")).Text == "旷课");
            Assert.Contains("确认【李墨】旷课吗？", ui.Messages);
            look.Close();
        }

        [Fact]
        public void CommentsByStudentAndTeacher()
        {
            // 评价的班级来自本地培训缓存（CalveTia 同步进来的 TrainClass 表）
            SqlHelper db = CacheUtils.GetSqlHelper("TrainData");
            db.ExecuteNonQuery("delete from TrainClass where id=1", SqlParams.Inst());
            db.ExecuteNonQuery("insert into TrainClass (id, name, typeId, typeName, teacherId, teacherName, stateId) values (1, '软笔楷书基础班', 1, '学校现场课', 1, '王书文', 4)", SqlParams.Inst());

            // 学生评价老师：不选星级被拒绝；新增、修改、删除
            ModuleHost host = student(204, "评价老师", "briveria.train.UCTrainClassComment", "train_comment_teacher");
            ListView classes = lv(host.Module, "lvTrainClass");
            ListView comments = lv(host.Module, "lvComment");
            Assert.Equal("软笔楷书基础班", classes.Items[0].Text);
            classes.Items[0].Selected = true;
            ui.Post(host, host.Module, "toolStripBtnAdd_Click");
            ui.Run(ui.Do<FormTrainComment>(f => ui.Post(f, f, "btnOk_Click")),
                () => ui.Messages.Contains("请选择星级。"),
                ui.Do<FormTrainComment>(f =>
                {
                    ((RadioButton[])UiDriver.Field(f, "rbScores"))[3].Checked = true;
                    UiDriver.Text(f, "txComments", "讲解细致");
                    ui.Post(f, f, "btnOk_Click");
                }));
            ui.Expect(() => comments.Items.Count == 1 && ui.Find<FormTrainComment>() == null);
            Assert.Equal("star4.png", comments.Items[0].ImageKey);
            comments.Items[0].Selected = true;
            ui.Post(host, host.Module, "lvComment_DoubleClick");
            ui.Run(ui.Do<FormTrainComment>(f => { ((RadioButton[])UiDriver.Field(f, "rbScores"))[4].Checked = true; ui.Post(f, f, "btnOk_Click"); }));
            ui.Expect(() => comments.Items[0].ImageKey == "star5.png" && ui.Find<FormTrainComment>() == null);
            ui.Post(host, host.Module, "toolStripBtnRemove_Click");
            ui.Expect(() => comments.Items.Count == 0);
            host.Close();

            // 老师评价学生：先要选学生（本班学员从服务器加载）
            ModuleHost t = teacher(205, "评价学生", "briveria.train.UCTrainClassComment", "train_comment_student");
            classes = lv(t.Module, "lvTrainClass");
            comments = lv(t.Module, "lvComment");
            classes.Items[0].Selected = true;
            ui.Post(t, t.Module, "toolStripBtnAdd_Click");
            ui.Run(ui.Do<FormTrainComment>(f => ui.Post(f, f, "btnOk_Click")),
                () => ui.Messages.Contains("请选择学生。"),
                ui.Do<FormTrainComment>(f => ui.Post(f, f, "btnSelectStudent_Click")), ui.Pick("李墨"),
                ui.Do<FormTrainComment>(f =>
                {
                    ((RadioButton[])UiDriver.Field(f, "rbScores"))[2].Checked = true;
                    UiDriver.Text(f, "txComments", "横画要平");
                    ui.Post(f, f, "btnOk_Click");
                }));
            ui.Expect(() => comments.Items.Count == 1);
            Assert.StartsWith("李墨", comments.Items[0].Text);
            t.Close();
        }

        [Fact]
        public void RewardCardsOfClass()
        {
            ModuleHost host = student(203, "奖励卡", "briveria.train.UCTrainClassReward", "train_reward");
            ListView classes = lv(host.Module, "lvTrainClass");
            ListView cards = lv(host.Module, "lvReward");
            ui.Expect(() => classes.Items.Count == 1);
            classes.Items[0].Selected = true;
            ui.Expect(() => cards.Items.Count == 2);
            Assert.Equal("reward_card1.png", cards.Items[0].ImageKey);
            Assert.StartsWith("优秀作业卡", cards.Items[1].Text);
            host.Close();
        }

        [Fact]
        public void HomeworkSubmitCorrectAndSeeCorrection()
        {
            string png = UiDriver.TempPng();
            ModuleHost host = student(206, "提交作业", "briveria.train.UCTrainClassWorkSubmit", "train_submit");
            ListView classes = lv(host.Module, "lvTrainClass");
            ListView works = lv(host.Module, "lvWork");
            ui.Expect(() => classes.Items.Count == 1);
            classes.Items[0].Selected = true;

            // 新增两份作业（选课次：不选被拒绝），删掉第二份
            Func<int, Func<bool>> lesson = i =>
            {
                Func<bool> pick = ui.Do<FormSelectLesson>(f =>
                {
                    lv(f, "lvLesson").Items[i].Selected = true;
                    ui.Post(f, f, "btnOk_Click");
                });
                // 课次列表加载完才选
                return () => ui.Find<FormSelectLesson>() != null && lv(ui.Find<FormSelectLesson>(), "lvLesson").Items.Count == 2 && pick();
            };
            ui.Post(host, host.Module, "toolStripBtnAdd_Click");
            ui.Run(ui.Do<FormSelectLesson>(f => ui.Post(f, f, "btnOk_Click")), () => ui.Messages.Contains("请选择课次。"), lesson(0));
            ui.Expect(() => works.Items.Count == 1 && works.Items[0].Text == "课次1（写作中）");
            ui.Post(host, host.Module, "toolStripBtnAdd_Click");
            ui.Run(lesson(1));
            ui.Expect(() => works.Items.Count == 2);
            works.Items[1].Selected = true;
            ui.Post(host, host.Module, "toolStripBtnRemove_Click");
            ui.Expect(() => works.Items.Count == 1);

            // 没上传图片不能提交；上传后提交
            works.Items[0].Selected = true;
            ui.Post(host, host.Module, "toolStripBtnSubmit_Click");
            ui.Expect(() => ui.Messages.Contains("请先上传图片，然后再提交作业。"));
            JObject work = (JObject)works.Items[0].Tag;
            ui.Post(host, host.Module, "toolStripBtnUpload_Click");
            ui.Run(ui.ChooseFile(png));
            ui.Expect(() => work["workContent"].ToString() != "");
            Assert.NotEqual("img.png", works.Items[0].ImageKey);
            ui.Post(host, host.Module, "toolStripBtnSubmit_Click");
            ui.Expect(() => works.Items[0].Text == "课次1（待批改）");
            host.Close();

            // 老师批改：课次标红（有待批改的作业），写批注、传批改图、完成
            ModuleHost t = teacher(207, "批改作业", "briveria.train.UCTrainClassWorkCorrect", "train_correct");
            ListView tClasses = lv(t.Module, "lvTrainClass");
            ListView tLessons = lv(t.Module, "lvTrainLesson");
            ListView tWorks = lv(t.Module, "lvWork");
            ui.Expect(() => item(tClasses, "软笔楷书基础班") != null);
            item(tClasses, "软笔楷书基础班").Selected = true;
            ui.Expect(() => tLessons.Items.Count == 2);
            Assert.Equal(System.Drawing.Color.Red, tLessons.Items[0].ForeColor);
            tLessons.Items[0].Selected = true;
            ui.Expect(() => tWorks.Items.Count == 1);
            tWorks.Items[0].Selected = true;
            JObject tWork = (JObject)tWorks.Items[0].Tag;
            ui.Post(t, t.Module, "toolStripBtnComment_Click");
            ui.Run(ui.Do<FormInput>(f => { UiDriver.Text(f, "txInput", "横画起笔再重一些"); ui.Post(f, f, "btnOk_Click"); }));
            ui.Expect(() => tWork["comments"].ToString() == "横画起笔再重一些");
            ui.Post(t, t.Module, "toolStripBtnUpload_Click");
            ui.Run(ui.ChooseFile(png));
            ui.Expect(() => tWork["correctContent"].ToString() != "");
            Assert.Equal(Path.GetFileName(tWork["correctContent"].ToString()), tWorks.Items[0].ImageKey);
            ui.Post(t, t.Module, "toolStripBtnSubmit_Click");
            ui.Expect(() => tWorks.Items[0].Text == "课次1（已批注）");
            t.Close();

            // 学生看到批改
            ModuleHost again = student(206, "提交作业", "briveria.train.UCTrainClassWorkSubmit", "train_submit");
            classes = lv(again.Module, "lvTrainClass");
            works = lv(again.Module, "lvWork");
            ui.Expect(() => classes.Items.Count == 1);
            classes.Items[0].Selected = true;
            ui.Expect(() => works.Items.Count == 1);
            Assert.Equal("课次1（已批注）", works.Items[0].Text);
            Assert.Equal("横画起笔再重一些", works.Items[0].ToolTipText);
            Assert.Equal(File.ReadAllBytes(png), File.ReadAllBytes(server.StoredFile(((JObject)works.Items[0].Tag)["correctContent"].ToString())));
            again.Close();
        }
    }
}
