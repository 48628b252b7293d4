/*
 * Lets the user pick one image from a server-side catalog. On load it posts bizType to fetch a
 * category tree, and makeTreeNodes turns that into TreeView nodes recursively. Selecting a node
 * posts again for that category's items, stores them in imgs, and pages them locally pageSize at a
 * time. ShowPage fills the list view for the current page and starts a download per item, swapping
 * in each thumbnail as it arrives. OK or a double-click copies the chosen item's JSON into
 * selectedImg and closes with DialogResult.OK, so callers should read selectedImg only after that
 * result.
 */
using PrileTro;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Forms;

namespace briveria.model {
	public partial class FormImgSelect : FormBase {
		/// <summary>
		/// Sent with both requests; set it before the form loads, because FormImgSelect_Load reads
		/// it.
		/// </summary>
		public string bizType = "0";

		/// <summary>
		/// True while an item request is pending; every success, parse-error and failure path
		/// clears it so later selections are not blocked.
		/// </summary>
		private bool loading = false;
		public JObject selectedImg = null;
		private JArray imgs = null;
		/// <summary>
		/// 1-based page index when items exist, 0 when the list is empty; pageCnt holds the
		/// matching page total.
		/// </summary>
		private int pageNo = 0;
		private int pageSize = 20;
		private int pageCnt = 0;

		public FormImgSelect() {
			InitializeComponent();
		}

		private void FormImgSelect_Load(object sender, EventArgs e) {
			try {
				string url = "/hw/calligraphyMaterialCategoryService/findWithChildren.action";
				NameValueCollection dic = new NameValueCollection();
				dic.Add("bizType", bizType);
				AppHttp.Post(this, "加载素材目录", url, dic, (data) => {
					try {
						JArray items = JArray.Parse(data);
						if (items.Count > 0) {
							TreeNode[] nodes = makeTreeNodes(items);
							tvCategory.Nodes.AddRange(nodes);
						}
					} catch (Exception ex) {
						MessageBox.Show(ex.Message, "提醒");
					}
				}, (msg) => {
					MessageBox.Show(msg, "提醒");
				});
			} catch (Exception ex) {
				MessageBox.Show(ex.Message, "提醒");
			}
		}

		private void tvCategory_AfterSelect(object sender, TreeViewEventArgs e) {
			try {
				if (loading) return;//防止多次频繁点击树形节点

				if (tvCategory.SelectedNode != null) {
					// Tag holds the category JObject attached in makeTreeNodes; its id picks which
					// items the server returns.
					string id = ((JObject)tvCategory.SelectedNode.Tag)["id"].ToString();
					pageNo = 0;
					pageCnt = 0;

					string url = "/hw/calligraphyMaterialService/findWithName.action";
					NameValueCollection dic = new NameValueCollection();
					dic.Add("bizType", bizType);
					dic.Add("categoryId", id);
					dic.Add("typeId", "0");
					loading = true;
					AppHttp.Post(this, "加载素材", url, dic, (data) => {
						loading = false;
						try {
							imgs = JArray.Parse(data);
							pageNo = 0;
							pageCnt = 0;
							if (imgs != null && imgs.Count > 0) {
								// Ceiling counts a partial last page, e.g. 45 items / 20 = 2.25,
								// giving 3 pages, starting on page 1.
								pageCnt = (int)Math.Ceiling((double)imgs.Count / (double)pageSize);
								pageNo = 1;
							}
							ShowPage();
						} catch (Exception ex) {
							loading = false;
							MessageBox.Show(ex.Message, "提醒");
						}
					}, (msg) => {
						loading = false;
						MessageBox.Show(msg, "提醒");
					});
				}
			} catch (Exception ex) {
				loading = false;
				MessageBox.Show(ex.Message, "提醒");
			}
		}

		private void btnOk_Click(object sender, EventArgs e) {
			try {
				if (lvImg.SelectedItems.Count > 0) {
					ListViewItem item = lvImg.SelectedItems[0];
					// Tag is the item JObject attached in ShowPage, handed back to the caller
					// unchanged.
					selectedImg = (JObject)item.Tag;

					this.DialogResult = System.Windows.Forms.DialogResult.OK;
					this.Close();
				} else {
					MessageBox.Show("请先选择图片，再点确定。", "提醒");
				}
			} catch (Exception ex) {
				MessageBox.Show(ex.Message, "提醒");
			}
		}

		private void btnCancel_Click(object sender, EventArgs e) {
			try {
				this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
				this.Close();
			} catch (Exception ex) {
				MessageBox.Show(ex.Message, "提醒");
			}
		}

