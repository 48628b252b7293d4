/*
 * Lets the current user search training classes and shows the results one page at a time as detail
 * controls. InitModule fills the subject and type lists. Choosing a type whose name contains
 * certain words enables and loads the province list, and province and city choices then cascade
 * into the city and district lists. Search posts the filters and keeps the whole returned JSON
 * array in items, then MakePage resets the paging state and ShowPage rebuilds the list. The page
 * buttons and the page-size change reuse the stored items without a new request, and MakePage must
 * run before ShowPage whenever items or the page size change.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Net.Sockets;
using System.Windows.Forms;
using System.IO.Ports;
using System.Collections.Specialized;

using RaltaFen;
using RaltaFen.Net.Http;
using SelveRia;
using PrileTro;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace briveria.train
{
    public partial class UCTrainClassStudent : UCBase
    {
        /// <summary>
        /// Current page, counted from 1, or 0 when there are no items; MakePage sets it together
        /// with pageCnt.
        /// </summary>
        int pageNo;
        int pageCnt;
        /// <summary>
        /// The full result of the last search, which ShowPage slices into pages; it is null until a
        /// search succeeds.
        /// </summary>
        JArray items;
        /// <summary>
        /// Overwritten by MakePage from cbxPageSize, so this default matters only until MakePage
        /// first runs.
        /// </summary>
        int pageSize = 20;

        public UCTrainClassStudent()
        {
            InitializeComponent();
        }

        override public void InitModule()
        {
            try
            {
                flowLayoutPanelList.AutoScroll = true;
                // This selects "20" and fires cbxPageSize_SelectedIndexChanged while items is
                // still null, so the list starts empty and the tip reads page 0 of 0 with 20 per
                // page.
                cbxPageSize.SelectedIndex = 1;

                // The search treats index 0 of each of these lists as "no filter".
                AppUtils.LoadComboBox(this.ParentForm, cbxSubject, "/hw/trainSubjectService/find.action", "加载培训科目", 1, "", "", "", "id", "name");
                AppUtils.LoadComboBox(this.ParentForm, cbxType, "/hw/trainClassTypeService/find.action", "加载培训班类型", 1, "", "", "", "id", "name");
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message, "提醒");
            }
        }

        private void cbxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The guard skips the -1 selection, such as while the list is cleared.
                if (cbxType.SelectedIndex >= 0 && cbxType.SelectedItem != null)
                {
                    string typeName = ((ListItem)cbxType.SelectedItem).Name;
                    // All three location lists are reset first, so no location picked under the
                    // previous type carries over.
                    AppUtils.ResetComboBox(cbxProvince);
                    AppUtils.ResetComboBox(cbxCity);
                    AppUtils.ResetComboBox(cbxDistrict);
                    // Only type names containing these substrings take a location; for any other
                    // type the three location boxes are disabled.
                    if (typeName.IndexOf("现场") >= 0 || typeName.IndexOf("学校") >= 0)
                    {                        
                        AppUtils.LoadComboBox(this.ParentForm, cbxProvince, "/hw/addressProvinceService/find.action", "加载省份", 2, "", "", "", "id", "name");

                        cbxProvince.Enabled = true;
                        cbxCity.Enabled = true;
                        cbxDistrict.Enabled = true;
                    }
                    else
                    {
                        cbxProvince.Enabled = false;
                        cbxCity.Enabled = false;
                        cbxDistrict.Enabled = false;
                    }
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message, "提醒");
            }
        }

        private void cbxProvince_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbxProvince.SelectedIndex >= 0)
                {
                    AppUtils.ResetComboBox(cbxCity);
                    AppUtils.ResetComboBox(cbxDistrict);
                    // Index 0 counts as no province: city and district stay cleared, and cities
                    // load only for a real choice, filtered by its provinceId.
                    if (cbxProvince.SelectedIndex > 0)
                    {
                        string provinceId = ((ListItem)cbxProvince.SelectedItem).Id;
                        AppUtils.LoadComboBox(this.ParentForm, cbxCity, "/hw/addressCityService/find.action", "加载城市", 2, "provinceId", provinceId, "", "id", "name");
                    }
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message, "提醒");
            }
        }

        private void cbxCity_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbxCity.SelectedIndex >= 0)
                {
                    AppUtils.ResetComboBox(cbxDistrict);
                    // As with province, districts load only for a real city choice at an index
                    // above 0.
                    if (cbxCity.SelectedIndex > 0)
                    {
                        string cityId = ((ListItem)cbxCity.SelectedItem).Id;
                        AppUtils.LoadComboBox(this.ParentForm, cbxDistrict, "/hw/addressDistrictService/find.action", "加载区县", 2, "cityId", cityId, "", "id", "name");
                    }
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message, "提醒");
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // Each filter stays "0" when its list is at index 0 or -1. For example, subject at
                // index 0 and type at index 2 post subjectId=0 and that type's Id.
                string subjectId = "0";
                if (cbxSubject.SelectedIndex > 0)
                {
                    subjectId = ((ListItem)cbxSubject.SelectedItem).Id;
                }

                string typeId = "0";
                string typeName = "";
                if (cbxType.SelectedIndex > 0)
                {
                    ListItem t = (ListItem)cbxType.SelectedItem;
                    typeId = t.Id;
                    typeName = t.Name;
                }

                //研修地点
                string provinceId = "0";
                if (cbxProvince.SelectedIndex > 0)
                {
                    provinceId = ((ListItem)cbxProvince.SelectedItem).Id;
                }
                string cityId = "0";
                if (cbxCity.SelectedIndex > 0)
                {
                    cityId = ((ListItem)cbxCity.SelectedItem).Id;
                }
                string districtId = "0";
                if (cbxDistrict.SelectedIndex > 0)
                {
                    districtId = ((ListItem)cbxDistrict.SelectedItem).Id;
                }
                // typeName stays empty when no type is chosen, so this check applies only to a
                // chosen type with these words, and it needs at least one nonzero location id.
                if (typeName.IndexOf("现场")>=0 || typeName.IndexOf("学校")>=0)
                {
                    if (provinceId.Equals("0") && cityId.Equals("0") && districtId.Equals("0"))
                    {
                        MessageBox.Show(typeName + "需要选择培训地点", "提示");
                        return;
                    }
                }

                string url = "/hw/trainClassService/findWithNameByIds2.action";
                NameValueCollection body = new NameValueCollection();
                body.Add("userId", userInfo.Id.ToString());
                body.Add("stateId", "3");
                body.Add("typeId", typeId);
                body.Add("subjectId", subjectId);
                body.Add("provinceId", provinceId);
                body.Add("cityId", cityId);
                body.Add("districtId", districtId);
                // On success the reply is parsed as a JSON array, and MakePage then ShowPage
                // display its first page; on failure the message is shown.
                AppHttp.Post(this.ParentForm, "加载培训班", url, body, (data) =>
                {
                    this.items = JArray.Parse(data);
                    MakePage();
                    ShowPage();
                }, (msg) =>
                {
                    MessageBox.Show(msg, "提醒");
                });
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message, "提醒");
            }
        }

        /// <summary>
        /// MakePage recomputes the page count from items and the selected page size. For example,
        /// 45 items at 20 per page give Ceiling(2.25) = 3 pages with pageNo 1. Null or empty items
        /// leave both values at 0.
        /// </summary>
        private void MakePage()
        {
            this.pageNo = 0;
            this.pageCnt = 0;
            if (cbxPageSize.SelectedIndex >= 0)
            {
                // The list holds the strings "10", "20" and "30", which are converted to int here.
                this.pageSize = Convert.ToInt32(cbxPageSize.Items[cbxPageSize.SelectedIndex]);
            }else
            {
                this.pageSize = 20;
            }
            if (this.items != null && this.items.Count > 0)
            {
                this.pageCnt = (int)Math.Ceiling((double)this.items.Count / pageSize);
                this.pageNo = 1;
            }
        }

        private void ShowPage()
        {
            int oldControlCount = this.flowLayoutPanelList.Controls.Count;
            this.flowLayoutPanelList.SuspendLayout();
            this.flowLayoutPanelList.AutoScrollPosition = new Point(0, 0);
            if (oldControlCount > 0)
            {
                // The old detail controls are copied out before Clear and then disposed one by
                // one, because removing a control from the collection does not dispose it.
                Control[] oldControls = this.flowLayoutPanelList.Controls.Cast<Control>().ToArray();
                this.flowLayoutPanelList.Controls.Clear();
                foreach (Control oldControl in oldControls)
                {
                    oldControl.Dispose();
                }
                Utils.CollectGC();
            }
            int vCount = 0;
            if (this.items != null && this.items.Count > 0)
            {
                vCount = this.items.Count;
                // The slice for the current page is [idx1, idx2), and the end is cut to the item
                // count. For example, page 3 at 20 per page over 45 items gives 40 to 60, which is
                // cut to 45, so 5 controls are built.
                int idx1 = (this.pageNo - 1) * this.pageSize;
                int idx2 = this.pageNo * this.pageSize;
                if (idx2 > this.items.Count)
                {
                    idx2 = this.items.Count;
                }
                for (int i = idx1; i < idx2; i++)
                {
                    JObject m = (JObject)this.items[i];
                    UCTrainClassStudentDetail ucTrainClass = new UCTrainClassStudentDetail();
                    // Each detail control gets its bound values and its class JObject before its
                    // InitModule runs.
                    AppUtils.BindVars(this, ucTrainClass);
                    ucTrainClass.trainClass = m;
                    ucTrainClass.InitModule();
                    this.flowLayoutPanelList.Controls.Add(ucTrainClass);
                 }
            }
            this.flowLayoutPanelList.ResumeLayout(false);
            this.flowLayoutPanelList.PerformLayout();
            // vCount is the total number of items, not the number shown on this page.
            lblPageTips.Text = "第" + this.pageNo.ToString() + "页/共" + this.pageCnt.ToString() + "页，共" + vCount.ToString() + "个，每页" + this.pageSize.ToString() + "个";
        }

        private void btnPagePrev_Click(object sender, EventArgs e)
        {
            try
            {
                // The previous page is clamped at 1, and the list is redrawn only when the clamped
                // value differs from pageNo.
                int p = this.pageNo;
                p--;
                if (p <= 0)
                {
                    p = 1;
                }
                if (this.pageNo != p)
                {
                    this.pageNo = p;
                    ShowPage();
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message, "提醒");
            }
        }

        private void btnPageNext_Click(object sender, EventArgs e)
        {
            try
            {
                // The next page is clamped at pageCnt, so on the last page the value equals pageNo
                // and nothing is redrawn.
                int p = this.pageNo;
                p++;
                if (p > this.pageCnt)
                {
                    p = this.pageCnt;
                }
                if (this.pageNo != p)
                {
                    this.pageNo = p;
                    ShowPage();
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message, "提醒");
            }
        }

        private void cbxPageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Changing the page size re-pages the stored items from page 1 without running a
                // new search.
                MakePage();
                ShowPage();
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message, "提醒");
            }
        }
    }
}
