// Stand-in for lc's data class of the income/expense categories (shouzhitype table).
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace dal
{
    public class shouzhitype
    {
        /// <summary>
        /// 收支类别树: like 是 "1%'" (支出) 或 "2%'" (收入); 每级编号多两位, Text=typeName, Tag=typeID.
        /// </summary>
        public TreeNode SZtype(string like)
        {
            // like is spliced right after the opening quote, so it must bring its own % and
            // closing quote. Ordering by length, then id, guarantees each parent (two characters
            // shorter) is already in jiedian when its children arrive.
            DataTable dt = selectdtsz("typeID,typeName", "where typeID like '" + like + " order by length(typeID),typeID");
            Dictionary<string, TreeNode> jiedian = new Dictionary<string, TreeNode>();
            TreeNode gen = null;
            foreach (DataRow dr in dt.Rows)
            {
                string id = dr["typeID"].ToString();
                TreeNode tn = new TreeNode(dr["typeName"].ToString());
                tn.Tag = id;
                jiedian[id] = tn;
                TreeNode fu;
                // The parent id is the id minus its last two characters: 10103 looks up 101, and
                // 101 looks up 1. Ids of two characters or fewer never look for a parent.
                if (id.Length > 2 && jiedian.TryGetValue(id.Substring(0, id.Length - 2), out fu))
                {
                    fu.Nodes.Add(tn);
                }
                else if (gen == null)
                {
                    // The first row without a found parent becomes the root; since rows come
                    // shortest first, this is the shortest id. Later rows whose parent is missing
                    // get no place in the tree.
                    gen = tn;
                }
            }
            // An empty or failed query yields a blank node, so callers never receive null.
            return gen ?? new TreeNode();
        }

        public DataTable selectdtsz(string cols, string where)
        {
            try
            {
                return DbHelper.Query("select " + cols + " from shouzhitype " + where);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("dal.shouzhitype.selectdtsz: " + ex.Message);
                // Failure gives an empty table, which SZtype turns into a blank node.
                return new DataTable();
            }
        }

        /// <summary>
        /// 下一个可用编号: 以 prefix 开头, 总长 length.
        /// </summary>
        public string autoid(string prefix, int length)
        {
            // The serial width is what is left after the prefix: prefix 101 with length 5 asks for
            // 2 digits.
            return LiuShui.XiaYiGe("shouzhitype", "typeID", prefix, length - prefix.Length);
        }

        public string SZName(string col, string where)
        {
            return Scalar("select " + col + " from shouzhitype " + where);
        }

        /// <summary>
        /// 类别占用: count(*) over the income rows and budget rows of the category.
        /// </summary>
        public string selectsz(string col, string where)
        {
            // The same col and where apply to both subqueries. The budget subquery renames its
            // shouzhitype column to typeID, so one where on typeID fits both, and SQL + adds the
            // two results.
            return Scalar("select (select " + col + " from income " + where + ")+(select " + col + " from (select shouzhitype as typeID from budget) " + where + ")");
        }

        public void insertsz(string typeID, string typeName)
        {
            // Values are bound as parameters, so names containing quotes need no escaping.
            LiuShui.Zhixing("insert into shouzhitype(typeID,typeName) values(@id,@name)",
                new Mono.Data.Sqlite.SqliteParameter("@id", typeID), new Mono.Data.Sqlite.SqliteParameter("@name", typeName));
        }

        public void updatesz(string typeID, string typeName)
        {
            LiuShui.Zhixing("update shouzhitype set typeName=@name where typeID=@id",
                new Mono.Data.Sqlite.SqliteParameter("@id", typeID), new Mono.Data.Sqlite.SqliteParameter("@name", typeName));
        }

        /// <summary>
        /// ids: quoted ids, e.g. "'103'".
        /// </summary>
        public void deletesz(string ids)
        {
            // ids goes into the in list exactly as written, so it must already be quoted and
            // comma-separated.
            LiuShui.Zhixing("delete from shouzhitype where typeID in (" + ids + ")");
        }

        /// <summary>
        /// Shared by SZName and selectsz: it logs any exception and returns an empty string
        /// instead.
        /// </summary>
        private string Scalar(string sql)
        {
            try
            {
                return DbHelper.Scalar(sql);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("dal.shouzhitype: " + ex.Message);
                return "";
            }
        }
    }
}
