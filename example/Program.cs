// Does Rhino's part for the plug-in, as Rhino can't run here.
using CSProjectTemplate;
using Eto.Forms;
using Rhino;
using Rhino.UI;

var doc = RhinoDoc.ActiveDoc;
// Styles named on the command line go into the document before the plug-in and command are
// created.
foreach (var name in args)
	doc.DimStyles.Add(name);
// Creating the command adds it to Command.Loaded, so RunScript can find it by name.
new CSProjectTemplatePlugIn();
new CSProjectTemplateCommand();
string line;
while ((line = Console.ReadLine()) != null)
{
	if (line.StartsWith("Add "))
		doc.DimStyles.Add(line[4..]);
	else if (line.StartsWith("Delete "))
		doc.DimStyles.Delete(line[7..]);
	else if (line.StartsWith("New "))
		(doc = RhinoDoc.ActiveDoc = new()).DimStyles.Add(line[4..]);
	else if (line == "Close")
		doc.Close();
	else if (!RhinoApp.RunScript(line, true))
		Console.WriteLine($"Unknown command: {line}");
	// After each input line, prints the drop-down's items and selected key, or reports that no
	// main panel is open.
	var panel = Panels.GetPanel(typeof(MainPanel).GUID);
	var drop = (DropDown)panel?.Children.First(c => c.ID == "drpDimensionStyleHeader");
	Console.WriteLine(panel is null ? "Main Panel: closed" : $"Main Panel: {string.Join(", ", drop.Items)} [{drop.SelectedKey}]");
}
