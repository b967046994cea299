/*
 * Shows a list of attachment names for one record ID, lets the user export them to a text file,
 * and removes them from that record's stored attachment list when the form closes. The list and ID
 * come in through the constructor, and Load fills the grid from them. FormClosing runs FJDelete.
 * FJDelete checks whether the ID is an account or an income row, splits its '#'-separated
 * attachment field, drops the listed names and writes the rest back. If that write fails, closing
 * is cancelled.
 */
using System;
using System.Linq;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using gy;
using Mono.Data.Sqlite;

namespace lc
{
    public partial class FrmFuJian : FormFather
    {
        public FrmFuJian()
        {
            InitializeComponent();
            this._isSaveData = true;

        }
        /// <summary>
        /// Names shown in the grid and stripped from the record; the two-argument constructor
        /// stores the caller's list reference, not a copy.
        /// </summary>
        private List<string> lis = new List<string>();
        /// <summary>
        /// Record ID looked up in account first, then income; stays empty with the parameterless
        /// constructor.
        /// </summary>
        private string BianHao = "";
        public FrmFuJian(List<string> _Lis,string _ID)
        {
            InitializeComponent();
            this._isSaveData = true;
            lis = _Lis;
            BianHao = _ID;
        }

        /// <summary>
        /// 填充数据
        /// </summary>
        private void Fill()
        {
            this.jm_dgv_FuJian.Rows.Clear();
            // Adds all rows at once, then fills them by index; an empty list leaves the grid
            // empty.
            this.jm_dgv_FuJian.Rows.Add(lis.Count);
            for (int i = 0; i < lis.Count; i++)
            {
                this.jm_dgv_FuJian.Rows[i].Cells["Column1"].Value = lis[i];
            }

        }

        private void FrmFuJian_Load(object sender, EventArgs e)
        {
            Fill();
        }

        private void jm_btn_DaoChu_Click(object sender, EventArgs e)
        {
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // The file is created or truncated, so it holds only the current list, one name
                // per line.
                if (!File.Exists(ofd.SelectedPath + "\\附件丢失.txt"))
                {
                    FileStream Stream = new FileStream(ofd.SelectedPath + "\\附件丢失.txt", FileMode.Create, FileAccess.Write);
                    StreamWriter wr = new StreamWriter(Stream);
                    for (int i = 0; i < lis.Count; i++)
                    {
                        wr.WriteLine(lis[i]);
                    }
                    wr.Close();
                    Stream.Close();
                }
                else
                {
                    FileStream Stream = new FileStream(ofd.SelectedPath + "\\附件丢失.txt", FileMode.Truncate, FileAccess.Write);
                    StreamWriter wr = new StreamWriter(Stream);
                    for (int i = 0; i < lis.Count; i++)
                    {
                        wr.WriteLine(lis[i]);
                    }
                    wr.Close();
                }
            }
        }
        dal.income ince = null;

        /// <summary>
        /// 附件丢失，进行删除。
        /// </summary>
        /// <returns></returns>
        private bool FJDelete()
        {
            ince = new dal.income();
            List<string> strlist = new List<string>();
            List<string> FJlist = new List<string>();
            //根据ID查找当前表的附件（账户的附件在 account.beizhuone）
            bool zhanghu = dal.DbHelper.Scalar("select count(*) from account where accountID=@id", new SqliteParameter("@id", BianHao)) != "0";
            string FJ = zhanghu ? dal.DbHelper.Scalar("select beizhuone from account where accountID=@id", new SqliteParameter("@id", BianHao))
                : ince.selectsz("beizhutwo", "where ID='" + SqlText(BianHao) + "'");
            // Split keeps empty entries, e.g. "a##b" gives "a", "", "b".
            foreach (string zi in FJ.Split('#'))
            {
                FJlist.Add(zi);
            }
            //比较继续查找到的附件和丢失的附件，移除丢失的附件
            for (int i = 0; i < FJlist.Count; i++)
            {
                for (int j = 0; j < lis.Count; j++)
                {
                    if (FJlist[i] == lis[j])
                    {
                        // Removing shifts later items down, so i-- re-checks the item now at i.
                        // Example: "a#b#c" with lis {"b"} leaves a, c.
                        FJlist.Remove(FJlist[i]);
                        i--;
                        break;
                    }
                }
            }
            string liurs = "";
            // Rejoins with '#': a, c gives "a#c"; nothing left gives "".
            for (int j = 0; j < FJlist.Count; j++)
            {
                if (j == 0)
                {
                    liurs = FJlist[j];
                }
                else
                {
                    liurs = liurs + "#" + FJlist[j];
                }
            }
            if (liurs != "")
            {
                // Strips a trailing '#' left when the last kept entry was empty.
                liurs = liurs.TrimEnd('#');
            }
            //执行语句
            if (zhanghu)
            {
                // True only if a row was updated.
                return dal.DbHelper.Execute("update account set beizhuone=@fj where accountID=@id", new SqliteParameter("@fj", liurs), new SqliteParameter("@id", BianHao)) > 0;
            }
            strlist.Add("update income set beizhutwo='" + SqlText(liurs) + "' where ID='" + SqlText(BianHao) + "'");
            if (ince.IncomeAdd(strlist))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private static string SqlText(string value)
        {
            // Doubles single quotes so the value fits inside a quoted SQL literal; null becomes
            // "".
            return value == null ? "" : value.Replace("'", "''");
        }

        private void jm_btn_Delete_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosing, which performs the removal.
            this.Close();
        }

        private void FrmFuJian_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any close, from the button or the title bar, runs the removal; a failed update keeps
            // the form open.
            if (FJDelete())
            {
                e.Cancel = false;
            }
            else
            {
                e.Cancel = true;
            }
        }
    }
}
