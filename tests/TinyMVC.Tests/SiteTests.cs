using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading;
using Xunit;

namespace TinyMVC.Tests
{
    /// <summary>
    /// Starts the site with run.sh in a session of its own and stops that whole session at the end.
    /// </summary>
    public class SiteFixture : IDisposable
    {
        private readonly Process _site;

        public HttpClient Client { get; } = new HttpClient { BaseAddress = new Uri("http://127.0.0.1:8080/") };

        public SiteFixture()
        {
            // The script path is five levels up from the test output directory, so it depends on
            // that build layout.
            string runScript = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../run.sh");
            _site = Process.Start(new ProcessStartInfo("setsid", runScript) { UseShellExecute = false });

            for (int i = 0; i < 120; i++)
            {
                try
                {
                    // Before the site listens, the failed connection surfaces from Result as an
                    // AggregateException, which is swallowed so polling goes on; a non-200 answer
                    // also just waits and retries.
                    if (Client.GetAsync("").Result.StatusCode == HttpStatusCode.OK)
                    {
                        return;
                    }
                }
                catch (AggregateException)
                {
                }
                Thread.Sleep(500);
            }
            // A constructor that throws leaves no fixture to be disposed later, so the started
            // site is stopped here first.
            Dispose();
            throw new Exception("The site did not answer on http://127.0.0.1:8080/");
        }

        public void Dispose()
        {
            // "--" ends kill's options, and the minus before the id addresses the process group
            // with that number rather than a single process.
            Process.Start("kill", "-TERM -- -" + _site.Id).WaitForExit();
        }
    }

    public class SiteTests : IClassFixture<SiteFixture>
    {
        private readonly HttpClient _client;

        public SiteTests(SiteFixture site)
        {
            _client = site.Client;
        }

        private string Get(string url, HttpStatusCode status)
        {
            HttpResponseMessage response = _client.GetAsync(url).Result;
            // The status is asserted first, so a wrong status fails even when the body would
            // match.
            Assert.Equal(status, response.StatusCode);
            return response.Content.ReadAsStringAsync().Result;
        }

        private string Post(params string[] fields)
        {
            var form = new List<KeyValuePair<string, string>>();
            // Arguments alternate field name and value: ("full_name", "Ann") becomes one form
            // field.
            for (int i = 0; i < fields.Length; i += 2)
            {
                form.Add(new KeyValuePair<string, string>(fields[i], fields[i + 1]));
            }
            // The status code is not checked here; the tests judge a submission only by the
            // returned page.
            return _client.PostAsync("contactus.html", new FormUrlEncodedContent(form)).Result.Content.ReadAsStringAsync().Result;
        }

        [Fact]
        public void HomePage()
        {
            Assert.Contains("<title>Home</title>", Get("", HttpStatusCode.OK));
        }

        [Theory]
        [InlineData("training.html", "Training")]
        [InlineData("prices.html", "Prices")]
        [InlineData("about.html", "About")]
        public void StaticPages(string url, string title)
        {
            Assert.Contains("<title>" + title + "</title>", Get(url, HttpStatusCode.OK));
        }

        [Fact]
        public void AddressRouting()
        {
            Assert.Contains("<title>About</title>", Get("index/about", HttpStatusCode.OK));
        }

        [Fact]
        public void ContactForm()
        {
            Assert.Contains("name=\"full_name\"", Get("contactus.html", HttpStatusCode.OK));
            Assert.Contains("<p class='success'>Thank you for your message. We will try to respond within 48 hours.</p>", Post("full_name", "Ann", "email", "ann@example.com", "message", "Hello"));
        }

        [Fact]
        public void ContactFormRequiresEveryField()
        {
            // The email field is left out entirely and full_name is empty.
            Assert.Contains("All fields are required.", Post("full_name", "", "message", "Hello"));
        }

        [Fact]
        public void NotFound()
        {
            // Expects the site's own not-found page with status 404, unlike the built-in page in
            // the in-process tests.
            Assert.Contains("<title>Page not found</title>", Get("nothing", HttpStatusCode.NotFound));
        }
    }
}
