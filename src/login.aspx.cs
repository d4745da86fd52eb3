/*
 * Checks a user name and password against the salted PBKDF2 hash stored in the users table. On a
 * match it records the name in the session and sends the browser to the fees page. Otherwise it
 * shows a failure message.
 */
using System;
using System.Configuration;
using System.Security.Cryptography;
using MySqlConnector;

namespace dorronia
{
    public partial class login : System.Web.UI.Page
    {
        protected void btnLogin_Click(object sender, EventArgs e)
        {
            // Empty fields skip the database lookup and fall straight through to the failure
            // message.
            if (txtUserName.Text != "" && txtPassword.Text != "")
            {
                using (MySqlConnection con = new MySqlConnection(ConfigurationManager.ConnectionStrings["dorronia"].ConnectionString))
                {
                    MySqlCommand cmd = new MySqlCommand("SELECT password_hash FROM users WHERE user_name = @user_name", con);
                    cmd.Parameters.AddWithValue("@user_name", txtUserName.Text);
                    con.Open();
                    // password_hash holds "salt:hash" in Base64: PBKDF2-HMAC-SHA256 of the password, 100000 iterations, 32 bytes.
                    string[] saltAndHash = Convert.ToString(cmd.ExecuteScalar()).Split(':');
                    // An unknown user makes ExecuteScalar return null, which Convert.ToString
                    // turns into "", so Split yields one part and the length check rejects it
                    // before any Base64 decoding. A match means the password, rehashed with the
                    // stored salt and the same parameters, gives the stored Base64 hash text.
                    if (saltAndHash.Length == 2 && Convert.ToBase64String(new Rfc2898DeriveBytes(txtPassword.Text, Convert.FromBase64String(saltAndHash[0]), 100000, HashAlgorithmName.SHA256).GetBytes(32)) == saltAndHash[1])
                    {
                        Session["user"] = txtUserName.Text;
                        // Redirect ends the response here, so the message below is set only when a
                        // check fails.
                        Response.Redirect("student_monthly_fees.aspx");
                    }
                }
            }
            lblMessage.Text = "Invalid user name or password.";
        }
    }
}
