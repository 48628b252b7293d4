/*
 * Lets a user create or edit one address made of a type, a province, city and district chain, a
 * free-text address and a postcode. A caller may set userAddress before the form loads, and the
 * Load handler then copies its ids and names into fields and text boxes. Each "…" button calls
 * AppUtils.SelectItems, keeps the returned list in a field and updates an id and name pair.
 * Choosing a new province clears city and district, and choosing a new city clears district, so
 * the chain stays consistent. OK checks every part, posts the record, and on success replaces
 * userAddress with the server's JSON and closes with DialogResult.OK, so the caller reads the
 * saved record from that field.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using briveria;
using RaltaFen;
using RaltaFen.Net.Http;
using PrileTro;
using Newtonsoft.Json.Linq;

namespace briveria.user
{
    //用户地址
    public class FormUserAddress : FormBase
    {
        /// <summary>
        /// Works both ways: null on entry means a new address, and after a successful save it holds
        /// the parsed reply from the set service.
        /// </summary>
        public JObject userAddress = null;
        /// <summary>
        /// Holds the list SelectItems returned last time; it is passed back in on the next click
        /// and starts as null.
        /// </summary>
        private List<ListItem> types = null;
        /// <summary>
        /// Ids and names start as empty strings, not null, so the Equals calls and
        /// IsNullOrWhiteSpace checks below need no null guard.
        /// </summary>
        private string typeId = "";
        private string typeName = "";
        private List<ListItem> provinces = null;
        private string provinceId = "";
        private string provinceName = "";
        private List<ListItem> cities = null;
        private string cityId = "";
        private string cityName = "";
        private List<ListItem> districts = null;
        private string districtId = "";
        private string districtName = "";

        //构造方法
        public FormUserAddress()
        {
            // Besides building the controls, this wires the Load event and every button's Click
            // handler, so the handlers below run only after it.
            InitializeComponent();
        }

        //窗口加载
        private void FormUserAddress_Load(Object sender, EventArgs e)
        {
            try
            {
                // Only runs when the caller supplied an address. A missing key makes the JObject
                // indexer return null, and ToString then throws into the catch; fields assigned
                // before that point keep their new values.
                if (userAddress != null)
                {
                    typeId = userAddress["typeId"].ToString();
                    provinceId = userAddress["provinceId"].ToString();
                    cityId = userAddress["cityId"].ToString();
                    districtId = userAddress["districtId"].ToString();
                    typeName = userAddress["typeName"].ToString();
                    provinceName = userAddress["provinceName"].ToString();
                    cityName = userAddress["cityName"].ToString();
                    districtName = userAddress["districtName"].ToString();
                    // Only names are displayed, while the ids stay in the fields for saving.
                    txType.Text = typeName;
                    txProvince.Text = provinceName;
                    txCity.Text = cityName;
                    txDistrict.Text = districtName;
                    txAddress.Text = userAddress["address"].ToString();
                    txPostcode.Text = userAddress["postcode"].ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        //选择类型
        private void btnSelectType_Click(Object sender, EventArgs e)
        {
            try
            {
                NameValueCollection paras = null;
                string keyName = "";
                string valueName = "";
                string serviceUrl = "/hw/addressTypeService/find.action";
                string title = "加载地址类型";
                // Passes the cached list and the current id. Key and value are empty here and for
                // provinces, whereas the city and district pickers pass their parent id.
                SelectResult ret = AppUtils.SelectItems(this, types, title, typeId, serviceUrl, paras, 0, keyName, valueName, "id", "name");
                // Stored even when nothing was picked, so the next click hands the same list back.
                types = ret.List;
                // A null SelectedItem or the same id as before leaves the form unchanged.
                if (ret.SelectedItem != null && !typeId.Equals(ret.SelectedItem.Id))
                {
                    typeId = ret.SelectedItem.Id;
                    typeName = ret.SelectedItem.Name;
                    txType.Text = typeName;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        //选择省份
        private void btnSelectProvince_Click(Object sender, EventArgs e)
        {
            try
            {
                NameValueCollection paras = null;
                string keyName = "";
                string valueName = "";
                string serviceUrl = "/hw/addressProvinceService/find.action";
                string title = "加载省份";
                SelectResult ret = AppUtils.SelectItems(this, provinces, title, provinceId, serviceUrl, paras, 0, keyName, valueName, "id", "name");
                provinces = ret.List;
                if (ret.SelectedItem != null && !provinceId.Equals(ret.SelectedItem.Id))
                {
                    provinceId = ret.SelectedItem.Id;
                    provinceName = ret.SelectedItem.Name;
                    txProvince.Text = provinceName;
                    // A different province makes the old city and district invalid, so they are
                    // cleared along with their cached lists. For example, switching from province
                    // A to B stops A's city from being saved with B, and the next city click gets
                    // null instead of A's city list.
                    cities = null;
                    cityId = "";
                    cityName = "";
                    txCity.Text = "";
                    districts = null;
                    districtId = "";
                    districtName = "";
                    txDistrict.Text = "";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        //选择城市
        private void btnSelectCity_Click(Object sender, EventArgs e)
        {
            try
            {
                // Cities are looked up per province, so without a province id there is nothing to
                // filter by.
                if (string.IsNullOrWhiteSpace(provinceId))
                {
                    MessageBox.Show("请先选择省份，再选择城市。", "提示");
                    return;
                }
                NameValueCollection paras = null;
                // Sends the chosen province id under the key "provinceId", which ties the city
                // list to the current province.
                string keyName = "provinceId";
                string valueName = provinceId;
                string serviceUrl = "/hw/addressCityService/find.action";
                string title = "加载城市";
                SelectResult ret = AppUtils.SelectItems(this, cities, title, cityId, serviceUrl, paras, 0, keyName, valueName, "id", "name");
                cities = ret.List;
                // Reselecting the same city keeps the district, while a new city clears it, as the
                // province case does one level up.
                if (ret.SelectedItem != null && !cityId.Equals(ret.SelectedItem.Id))
                {
                    cityId = ret.SelectedItem.Id;
                    cityName = ret.SelectedItem.Name;
                    txCity.Text = cityName;
                    districts = null;
                    districtId = "";
                    districtName = "";
                    txDistrict.Text = "";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        //选择区县
        private void btnSelectDistrict_Click(Object sender, EventArgs e)
        {
            try
            {
                // Same guard as for cities, one level down.
                if (string.IsNullOrWhiteSpace(cityId))
                {
                    MessageBox.Show("请先选择城市，再选择区县。", "提示");
                    return;
                }
                NameValueCollection paras = null;
                string keyName = "cityId";
                string valueName = cityId;
                string serviceUrl = "/hw/addressDistrictService/find.action";
                string title = "加载区县";
                SelectResult ret = AppUtils.SelectItems(this, districts, title, districtId, serviceUrl, paras, 0, keyName, valueName, "id", "name");
                districts = ret.List;
                if (ret.SelectedItem != null && !districtId.Equals(ret.SelectedItem.Id))
                {
                    districtId = ret.SelectedItem.Id;
                    districtName = ret.SelectedItem.Name;
                    txDistrict.Text = districtName;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        //保存
        private void btnOk_Click(Object sender, EventArgs e)
        {
            try
            {
                //类型验证
                if (string.IsNullOrWhiteSpace(typeId) || string.IsNullOrWhiteSpace(typeName))
                {
                    MessageBox.Show("类型不能为空", "提示");
                    txType.Focus();
                    return;
                }
                //省份验证
                if (string.IsNullOrWhiteSpace(provinceId) || string.IsNullOrWhiteSpace(provinceName))
                {
                    MessageBox.Show("省份不能为空", "提示");
                    txProvince.Focus();
                    return;
                }
                //城市验证
                if (string.IsNullOrWhiteSpace(cityId) || string.IsNullOrWhiteSpace(cityName))
                {
                    MessageBox.Show("城市不能为空", "提示");
                    txCity.Focus();
                    return;
                }
                //区县验证
                if (string.IsNullOrWhiteSpace(districtId) || string.IsNullOrWhiteSpace(districtName))
                {
                    MessageBox.Show("区县不能为空", "提示");
                    txDistrict.Focus();
                    return;
                }
                //地址验证
                string address = txAddress.Text;
                if (string.IsNullOrWhiteSpace(address))
                {
                    MessageBox.Show("地址不能为空", "提示");
                    txAddress.Focus();
                    return;
                }
                //邮编验证
                string postcode = txPostcode.Text;
                if (string.IsNullOrWhiteSpace(postcode))
                {
                    MessageBox.Show("邮编不能为空", "提示");
                    txPostcode.Focus();
                    return;
                }
                // Defaults for a new record: id "0", owner fields from userInfo, and coordinates
                // "0".
                string tmp_id="0";
                string tmp_userId=userInfo.Id.ToString();
                string tmp_loginName=userInfo.LoginName;
                string tmp_nickName=userInfo.NickName;
                string tmp_userName=userInfo.Name;
                string tmp_longitude="0";
                string tmp_latitude="0";
                // When editing, the record keeps its own id, owner fields and coordinates instead
                // of taking them from the current userInfo; any missing key throws into the catch.
                if(userAddress!=null)
                {
                    tmp_id=userAddress["id"].ToString();
                    tmp_userId=userAddress["userId"].ToString();
                    tmp_loginName=userAddress["loginName"].ToString();
                    tmp_nickName=userAddress["nickName"].ToString();
                    tmp_userName=userAddress["userName"].ToString();
                    tmp_longitude=userAddress["longitude"].ToString();
                    tmp_latitude=userAddress["latitude"].ToString();
                }
                string serviceUrl = "/hw/userAddressService/set.action";
                // Seventeen parameters are sent: the identity fields, the four id and name pairs,
                // address, postcode and the two coordinates.
                NameValueCollection paras = new NameValueCollection();
                paras.Add("id", tmp_id);
                paras.Add("userId", tmp_userId);
                paras.Add("loginName", tmp_loginName);
                paras.Add("nickName", tmp_nickName);
                paras.Add("userName", tmp_userName);
                paras.Add("typeId", typeId);
                paras.Add("typeName", typeName);
                paras.Add("provinceId", provinceId);
                paras.Add("provinceName", provinceName);
                paras.Add("cityId", cityId);
                paras.Add("cityName", cityName);
                paras.Add("districtId", districtId);
                paras.Add("districtName", districtName);
                paras.Add("address", address);
                paras.Add("postcode", postcode);
                paras.Add("longitude", tmp_longitude);
                paras.Add("latitude", tmp_latitude);
                // On success, userAddress is replaced before Close so the caller sees the saved
                // record. On failure the message is shown and the form stays open with its inputs
                // intact.
                AppHttp.Post(this, "保存地址", serviceUrl, paras, (string data) =>
                {
                    userAddress = JObject.Parse(data);
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                }, (String msg) =>
                {
                    MessageBox.Show(msg, "提醒");
                });
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        //取消
        private void btnCancel_Click(Object sender, EventArgs e)
        {
            try
            {
                // Cancel leaves userAddress as the caller passed it, so the caller can tell the
                // two outcomes apart by DialogResult.
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        /// <summary>
        /// Disposes the designer's component container before the base form's own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The type, province, city and district boxes are read-only and are filled only through
        /// the pickers. Address and postcode are editable, and the red "*" labels mark all six as
        /// required, matching the checks in btnOk_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormUserAddress));
            this.panelBtn = new System.Windows.Forms.Panel();
            this.btnCancel = new CCWin.SkinControl.SkinButton();
            this.btnOk = new CCWin.SkinControl.SkinButton();
            this.txPostcode = new CCWin.SkinControl.SkinTextBox();
            this.txAddress = new CCWin.SkinControl.SkinTextBox();
            this.txDistrict = new CCWin.SkinControl.SkinTextBox();
            this.txCity = new CCWin.SkinControl.SkinTextBox();
            this.txProvince = new CCWin.SkinControl.SkinTextBox();
            this.btnSelectDistrict = new CCWin.SkinControl.SkinButton();
            this.btnSelectCity = new CCWin.SkinControl.SkinButton();
            this.btnSelectProvince = new CCWin.SkinControl.SkinButton();
            this.btnSelectType = new CCWin.SkinControl.SkinButton();
            this.txType = new CCWin.SkinControl.SkinTextBox();
            this.lblPostcodeReq = new System.Windows.Forms.Label();
            this.lblPostcode = new System.Windows.Forms.Label();
            this.lblDistrictReq = new System.Windows.Forms.Label();
            this.lblDistrict = new System.Windows.Forms.Label();
            this.lblCityReq = new System.Windows.Forms.Label();
            this.lblCity = new System.Windows.Forms.Label();
            this.lblProvinceReq = new System.Windows.Forms.Label();
            this.lblProvince = new System.Windows.Forms.Label();
            this.llblTypeReq = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.lblAddressReq = new System.Windows.Forms.Label();
            this.lblAddress = new System.Windows.Forms.Label();
            this.panelBtn.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBtn
            // 
            this.panelBtn.Controls.Add(this.btnCancel);
            this.panelBtn.Controls.Add(this.btnOk);
            this.panelBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBtn.Location = new System.Drawing.Point(4, 334);
            this.panelBtn.Margin = new System.Windows.Forms.Padding(4);
            this.panelBtn.Name = "panelBtn";
            this.panelBtn.Size = new System.Drawing.Size(447, 62);
            this.panelBtn.TabIndex = 23;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.DownBack = global::briveria.Properties.Resources.btn_gray_down;
            this.btnCancel.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnCancel.Location = new System.Drawing.Point(296, 18);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancel.MouseBack = global::briveria.Properties.Resources.btn_gray_down;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormlBack = global::briveria.Properties.Resources.btn_gray_normal;
            this.btnCancel.Size = new System.Drawing.Size(100, 29);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnOk.DownBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnOk.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnOk.Location = new System.Drawing.Point(188, 18);
            this.btnOk.Margin = new System.Windows.Forms.Padding(4);
            this.btnOk.MouseBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnOk.Name = "btnOk";
            this.btnOk.NormlBack = global::briveria.Properties.Resources.btn_red_normal;
            this.btnOk.Size = new System.Drawing.Size(100, 29);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // txPostcode
            // 
            this.txPostcode.BackColor = System.Drawing.Color.Transparent;
            this.txPostcode.DownBack = ((System.Drawing.Bitmap)(resources.GetObject("txPostcode.DownBack")));
            this.txPostcode.Icon = null;
            this.txPostcode.IconIsButton = false;
            this.txPostcode.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.txPostcode.IsPasswordChat = '\0';
            this.txPostcode.IsSystemPasswordChar = false;
            this.txPostcode.Lines = new string[0];
            this.txPostcode.Location = new System.Drawing.Point(112, 273);
            this.txPostcode.Margin = new System.Windows.Forms.Padding(0);
            this.txPostcode.MaxLength = 32767;
            this.txPostcode.MinimumSize = new System.Drawing.Size(37, 35);
            this.txPostcode.MouseBack = ((System.Drawing.Bitmap)(resources.GetObject("txPostcode.MouseBack")));
            this.txPostcode.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.txPostcode.Multiline = true;
            this.txPostcode.Name = "txPostcode";
            this.txPostcode.NormlBack = ((System.Drawing.Bitmap)(resources.GetObject("txPostcode.NormlBack")));
            this.txPostcode.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.txPostcode.ReadOnly = false;
            this.txPostcode.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txPostcode.Size = new System.Drawing.Size(293, 35);
            // 
            // txPostcode.BaseText
            // 
            this.txPostcode.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txPostcode.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txPostcode.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.txPostcode.SkinTxt.Location = new System.Drawing.Point(7, 6);
            this.txPostcode.SkinTxt.Margin = new System.Windows.Forms.Padding(4);
            this.txPostcode.SkinTxt.Multiline = true;
            this.txPostcode.SkinTxt.Name = "BaseText";
            this.txPostcode.SkinTxt.Size = new System.Drawing.Size(279, 23);
            this.txPostcode.SkinTxt.TabIndex = 0;
            this.txPostcode.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txPostcode.SkinTxt.WaterText = "";
            this.txPostcode.TabIndex = 54;
            this.txPostcode.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txPostcode.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txPostcode.WaterText = "";
            this.txPostcode.WordWrap = true;
            // 
            // txAddress
            // 
            this.txAddress.BackColor = System.Drawing.Color.Transparent;
            this.txAddress.DownBack = ((System.Drawing.Bitmap)(resources.GetObject("txAddress.DownBack")));
            this.txAddress.Icon = null;
            this.txAddress.IconIsButton = false;
            this.txAddress.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.txAddress.IsPasswordChat = '\0';
            this.txAddress.IsSystemPasswordChar = false;
            this.txAddress.Lines = new string[0];
            this.txAddress.Location = new System.Drawing.Point(112, 228);
            this.txAddress.Margin = new System.Windows.Forms.Padding(0);
            this.txAddress.MaxLength = 32767;
            this.txAddress.MinimumSize = new System.Drawing.Size(37, 35);
            this.txAddress.MouseBack = ((System.Drawing.Bitmap)(resources.GetObject("txAddress.MouseBack")));
            this.txAddress.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.txAddress.Multiline = true;
            this.txAddress.Name = "txAddress";
            this.txAddress.NormlBack = ((System.Drawing.Bitmap)(resources.GetObject("txAddress.NormlBack")));
            this.txAddress.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.txAddress.ReadOnly = false;
            this.txAddress.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txAddress.Size = new System.Drawing.Size(293, 35);
            // 
            // txAddress.BaseText
            // 
            this.txAddress.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txAddress.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txAddress.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.txAddress.SkinTxt.Location = new System.Drawing.Point(7, 6);
            this.txAddress.SkinTxt.Margin = new System.Windows.Forms.Padding(4);
            this.txAddress.SkinTxt.Multiline = true;
            this.txAddress.SkinTxt.Name = "BaseText";
            this.txAddress.SkinTxt.Size = new System.Drawing.Size(279, 23);
            this.txAddress.SkinTxt.TabIndex = 0;
            this.txAddress.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txAddress.SkinTxt.WaterText = "";
            this.txAddress.TabIndex = 53;
            this.txAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txAddress.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txAddress.WaterText = "";
            this.txAddress.WordWrap = true;
            // 
            // txDistrict
            // 
            this.txDistrict.BackColor = System.Drawing.Color.Transparent;
            this.txDistrict.DownBack = ((System.Drawing.Bitmap)(resources.GetObject("txDistrict.DownBack")));
            this.txDistrict.Icon = null;
            this.txDistrict.IconIsButton = false;
            this.txDistrict.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.txDistrict.IsPasswordChat = '\0';
            this.txDistrict.IsSystemPasswordChar = false;
            this.txDistrict.Lines = new string[0];
            this.txDistrict.Location = new System.Drawing.Point(112, 184);
            this.txDistrict.Margin = new System.Windows.Forms.Padding(0);
            this.txDistrict.MaxLength = 32767;
            this.txDistrict.MinimumSize = new System.Drawing.Size(37, 35);
            this.txDistrict.MouseBack = ((System.Drawing.Bitmap)(resources.GetObject("txDistrict.MouseBack")));
            this.txDistrict.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.txDistrict.Multiline = true;
            this.txDistrict.Name = "txDistrict";
            this.txDistrict.NormlBack = ((System.Drawing.Bitmap)(resources.GetObject("txDistrict.NormlBack")));
            this.txDistrict.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.txDistrict.ReadOnly = true;
            this.txDistrict.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txDistrict.Size = new System.Drawing.Size(249, 35);
            // 
            // txDistrict.BaseText
            // 
            this.txDistrict.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txDistrict.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txDistrict.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.txDistrict.SkinTxt.Location = new System.Drawing.Point(7, 6);
            this.txDistrict.SkinTxt.Margin = new System.Windows.Forms.Padding(4);
            this.txDistrict.SkinTxt.Multiline = true;
            this.txDistrict.SkinTxt.Name = "BaseText";
            this.txDistrict.SkinTxt.ReadOnly = true;
            this.txDistrict.SkinTxt.Size = new System.Drawing.Size(235, 23);
            this.txDistrict.SkinTxt.TabIndex = 0;
            this.txDistrict.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txDistrict.SkinTxt.WaterText = "";
            this.txDistrict.TabIndex = 52;
            this.txDistrict.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txDistrict.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txDistrict.WaterText = "";
            this.txDistrict.WordWrap = true;
            // 
            // txCity
            // 
            this.txCity.BackColor = System.Drawing.Color.Transparent;
            this.txCity.DownBack = ((System.Drawing.Bitmap)(resources.GetObject("txCity.DownBack")));
            this.txCity.Icon = null;
            this.txCity.IconIsButton = false;
            this.txCity.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.txCity.IsPasswordChat = '\0';
            this.txCity.IsSystemPasswordChar = false;
            this.txCity.Lines = new string[0];
            this.txCity.Location = new System.Drawing.Point(112, 141);
            this.txCity.Margin = new System.Windows.Forms.Padding(0);
            this.txCity.MaxLength = 32767;
            this.txCity.MinimumSize = new System.Drawing.Size(37, 35);
            this.txCity.MouseBack = ((System.Drawing.Bitmap)(resources.GetObject("txCity.MouseBack")));
            this.txCity.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.txCity.Multiline = true;
            this.txCity.Name = "txCity";
            this.txCity.NormlBack = ((System.Drawing.Bitmap)(resources.GetObject("txCity.NormlBack")));
            this.txCity.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.txCity.ReadOnly = true;
            this.txCity.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txCity.Size = new System.Drawing.Size(249, 35);
            // 
            // txCity.BaseText
            // 
            this.txCity.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txCity.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txCity.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.txCity.SkinTxt.Location = new System.Drawing.Point(7, 6);
            this.txCity.SkinTxt.Margin = new System.Windows.Forms.Padding(4);
            this.txCity.SkinTxt.Multiline = true;
            this.txCity.SkinTxt.Name = "BaseText";
            this.txCity.SkinTxt.ReadOnly = true;
            this.txCity.SkinTxt.Size = new System.Drawing.Size(235, 23);
            this.txCity.SkinTxt.TabIndex = 0;
            this.txCity.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txCity.SkinTxt.WaterText = "";
            this.txCity.TabIndex = 51;
            this.txCity.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txCity.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txCity.WaterText = "";
            this.txCity.WordWrap = true;
            // 
            // txProvince
            // 
            this.txProvince.BackColor = System.Drawing.Color.Transparent;
            this.txProvince.DownBack = global::briveria.Properties.Resources.pass_bg_down;
            this.txProvince.Icon = null;
            this.txProvince.IconIsButton = false;
            this.txProvince.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.txProvince.IsPasswordChat = '\0';
            this.txProvince.IsSystemPasswordChar = false;
            this.txProvince.Lines = new string[0];
            this.txProvince.Location = new System.Drawing.Point(112, 98);
            this.txProvince.Margin = new System.Windows.Forms.Padding(0);
            this.txProvince.MaxLength = 32767;
            this.txProvince.MinimumSize = new System.Drawing.Size(37, 35);
            this.txProvince.MouseBack = global::briveria.Properties.Resources.pass_bg_down;
            this.txProvince.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.txProvince.Multiline = true;
            this.txProvince.Name = "txProvince";
            this.txProvince.NormlBack = global::briveria.Properties.Resources.pass_bg_normal;
            this.txProvince.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.txProvince.ReadOnly = true;
            this.txProvince.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txProvince.Size = new System.Drawing.Size(249, 35);
            // 
            // txProvince.BaseText
            // 
            this.txProvince.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txProvince.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txProvince.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.txProvince.SkinTxt.Location = new System.Drawing.Point(7, 6);
            this.txProvince.SkinTxt.Margin = new System.Windows.Forms.Padding(4);
            this.txProvince.SkinTxt.Multiline = true;
            this.txProvince.SkinTxt.Name = "BaseText";
            this.txProvince.SkinTxt.ReadOnly = true;
            this.txProvince.SkinTxt.Size = new System.Drawing.Size(235, 23);
            this.txProvince.SkinTxt.TabIndex = 0;
            this.txProvince.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txProvince.SkinTxt.WaterText = "";
            this.txProvince.TabIndex = 50;
            this.txProvince.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txProvince.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txProvince.WaterText = "";
            this.txProvince.WordWrap = true;
            // 
            // btnSelectDistrict
            // 
            this.btnSelectDistrict.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectDistrict.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.btnSelectDistrict.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.btnSelectDistrict.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSelectDistrict.DownBack = null;
            this.btnSelectDistrict.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.btnSelectDistrict.Location = new System.Drawing.Point(369, 188);
            this.btnSelectDistrict.Margin = new System.Windows.Forms.Padding(4);
            this.btnSelectDistrict.MouseBack = null;
            this.btnSelectDistrict.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.btnSelectDistrict.Name = "btnSelectDistrict";
            this.btnSelectDistrict.NormlBack = null;
            this.btnSelectDistrict.Size = new System.Drawing.Size(36, 29);
            this.btnSelectDistrict.TabIndex = 49;
            this.btnSelectDistrict.Text = "…";
            this.btnSelectDistrict.UseVisualStyleBackColor = false;
            this.btnSelectDistrict.Click += new System.EventHandler(this.btnSelectDistrict_Click);
            // 
            // btnSelectCity
            // 
            this.btnSelectCity.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectCity.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.btnSelectCity.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.btnSelectCity.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSelectCity.DownBack = null;
            this.btnSelectCity.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.btnSelectCity.Location = new System.Drawing.Point(369, 144);
            this.btnSelectCity.Margin = new System.Windows.Forms.Padding(4);
            this.btnSelectCity.MouseBack = null;
            this.btnSelectCity.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.btnSelectCity.Name = "btnSelectCity";
            this.btnSelectCity.NormlBack = null;
            this.btnSelectCity.Size = new System.Drawing.Size(36, 29);
            this.btnSelectCity.TabIndex = 48;
            this.btnSelectCity.Text = "…";
            this.btnSelectCity.UseVisualStyleBackColor = false;
            this.btnSelectCity.Click += new System.EventHandler(this.btnSelectCity_Click);
            // 
            // btnSelectProvince
            // 
            this.btnSelectProvince.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectProvince.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.btnSelectProvince.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.btnSelectProvince.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSelectProvince.DownBack = null;
            this.btnSelectProvince.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.btnSelectProvince.Location = new System.Drawing.Point(369, 102);
            this.btnSelectProvince.Margin = new System.Windows.Forms.Padding(4);
            this.btnSelectProvince.MouseBack = null;
            this.btnSelectProvince.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.btnSelectProvince.Name = "btnSelectProvince";
            this.btnSelectProvince.NormlBack = null;
            this.btnSelectProvince.Size = new System.Drawing.Size(36, 29);
            this.btnSelectProvince.TabIndex = 47;
            this.btnSelectProvince.Text = "…";
            this.btnSelectProvince.UseVisualStyleBackColor = false;
            this.btnSelectProvince.Click += new System.EventHandler(this.btnSelectProvince_Click);
            // 
            // btnSelectType
            // 
            this.btnSelectType.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectType.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.btnSelectType.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.btnSelectType.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSelectType.DownBack = null;
            this.btnSelectType.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.btnSelectType.Location = new System.Drawing.Point(369, 57);
            this.btnSelectType.Margin = new System.Windows.Forms.Padding(4);
            this.btnSelectType.MouseBack = null;
            this.btnSelectType.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.btnSelectType.Name = "btnSelectType";
            this.btnSelectType.NormlBack = null;
            this.btnSelectType.Size = new System.Drawing.Size(36, 29);
            this.btnSelectType.TabIndex = 46;
            this.btnSelectType.Text = "…";
            this.btnSelectType.UseVisualStyleBackColor = false;
            this.btnSelectType.Click += new System.EventHandler(this.btnSelectType_Click);
            // 
            // txType
            // 
            this.txType.BackColor = System.Drawing.Color.Transparent;
            this.txType.DownBack = global::briveria.Properties.Resources.pass_bg_down;
            this.txType.Icon = null;
            this.txType.IconIsButton = false;
            this.txType.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.txType.IsPasswordChat = '\0';
            this.txType.IsSystemPasswordChar = false;
            this.txType.Lines = new string[0];
            this.txType.Location = new System.Drawing.Point(112, 53);
            this.txType.Margin = new System.Windows.Forms.Padding(0);
            this.txType.MaxLength = 32767;
            this.txType.MinimumSize = new System.Drawing.Size(37, 35);
            this.txType.MouseBack = global::briveria.Properties.Resources.pass_bg_down;
            this.txType.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.txType.Multiline = true;
            this.txType.Name = "txType";
            this.txType.NormlBack = global::briveria.Properties.Resources.pass_bg_normal;
            this.txType.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.txType.ReadOnly = true;
            this.txType.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txType.Size = new System.Drawing.Size(249, 35);
            // 
            // txType.BaseText
            // 
            this.txType.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txType.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txType.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.txType.SkinTxt.Location = new System.Drawing.Point(7, 6);
            this.txType.SkinTxt.Margin = new System.Windows.Forms.Padding(4);
            this.txType.SkinTxt.Multiline = true;
            this.txType.SkinTxt.Name = "BaseText";
            this.txType.SkinTxt.ReadOnly = true;
            this.txType.SkinTxt.Size = new System.Drawing.Size(235, 23);
            this.txType.SkinTxt.TabIndex = 0;
            this.txType.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txType.SkinTxt.WaterText = "";
            this.txType.TabIndex = 45;
            this.txType.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txType.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txType.WaterText = "";
            this.txType.WordWrap = true;
            // 
            // lblPostcodeReq
            // 
            this.lblPostcodeReq.AutoSize = true;
            this.lblPostcodeReq.ForeColor = System.Drawing.Color.Red;
            this.lblPostcodeReq.Location = new System.Drawing.Point(49, 283);
            this.lblPostcodeReq.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPostcodeReq.Name = "lblPostcodeReq";
            this.lblPostcodeReq.Size = new System.Drawing.Size(15, 15);
            this.lblPostcodeReq.TabIndex = 43;
            this.lblPostcodeReq.Text = "*";
            // 
            // lblPostcode
            // 
            this.lblPostcode.AutoSize = true;
            this.lblPostcode.Location = new System.Drawing.Point(65, 283);
            this.lblPostcode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPostcode.Name = "lblPostcode";
            this.lblPostcode.Size = new System.Drawing.Size(37, 15);
            this.lblPostcode.TabIndex = 44;
            this.lblPostcode.Text = "邮编";
            // 
            // lblDistrictReq
            // 
            this.lblDistrictReq.AutoSize = true;
            this.lblDistrictReq.ForeColor = System.Drawing.Color.Red;
            this.lblDistrictReq.Location = new System.Drawing.Point(49, 194);
            this.lblDistrictReq.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDistrictReq.Name = "lblDistrictReq";
            this.lblDistrictReq.Size = new System.Drawing.Size(15, 15);
            this.lblDistrictReq.TabIndex = 39;
            this.lblDistrictReq.Text = "*";
            // 
            // lblDistrict
            // 
            this.lblDistrict.AutoSize = true;
            this.lblDistrict.Location = new System.Drawing.Point(65, 194);
            this.lblDistrict.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDistrict.Name = "lblDistrict";
            this.lblDistrict.Size = new System.Drawing.Size(37, 15);
            this.lblDistrict.TabIndex = 40;
            this.lblDistrict.Text = "区县";
            // 
            // lblCityReq
            // 
            this.lblCityReq.AutoSize = true;
            this.lblCityReq.ForeColor = System.Drawing.Color.Red;
            this.lblCityReq.Location = new System.Drawing.Point(49, 151);
            this.lblCityReq.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCityReq.Name = "lblCityReq";
            this.lblCityReq.Size = new System.Drawing.Size(15, 15);
            this.lblCityReq.TabIndex = 37;
            this.lblCityReq.Text = "*";
            // 
            // lblCity
            // 
            this.lblCity.AutoSize = true;
            this.lblCity.Location = new System.Drawing.Point(65, 151);
            this.lblCity.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(37, 15);
            this.lblCity.TabIndex = 38;
            this.lblCity.Text = "城市";
            // 
            // lblProvinceReq
            // 
            this.lblProvinceReq.AutoSize = true;
            this.lblProvinceReq.ForeColor = System.Drawing.Color.Red;
            this.lblProvinceReq.Location = new System.Drawing.Point(49, 108);
            this.lblProvinceReq.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblProvinceReq.Name = "lblProvinceReq";
            this.lblProvinceReq.Size = new System.Drawing.Size(15, 15);
            this.lblProvinceReq.TabIndex = 35;
            this.lblProvinceReq.Text = "*";
            // 
            // lblProvince
            // 
            this.lblProvince.AutoSize = true;
            this.lblProvince.Location = new System.Drawing.Point(65, 108);
            this.lblProvince.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblProvince.Name = "lblProvince";
            this.lblProvince.Size = new System.Drawing.Size(37, 15);
            this.lblProvince.TabIndex = 36;
            this.lblProvince.Text = "省份";
            // 
            // llblTypeReq
            // 
            this.llblTypeReq.AutoSize = true;
            this.llblTypeReq.ForeColor = System.Drawing.Color.Red;
            this.llblTypeReq.Location = new System.Drawing.Point(49, 63);
            this.llblTypeReq.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.llblTypeReq.Name = "llblTypeReq";
            this.llblTypeReq.Size = new System.Drawing.Size(15, 15);
            this.llblTypeReq.TabIndex = 33;
            this.llblTypeReq.Text = "*";
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(65, 63);
            this.lblType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(37, 15);
            this.lblType.TabIndex = 34;
            this.lblType.Text = "类型";
            // 
            // lblAddressReq
            // 
            this.lblAddressReq.AutoSize = true;
            this.lblAddressReq.ForeColor = System.Drawing.Color.Red;
            this.lblAddressReq.Location = new System.Drawing.Point(49, 238);
            this.lblAddressReq.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAddressReq.Name = "lblAddressReq";
            this.lblAddressReq.Size = new System.Drawing.Size(15, 15);
            this.lblAddressReq.TabIndex = 41;
            this.lblAddressReq.Text = "*";
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(65, 238);
            this.lblAddress.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(37, 15);
            this.lblAddress.TabIndex = 42;
            this.lblAddress.Text = "地址";
            // 
            // FormUserAddress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(455, 400);
            this.Controls.Add(this.txPostcode);
            this.Controls.Add(this.txAddress);
            this.Controls.Add(this.txDistrict);
            this.Controls.Add(this.txCity);
            this.Controls.Add(this.txProvince);
            this.Controls.Add(this.btnSelectDistrict);
            this.Controls.Add(this.btnSelectCity);
            this.Controls.Add(this.btnSelectProvince);
            this.Controls.Add(this.btnSelectType);
            this.Controls.Add(this.txType);
            this.Controls.Add(this.lblPostcodeReq);
            this.Controls.Add(this.lblPostcode);
            this.Controls.Add(this.lblDistrictReq);
            this.Controls.Add(this.lblDistrict);
            this.Controls.Add(this.lblCityReq);
            this.Controls.Add(this.lblCity);
            this.Controls.Add(this.lblProvinceReq);
            this.Controls.Add(this.lblProvince);
            this.Controls.Add(this.llblTypeReq);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.lblAddressReq);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.panelBtn);
            this.Name = "FormUserAddress";
            this.Text = "编辑用户地址";
            this.Load += new System.EventHandler(this.FormUserAddress_Load);
            this.panelBtn.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Created in InitializeComponent and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelBtn;
        private CCWin.SkinControl.SkinButton btnCancel;
        private CCWin.SkinControl.SkinButton btnOk;
        private CCWin.SkinControl.SkinTextBox txPostcode;
        private CCWin.SkinControl.SkinTextBox txAddress;
        private CCWin.SkinControl.SkinTextBox txDistrict;
        private CCWin.SkinControl.SkinTextBox txCity;
        private CCWin.SkinControl.SkinTextBox txProvince;
        private CCWin.SkinControl.SkinButton btnSelectDistrict;
        private CCWin.SkinControl.SkinButton btnSelectCity;
        private CCWin.SkinControl.SkinButton btnSelectProvince;
        private CCWin.SkinControl.SkinButton btnSelectType;
        private CCWin.SkinControl.SkinTextBox txType;
        private System.Windows.Forms.Label lblPostcodeReq;
        private System.Windows.Forms.Label lblPostcode;
        private System.Windows.Forms.Label lblDistrictReq;
        private System.Windows.Forms.Label lblDistrict;
        private System.Windows.Forms.Label lblCityReq;
        private System.Windows.Forms.Label lblCity;
        private System.Windows.Forms.Label lblProvinceReq;
        private System.Windows.Forms.Label lblProvince;
        private System.Windows.Forms.Label llblTypeReq;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.Label lblAddressReq;
        private System.Windows.Forms.Label lblAddress;
    }
}
