/*
 * Manages up to three file attachments for the income form through a combo box whose items are
 * stored names and whose Tag holds the matching source paths joined by '#'. The add button picks a
 * file, builds a unique stored name from the ID text, a two-digit counter and the file name, and
 * appends the file's full path to Tag. The remove button drops the selected item and its path, and
 * in update mode also deletes the stored copy. Closing the drop-down opens the selected attachment
 * from the Image folder or from its source path in Tag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using lc.Properties;
using dal;
using gy;
using JMControls;

namespace lc
{
	public partial class Frmincome : FormFather
	{
		public delegate void ClikeEventHandel(List<string> _Sql, string _ID, string _SZ);

		/// <summary>
		/// Both picture-box buttons share this handler and are told apart by the sender's name.
		/// When CheckQX.GetGuoQi returns true for this feature key, a Frm_viptishi dialog is shown
		/// instead and nothing else happens.
		/// </summary>
		private void jm_btn_CKFuJian_Click(object sender, EventArgs e)
		{
			if (CheckQX.GetGuoQi("账户和收支的附件"))
			{
				Frm_viptishi _frm_viptishi = new Frm_viptishi();
				_frm_viptishi.ShowDialog();
				return;
			}
			string name = ((PictureBox) sender).Name;
			if (name != null)
			{

				switch (name)
				{
					case "jm_pb_LiuLan":
						// The limit is checked before the dialog opens, so a fourth file is
						// refused without asking for one.
						if (this.jm_cbox_FuJian.Items.Count == 3)
						{
							MessageBox.Show("最多支持3条附件！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							return;
						}
						else
						{
							this.ofd.Title = "选择文件";
							this.ofd.Filter = "bmp(*.bmp)|*.bmp|JPEG(*.JPG;*.JPEG;*.JPE;*.JFIF)|*.JPG;*.JPEG;*.JPE;*.JFIF|GIF(*.GIF)|*.GIF|PNG(*.PNG)|*.PNG|ICO(*.ICO)|*.ICO|DOCX(*.DOC;*.DOCX)|*.DOC;*.DOCX|TXT(*.TXT)|*.TXT|EXCEL(*.XLS;*.XLSX)|*.XLS;*.XLSX";

							if (this.ofd.ShowDialog() == DialogResult.OK)
							{
								string itemName = "";
								string counter = "01";
								// Later code strips the first 14 characters of an item to get the
								// original file name back, so this relies on the ID text plus the
								// counter being 14 characters, for example a 12-character ID
								// followed by 01.
								itemName = this.jm_txt_ID.Text + counter + Path.GetFileName(this.ofd.FileName);
								DirectoryInfo directoryInfo = new DirectoryInfo(Application.StartupPath + "\\Image\\");
								FileInfo[] files = directoryInfo.GetFiles(this.jm_txt_ID.Text + "*", SearchOption.TopDirectoryOnly);
								// Setting i to -1 restarts the scan after each bump, so the
								// counter keeps rising until no file in the Image folder matches.
								// With ID01a.png and ID02a.png present, a new a.png becomes
								// ID03a.png.
								for (int i = 0; i < files.Length; i++)
								{
									if (itemName == files[i].Name)
									{
										counter = (Convert.ToInt32(counter) + 1).ToString("00");
										itemName = this.jm_txt_ID.Text + counter + Path.GetFileName(this.ofd.FileName);
										i = -1;
									}
								}

								// Duplicates are judged by the bare file name, so a file with the
								// same name picked from another folder is refused too.
								for (int j = 0; j < this.jm_cbox_FuJian.Items.Count; j++)
								{
									if (this.jm_cbox_FuJian.Items[j].ToString().Substring(14) == Path.GetFileName(this.ofd.FileName))
									{
										MessageBox.Show("不可重复添加附件！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
										return;
									}
								}

								this.jm_cbox_FuJian.Items.Add(itemName);
								this.jm_cbox_FuJian.Text = itemName;
								// A count of 1 after the add means the list was empty, so Tag is
								// replaced rather than appended, dropping any leftover paths.
								// Otherwise the path joins the '#'-separated list in item order.
								if (this.jm_cbox_FuJian.Items.Count != 1)
								{
									this.jm_cbox_FuJian.Tag = ((this.jm_cbox_FuJian.Tag != null
										? this.jm_cbox_FuJian.Tag + "#" + this.ofd.FileName.ToString()
										: this.ofd.FileName.ToString()));
								}
								else
								{
									this.jm_cbox_FuJian.Tag = this.ofd.FileName.ToString();
								}
							}

							return;
						}
					case "jm_pb_QingChu":
						// Nothing happens unless an item is selected.
						if (this.jm_cbox_FuJian.Items.Count > 0 && this.jm_cbox_FuJian.SelectedIndex > -1)
						{
							// The delete targets the combo's Text, which is the selected item's
							// stored name.
							if (this.bianjimoshi == "IncomeUpdate")
							{
								File.Delete(Application.StartupPath + "\\Image\\" + this.jm_cbox_FuJian.Text);
							}

							if (this.jm_cbox_FuJian.Tag != null)
							{
								string[] paths = this.jm_cbox_FuJian.Tag.ToString().Split(new char[] {'#'});
								// py counts the items that have no path in Tag. With 3 items and 1
								// path, py is 2, so selected index 2 maps to path 0.
								int py = this.jm_cbox_FuJian.Items.Count - paths.Length;
								this.jm_cbox_FuJian.Tag = "";
								string newTag = "";
								for (int k = 0; k < paths.Length; k++)
								{
									// Tag holds the full source paths joined by '#', in the same
									// order as the items added last; loaded items come first and
									// have none. The removed item's path is dropped so both stay
									// aligned.
									if (k != this.jm_cbox_FuJian.SelectedIndex - py)
									{
										newTag = newTag + paths[k] + "#";
									}
								}

								// The trailing '#' added by the loop is removed. Removing the last
								// path leaves Tag null, so the next path starts it afresh.
								this.jm_cbox_FuJian.Tag = newTag == "" ? null : newTag.TrimEnd(new char[] {'#'});
							}

							// The item is removed only after Tag is rebuilt, because the index
							// mapping above needs the count and the selection as they were before
							// removal.
							this.jm_cbox_FuJian.Items.RemoveAt(this.jm_cbox_FuJian.SelectedIndex);
						}

						break;
					default:
					{
						return;
					}
				}
			}
		}

		/// <summary>
		/// Documents, text files and spreadsheets, recognised by extension, open in the shell's
		/// default program through Process.Start. Any other file is shown in FrmCKFuJian.
		/// </summary>
		private void jm_cbox_FuJian_DropDownClosed(object sender, EventArgs e)
		{
			if (this.jm_cbox_FuJian.SelectedIndex > -1)
			{
				string extension = Path.GetExtension(this.jm_cbox_FuJian.Text);
				string lowerExtension = extension.ToLower();
				if (lowerExtension == ".doc" || lowerExtension == ".docx" || lowerExtension == ".txt" || lowerExtension == ".xls" || lowerExtension == ".xlsx")
				{
					// In the two add modes the Image folder is not checked. The source path is
					// found in Tag by comparing its last path segment with the item name minus its
					// 14-character prefix.
					if (this.bianjimoshi == "IncomeADD" || this.bianjimoshi == "IncomeAssets")
					{
						string[] paths =
							this.jm_cbox_FuJian.Tag.ToString()
								.Split(new char[] {'#'});
						for (int i = 0; i < paths.Length; i++)
						{
							if (paths[i] != "")
							{
								string[] parts =
									paths[i].Split(new char[] {'\\', '/'});
								string fileNameWithoutExtension =
									Path.GetFileNameWithoutExtension(this.jm_cbox_FuJian.Text);
								// For an item made of a 14-character prefix and report.docx, the
								// name without extension minus the prefix is report. Adding .docx
								// gives report.docx, which matches a Tag path ending in
								// \report.docx.
								if (fileNameWithoutExtension.Substring(14) + extension == parts[parts.Length - 1])
								{
									try
									{
										// Errors from launching the program are swallowed, and the
										// loop stops at the first matching path.
										System.Diagnostics.Process.Start(paths[i]);
									}
									catch
									{
									}

									break;
								}
							}
						}
					}
					else
					{
						// In the other modes the stored copy under Image is used when it exists.
						// The Tag paths are searched only when it does not.
						if (!File.Exists(Application.StartupPath + "\\Image\\" + this.jm_cbox_FuJian.Text))
						{
							string[] paths =
								this.jm_cbox_FuJian.Tag.ToString().Split(new char[] {'#'});
							for (int j = 0; j < paths.Length; j++)
							{
								if (paths[j] != "")
								{
									string[] parts =
										paths[j].Split(new char[] {'\\', '/'});
									string fileNameWithoutExtension =
										Path.GetFileNameWithoutExtension(this.jm_cbox_FuJian.Text);
									if (fileNameWithoutExtension.Substring(14) + extension == parts[parts.Length - 1])
									{
										try
										{
											System.Diagnostics.Process.Start(paths[j]);
										}
										catch
										{
										}

										break;
									}
								}
							}
						}
						else
						{
							try
							{
								System.Diagnostics.Process.Start(Application.StartupPath + "\\Image\\" +
								                                  this.jm_cbox_FuJian.Text);
							}
							catch
							{
							}
						}
					}
				}
				else if (this.bianjimoshi == "IncomeADD" || this.bianjimoshi == "IncomeAssets")
				{
					// Non-document files use the same lookup by stripped name, but the full path
					// is passed to FrmCKFuJian instead of the shell.
					string[] paths = this.jm_cbox_FuJian.Tag.ToString().Split(new char[] {'#'});
					for (int k = 0; k < paths.Length; k++)
					{
						if (paths[k] != "")
						{
							string[] parts = paths[k].Split(new char[] {'\\', '/'});
							string fileNameWithoutExtension =
								Path.GetFileNameWithoutExtension(this.jm_cbox_FuJian.Text);
							if (fileNameWithoutExtension.Substring(14) + extension == parts[parts.Length - 1])
							{
								FrmCKFuJian frmCKFuJian = new FrmCKFuJian(paths[k]);
								frmCKFuJian.ShowDialog();
								break;
							}
						}
					}
				}
				else
				{
					// As in the document branch, the stored copy is preferred and the Tag paths
					// are the fallback.
					if (!File.Exists(Application.StartupPath + "\\Image\\" + this.jm_cbox_FuJian.Text))
					{
						string[] paths = this.jm_cbox_FuJian.Tag.ToString().Split(new char[] {'#'});
						for (int l = 0; l < paths.Length; l++)
						{
							if (paths[l] != "")
							{
								string[] parts = paths[l].Split(new char[] {'\\', '/'});
								string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(this.jm_cbox_FuJian.Text);
								if (fileNameWithoutExtension.Substring(14) + extension == parts[parts.Length - 1])
								{
									FrmCKFuJian frmCKFuJian = new FrmCKFuJian(paths[l]);
									frmCKFuJian.ShowDialog();
									break;
								}
							}
						}
					}
					else
					{
						FrmCKFuJian frmCKFuJian = new FrmCKFuJian(Application.StartupPath + "\\Image\\" +
						                                            this.jm_cbox_FuJian.Text);
						frmCKFuJian.ShowDialog();
					}
				}
			}
		}

		/// <summary>
		/// These four hover handlers swap each button's image between its normal and highlighted
		/// resource.
		/// </summary>
		private void jm_pb_LiuLan_MouseEnter(object sender, EventArgs e)
		{
			this.jm_pb_LiuLan.Image = Resources.增加经过;
		}

		private void jm_pb_LiuLan_MouseLeave(object sender, EventArgs e)
		{
			this.jm_pb_LiuLan.Image = Resources.增加1;
		}

		private void jm_pb_QingChu_MouseEnter(object sender, EventArgs e)
		{
			this.jm_pb_QingChu.Image = Resources.减少经过;
		}

		private void jm_pb_QingChu_MouseLeave(object sender, EventArgs e)
		{
			this.jm_pb_QingChu.Image = Resources.减少;
		}
	}
}
