/*
 * Test form that sends file operations through AppHttp (single and batch download, several upload
 * variants, clear image, remove, list) to a server chosen in toggleAppEnv. toggleAppEnv writes
 * shared static AppEnv fields, so it runs on load and again whenever the host type changes. Each
 * button handler reads its inputs from the text boxes, passes the form and a dialog title to
 * AppHttp, and shows callback results in a MessageBox. Exceptions raised while a handler runs are
 * caught there and shown as error boxes.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using RaltaFen;
using RaltaFen.Net.Http;
using PrileTro;

namespace briveria {
	public partial class FormTest : FormBase {

		public FormTest() {
			InitializeComponent();
		}

		/// <summary>
		/// The student radio button starts checked, so loading the form sets student mode with the
		/// default host text.
		/// </summary>
		private void FormTest_Load(object sender, EventArgs e) {
			try {
				toggleAppEnv();
			} catch (Exception ex) {
				MessageBox.Show("加载出错：" + ex.Message, "提醒");
			}
		}
		private void btnStartProcess_Click(object sender, EventArgs e) {

		}

		private void btnKillProcess_Click(object sender, EventArgs e) {

		}

		/// <summary>
		/// Both host-type radio buttons share this handler. A RadioButton updates Checked before it
		/// raises Click, so toggleAppEnv sees the new choice.
		/// </summary>
		private void rbHostType_Click(object sender, EventArgs e) {
			toggleAppEnv();
		}
		/// <summary>
		/// Only the teacher branch sets MODULE_ID, USER_ID, USER_NAME and TOKEN. Switching back to
		/// student mode leaves those fields holding the registry values.
		/// </summary>
		private void toggleAppEnv() {
			if (rbStudent.Checked) {
				AppEnv.APP_TYPE_CODE = "S";
				AppEnv.SERVER_HOST = "http://" + txHost.Text + ":" + Const.SERVER_PORT_HTTP;
			} else {
				// An empty default lets a missing or blank registry value fall through to the
				// setting-based host below.
				string serverHost = Utils.RegistryGetString("Software\\WOW6432Node\\selsavio", "ServerHost", "");
				if (string.IsNullOrWhiteSpace(serverHost)) {
					// The host comes from the "ServerHostTest" setting, with the given HTTPS
					// address as its default.
					serverHost = AppEnv.SERVER_HOST = AppEnv.GetSetting("ServerHostTest", "https://sf.selsavio.example");
				}
				AppEnv.SERVER_HOST = serverHost;

				// A missing AppTypeCode defaults to "P". The values read after it default to empty
				// strings.
				AppEnv.APP_TYPE_CODE = Utils.RegistryGetString("Software\\WOW6432Node\\selsavio", "AppTypeCode", "P");
				AppEnv.MODULE_ID = Utils.RegistryGetString("Software\\WOW6432Node\\selsavio", "ModuleId", "");
				AppEnv.USER_ID = Utils.RegistryGetString("Software\\WOW6432Node\\selsavio", "UserId", "");
				AppEnv.USER_NAME = Utils.RegistryGetString("Software\\WOW6432Node\\selsavio", "UserName", "");
				AppEnv.TOKEN = Utils.RegistryGetString("Software\\WOW6432Node\\selsavio", "Token", "");
			}
		}

		private void btnDownloadFile_Click(object sender, EventArgs e) {
			try {
				string relFileName = txDownloadFile.Text;
				// The current time, to the minute, in "yyyy-MM-dd HH:mm" form is passed as the
				// last-modified value.
				string lastModified = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
				// The first lambda receives the success data and the second receives a failure
				// message.
				AppHttp.Download(this, "下载文件", relFileName, lastModified, data => {
					MessageBox.Show("下载文件成功：\r\n" + data, "提醒");
				}, msg => {
					MessageBox.Show("下载文件失败：" + msg, "提醒");
				});
			} catch (Exception ex) {
				MessageBox.Show("下载文件出错：" + ex.Message, "错误");
			}
		}

		private void btnDownloadPatch_Click(object sender, EventArgs e) {
			try {
				string relFileName1 = txDownloadFile.Text;
				string relFileName2 = txDownloadFile2.Text;
				string relFileName3 = txDownloadFile3.Text;
				// All three items share one timestamp. The three boxes default to the same path,
				// so the list may hold duplicate URLs.
				string lastModified = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
				List<HttpDownItem> httpDownItemList = new List<HttpDownItem>();
				HttpDownItem httpDownItem1 = new HttpDownItem();
				httpDownItem1.Url = relFileName1;
				httpDownItem1.LastModified = lastModified;
				httpDownItemList.Add(httpDownItem1);
				HttpDownItem httpDownItem2 = new HttpDownItem();
				httpDownItem2.Url = relFileName2;
				httpDownItem2.LastModified = lastModified;
				httpDownItemList.Add(httpDownItem2);
				HttpDownItem httpDownItem3 = new HttpDownItem();
				httpDownItem3.Url = relFileName3;
				httpDownItem3.LastModified = lastModified;
				httpDownItemList.Add(httpDownItem3);
				AppHttp.DownloadPatch(this, "批量下载", httpDownItemList, data => {
					// The success data is a Hashtable mapping each URL key to its HttpDownItem.
					// Only FileName is read from each item.
					Hashtable hashtable = data;
					StringBuilder fileNames = new StringBuilder();
					// A null or empty table still reports success, with an empty file list.
					if (hashtable != null && hashtable.Count > 0) {
						foreach(string url in hashtable.Keys) {
							HttpDownItem httpDownItem = (HttpDownItem)hashtable[url];
							fileNames.AppendLine(httpDownItem.FileName);
						}
					}
					MessageBox.Show("批量下载成功：\r\n" + fileNames.ToString(), "提醒");
				}, msg => {
					MessageBox.Show("批量下载失败：" + msg, "提醒");
				}, true);
			} catch (Exception ex) {
				MessageBox.Show("批量下载出错：" + ex.Message, "错误");
			}
		}

		private void btnSelectFile_Click(object sender, EventArgs e) {
			try {
				OpenFileDialog ofd = new OpenFileDialog();
				// The filter follows the selected media type. "所有" (all) checks none of the first
				// three, so it falls to the all-files filter.
				if (rbMimeTypeImage.Checked == true) {
					ofd.Title = "请选择图片";
					ofd.Filter = "JPG图片|*.jpg|PNG图片|*.png|BMP图片|*.bmp|Gif图片|*.gif";
				} else if (rbMimeTypeAudio.Checked == true) {
					ofd.Title = "请选择音频";
					ofd.Filter = "MP3音频|*.mp3";
				} else if (rbMimeTypeVideo.Checked == true) {
					ofd.Title = "请选择视频";
					ofd.Filter = "MP4视频|*.mp4";
				} else {
					ofd.Title = "请选择文件";
					ofd.Filter = "所有文件|*.*";
				}
				ofd.CheckFileExists = true;
				ofd.CheckPathExists = true;
				ofd.Multiselect = false;
				// Choosing a file only fills txUploadFile. Uploading waits for the separate upload
				// button.
				if (ofd.ShowDialog(this) == DialogResult.OK) {
					txUploadFile.Text = ofd.FileName;
				}
			} catch (Exception ex) {
				MessageBox.Show("选择文件出错：" + ex.Message, "错误");
			}
		}

		private void btnUploadFile_Click(object sender, EventArgs e) {
			try {
				string entityName = txEntityName.Text;
				string entityField = txEntityField.Text;
				string entityId = txEntityId.Text;
				string filePath = txUploadFile.Text;
				// The MIME type comes from the lowercased extension, so "C:\a\B.PNG" looks up
				// ".png". This runs before the blank-path check below.
				string mimeType = Utils.GetMimeType(Path.GetExtension(filePath).ToLower());
				// If the path is blank or no MIME type is found, the click does nothing and shows
				// no message.
				if (!string.IsNullOrWhiteSpace(filePath) && !string.IsNullOrWhiteSpace(mimeType)) {
					AppHttp.Upload(this, "上传文件", entityName, entityField, entityId, filePath, mimeType, data => {
						MessageBox.Show("上传成功：" + data, "提醒");
					}, msg => {
						MessageBox.Show("上传失败：" + msg, "提醒");
					});
				}
			} catch (Exception ex) {
				MessageBox.Show("上传文件出错：" + ex.Message, "错误");
			}
		}

		private void btnSelectAndUploadFile_Click(object sender, EventArgs e) {
			try {
				string ofdTitle = "";
				string ofdFilter = "";
				// Only the image choice gets the image filter. Audio, all and video selections all
				// get the MP4 filter and the video button's label.
				if (rbMimeTypeImage.Checked == true) {
					ofdTitle = "选择" + rbMimeTypeImage.Text;
					ofdFilter = "JPG图片|*.jpg|PNG图片|*.png|BMP图片|*.bmp|Gif图片|*.gif";
				} else {
					ofdTitle = "选择" + rbMimeTypeVideo.Text;
					ofdFilter = "MP4视频|*.mp4";
				}
				string entityName = txEntityName.Text;
				string entityField = txEntityField.Text;
				string entityId = txEntityId.Text;
				if (!string.IsNullOrWhiteSpace(entityName) && !string.IsNullOrWhiteSpace(entityField) && !string.IsNullOrWhiteSpace(entityId)) {
					// Only a success callback is passed here, so the form shows nothing of its own
					// on failure.
					AppHttp.UploadFile(this, "上传文件", ofdTitle, ofdFilter, entityName, entityField, entityId, data => {
						MessageBox.Show("上传成功：" + data, "提醒");
					});
				}
			} catch (Exception ex) {
				MessageBox.Show("选择并上传文件出错：" + ex.Message, "错误");
			}
		}

		private void btnUploadImage_Click(object sender, EventArgs e) {
			try {
				string entityName = txEntityName.Text;
				string entityField = txEntityField.Text;
				string entityId = txEntityId.Text;
				// Entity name, field and id must all be non-blank, or the click does nothing.
				if (!string.IsNullOrWhiteSpace(entityName) && !string.IsNullOrWhiteSpace(entityField) && !string.IsNullOrWhiteSpace(entityId)) {
					AppHttp.UploadImage(this, "上传文件", entityName, entityField, entityId, data => {
						MessageBox.Show("上传成功：" + data, "提醒");
					});
				}
			} catch (Exception ex) {
				MessageBox.Show("选择并上传图像出错：" + ex.Message, "错误");
			}
		}
		private void btnUploadVideo_Click(object sender, EventArgs e) {
			try {
				string entityName = txEntityName.Text;
				string entityField = txEntityField.Text;
				string entityId = txEntityId.Text;
				// Uses the same entity checks as the image upload, but calls the video variant.
				if (!string.IsNullOrWhiteSpace(entityName) && !string.IsNullOrWhiteSpace(entityField) && !string.IsNullOrWhiteSpace(entityId)) {
					AppHttp.UploadVideo(this, "上传视频", entityName, entityField, entityId, data => {
						MessageBox.Show("上传视频成功：" + data, "提醒");
					});
				}
			} catch (Exception ex) {
				MessageBox.Show("选择并上传视频出错：" + ex.Message, "错误");
			}
		}

		private void btnUploadAudio_Click(object sender, EventArgs e) {
			try {
				string entityName = txEntityName.Text;
				string entityField = txEntityField.Text;
				string entityId = txEntityId.Text;
				// Uses the same entity checks, calling the audio variant.
				if (!string.IsNullOrWhiteSpace(entityName) && !string.IsNullOrWhiteSpace(entityField) && !string.IsNullOrWhiteSpace(entityId)) {
					AppHttp.UploadAudio(this, "上传音频", entityName, entityField, entityId, data => {
						MessageBox.Show("上传音频成功：" + data, "提醒");
					});
				}
			} catch (Exception ex) {
				MessageBox.Show("选择并上传音频出错：" + ex.Message, "错误");
			}
		}

		private void btnUploadCacheImage_Click(object sender, EventArgs e) {
			try {
				// The entity id box is reused as the sole argument. The name and field boxes are
				// ignored.
				string shuId = txEntityId.Text;
				if (!string.IsNullOrWhiteSpace(shuId)) {
					AppHttp.UploadCacheImage(this, "上传缓存图像", shuId, data => {
						MessageBox.Show("上传缓存图像成功：" + data, "提醒");
					});
				}
			} catch (Exception ex) {
				MessageBox.Show("上传缓存图像出错：" + ex.Message, "错误");
			}
		}

		private void btnClearImage_Click(object sender, EventArgs e) {
			try {
				string entityName = txEntityName.Text;
				string entityField = txEntityField.Text;
				string entityId = txEntityId.Text;
				// Content is the server-side path sent along with the clear request. Its default
				// is an image path under the entity's folder.
				string content = txContent.Text;
				if (!string.IsNullOrWhiteSpace(entityName) && !string.IsNullOrWhiteSpace(entityField) && !string.IsNullOrWhiteSpace(entityId)) {
					string fileName = "";
					// The callback captures the local fileName, which holds the path ClearImage
					// returned once that call has finished.
					fileName = AppHttp.ClearImage(this, "清除图像", content, entityName, entityField, entityId, data => {
						if (File.Exists(fileName)) {
							File.Delete(fileName);
						}
						// Cutting at the last dot removes the extension, for example
						// "SrcImage6.png" becomes "SrcImage6". A file at that path is deleted as
						// well.
						string strMiniImageFileName = fileName.Substring(0,fileName.LastIndexOf('.')); 
						if (File.Exists(strMiniImageFileName)) {
							File.Delete(strMiniImageFileName);
						}
						MessageBox.Show("清除图像成功：" + data, "提醒");
					});
				}
			} catch (Exception ex) {
				MessageBox.Show("清除图像出错：" + ex.Message, "错误");
			}
		}

		private void btnRemoveFile_Click(object sender, EventArgs e) {
			try {
				string relFileName = txRemoveFile.Text;
				// The path is sent as typed, with no blank check.
				AppHttp.RemoveFile(this, "删除文件", relFileName, data => {
					MessageBox.Show("删除文件成功：" + data, "提醒");
				}, msg => {
					MessageBox.Show("删除文件失败：" + msg, "提醒");
				});
			} catch (Exception ex) {
				MessageBox.Show("删除文件出错：" + ex.Message, "错误");
			}
		}

		private void btnListFile_Click(object sender, EventArgs e) {
			try {
				string relPath = txListFile.Text;
				// The listing result arrives as data and is shown after a blank line.
				AppHttp.ListFile(this, "列出文件", relPath, data => {
					MessageBox.Show("列出文件成功：\r\n\r\n" + data, "提醒");
				}, msg => {
					MessageBox.Show("列出文件失败：" + msg, "提醒");
				});
			} catch (Exception ex) {
				MessageBox.Show("列出文件出错：" + ex.Message, "错误");
			}
		}
	}
}
