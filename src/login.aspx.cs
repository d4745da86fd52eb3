using System;
using System.Configuration;
using MySqlConnector;

namespace dorronia
{
    public partial class login : System.Web.UI.Page
    {
        protected void btnLogin_Click(object sender, EventArgs e)
        {
            if (txtUserName.Text != "" && txtPassword.Text != "")
            {
                using (MySqlConnection con = new MySqlConnection(ConfigurationManager.ConnectionStrings["dorronia"].ConnectionString))
                {
                    MySqlCommand cmd = new MySqlCommand("SELECT COUNT(*) FROM users WHERE user_name = @user_name AND password = @password", con);
                    cmd.Parameters.AddWithValue("@user_name", txtUserName.Text);
                    cmd.Parameters.AddWithValue("@password", txtPassword.Text);
                    con.Open();
                    if (Convert.ToInt32(cmd.ExecuteScalar()) > 0)
                    {
                        Session["user"] = txtUserName.Text;
                        Response.Redirect("student_monthly_fees.aspx");
                    }
                }
            }
            lblMessage.Text = "Invalid user name or password.";
        }
    }
}
