namespace dorronia
{
    public partial class student_monthly_fees
    {
        protected global::System.Web.UI.WebControls.Label lblUser;
        protected global::System.Web.UI.WebControls.DropDownList ddlStdNm;
    }
}
