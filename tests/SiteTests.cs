using System.Net;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using MySqlConnector;
using Xunit;

namespace tests;

// Its own user and two students in MariaDB, removed with their payments afterwards.
public sealed class SiteFixture : IDisposable
{
    public const string ConnectionString = "Server=localhost;Database=dorronia;User ID=dorronia;Password=dorronia";
    /// <summary>
    /// Static, so one tag serves the whole run: the first 8 of the 32 hex digits that the "N"
    /// format gives.
    /// </summary>
    static readonly string Tag = Guid.NewGuid().ToString("N")[..8];
    /// <summary>
    /// StudentB contains a comma so the CSV test exercises quoting.
    /// </summary>
    public readonly string User = "test_" + Tag, StudentA = "Test Student A " + Tag, StudentB = "Test, Student B " + Tag;
    public readonly long IdA, IdB;

    public SiteFixture()
    {
        var salt = RandomNumberGenerator.GetBytes(16);
        // Uses the same PBKDF2 parameters and salt:hash layout that login checks, so "secret"
        // signs in.
        var hash = Rfc2898DeriveBytes.Pbkdf2("secret", salt, 100000, HashAlgorithmName.SHA256, 32);
        Query($"INSERT INTO users (user_name, password_hash) VALUES (@user, '{Convert.ToBase64String(salt)}:{Convert.ToBase64String(hash)}')");
        // The INSERT yields no rows, so ExecuteScalar returns the new id from LAST_INSERT_ID().
        IdA = Convert.ToInt64(Query("INSERT INTO student_details (student_name) VALUES (@a); SELECT LAST_INSERT_ID()"));
        IdB = Convert.ToInt64(Query("INSERT INTO student_details (student_name) VALUES (@b); SELECT LAST_INSERT_ID()"));
    }

    public object? Query(string sql)
    {
        using var con = new MySqlConnection(ConnectionString);
        con.Open();
        using var cmd = new MySqlCommand(sql, con);
        // Every command gets all five parameters whether it uses them or not. While the
        // constructor runs, @idA and @idB are still 0.
        cmd.Parameters.AddWithValue("@user", User);
        cmd.Parameters.AddWithValue("@a", StudentA);
        cmd.Parameters.AddWithValue("@b", StudentB);
        cmd.Parameters.AddWithValue("@idA", IdA);
        cmd.Parameters.AddWithValue("@idB", IdB);
        return cmd.ExecuteScalar();
    }

    /// <summary>
    /// Counts only this fixture's payments, so tests can show that a rejected save added nothing.
    /// </summary>
    public long Payments() => Convert.ToInt64(Query("SELECT COUNT(*) FROM student_monthly_fees WHERE student_id IN (@idA, @idB)"));

    public void Dispose()
    {
        // Payments are deleted before the students they refer to, then the user.
        Query("DELETE FROM student_monthly_fees WHERE student_id IN (@idA, @idB)");
        Query("DELETE FROM student_details WHERE student_id IN (@idA, @idB)");
        Query("DELETE FROM users WHERE user_name = @user");
    }
}

// A browser on the running site: keeps cookies and posts a page's form back with its hidden fields.
sealed class Browser
{
    /// <summary>
    /// The cookie container carries the session cookie between requests, so one sign-in lasts for
    /// the Browser. BaseAddress resolves the relative page paths.
    /// </summary>
    readonly HttpClient client = new(new HttpClientHandler { CookieContainer = new CookieContainer() }) { BaseAddress = new Uri("http://127.0.0.1:8080/") };
    public string Html = "";
    public Uri? Url;
    public HttpResponseMessage? Response;

    public Task Get(string path) => Send(new HttpRequestMessage(HttpMethod.Get, path));

    public Task Post(params (string Name, string Value)[] fields)
    {
        // Matches only hidden inputs written as name, id, value in that order, with id equal to a
        // name that starts with two underscores. Values are HTML-decoded because the form would
        // post the raw text.
        var form = Regex.Matches(Html, "<input type=\"hidden\" name=\"(__\\w+)\" id=\"\\1\" value=\"([^\"]*)\"")
            .ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));
        // The given fields add to or override the hidden ones; for example, __EVENTTARGET
        // "linkDownload" fires that link's handler.
        foreach (var (name, value) in fields)
            form[name] = value;
        // Posts back to the last page reached.
        return Send(new HttpRequestMessage(HttpMethod.Post, Url) { Content = new FormUrlEncodedContent(form) });
    }

    async Task Send(HttpRequestMessage request)
    {
        Response = await client.SendAsync(request);
        Html = await Response.Content.ReadAsStringAsync();
        // Redirects are followed by default, so RequestMessage is the final request and Url shows
        // where they ended.
        Url = Response.RequestMessage!.RequestUri;
    }
}

public class SiteTests(SiteFixture site) : IClassFixture<SiteFixture>
{
    async Task<Browser> SignIn(string password = "secret")
    {
        var browser = new Browser();
        await browser.Get("login.aspx");
        // Posting btnLogin runs the login click handler. On success, the redirect leaves the
        // browser on the fees page.
        await browser.Post(("txtUserName", site.User), ("txtPassword", password), ("btnLogin", "Login"));
        return browser;
    }

