/*
 * When an item is added, takes the book title from its lookup field and finds the matching book by
 * Title in the Books list of a fixed site. It marks that book Taken, then writes a success message
 * back onto the new item.
 */
using System;
using System.Security.Permissions;
using Microsoft.SharePoint;
using Microsoft.SharePoint.Security;
using Microsoft.SharePoint.Utilities;
using Microsoft.SharePoint.Workflow;

namespace twolists 
{
public class BookIssueReceiver : SPItemEventReceiver
{
	
	
//-----------------#1-----for ItemAdded event =========================================================================

	
public override void ItemAdded(SPItemEventProperties properties)
{ 
 upd_bks_status(properties);
}


private void upd_bks_status(SPItemEventProperties properties)
{
	SPListItem item = properties.ListItem;
	string bookTitle;
    bookTitle = item["lkBooksAvail"].ToString();
	
	// Keeps only the text after the first '#', so "7;#Optics" becomes "Optics"; with no '#',
	// IndexOf gives -1 and the whole string stays.
	bookTitle = bookTitle.Substring(bookTitle.IndexOf('#')+1);

	
	//Get the RootWeb of current site collection
	SPSite rootsite = new SPSite("http://intranet.example/physlib");
	SPWeb rootweb = rootsite.OpenWeb();
	
	//Get the library
	SPList library = rootweb.Lists["Books"];
 
	//Create new CAML query
	SPQuery query = new SPQuery();
	// Encoding the title keeps characters such as & or < from breaking the CAML XML.
	query.Query = "<Where><Eq><FieldRef Name='Title'/><Value Type='Text'>" +  SPEncode.HtmlEncode(bookTitle) + "</Value></Eq></Where>";
	
	//Execute query
	SPListItemCollection items = library.GetItems(query);
	// Only the first matching book is marked when titles repeat.
	SPListItem updateItem = items[0];
    updateItem["Status"] = "Taken";
	updateItem.Update();
	
	// This runs after the book update, so the message is written only if that update did not
	// throw.
	item["Issue Status"]= bookTitle + " Issued Successfully";
	item.Update();

}
	
}
}
