using CSProjectTemplate;
using Eto.Forms;
using Rhino;
using Rhino.UI;
using Xunit;

public class PlugInTests
{
	static readonly RhinoDoc Doc = RhinoDoc.ActiveDoc;

	static PlugInTests() => Doc.DimStyles.Add("Default");

	static MainPanel Open()
	{
		// Panels keeps open panels in static state, so this drops any panel left open by an
		// earlier test.
		Panels.ClosePanel(typeof(MainPanel).GUID);
		new CSProjectTemplatePlugIn();
		new CSProjectTemplateCommand();
		Assert.True(RhinoApp.RunScript("CSProjectTemplateCommand", true));
		return Assert.IsType<MainPanel>(Panels.GetPanel(typeof(MainPanel).GUID));
	}

	static DropDown Styles(MainPanel panel) => (DropDown)panel.Children.First(c => c.ID == "drpDimensionStyleHeader");

	[Fact]
	public void CommandOpensPanelListingStylesNotDeleted()
	{
		// Deleting in the stub only sets IsDeleted, so "Gone" stays in the table and the panel has
		// to leave it out.
		Doc.DimStyles.Add("Gone");
		Doc.DimStyles.Delete("Gone");
		var styles = Styles(Open());
		Assert.DoesNotContain("Gone", styles.Items);
		Assert.Equal("Default", styles.SelectedKey);
	}

	[Fact]
	public void ChangingStylesRefreshesOpenPanel()
	{
		var styles = Styles(Open());
		Doc.DimStyles.Add("Old");
		Doc.DimStyles.Delete("Old");
		Assert.DoesNotContain("Old", styles.Items);
		Doc.DimStyles.Add("New");
		Assert.Contains("New", styles.Items);
	}

	[Fact]
	public void ClosingDocumentClosesPanel()
	{
		Open();
		Doc.Close();
		Assert.Null(Panels.GetPanel(typeof(MainPanel).GUID));
		(RhinoDoc.ActiveDoc = new()).DimStyles.Add("Next");
		var styles = Styles(Open());
		// Restores the shared document as active before asserting, since other tests and the
		// stub's events go through RhinoDoc.ActiveDoc.
		RhinoDoc.ActiveDoc = Doc;
		Assert.Equal(["Next"], styles.Items);
	}

	[Fact]
	public void BuildCommandPutsBuildPanelBack()
	{
		var panel = Open();
		var build = panel.Content;
		var viewModel = (PanelViewModel)panel.DataContext;
		viewModel.Content = null;
		viewModel.BuildCommand.Execute(null);
		Assert.Same(build, panel.Content);
	}
}
