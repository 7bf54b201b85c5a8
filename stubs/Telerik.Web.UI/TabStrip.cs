// A stand-in of our own for the Telerik.Web.UI tab strip, which NuGet does not serve: only the members
// that the system settings page uses, with no script. Each tab is a link to "?tab=" + its value, and the
// multipage renders every page view, hiding all but the selected one, so that a postback posts every field.
using System.Collections.Generic;
using System.Web;
using System.Web.UI;

namespace Telerik.Web.UI
{
    public class RadTab
    {
        public string Text { get; set; }
        public string Value { get; set; }
    }

    [ParseChildren(true)]
    public class RadTabStrip : Control
    {
        readonly List<RadTab> tabs = new List<RadTab>();

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public List<RadTab> Tabs { get { return tabs; } }

        public string MultiPageID { get; set; }

        public int SelectedIndex
        {
            get { return (int)(ViewState["SelectedIndex"] ?? -1); }
            set { ViewState["SelectedIndex"] = value; }
        }

        public int FindTabIndexByValue(string value)
        {
            return tabs.FindIndex(tab => tab.Value == value);
        }

        protected override void OnPreRender(System.EventArgs e)
        {
            base.OnPreRender(e);
            ((RadMultiPage)NamingContainer.FindControl(MultiPageID)).SelectedIndex = SelectedIndex;
        }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write("<div class=\"tabs\">");
            for (int i = 0; i < tabs.Count; i++)
            {
                writer.Write("<a href=\"?tab={0}\"{1}>", HttpUtility.UrlEncode(tabs[i].Value), i == SelectedIndex ? " class=\"selected\"" : "");
                writer.WriteEncodedText(tabs[i].Text);
                writer.Write("</a> ");
            }
            writer.Write("</div>");
        }
    }

    public class RadMultiPage : Control
    {
        internal int SelectedIndex;

        protected override void Render(HtmlTextWriter writer)
        {
            int index = 0;
            foreach (Control control in Controls)
            {
                if (!(control is RadPageView)) continue;
                writer.Write(index++ == SelectedIndex ? "<div>" : "<div style=\"display:none\">");
                control.RenderControl(writer);
                writer.Write("</div>");
            }
        }
    }

    public class RadPageView : Control
    {
    }
}
