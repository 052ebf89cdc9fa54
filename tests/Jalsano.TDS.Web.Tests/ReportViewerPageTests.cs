/*
 * SiteFixture starts the site once for the test class and waits until the report viewer page
 * answers. The page tests then fetch that page over HTTP, read its hidden fields with a regex, and
 * decode the compressed __VSTATE state. They also post the form back with the fields copied from
 * the last response.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Web.UI;
using Jalsano.Framework;
using Xunit;

/// <summary>
/// Serves the built site with the README's start script on a free port of this machine, and stops it after the tests.
/// </summary>
public class SiteFixture : IDisposable
{
    private readonly Process _site;
    public readonly string PageUrl;

    public SiteFixture()
    {
        // Port 0 lets the OS pick a free loopback port. The listener is stopped at once so that
        // the site can bind to that port through the PORT variable.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        PageUrl = "http://127.0.0.1:" + port + "/ReportViewer/ReportViewer.aspx";

        string root = AppDomain.CurrentDomain.BaseDirectory;
        // Walks up from the test binaries' folder, one parent at a time, until it reaches the
        // folder that holds start-site.sh.
        while (!File.Exists(Path.Combine(root, "start-site.sh")))
        {
            root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
        }
        ProcessStartInfo start = new ProcessStartInfo("bash", "start-site.sh") { WorkingDirectory = root, UseShellExecute = false };
        start.EnvironmentVariables["PORT"] = port.ToString();
        _site = Process.Start(start);

        using (HttpClient client = new HttpClient())
        {
            // Polls every 500 ms for up to 120 seconds. If the site never answers with 200, the
            // constructor still returns and the tests fail on their own requests.
            for (DateTime until = DateTime.Now.AddSeconds(120); DateTime.Now < until; Thread.Sleep(500))
            {
                try
                {
                    // Result wraps connection errors in AggregateException. These are ignored
                    // while the site is still starting.
                    if (client.GetAsync(PageUrl).Result.StatusCode == HttpStatusCode.OK) break;
                }
                catch (AggregateException)
                {
                }
            }
        }
    }

    public void Dispose()
    {
        // kill sends SIGTERM to the bash process and is waited on. The fixture then waits for the
        // site process itself to exit.
        Process.Start("kill", "-TERM " + _site.Id).WaitForExit();
        _site.WaitForExit();
    }
}

public class ReportViewerPageTests : IClassFixture<SiteFixture>
{
    private readonly SiteFixture _site;
    private readonly HttpClient _browser = new HttpClient();

    public ReportViewerPageTests(SiteFixture site)
    {
        _site = site;
    }

    private static string HiddenValue(string html, string name)
    {
        // Expects the name attribute to come before value in the tag. If there is no match,
        // Groups[1].Value is an empty string.
        return Regex.Match(html, "name=\"" + name + "\"[^>]*value=\"([^\"]*)\"").Groups[1].Value;
    }

    private static object ReadPageState(string html)
    {
        // __VSTATE is Base64 of GZip bytes. After decompressing, the bytes are turned back into
        // Base64 text, because LosFormatter.Deserialize takes a string.
        byte[] bytes = Compressor.Decompress(Convert.FromBase64String(HiddenValue(html, "__VSTATE")));
        return new LosFormatter(true, string.Empty).Deserialize(Convert.ToBase64String(bytes));
    }

    [Fact]
    public async Task OpeningThePageGivesTheFormWithItsCompressedState()
    {
        string html = await _browser.GetStringAsync(_site.PageUrl);

        Assert.Contains("id=\"hdnFinYear\"", html);
        Assert.Contains("id=\"crViewer\"", html);
        Assert.NotEqual("", HiddenValue(html, "hdnFinYear"));
        Assert.NotNull(ReadPageState(html));
    }

    [Fact]
    public async Task PostingThePageBackKeepsItsState()
    {
        string html = await _browser.GetStringAsync(_site.PageUrl);

        // Posting twice checks that the state returned by one postback can itself be posted back.
        for (int postback = 0; postback < 2; postback++)
        {
            FormUrlEncodedContent form = new FormUrlEncodedContent(new Dictionary<string, string>
            {
                { "__VSTATE", HiddenValue(html, "__VSTATE") },
                { "__VIEWSTATE", "" },
                { "__EVENTVALIDATION", HiddenValue(html, "__EVENTVALIDATION") },
                { "hdnFinYear", "2024" },
            });
            HttpResponseMessage response = await _browser.PostAsync(_site.PageUrl, form);
            html = await response.Content.ReadAsStringAsync();

            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Equal("2024", HiddenValue(html, "hdnFinYear"));
            Assert.NotNull(ReadPageState(html));
        }
    }
}
