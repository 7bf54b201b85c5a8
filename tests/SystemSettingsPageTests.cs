/*
 * Runs the settings page end to end: the Site fixture copies src/ to a fresh temporary folder,
 * starts it with start.sh on a free loopback port and waits until default.aspx answers. The tests
 * then read and post the page over HTTP as a browser would. Each test first writes the settings it
 * depends on straight into the copy's App_Data/SystemSettings.xml, then checks the rendered
 * fields, the stored values and the written files. Because one Site serves the whole class, stored
 * changes outlive the test that made them, which is why the first test puts SESSION_PLUGIN back
 * into EndUser.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;
using Xunit;

/// <summary>
/// A copy of src/ served by start.sh on a free loopback port, driven over HTTP as a browser does
/// </summary>
public sealed class Site : IDisposable
{
    /// <summary>
    /// A new GUID per fixture gives each run its own copy, so the settings file and uploaded logos
    /// of one run never touch another's.
    /// </summary>
    public readonly string Root = Path.Combine(Path.GetTempPath(), "systemsettings-" + Guid.NewGuid().ToString("N"));
    public readonly HttpClient Http;
    readonly Process server;

    public Site()
    {
        string repository = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(repository, "start.sh"))) repository = Path.GetDirectoryName(repository);
        foreach (string file in Directory.GetFiles(Path.Combine(repository, "src"), "*", SearchOption.AllDirectories))
        {
            string copy = Path.Combine(Root, Path.GetRelativePath(Path.Combine(repository, "src"), file));
            Directory.CreateDirectory(Path.GetDirectoryName(copy));
            File.Copy(file, copy);
        }
        // Binding to port 0 lets the operating system pick a free loopback port; the listener is
        // stopped at once so the started server can take that port.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        server = Process.Start("bash", new[] { Path.Combine(repository, "start.sh"), Root, port.ToString() });
        Http = new HttpClient { BaseAddress = new Uri($"http://127.0.0.1:{port}/default.aspx"), Timeout = TimeSpan.FromMinutes(2) };
        // Polls every half second for up to 120 tries, about a minute plus request time, before
        // tearing the copy down and failing.
        for (int tries = 0; !Started(); tries++)
        {
            if (tries == 120)
            {
                Dispose();
                throw new TimeoutException("the site did not start");
            }
            Thread.Sleep(500);
        }
    }

    bool Started()
    {
        try
        {
            // .Result wraps a refused connection in an AggregateException, caught below as "not
            // started yet"; an error status also returns false and leads to another try.
            return Http.GetAsync("").Result.IsSuccessStatusCode;
        }
        catch (AggregateException)
        {
            return false;
        }
    }

    public string Get(string query = "") => Http.GetStringAsync(query).Result;

    /// <summary>
    /// Posts every input and textarea that the page rendered, with the Save button, after the given edits
    /// </summary>
    public string Save(string page, Dictionary<string, string> edits, params (string field, byte[] data)[] files)
    {
        // Edits may name fields the page never rendered; they are posted too. The "Save" part
        // stands for the clicked submit button, as a browser posts its name and value.
        Dictionary<string, string> fields = Fields(page);
        foreach (var edit in edits) fields[edit.Key] = edit.Value;
        MultipartFormDataContent form = new MultipartFormDataContent();
        foreach (var field in fields) form.Add(new StringContent(field.Value), field.Key);
        foreach (var file in files) form.Add(new ByteArrayContent(file.data), file.field, "logo.png");
        form.Add(new StringContent("Save"), "Save");
        HttpResponseMessage response = Http.PostAsync("", form).Result;
        Assert.Equal(HttpStatusCode.OK, response.StatusCode);
        return response.Content.ReadAsStringAsync().Result;
    }

    /// <summary>
    /// The value of each text, hidden input and textarea of the page, as a browser posts it
    /// </summary>
    public static Dictionary<string, string> Fields(string page)
    {
        Dictionary<string, string> fields = new Dictionary<string, string>();
        // Matches only input tags whose type attribute comes first and is text or hidden; quoted
        // values may contain ">", so a value holding markup does not end the match early.
        foreach (Match input in Regex.Matches(page, "<input type=\"(?:text|hidden)\"(?:[^>\"]|\"[^\"]*\")*>"))
        {
            fields[Attribute(input.Value, "name")] = Attribute(input.Value, "value") ?? "";
        }
        foreach (Match area in Regex.Matches(page, "<textarea[^>]* name=\"([^\"]*)\"[^>]*>(?:\r?\n)?(.*?)</textarea>", RegexOptions.Singleline))
        {
            // The newline straight after the opening tag is dropped, as HTML parsing does. Endings
            // are first folded to "\n" and then widened, so "a\r\nb" and "a\nb" both post as
            // "a\r\nb" with no doubled "\r".
            fields[area.Groups[1].Value] = WebUtility.HtmlDecode(area.Groups[2].Value).Replace("\r\n", "\n").Replace("\n", "\r\n");
        }
        return fields;
    }

    static string Attribute(string tag, string name)
    {
        // The leading space keeps "name" from matching inside an attribute such as "data-name".
        Match match = Regex.Match(tag, " " + name + "=\"([^\"]*)\"");
        return match.Success ? WebUtility.HtmlDecode(match.Groups[1].Value) : null;
    }

    string StorePath => Path.Combine(Root, "App_Data", "SystemSettings.xml");

    /// <summary>
    /// Reloads the file on each use, so every read sees what the server last saved.
    /// </summary>
    XDocument Store => XDocument.Load(StorePath);

    public Dictionary<string, string> Stored() => Store.Root.Elements().ToDictionary(s => (string)s.Attribute("key"), s => (string)s.Attribute("value"));

    /// <summary>
    /// Sets a setting in the copy's settings file, and its group if one is given
    /// </summary>
    public void SetStored(string key, string value, string group = null)
    {
        XDocument store = Store;
        XElement setting = store.Root.Elements().Single(s => (string)s.Attribute("key") == key);
        setting.SetAttributeValue("value", value);
        if (group != null) setting.SetAttributeValue("group", group);
        store.Save(StorePath);
    }

    public void Dispose()
    {
        // Ends the bash process by its id, waits up to ten seconds for it to exit, then deletes
        // the copied site.
        Process.Start("kill", server.Id.ToString()).WaitForExit();
        server.WaitForExit(10000);
        Directory.Delete(Root, true);
    }
}

public class SystemSettingsPageTests : IClassFixture<Site>
{
    readonly Site site;

    public SystemSettingsPageTests(Site site)
    {
        this.site = site;
    }

    [Fact]
    public void OpenShowsTheStoredSettingsOfBothGroupsAndOnlyAStoredLogo()
    {
        site.SetStored("SESSION_ASSETID", "asset-1");
        site.SetStored("EMAILS_BURNING_SUBJECT", "Burned");
        site.SetStored("PRESENTATIONS_EXPIRATIONMESSAGE", "<b>Gone</b>");
        site.SetStored("SESSION_PLUGIN", "of another group", "Other");
        site.SetStored("SYSTEM_IMAGES_TITLE", "members/header/banner-1");
        // An empty popup path must render no DialogLogoImage at all.
        site.SetStored("SYSTEM_IMAGES_POPUP", "");

        string page = site.Get();
        Dictionary<string, string> fields = Site.Fields(page);

        Assert.Equal("asset-1", fields["AssetID"]);
        Assert.Equal("Burned", fields["BurningSubject"]);
        Assert.Equal("<b>Gone</b>", fields["ExpiredPresentationMessage"]);
        // SESSION_PLUGIN now sits in group "Other", so its stored value is not shown and the field
        // comes up empty.
        Assert.Equal("", fields["Plugin"]);
        Assert.Matches("<img id=\"TitleLogoImage\"[^>]* src=\"[^\"]*members/header/banner-1\"", page);
        Assert.DoesNotContain("DialogLogoImage", page);
        site.SetStored("SESSION_PLUGIN", "", "EndUser");
    }

    [Fact]
    public void TabFromTheQueryStringIsSelectedAndAnyOtherOpensEndUser()
    {
        string custom = site.Get("?tab=Custom");
        Assert.Contains("class=\"selected\">Custom<", custom);
        // Only the selected page view opens with a bare "<div>"; hidden views carry a style and
        // the tab strip a class, so this match is the visible view.
        Assert.Contains("FacebookKey", Regex.Match(custom, "<div>(.*?)</div>", RegexOptions.Singleline).Value);

        string other = site.Get("?tab=Advanced");
        Assert.Contains("class=\"selected\">End-User<", other);
        // "Advanced" is not a tab value, so End-User is selected and reported in the hidden
        // ActiveTab field.
        Assert.Equal("End-User", Site.Fields(other)["ActiveTab"]);
    }

    [Fact]
    public void SaveWritesEveryFieldAndKeepsWhatThePageLeavesOut()
    {
        site.SetStored("SYSTEM_IMAGES_TITLE", "members/header/banner-kept");
        site.SetStored("SESSIONS_DURATIONTOOLTIP", "to be emptied");
        string page = site.Get();
        // Leaves out the framework's hidden fields, whose names start with "__", and ActiveTab, so
        // only settings fields get edits.
        string[] names = Site.Fields(page).Keys.Where(name => !name.StartsWith("__") && name != "ActiveTab").ToArray();
        Dictionary<string, string> edits = names.ToDictionary(name => name, name => name + " <i>edited</i>");
        edits["SessionDurationTooltip"] = "";
        edits["BurningBody"] = "First line\r\n<p>Second line</p>";

        site.Save(page, edits);

        Dictionary<string, string> stored = site.Stored();
        // Comparing sorted values works because every edit is distinct, each being prefixed with
        // its own field name; every stored entry outside SYSTEM_IMAGES_ must hold exactly one
        // posted value.
        Assert.Equal(edits.Values.OrderBy(v => v), stored.Where(s => !s.Key.StartsWith("SYSTEM_IMAGES_")).Select(s => s.Value).OrderBy(v => v));
        Assert.Equal("members/header/banner-kept", stored["SYSTEM_IMAGES_TITLE"]);
        Dictionary<string, string> shown = Site.Fields(site.Get());
        Assert.All(names, name => Assert.Equal(edits[name], shown[name]));
    }

    [Fact]
    public void UploadedLogosLandUnderATimeStampedNameAndAreKeptByALaterSave()
    {
        string[] images = { "SYSTEM_IMAGES_TITLE", "SYSTEM_IMAGES_POPUP", "SYSTEM_IMAGES_MOBILE" };
        foreach (string image in images) site.SetStored(image, "");
        byte[] logo = { 137, 80, 78, 71, 1, 2, 3 };
        string saved = site.Save(site.Get(), new Dictionary<string, string>(), ("TitleLogo", logo), ("DialogLogo", logo), ("MobileLogo", logo));

        Dictionary<string, string> stored = site.Stored();
        // Each logo kind gets its own folder and prefix, followed by fourteen digits and the .png
        // extension.
        Assert.Matches("^members/header/banner-[0-9]{14}\\.png$", stored["SYSTEM_IMAGES_TITLE"]);
        Assert.Matches("^members/header/popup-banner-[0-9]{14}\\.png$", stored["SYSTEM_IMAGES_POPUP"]);
        Assert.Matches("^m/admin/system/header/banner-[0-9]{14}\\.png$", stored["SYSTEM_IMAGES_MOBILE"]);
        foreach (string image in images)
        {
            Assert.Equal(logo, File.ReadAllBytes(Path.Combine(site.Root, stored[image])));
            Assert.Contains(stored[image] + "\"", saved);
            // The BaseAddress path is replaced by this absolute path, so the stored relative path
            // is fetched from the site root.
            Assert.Equal("image/png", site.Http.GetAsync("/" + stored[image]).Result.Content.Headers.ContentType.MediaType);
        }

        // Posting the page returned by the upload, with no files, must keep all three stored
        // paths.
        site.Save(saved, new Dictionary<string, string>());

        Dictionary<string, string> kept = site.Stored();
        Assert.All(images, image => Assert.Equal(stored[image], kept[image]));
    }

    [Fact]
    public void SaveClearsTheDefaultMobileLogo()
    {
        site.SetStored("SYSTEM_IMAGES_MOBILE", "m/images/logo.png");

        site.Save(site.Get(), new Dictionary<string, string>());

        // "m/images/logo.png" is ROOT_MOBILE plus DEFAULT_MOBILE_LOGO without "~/"; a save stores
        // "" in its place.
        Assert.Equal("", site.Stored()["SYSTEM_IMAGES_MOBILE"]);
    }
}
