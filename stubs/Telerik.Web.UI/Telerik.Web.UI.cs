// Stand-in for the web controls of Telerik.Web.UI, which cannot be had here: only what the page
// calls. RadComboBox renders its items as a list; a click on an item calls the page's
// OnClientSelectedIndexChanged handler with it, and RadTextBox calls ClientEvents.OnValueChanged on a change.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    public delegate void RadComboBoxItemEventHandler(object sender, RadComboBoxItemEventArgs e);

    public class RadComboBoxItemEventArgs : EventArgs
    {
        public RadComboBoxItem Item { get; internal set; }
    }

    public class ControlItem : Control
    {
        public object DataItem { get; set; }
        public string Text { get; set; }
        public string Value { get; set; }
    }

    public class RadComboBoxItem : ControlItem, INamingContainer { }

    [ParseChildren(true)]
    public class RadComboBox : WebControl
    {
        public RadComboBox() : base(HtmlTextWriterTag.Div) { }

        public object DataSource { get; set; }
        public string OnClientSelectedIndexChanged { get; set; }
        public event RadComboBoxItemEventHandler ItemDataBound;

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public List<RadComboBoxItem> Items { get; } = new List<RadComboBoxItem>();

        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(RadComboBoxItem))]
        public ITemplate ItemTemplate { get; set; }

        public override void DataBind()
        {
            foreach (object dataItem in (IEnumerable)DataSource)
            {
                var item = new RadComboBoxItem { DataItem = dataItem, Text = dataItem.ToString(), Value = dataItem.ToString() };
                ItemTemplate?.InstantiateIn(item);
                Items.Add(item);
                Controls.Add(item);
                ItemDataBound?.Invoke(this, new RadComboBoxItemEventArgs { Item = item });
            }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            foreach (RadComboBoxItem item in Items)
            {
                writer.AddAttribute("data-value", item.Value);
                // The handler receives the list div as sender and an argument object whose only
                // method is get_item().get_value(). Telerik's client-side arguments and item
                // objects offer far more, and none of it exists here.
                if (OnClientSelectedIndexChanged != null)
                    writer.AddAttribute(HtmlTextWriterAttribute.Onclick, OnClientSelectedIndexChanged + "(this.parentNode, { get_item: () => ({ get_value: () => this.dataset.value }) })");
                writer.RenderBeginTag(HtmlTextWriterTag.Div);
                if (item.HasControls()) item.RenderControl(writer);
                else writer.WriteEncodedText(item.Text);
                writer.RenderEndTag();
            }
        }
    }

    public class RadTextBoxClientEvents
    {
        public string OnValueChanged { get; set; }
    }

    public class RadTextBox : TextBox
    {
        public RadTextBoxClientEvents ClientEvents { get; } = new RadTextBoxClientEvents();

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            // The argument offers only get_newValue, on the native change event. Telerik's
            // client-side arguments for OnValueChanged also give get_oldValue.
            if (ClientEvents.OnValueChanged != null)
                writer.AddAttribute("onchange", ClientEvents.OnValueChanged + "(this, { get_newValue: () => this.value })");
            base.AddAttributesToRender(writer);
        }
    }
}
