/*
 * Shows a scrollable panel with one dropdown listing the active document's non-deleted dimension
 * styles and keeps that list current. The BuildPanel constructor lays out the dropdown and
 * attaches the controller's static handlers to document close, dimension style table and load
 * events. On load the controller stores the panel in the shared static _panel and fills the list.
 * Any added, deleted, undeleted or modified style refills it. Closing a document closes the main
 * panel and detaches both document handlers.
 */
using System.Linq;
using System.Runtime.InteropServices;
using Eto.Drawing;
using Eto.Forms;
using Rhino;
using Rhino.DocObjects.Tables;

namespace CSProjectTemplate
{
	internal class BuildPanelController : EtoPanel
	{
		static RhinoDoc Doc => RhinoDoc.ActiveDoc;

		public BuildPanelController(PanelViewModel panelViewModel) : base(panelViewModel)
		{
		}
		
		public static void RhinoDocOnCloseDocument(object sender, DocumentEventArgs e)
		{
			Rhino.UI.Panels.ClosePanel(typeof(MainPanel).GUID);
			// The handlers are static, so they stay attached until removed here.
			RhinoDoc.CloseDocument -= RhinoDocOnCloseDocument;
			RhinoDoc.DimensionStyleTableEvent -= RhinoDocOnDimensionStyleTableEvent;
        }

        public static void RhinoDocOnDimensionStyleTableEvent(object sender, DimStyleTableEventArgs args)
		{
			switch (args.EventType)
			{
				case DimStyleTableEventType.Added:
				case DimStyleTableEventType.Deleted:
				case DimStyleTableEventType.Undeleted:
				case DimStyleTableEventType.Modified:
					DrpDimensionStyleHeaderSetup();
					break;
			}
		}

		private static Panel _panel;

		public static void BuildPanel_OnLoadComplete(object sender, System.EventArgs eventArgs)
		{
			// Every refill searches this stored panel, so it must be set here before any refill
			// runs.
			_panel = (Panel)sender;
			DrpDimensionStyleHeaderSetup();
		}

		public static void DrpDimensionStyleHeaderSetup()
		{
			// Children also enumerates nested controls, so the dropdown inside the table layouts
			// is found; First throws if no control has this ID.
			var drpDimensionStyleHeader = (DropDown)_panel.Children.First(i => i.ID == "drpDimensionStyleHeader");
			// Clearing first keeps repeated refills from duplicating names.
			drpDimensionStyleHeader.Items.Clear();

			var validDimensionStyles = Doc.DimStyles
				.Where(ds => !ds.IsDeleted);

			foreach (var ds in validDimensionStyles)
			{
				drpDimensionStyleHeader.Items.Add(ds.Name);
			}
			// A string item takes its text as its key, so this selects the entry named after the
			// current style.
			drpDimensionStyleHeader.SelectedKey = Doc.DimStyles.Current.Name;
		}
	}

	[Guid("d53ef36a-e9ba-4be7-b61c-8ac21c618783")]
	internal class BuildPanel : EtoPanel
	{
		public BuildPanel(PanelViewModel panelViewModel) : base(panelViewModel)
		{
			var drpDimensionStyleHeader = new DropDown
			{
				ID = "drpDimensionStyleHeader"
			};
			// These are attached each time a BuildPanel is constructed.
			RhinoDoc.CloseDocument += BuildPanelController.RhinoDocOnCloseDocument;
			RhinoDoc.DimensionStyleTableEvent += BuildPanelController.RhinoDocOnDimensionStyleTableEvent;
			LoadComplete += BuildPanelController.BuildPanel_OnLoadComplete;

			var Tbl01 = new DynamicLayout();
			Tbl01.BeginScrollable(BorderType.None);
			Tbl01.ID = "Tbl01";
			Tbl01.AddRow(new Control[]
			{
				new TableLayout
				{
					Rows =
					{
						new TableRow
						{
							Cells =
							{
								new TableCell(drpDimensionStyleHeader)
							}
						},
						new TableRow
						{
							ScaleHeight = true
						}
					}
				}
			});
			Tbl01.EndScrollable();
			Content = Tbl01;
		}

	}
}