    static Task Save(Browser browser, long student, string date, string month, string year, string fees, string special) =>
        browser.Post(("ddlStdNm", student.ToString()), ("txtmonthlyfeespaiddt", date), ("ddlmonthamtpaid", month),
            ("ddlyearamtpaid", year), ("txtmonthlypaidamt", fees), ("txtspecialcontripaidamt", special), ("btnSave", "Save"));

    [Fact]
    public async Task WrongOrEmptyPasswordShowsMessageOnLoginPage()
    {
        // An empty password fails the blank-field check, and "wrong" fails the hash comparison;
        // both stay on login with the message.
        foreach (var password in new[] { "wrong", "" })
        {
            var browser = await SignIn(password);
            Assert.EndsWith("/login.aspx", browser.Url!.AbsolutePath);
            Assert.Contains("Invalid user name or password.", browser.Html);
        }
    }

    [Fact]
    public async Task SignInShowsUserAndStudents()
    {
        var browser = await SignIn();
        Assert.EndsWith("/student_monthly_fees.aspx", browser.Url!.AbsolutePath);
        // Depends on the exact markup the label renders for the signed-in user.
        Assert.Contains($"<span id=\"lblUser\" style=\"color:White;\">{site.User}</span>", browser.Html);
        Assert.Matches($"<option [^>]*value=\"{site.IdA}\">{site.StudentA}</option>", browser.Html);
        Assert.Matches($"<option [^>]*value=\"{site.IdB}\">{site.StudentB}</option>", browser.Html);
    }

    [Fact]
    public async Task FeesPageWithoutSignInLeadsToLogin()
    {
        var browser = new Browser();
        await browser.Get("student_monthly_fees.aspx");
        Assert.EndsWith("/login.aspx", browser.Url!.AbsolutePath);
    }

    [Fact]
    public async Task SaveStoresThePaymentEntered()
    {
        var browser = await SignIn();
        await Save(browser, site.IdA, "05/03/2025", "March", "2025", "500", "25.50");
        Assert.Contains("alert('Monthly fees saved.');", browser.Html);
        // CONCAT_WS renders the date as 2025-03-05 and decimals with two places, so "500" reads
        // back as 500.00.
        Assert.Equal("2025-03-05,March,2025,500.00,25.50", site.Query(
            "SELECT CONCAT_WS(',', fees_paid_date, fees_month, fees_year, monthly_fees, special_contribution) FROM student_monthly_fees WHERE student_id = @idA AND fees_paid_date = '2025-03-05'"));
    }

    /// <summary>
    /// The non-numeric fee case expects a validator's text rather than an alert, because IsValid
    /// stops the save first.
    /// </summary>
    [Theory]
    [InlineData("2025-03-05", "500", "Please enter the date of monthly fees paid as dd/mm/yyyy.")]
    [InlineData("", "500", "Please enter the date of monthly fees paid as dd/mm/yyyy.")]
    [InlineData("05/03/2025", "", "Please enter the monthly fees paid.")]
    [InlineData("05/03/2025", "five hundred", "*Not a valid number.")]
    public async Task MistakeSavesNothingAndSaysWhy(string date, string fees, string message)
    {
        var browser = await SignIn();
        var before = site.Payments();
        await Save(browser, site.IdA, date, "March", "2025", fees, "");
        Assert.Contains(message, browser.Html);
        Assert.DoesNotContain("Monthly fees saved.", browser.Html);
        // An equal count shows that no row was inserted.
        Assert.Equal(before, site.Payments());
    }

    [Fact]
    public async Task DownloadGivesThePaymentsByDate()
    {
        var browser = await SignIn();
        // A was paid on 20 June and B on 10 June; B is saved second but must come first because
        // the CSV is ordered by paid date. B's blank special contribution is exported as 0.00.
        await Save(browser, site.IdA, "20/06/2024", "July", "2024", "300", "10");
        await Save(browser, site.IdB, "10/06/2024", "June", "2024", "300", "");
        await browser.Post(("__EVENTTARGET", "linkDownload"), ("__EVENTARGUMENT", ""));
        Assert.Equal("text/csv", browser.Response!.Content.Headers.ContentType!.MediaType);
        Assert.StartsWith("Student Name,Date Paid,Month,Year,Monthly Fees,Special Contribution\r\n", browser.Html);
        var b = browser.Html.IndexOf($"\r\n\"{site.StudentB}\",10/06/2024,June,2024,300.00,0.00\r\n");
        var a = browser.Html.IndexOf($"\r\n\"{site.StudentA}\",20/06/2024,July,2024,300.00,10.00\r\n");
        // Passes only if B's line is found and starts before A's; a missing A line makes the range
        // empty.
        Assert.InRange(b, 0, a - 1);
    }

    [Fact]
    public async Task LogoutEndsTheSession()
    {
        var browser = await SignIn();
        await browser.Post(("__EVENTTARGET", "linkLogout"), ("__EVENTARGUMENT", ""));
        Assert.EndsWith("/login.aspx", browser.Url!.AbsolutePath);
        // A fresh request after logout is redirected, showing that the session no longer holds a
        // user.
        await browser.Get("student_monthly_fees.aspx");
        Assert.EndsWith("/login.aspx", browser.Url!.AbsolutePath);
    }
}