		/// <summary>
		/// 生成Winform的TreeNode树节点的子节点
		/// </summary>
		/// <param name="items"></param>
		/// <returns></returns>
		private TreeNode[] makeTreeNodes(JArray items) {
			// One node per array element, each tagged with its JObject so a selection can read id
			// later.
			TreeNode[] nodes = new TreeNode[items.Count];
			for (int i = 0; i < items.Count; i++) {
				JObject item = (JObject)items[i];

				string name = item["name"].ToString();
				string id = item["id"].ToString();// id
				string pid = item["parentId"].ToString();
				nodes[i] = new TreeNode(name);
				nodes[i].Tag = item;

				string s_chirdren = item["children"].ToString();
				bool hasChildren = false;
				// Only a non-blank children value is cast and recursed into; nodes that end up
				// with children get image 0, and leaves get image 1.
				if (!string.IsNullOrWhiteSpace(s_chirdren)) {
					JArray children = (JArray)item["children"];
					if (children.Count > 0) {
						TreeNode[] chirdrenNodes = makeTreeNodes(children);
						nodes[i].Nodes.AddRange(chirdrenNodes);
						hasChildren = true;
					}
				}
				if (hasChildren) {
					nodes[i].ImageIndex = 0;
					nodes[i].SelectedImageIndex = 0;
				} else {
					nodes[i].ImageIndex = 1;
					nodes[i].SelectedImageIndex = 1;
				}
				if (pid.Equals("0")) {
					nodes[i].Expand();//pid 为0展开树形节点  
				}
			}
			return nodes;
		}

		private void ShowPage() { 
			lvImg.Items.Clear();

			RaltaFen.Utils.ResetImageList(imageList, 1);
			if (imgs != null && imgs.Count > 0) {
				// Slice for the current page, e.g. pageNo 3 with 45 items: start 40, end 60
				// clipped to 45, so 5 items are shown.
				int startIndex = (pageNo - 1) * pageSize;
				int endIndex = pageNo * pageSize;
				if (endIndex > imgs.Count) {
					endIndex = imgs.Count;
				}
				List<ListViewItem> items = new List<ListViewItem>();
				for (int i = startIndex; i < endIndex; i++) {
					JObject item = (JObject)imgs[i];
					ListViewItem lvItem = new ListViewItem(item["keyword"].ToString(), "img.png");
					lvItem.Tag = item;
					items.Add(lvItem);
				}
				lvImg.Items.AddRange(items.ToArray());

				// Downloads start only after the items are in the list view; each callback updates
				// its own item. Items lacking srcImage or lastModified keep the default img.png
				// icon.
				foreach (ListViewItem lvItem in items) {
					JObject item = (JObject)lvItem.Tag;
					string srcImage = item["srcImage"].ToString();
					string lastModified = item["lastModified"].ToString();
					if (!string.IsNullOrWhiteSpace(srcImage) && !string.IsNullOrWhiteSpace(lastModified)) {
						AppHttp.Download(this, "加载图片", srcImage, lastModified, (fileName) => {
							RaltaFen.Utils.SetListViewItemImage(imageList, lvItem, "hw", fileName, false, false);
						}, (msg) => {
							MessageBox.Show(msg, "提醒");
						});
					}
				}
			}
			// With no items this reads page 0 of 0 with a count of 0.
			lblPageTips.Text = "第" + pageNo + "页/共" + pageCnt + "页，共" + (imgs != null ? imgs.Count : 0) + "个，每页" + pageSize + "个";
		}

		private void btnPagePrev_Click(object sender, EventArgs e) {
			try {
				int pageNo = this.pageNo;
				pageNo--;
				// Clamps at page 1; ShowPage runs only when the page actually changes, so clicking
				// on the first page does nothing.
				if (pageNo <= 0) pageNo = 1;
				if (this.pageNo != pageNo) {
					this.pageNo = pageNo;
					ShowPage();
				}
			} catch (Exception ex) {
				MessageBox.Show(ex.Message, "提醒");
			}
		}

		private void btnPageNext_Click(object sender, EventArgs e) {
			try {
				int pageNo = this.pageNo;
				pageNo++;
				// Clamps at pageCnt, so clicking on the last page leaves the view unchanged.
				if (pageNo > pageCnt) pageNo = pageCnt;
				if (this.pageNo != pageNo) {
					this.pageNo = pageNo;
					ShowPage();
				}
			} catch (Exception ex) {
				MessageBox.Show(ex.Message, "提醒");
			}
		}

		private void lvImg_DoubleClick(object sender, EventArgs e) {
			btnOk_Click(sender, e);//选中完成
		}
	}
}
