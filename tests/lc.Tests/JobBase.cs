// Helpers of the lc job tests: a temporary database per test class, and an answerer that acts on
// the dialogs the forms open (message boxes and modal forms) while the code under test waits.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace lc.Tests
{
    public abstract class JobBase : IDisposable
    {
        protected readonly string DbFile;
        /// <summary>Texts of the message boxes shown, in order.</summary>
        protected readonly List<string> Messages = new List<string>();
        /// <summary>The answer given to a Yes/No or OK/Cancel message box.</summary>
        protected DialogResult Answer = DialogResult.Yes;
        private readonly Queue<Action<Form>> steps = new Queue<Action<Form>>();
        private readonly HashSet<Form> seen = new HashSet<Form>();
        private readonly Timer timer = new Timer { Interval = 50 };
        private Exception stepFailure;

        protected JobBase()
        {
            DbFile = Path.Combine(Path.GetTempPath(), "lctest_" + Guid.NewGuid().ToString("N") + ".db");
            dal.DbHelper.DbPath = DbFile;
            timer.Tick += delegate { Tick(); };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
            try { File.Delete(DbFile); }
            catch (IOException) { }
            if (stepFailure != null)
            {
                throw stepFailure;
            }
            // every queued step must have met its dialog
            Assert.True(steps.Count == 0, steps.Count + " dialog step(s) never ran");
        }

        /// <summary>The next modal form that opens is handed to this step (then closed if still open); a step left unrun fails the test.</summary>
        protected void OnDialog(Action<Form> step)
        {
            steps.Enqueue(step);
        }

        private void Tick()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Visible || seen.Contains(f))
                {
                    continue;
                }
                if (f.GetType().Name == "MessageBoxForm")
                {
                    seen.Add(f);
                    Messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                    f.DialogResult = Answer;
                }
                else if (f.Modal)
                {
                    seen.Add(f);
                    Action<Form> step = steps.Count > 0 ? steps.Dequeue() : null;
                    // run outside Tick, so that dialogs the step opens are answered too
                    f.BeginInvoke(new MethodInvoker(delegate
                    {
                        try
                        {
                            if (step != null)
                            {
                                step(f);
                            }
                        }
                        catch (Exception ex)
                        {
                            // a failed assert in a step fails the test once the dialog is closed
                            stepFailure = stepFailure ?? ex;
                        }
                        if (!f.IsDisposed && f.Visible)
                        {
                            f.Close();
                        }
                    }));
                }
            }
        }

        /// <summary>Calls a non-public method, as the form's own event would.</summary>
        protected static object Call(object target, string method, params object[] args)
        {
            MethodInfo m = target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            Assert.NotNull(m);
            return m.Invoke(target, args);
        }

        /// <summary>A non-public field of a form (its controls).</summary>
        protected static T Get<T>(object target, string field)
        {
            FieldInfo f = target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            Assert.NotNull(f);
            return (T)f.GetValue(target);
        }

        /// <summary>账户菜单“增加” → FrmAccount：类别、名称、金额、币种；信用卡再填透支额度并勾选超出提醒</summary>
        protected void XinZhangHu(FrmMain main, string type, string name, string money, string bizhong = "人民币", string touzhi = null)
        {
            OnDialog(f =>
            {
                Assert.IsType<FrmAccount>(f);
                ComboBox lb = Get<ComboBox>(f, "jm_cbox_leibie");
                lb.SelectedIndex = lb.FindStringExact(type);
                Get<ComboBox>(f, "jm_cbox_bizhong").Text = bizhong;
                Get<Control>(f, "jm_txt_AccountName").Text = name;
                Get<Control>(f, "jm_otxt_money").Text = money;
                if (touzhi != null)
                {
                    Get<Control>(f, "jm_otxt_touzhi").Text = touzhi;
                    Get<CheckBox>(f, "jm_chk_tixing").Checked = true;
                }
                Call(f, "jm_btn_OK_Click", null, EventArgs.Empty);
            });
            Call(main, "Account_MenueClike", gy.ClikeType.toopAdd, "", "", "");
        }

        protected static string Scalar(string sql)
        {
            return dal.DbHelper.Scalar(sql);
        }
    }
}
