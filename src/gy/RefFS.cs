/*
 * Opens forms by type name from assemblies in the program's base directory, so a feature works
 * only when its assembly is present. LoadForm resolves and constructs the form. showForm shows it
 * modally, warns the user when it cannot be created and disposes it after closing.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace gy
{
    /// <summary>
    /// 反射：打开程序目录下其他模块（xtfw.dll、rm.dll、rc.dll）中的窗体
    /// </summary>
    public class RefFS
    {
        /// <summary>
        /// 以模态方式打开 dll 中的窗体 typeName（构造参数 args）；找不到时提示并返回 false
        /// </summary>
        public bool showForm(string dll, string typeName, params object[] args)
        {
            Form frm = LoadForm(dll, typeName, args);
            if (frm == null)
            {
                MessageBox.Show("找不到模块“" + dll + "”中的“" + typeName + "”，该功能无法使用！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // The form is disposed once the dialog closes, so callers must not keep it.
            using (frm)
            {
                frm.ShowDialog();
            }
            return true;
        }

        /// <summary>
        /// 从程序目录下的 dll 创建窗体 typeName；dll 或类型不存在时返回 null
        /// </summary>
        public Form LoadForm(string dll, string typeName, params object[] args)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, dll);
            if (!File.Exists(path))
            {
                return null;
            }
            // GetType with false returns null for an unknown name instead of throwing; types that
            // are not forms are rejected too.
            Type t = Assembly.LoadFrom(path).GetType(typeName, false);
            if (t == null || !typeof(Form).IsAssignableFrom(t))
            {
                return null;
            }
            // Null args becomes an empty array, which selects the parameterless constructor.
            return (Form)Activator.CreateInstance(t, args ?? new object[0]);
        }
    }
}
