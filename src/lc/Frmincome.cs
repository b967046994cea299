/*
 * Keeps the form's data-access objects and events, and releases the component container when the
 * form is disposed.
 */
using System.Data;
using System.Windows.Forms;
using gy;
using dal;
using JMControls;

namespace lc
{
    public partial class Frmincome : FormFather
    {
        //保存是否存在账户下拉框数据
        DataTable dtbcunzai;
        income ince = new income();
        account acc= new account();
        User use = new User();
        shouzhitype zctype = new shouzhitype();
        //记账流水
        DataZDMX zdzb = new DataZDMX();
        //预算对象
        budget bud = new budget();
        //业务往来对象
        licaitaskDAL lctask = new licaitaskDAL();

        assets ass = new assets();
        public event ClikeEventHandel ReturnSQLListValues;
        ClikeEventHandel menueClike;

        protected override void Dispose(bool disposing)
        {
            // The component container is released only on an explicit Dispose (disposing true) and
            // only if it was created.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base call runs in every case so that FormFather and Form release their own
            // resources.
            base.Dispose(disposing);
        }
    }
}
