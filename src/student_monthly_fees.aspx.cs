using System;
using System.Configuration;
using System.Data;
using MySqlConnector;

namespace dorronia
{
    public partial class student_monthly_fees : System.Web.UI.Page
    {
        string constr = ConfigurationManager.ConnectionStrings["dorronia"].ConnectionString;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["user"] == null)
            {
                Response.Redirect("login.aspx");
                return;
            }
            lblUser.Text = Session["user"].ToString();
            if (!IsPostBack)
            {
                using (MySqlConnection con = new MySqlConnection(constr))
                {
                    MySqlDataAdapter da = new MySqlDataAdapter("SELECT student_id, student_name FROM student_details ORDER BY student_name", con);
                    DataTable dt = new DataTable();
                    da.Fill(dt);
                    ddlStdNm.DataSource = dt;
                    ddlStdNm.DataTextField = "student_name";
                    ddlStdNm.DataValueField = "student_id";
                    ddlStdNm.DataBind();
                }
            }
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
        }

        protected void linkDownload_Click(object sender, EventArgs e)
        {
        }

        protected void linkLogout_Click(object sender, EventArgs e)
        {
        }
    }
}
