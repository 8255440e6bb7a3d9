#:project src
using Microsoft.SharePoint;

// Does SharePoint's part: a "Books" list of the titles given after the first argument, and a loan of the first.
SPList books = new();
foreach (string title in args[1..]) books.Add(new() { ["Title"] = title, ["Status"] = "Available" });
SPSite.Webs["http://intranet.example/physlib"] = new() { Lists = { ["Books"] = books } };
SPListItem loan = new() { ["lkBooksAvail"] = args[0] };
new twolists.BookIssueReceiver().ItemAdded(new() { ListItem = loan });
foreach (SPListItem book in books) Console.WriteLine($"{book["Title"]}: {book["Status"]}");
Console.WriteLine(loan["Issue Status"]);
