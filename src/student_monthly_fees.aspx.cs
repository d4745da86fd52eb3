/*
 * Runs the fee entry page, which only a session user set by login can use; any other request is
 * sent to login.aspx. On first load it fills the student dropdown from student_details. Saving
 * checks the paid date, fee and student, then inserts one payment row. The download link streams
 * every payment, joined with its student's name, as a CSV file. Logging out abandons the session.
 * All database access goes through the shared connection string field.
 */
using System;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.Text;
using System.Web.UI;
using MySqlConnector;

namespace dorronia
{
    public partial class student_monthly_fees : System.Web.UI.Page
    {
        /// <summary>
        /// Read from the "dorronia" connection string for each page instance and used by every
        /// handler below.
        /// </summary>
        string constr = ConfigurationManager.ConnectionStrings["dorronia"].ConnectionString;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Postbacks are checked too, so a save, download or logout without a session is also
            // sent to login.
            if (Session["user"] == null)
            {
                Response.Redirect("login.aspx");
                return;
            }
            lblUser.Text = Session["user"].ToString();
            // Rebinding on a postback would replace the items before btnSave_Click reads
            // SelectedValue, so binding happens only on the first request.
            if (!IsPostBack)
            {
                using (MySqlConnection con = new MySqlConnection(constr))
                {
                    MySqlDataAdapter da = new MySqlDataAdapter("SELECT student_id, student_name FROM student_details ORDER BY student_name", con);
                    DataTable dt = new DataTable();
                    da.Fill(dt);
                    ddlStdNm.DataSource = dt;
                    ddlStdNm.DataTextField = "student_name";
                    // The option value is the student id, which btnSave_Click stores as
                    // student_id.
                    ddlStdNm.DataValueField = "student_id";
                    ddlStdNm.DataBind();
                }
            }
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            // Stops when any page validator fails, before the manual checks below run.
            if (!IsValid)
                return;
            DateTime paiddt;
            // The format is exact and day-first: "05/03/2025" gives 5 March 2025, while
            // "2025-03-05" and "5/3/2025" fail.
            if (!DateTime.TryParseExact(txtmonthlyfeespaiddt.Text.Trim(), "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out paiddt))
            {
                Alert("Please enter the date of monthly fees paid as dd/mm/yyyy.");
                return;
            }
            if (txtmonthlypaidamt.Text.Trim() == "")
            {
                Alert("Please enter the monthly fees paid.");
                return;
            }
            if (ddlStdNm.SelectedValue == "")
            {
                Alert("Please choose a student.");
                return;
            }
            string special = txtspecialcontripaidamt.Text.Trim();
            using (MySqlConnection con = new MySqlConnection(constr))
            {
                MySqlCommand cmd = new MySqlCommand("INSERT INTO student_monthly_fees (student_id, fees_paid_date, fees_month, fees_year, monthly_fees, special_contribution) VALUES (@student_id, @fees_paid_date, @fees_month, @fees_year, @monthly_fees, @special_contribution)", con);
                cmd.Parameters.AddWithValue("@student_id", ddlStdNm.SelectedValue);
                cmd.Parameters.AddWithValue("@fees_paid_date", paiddt);
                // Month and year are stored as the dropdowns' selected values, such as "March" and
                // "2025".
                cmd.Parameters.AddWithValue("@fees_month", ddlmonthamtpaid.SelectedValue);
                cmd.Parameters.AddWithValue("@fees_year", ddlyearamtpaid.SelectedValue);
                cmd.Parameters.AddWithValue("@monthly_fees", decimal.Parse(txtmonthlypaidamt.Text.Trim()));
                // A blank special contribution is stored as 0.
                cmd.Parameters.AddWithValue("@special_contribution", special == "" ? 0 : decimal.Parse(special));
                con.Open();
                cmd.ExecuteNonQuery();
            }
            Alert("Monthly fees saved.");
            // Only the text boxes are cleared, so the chosen student, month and year stay selected
            // for the next entry.
            txtmonthlyfeespaiddt.Text = "";
            txtmonthlypaidamt.Text = "";
            txtspecialcontripaidamt.Text = "";
        }

        void Alert(string message)
        {
            // Registers a script that runs when the returned page loads in the browser. The key is
            // fixed, and each call passes a constant message.
            ScriptManager.RegisterStartupScript(this, GetType(), "alert", "alert('" + message + "');", true);
        }

        protected void linkDownload_Click(object sender, EventArgs e)
        {
            StringBuilder csv = new StringBuilder("Student Name,Date Paid,Month,Year,Monthly Fees,Special Contribution\r\n");
            using (MySqlConnection con = new MySqlConnection(constr))
            {
                // Rows are ordered by paid date and then by id.
                MySqlDataAdapter da = new MySqlDataAdapter("SELECT s.student_name, f.fees_paid_date, f.fees_month, f.fees_year, f.monthly_fees, f.special_contribution FROM student_monthly_fees f JOIN student_details s ON s.student_id = f.student_id ORDER BY f.fees_paid_date, f.id", con);
                DataTable dt = new DataTable();
                da.Fill(dt);
                foreach (DataRow r in dt.Rows)
                    csv.AppendFormat(CultureInfo.InvariantCulture, "\"{0}\",{1:dd/MM/yyyy},{2},{3},{4},{5}\r\n", r["student_name"].ToString().Replace("\"", "\"\""), r["fees_paid_date"], r["fees_month"], r["fees_year"], r["monthly_fees"], r["special_contribution"]);
            }
            // Clear drops any page output already buffered, and End stops processing so no page
            // HTML follows the CSV.
            Response.Clear();
            Response.ContentType = "text/csv";
            Response.AddHeader("Content-Disposition", "attachment; filename=student_monthly_fees.csv");
            Response.Write(csv.ToString());
            Response.End();
        }

        protected void linkLogout_Click(object sender, EventArgs e)
        {
            // After Abandon, Page_Load here finds no user, so later requests go back to login.
            Session.Abandon();
            Response.Redirect("login.aspx");
        }
    }
}
