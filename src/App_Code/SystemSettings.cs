using System;
using System.Collections;
using System.Web.Hosting;
using System.Xml.Linq;

/// <summary>
/// The system settings, kept in App_Data/SystemSettings.xml: one entry per setting, with its key, group and value
/// </summary>
public class SystemSettings
{
    /// <summary>
    /// Keys of the stored settings
    /// </summary>
    public static class Keys
    {
        public static class Session
        {
            public const string AssetID = "SESSION_ASSETID";
            public const string AssetPassword = "SESSION_ASSETPASSWORD";
            public const string Plugin = "SESSION_PLUGIN";
        }
    }

    private readonly string path = HostingEnvironment.MapPath("~/App_Data/SystemSettings.xml");

    /// <summary>
    /// List the settings of the given groups, key to value
    /// </summary>
    public Hashtable List(params string[] groups)
    {
        Hashtable settings = new Hashtable();
        foreach (XElement setting in XDocument.Load(path).Root.Elements())
        {
            if (Array.IndexOf(groups, (string)setting.Attribute("group")) >= 0)
            {
                settings[(string)setting.Attribute("key")] = (string)setting.Attribute("value");
            }
        }
        return settings;
    }

    /// <summary>
    /// Store the value of each given key; the other settings stay as they are
    /// </summary>
    public void Save(Hashtable settings)
    {
        XDocument document = XDocument.Load(path);
        foreach (XElement setting in document.Root.Elements())
        {
            string key = (string)setting.Attribute("key");
            if (settings.ContainsKey(key))
            {
                setting.SetAttributeValue("value", settings[key]);
            }
        }
        document.Save(path);
    }
}
