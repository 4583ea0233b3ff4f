// Stand-in for the Silverlight server control of System.Web.Silverlight, which cannot be had here:
// it renders the object element through which the browser's Silverlight plug-in loads the app.
using System.Web.UI.WebControls;

namespace System.Web.UI.SilverlightControls
{
    public class Silverlight : WebControl
    {
        public Silverlight() : base(HtmlTextWriterTag.Object) { }

        public string Source { get; set; }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute("data", "data:application/x-silverlight-2,");
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "application/x-silverlight-2");
            base.AddAttributesToRender(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Name, "source");
            writer.AddAttribute(HtmlTextWriterAttribute.Value, ResolveUrl(Source));
            writer.RenderBeginTag(HtmlTextWriterTag.Param);
            writer.RenderEndTag();
        }
    }
}
