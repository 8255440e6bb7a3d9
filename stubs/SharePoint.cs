// A plain stand-in for SharePoint, the host program that loads the receiver: sites, lists and items kept in memory.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.SharePoint.Security { }
namespace Microsoft.SharePoint.Workflow { }
namespace Microsoft.SharePoint.Utilities { public static class SPEncode { public static string HtmlEncode(string s) => System.Net.WebUtility.HtmlEncode(s); } }

namespace Microsoft.SharePoint
{
public class SPItemEventReceiver { public virtual void ItemAdded(SPItemEventProperties properties) { } }
public class SPItemEventProperties { public SPListItem ListItem; }
/// <summary>
/// Update saves nothing here, unlike SharePoint.
/// </summary>
public class SPListItem : Dictionary<string, object> { public void Update() { } }
public class SPSite(string url)
{
	public static Dictionary<string, SPWeb> Webs = new();
	public SPWeb OpenWeb() => Webs[url];
}
public class SPWeb { public Dictionary<string, SPList> Lists = new(); }
public class SPQuery { public string Query; }
public class SPListItemCollection(IEnumerable<SPListItem> items) : List<SPListItem>(items);
public class SPList : List<SPListItem>
{
	/// <summary>
	/// Only one Eq condition is matched, unlike SharePoint's full CAML.
	/// </summary>
	public SPListItemCollection GetItems(SPQuery query)
	{
		XElement eq = XElement.Parse(query.Query).Element("Eq");
		string name = (string)eq.Element("FieldRef").Attribute("Name"), value = eq.Element("Value").Value;
		return new SPListItemCollection(this.Where(item => Equals(item[name], value)));
	}
}
}
