/*
 * Builds a fixed two-row calligraphy page as a JSON design and shows it on a design canvas, with
 * one row for each of two image fields and five cells per row. InitModule computes the page
 * geometry, creates the design and its two grids, renders a labelled background bitmap to a temp
 * file, and draws the empty page. A search posts the keyword and groups the returned models by
 * fontCategoryId. It then fills five contents per grid, downloads their images into contentFiles
 * and redraws. The shared loading flag blocks overlapping requests. Every path except export ends
 * in drawCanvas, which hands design, groundFiles and contentFiles to the canvas.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RaltaFen;
using RaltaFen.Net.Http;
using PrileTro;
using briveria.model;

namespace briveria.dict
{
	public partial class UCDictionary5 : UCBase
	{
		/// <summary>
		/// Last keyword sent to the server; searching the same text again returns early without a
		/// request.
		/// </summary>
		private string keyword0 = "";
		/// <summary>
		/// Page description built by makeDesign; its "grids" array is filled by makeGrid, and the
		/// canvas draws from it.
		/// </summary>
		private JObject design;
		/// <summary>
		/// Maps the background file path to its HttpDownItem; it holds the single entry added by
		/// makeGroundFiles.
		/// </summary>
		private Hashtable groundFiles;
		/// <summary>
		/// Downloaded content images keyed by image URL, replaced wholesale by loadContentFiles and
		/// added to when a model is picked.
		/// </summary>
		private Hashtable contentFiles;
		/// <summary>
		/// fontCategoryId to a JArray of the models in that category, in server order.
		/// </summary>
		private Hashtable contentModels;
		private JArray models;
		private const string LINE_COLOR = "#FF0000";
		/// <summary>
		/// Path of the background bitmap; DisposeModule deletes it and the same path with its
		/// extension stripped.
		/// </summary>
		private string tempFile = "";
		/// <summary>
		/// True while a search or download is in flight; every toolbar handler returns early when
		/// it is set.
		/// </summary>
		private bool loading;

		public UCDictionary5()
		{
			InitializeComponent();
		}

		public override void InitModule()
		{
			try
			{
				// Set tempFile before anything else, because makeGroundFiles saves the background
				// to it.
				String appTempPath = Utils.GetAppTempPath("hw");
				this.tempFile = appTempPath + Path.DirectorySeparatorChar + @"CalligraphyDictionary5.png";
	
				this.canvas.Visible = false;
				
				// Usable width is the panel minus the canvas offset on both sides, floored at 900.
				// For example, at 900 gridWidth is (900-100)/5 = 160, pageWidth is 100+400 = 500
				// and pageHeight is 50+240 = 290.
				int width = this.panelContainer.Width - this.canvas.Left * 2;
				if (width < 900)
				{
					width = 900;
				}
				
				int marginSize = 50;
				int gridWidth = (int)((width - (marginSize * 2)) / 5);
				int gridHeight = gridWidth;
				int pageWidth = marginSize * 2 + (int)(gridWidth * 2.5);
				int pageHeight = marginSize + (int)(gridHeight * 1.5);
				
				// The local pageWidth becomes the design's pageHeight here, so at width 900 the
				// page is 900 by 500.
				this.makeDesign(width, pageWidth);
				// Grid 1 sits at (50,50) and shows normalImage. Grid 2 starts at pageHeight, which
				// leaves half a cell under grid 1 for the labels drawn in makeGroundFiles, and
				// shows originalImage.
				this.makeGrid(1, marginSize, marginSize, 1, gridWidth, gridHeight, @"normalImage");
				this.makeGrid(2, marginSize, pageHeight, 2, gridWidth, gridHeight, @"originalImage");
				// Must run after makeGrid, because it reads the first grid's position to place the
				// labels.
				this.makeGroundFiles();
	
				this.drawCanvas();
			}
			catch (Exception ex)
			{
				MessageBox.Show(@"打开五体字典模块出错：" + ex.Message, @"提醒");
			}
		}

		public override void DisposeModule()
		{
			try
			{
				if (!String.IsNullOrWhiteSpace(this.tempFile))
				{
					if (File.Exists(this.tempFile))
					{
						File.Delete(this.tempFile);
					}
					
					// Assumes tempFile contains a dot, which holds for the .png name set in
					// InitModule.
					int pos = this.tempFile.LastIndexOf(".");
					String ofs = this.tempFile.Substring(0, pos);
					if (File.Exists(ofs))
					{
						File.Delete(ofs);
					}
				}
			}
			catch
			{
			}
		}

		private void toolStripBtnSearch_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.loading)
				{
					return;
				}
				
				if (this.design != null)
				{
					JArray grids = (JArray)this.design[@"grids"];
					// Only acts once InitModule has built exactly the two grids.
					if (grids != null && grids.Count == 2)
					{
						String keyword = this.toolStripTxChar.Text;
						if (String.IsNullOrWhiteSpace(keyword))
						{
							MessageBox.Show(@"请输入要查找的字", @"提醒");
							this.toolStripTxChar.Focus();
							return;
						}
						
						if (keyword.Equals(this.keyword0))
						{
							return;
						}
						
						// The keyword is remembered and loading set before the request, so double
						// clicks during the request are ignored.
						this.keyword0 = keyword;
						this.loading = true;
		
						String url = @"/hw/calligraphyModelService/findModelsByTypeIdAndKeyword.action";
						NameValueCollection parameters = new NameValueCollection();
						parameters.Add(@"typeId", @"2");
						parameters.Add(@"keyword", keyword);
						
						AppHttp.Post(this.ParentForm, @"加载字形", url, parameters, delegate(string data) 
						{
							try
							{
								// loading is cleared before loadContentFiles, which returns
								// immediately if the flag is still set.
								this.loading = false;
								
								this.models = JArray.Parse(data);
								// Grouping keeps server order inside each category. makeContents
								// later reads keys 1 to 5 and uses the first model of each, so
								// categories outside that range are never shown.
								this.contentModels = new Hashtable();
								if (this.models != null && this.models.Count > 0)
								{
									for (int i = 0; i < this.models.Count; i++)
									{
										JObject model = (JObject)this.models[i];
										int fontCategoryId = Convert.ToInt32(model["fontCategoryId"]);
										
										JArray items = new JArray();
										if (this.contentModels.Contains(fontCategoryId))
										{
											items = (JArray)this.contentModels[fontCategoryId];
										}
										else
										{
											this.contentModels.Add(fontCategoryId, items);
										}
										items.Add(model);
									}
								}
		
								// Both grids get five contents for the same keyword, each taking
								// its image from its own imageField.
								this.makeContents((JObject)grids[0], keyword);
								this.makeContents((JObject)grids[1], keyword);
								this.loadContentFiles();
							}
							catch (Exception ex)
							{
								this.loading = false;
								
								MessageBox.Show(@"加载字形出错：" + ex.Message, @"提醒");
							}
						}, 
						delegate(string msg) 
						{
							this.loading = false;
							
							MessageBox.Show(msg, @"提醒");
						});
					}
				}
			}
			catch (Exception ex)
			{
				this.loading = false;
				
				MessageBox.Show(@"查找出错：" + ex.Message, @"提醒");
			}
		}

		private void toolStripBtnSelectChar_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.loading)
				{
					return;
				}
				
				if (this.design != null)
				{
					// The content's "id" is its 1-based column, so contents0 and contents1 at
					// pageIndex-1 are the same column in both grids.
					JObject content = this.canvas.GetSelectedContent();
					
					if (content != null)
					{
						JArray models = (JArray)content[@"models"];
						if (models != null && models.Count > 0)
						{
							FormSelectModel form = new FormSelectModel();
							form.models = models;
							if (AppUtils.ShowDialog((FormBase)this.ParentForm, form) == DialogResult.OK)
							{
								JObject selectedModel = form.selectedModel;
								int pageIndex = Convert.ToInt32(content[@"id"]);
								
								JArray grids = (JArray)this.design[@"grids"];
								String imageField0 = grids[0][@"imageField"].ToString();
								String imageField1 = grids[1][@"imageField"].ToString();
								
								JArray contents0 = (JArray)grids[0][@"contents"];
								JObject content0 = (JObject)contents0[pageIndex - 1];
								
								JArray contents1 = (JArray)grids[1][@"contents"];
								JObject content1 = (JObject)contents1[pageIndex - 1];

								String srcImage = selectedModel[imageField0].ToString();
								String srcImage1 = selectedModel[imageField1].ToString();
								String lastModified = selectedModel[@"lastModified"].ToString();
								
								// A model without lastModified is ignored, since the download
								// items depend on it.
								if (!String.IsNullOrWhiteSpace(lastModified))
								{
									if (!String.IsNullOrWhiteSpace(srcImage))
									{
										String fileName = Utils.UrlToFileName(srcImage);
										// The normalImage URL is only registered with a local file
										// name, with no download. Existing keys are kept so that
										// Add does not throw on a duplicate.
										if (!String.IsNullOrWhiteSpace(fileName) && !this.contentFiles.ContainsKey(srcImage))
										{
											HttpDownItem item = new HttpDownItem();
											item.Url = srcImage;
											item.LastModified = lastModified;
											item.FileName = fileName;
											item.ErrorMsg = "";
											this.contentFiles.Add(srcImage, item);
										}
									}
									
									if (!String.IsNullOrWhiteSpace(srcImage1))
									{
										List<HttpDownItem> downItems = new List<HttpDownItem>();
										
										HttpDownItem downItem = new HttpDownItem();
										downItem.Url = srcImage1;
										downItem.LastModified = lastModified;
										downItems.Add(downItem);

										// Only the originalImage is downloaded. The callback adds
										// the result under its URL unless that key is already
										// present.
										AppHttp.DownloadPatch(this.ParentForm, @"加载内容文件", downItems,
										delegate(Hashtable data) 
										{
											try
											{
												if (data != null && data.Count > 0 && !this.contentFiles.Contains(srcImage1))
												{
													this.contentFiles.Add(srcImage1, data[srcImage1]);
												}
												
												ContentCell cell = null;
												// The cell in the other grid for the same column is
												// updated through SetCellModel, and the chosen model
												// is also passed to SetSelectedModel.
												if (content.Equals(content0))
												{
													cell = this.canvas.GetContentCell(content1);
												}
												else
												{
													cell = this.canvas.GetContentCell(content0);
												}
												
												this.canvas.SetCellModel(cell, selectedModel);
												this.canvas.SetSelectedModel(selectedModel);
											}
											catch (Exception ex)
											{
												this.loading = false;
												
												MessageBox.Show(@"显示内容出错：" + ex.Message, @"提醒");
											}
										}, 
										delegate(string msg) 
										{
											this.loading = false;
											
											MessageBox.Show(msg, @"提醒");
										}, true);
									}
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(@"修改字形出错：" + ex.Message, @"提醒");
			}
		}

		private void toolStripBtnExportImage_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.loading)
				{
					return;
				}
				
				if (this.design != null)
				{
					FormDesignPrint form = new FormDesignPrint();
					if (AppUtils.ShowDialog((FormBase)this.ParentForm, form) == DialogResult.OK)
					{
						bool hasBackground = form.hasBackground;
						bool hasForeground = form.hasForeground;
						bool hasGrid = form.hasGrid;
						bool hasContent = form.hasContent;

						SaveFileDialog dialog = new SaveFileDialog();
						dialog.Filter = @"PNG文件|*.png|BMP文件|*.bmp|JPEG文件|*.jpg;*.jpeg";
						dialog.FileName = this.design[@"name"].ToString() + @".png";
                        if (dialog.ShowDialog(this) == DialogResult.OK)
                        {
                        	// The export is transparent unless background or foreground is
                        	// included, in which case it is filled white.
                        	Color bgColor = Color.Transparent;
                        	if (hasBackground || hasForeground)
                        	{
                        		bgColor = Color.White;
                        	}
                        	// SaveImage returns a file path, which is copied over the chosen file
                        	// and then deleted. The Copy is done before the Delete, so a failed
                        	// copy leaves the temp image in place.
                        	String fileName = this.canvas.SaveImage(bgColor, hasBackground, hasGrid, hasContent, hasForeground);
	                        String outputFile = dialog.FileName;
							File.Copy(fileName, outputFile, true);
							File.Delete(fileName);
						}
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(@"导出图片出错：" + ex.Message, @"提醒");
			}
		}
		
		/// <summary>
		/// Creates a fresh design with zero margins and no frame line. The second parameter is
		/// stored as pageHeight. The operate indexes start at -1, meaning nothing is selected.
		/// </summary>
		private void makeDesign(int width, int height)
		{
			this.design = new JObject();
			this.design.Add(@"id", 0);
			this.design.Add(@"name", @"五体字典");
			this.design.Add(@"orgId", 0);
			this.design.Add(@"userId", Convert.ToInt32(AppEnv.USER_ID));
			this.design.Add(@"userName", AppEnv.USER_NAME);
			this.design.Add(@"createDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
			this.design.Add(@"designDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
			this.design.Add(@"pageWidth", width);
			this.design.Add(@"pageHeight", height);
			this.design.Add(@"marginTop", 0);
			this.design.Add(@"marginRight", 0);
			this.design.Add(@"marginBottom", 0);
			this.design.Add(@"marginLeft", 0);
			this.design.Add(@"frameLineWidth", 0);
			this.design.Add(@"frameLineColor", LINE_COLOR);
			this.design.Add(@"background", @"");
			this.design.Add(@"foreground", @"");
			this.design.Add(@"tmpImage", @"");
			this.design.Add(@"lastModified", @"");
			this.design.Add(@"grids", new JArray());
			this.design.Add(@"categories", new JArray());
			this.design.Add(@"imgs", new JArray());
			this.design.Add(@"operateGridIndex", -1);
			this.design.Add(@"operateModelIndex", -1);
		}

		/// <summary>
		/// Appends a one-row, five-column grid to the design. z orders the grids, and imageField
		/// names the model property whose URL fills this grid's cells.
		/// </summary>
		private void makeGrid(int id, int x, int y, int z, int width, int height, string imageField)
		{
			JObject grid = new JObject();
			grid.Add(@"id", id);
			grid.Add(@"designId", 0);
			grid.Add(@"sentence", @"");
			grid.Add(@"layout", 0);
			grid.Add(@"shape", 1);
			grid.Add(@"pattern", 1);
			grid.Add(@"x", x);
			grid.Add(@"y", y);
			grid.Add(@"z", z);
			grid.Add(@"width", width);
			grid.Add(@"height", height);
			grid.Add(@"rowGap", 0);
			grid.Add(@"colGap", 0);
			grid.Add(@"rowNum", 1);
			grid.Add(@"colNum", 5);
			grid.Add(@"leftToRight", 1);
			grid.Add(@"textIndent", 0);
			grid.Add(@"radius", 0);
			grid.Add(@"angle", 0);
			grid.Add(@"margin", 0);
			grid.Add(@"gridLineWidth", 5);
			grid.Add(@"gridLineColor", LINE_COLOR);
			grid.Add(@"cellLineWidth", 1);
			grid.Add(@"cellLineColor", LINE_COLOR);
			grid.Add(@"contents", new JArray());
			grid.Add(@"imgs", new JArray());
			grid.Add(@"imageField", imageField);
			((JArray)this.design[@"grids"]).Add(grid);
		}

		private void makeGroundFiles()
		{
			if (this.design != null)
			{
				JArray grids = (JArray)this.design[@"grids"];
				if (grids.Count > 0)
				{
					// Backgrounds wider than 1024 are scaled down. Width 2048 gives gridWidth 389
					// and page 2048x1072, and rate 2 gives 1024x536. The bitmap then carries the
					// text "2048x1072|1024x536".
					int maxPageWidth = 1024;
					int pageWidth = Convert.ToInt32(this.design[@"pageWidth"]);
					int pageHeight = Convert.ToInt32(this.design[@"pageHeight"]);
					
					JObject grid = (JObject)grids[0];
					int x = Convert.ToInt32(grid[@"x"]);
					int y = Convert.ToInt32(grid[@"y"]);
					int width = Convert.ToInt32(grid[@"width"]);
					int height = Convert.ToInt32(grid[@"height"]);
					
					String backgroundSize = String.Empty;
					if (pageWidth > maxPageWidth)
					{
						//原始图纸宽度大于1024，输出图纸需要按比例缩小
						int originalWidth = Convert.ToInt32(this.design[@"pageWidth"]);
						int originalHeight = Convert.ToInt32(this.design[@"pageHeight"]);
						backgroundSize = originalWidth + @"x" + originalHeight + @"|";
						
						float rate = (float)pageWidth / maxPageWidth;
						pageWidth = maxPageWidth;
						pageHeight = (int)(pageHeight / rate);
						x = (int)(x / rate);
						y = (int)(y / rate);
						width = (int)(width / rate);
						height = (int)(height / rate);
					}
					
					backgroundSize = backgroundSize + pageWidth + @"x" + pageHeight;
					
					// Fills the page white, then draws five script labels in columns matching grid
					// 1's cells. Each label sits in a band half a cell tall just below that grid.
					Bitmap bm = new Bitmap(pageWidth, pageHeight);
					using (Graphics g = Graphics.FromImage(bm))
					{
						using (SolidBrush sb = new SolidBrush(Color.White))
						{
							g.FillRectangle(sb, 0, 0, pageWidth, pageHeight);
						}
						
						g.SmoothingMode = SmoothingMode.AntiAlias;
                		g.TextRenderingHint = TextRenderingHint.SystemDefault;
                		g.CompositingQuality = CompositingQuality.HighQuality;

						using (Font smallFont = new Font(@"宋体", 22))
						{
							using (SolidBrush smallSb = new SolidBrush(Color.Black))
							{
								using (StringFormat smallSf = new StringFormat())
								{
									smallSf.Alignment = StringAlignment.Center;
									smallSf.LineAlignment = StringAlignment.Center;
			
									String[] strToDraw0 = new String[] {"篆书", "隶书", "草书", "行书", "楷书"};
									for (int i = 0; i < strToDraw0.Length; i++)
									{
										RectangleF rect = new RectangleF((float)(x + width * i), (float)(y + height), width, (float)height / 2);
										g.DrawString(strToDraw0[i], smallFont, smallSb, rect, smallSf);
									}
								}
							}
						}
						
						using (Font bigFont = new Font(@"宋体", 11))
						{
							using (SolidBrush bigSb = new SolidBrush(Color.LightGray))
							{
								using (StringFormat bigSf = new StringFormat())
								{
									bigSf.Alignment = StringAlignment.Center;
									bigSf.LineAlignment = StringAlignment.Center;
			
									// The size text is drawn small and light grey in the
									// bottom-right corner, one cell wide and 30 pixels high.
									g.DrawString(backgroundSize, bigFont, bigSb, new RectangleF(pageWidth - width, pageHeight - 30, width, 30), bigSf);
								}
							}
						}
					}
					
					String backgroundFile = this.tempFile;
					bm.Save(backgroundFile);
					bm.Dispose();
					// EncryptFile runs on the saved file in place; the path stored in the design
					// is unchanged.
					Utils.EncryptFile(backgroundFile);
					
					HttpDownItem item = new HttpDownItem();
					// The empty Url and LastModified mark this entry as a local file rather than a
					// download.
					item.Url = @"";
					item.LastModified = @"";
					item.FileName = backgroundFile;
					
					this.groundFiles = new Hashtable();
					this.groundFiles.Add(backgroundFile, item);
					this.design[@"background"] = backgroundFile;
				}
			}
		}

		/// <summary>
		/// Rebuilds a grid's five contents, ids 1 to 5. Column i takes the first model of
		/// fontCategoryId i, or empty placeholders with an empty models array when that category
		/// has none.
		/// </summary>
		private void makeContents(JObject grid, string keyword)
		{
			if (this.contentModels != null && grid != null && !String.IsNullOrWhiteSpace(keyword))
			{
				int gridId = Convert.ToInt32(grid[@"id"]);
				String imageField = grid[@"imageField"].ToString();
				
				JArray contents = (JArray)grid[@"contents"];
				contents.Clear();

				for (int i = 1; i <= 5; i++)
				{
					JObject content = new JObject();
					content.Add(@"id", i);
					content.Add(@"designId", 0);
					content.Add(@"gridId", gridId);
					content.Add(@"keyword", keyword);
					content.Add(@"centerX", 0);
					content.Add(@"centerY", 0);
					content.Add(@"width", 0);
					content.Add(@"height", 0);
					content.Add(@"angle", 0);

					bool hasModel = false;
					if (this.contentModels.Contains(i))
					{
						JArray models = (JArray)this.contentModels[i];
						if (models != null && models.Count > 0)
						{
							JObject model = (JObject)models[0];
							content.Add(@"categoryId", model[@"categoryId"]);
							content.Add(@"modelId", model[@"id"]);
							// srcImage is the grid's own image field, such as normalImage for grid
							// 1. The whole category list is kept under "models" for the select
							// dialog.
							content.Add(@"srcImage", model[imageField]);
							content.Add(@"lastModified", model[@"lastModified"]);
							content.Add(@"models", models);
							hasModel = true;
						}
					}
					
					if (!hasModel)
					{
						content.Add(@"categoryId", 0);
						content.Add(@"modelId", 0);
						content.Add(@"srcImage", @"");
						content.Add(@"lastModified", @"");
						content.Add(@"models", new JArray());
					}
					
					contents.Add(content);
				}
			}
		}

		private void loadContentFiles()
		{
			if (this.loading)
			{
				return;
			}
			
			if (this.design != null)
			{
				this.loading = true;
				// Clearing contentFiles first means a failed download leaves the canvas with no
				// content images.
				this.contentFiles = null;
				
				List<HttpDownItem> downItems = new List<HttpDownItem>();
				if (this.design[@"grids"] != null)
				{
					JArray grids = (JArray)this.design[@"grids"];
					if (grids.Count > 0)
					{
						foreach (JObject grid in grids)
						{
							JArray contents = (JArray)grid[@"contents"];
							if (contents.Count > 0)
							{
								foreach (JObject content in contents)
								{
									String srcImage = content[@"srcImage"].ToString();
									String lastModified = content[@"lastModified"].ToString();
									// Only contents with both an image URL and lastModified are
									// downloaded, so placeholders from makeContents are skipped.
									if (!String.IsNullOrWhiteSpace(lastModified) && !String.IsNullOrWhiteSpace(srcImage))
									{
										HttpDownItem downItem = new HttpDownItem();
										downItem.Url = srcImage;
										downItem.LastModified = lastModified;
										
										downItems.Add(downItem);
									}
								}
							}
						}
					}
				}
	
				if (downItems.Count > 0)
				{
					AppHttp.DownloadPatch(this.ParentForm, @"加载内容文件", downItems,
					delegate(Hashtable data) 
					{
						this.loading = false;
						
						try
						{
							// The Hashtable from DownloadPatch replaces contentFiles entirely
							// before redrawing.
							this.contentFiles = data;
							this.drawCanvas();
						}
						catch (Exception ex)
						{
							MessageBox.Show(@"显示内容出错：" + ex.Message, @"提醒");
						}
					}, 
					delegate(string msg) 
					{
						this.loading = false;
						
						MessageBox.Show(msg, @"提醒");
					}, true);
				}
				else
				{
					// Nothing to download, so the page is redrawn right away, for example when no
					// category 1 to 5 matched.
					this.loading = false;
					
					this.drawCanvas();
				}
			}
		}

		private void drawCanvas()
		{
			if (this.design != null)
			{
				// The canvas is resized to the design's page size. It is a child of the
				// auto-scrolling panel, so larger pages scroll.
				int width = Convert.ToInt32(this.design[@"pageWidth"]);
				int height = Convert.ToInt32(this.design[@"pageHeight"]);
				
				this.canvas.Width = width;
				this.canvas.Height = height;
				this.canvas.Visible = true;
				// The image field argument is always normalImage here, whichever grid a cell
				// belongs to.
				this.canvas.drawCanvas(this.design, this.groundFiles, this.contentFiles, @"normalImage");
	
				this.canvas.Focus();
			}
		}

		private void clearCanvas()
		{
			// Hides the canvas before clearing it; drawCanvas makes it visible again.
			this.canvas.Visible = false;
			this.canvas.clearCanvas();
		}
	}
}
