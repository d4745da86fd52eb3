namespace dorronia
{
    public partial class student_monthly_fees
    {
        protected global::System.Web.UI.WebControls.Label lblUser;
        protected global::System.Web.UI.WebControls.DropDownList ddlStdNm;
        protected global::System.Web.UI.WebControls.TextBox txtmonthlyfeespaiddt;
        protected global::System.Web.UI.WebControls.DropDownList ddlmonthamtpaid;
        protected global::System.Web.UI.WebControls.DropDownList ddlyearamtpaid;
        protected global::System.Web.UI.WebControls.TextBox txtmonthlypaidamt;
        protected global::System.Web.UI.WebControls.TextBox txtspecialcontripaidamt;
    }
}
