/*
 * Base for panels that receive the shared PanelViewModel at construction and keep it privately.
 */
using System.Runtime.InteropServices;
using Eto.Forms;

namespace CSProjectTemplate
{
	    [Guid("3ce9ca71-f11b-4ec6-8369-8d708a826bc9")]
		public class EtoPanel : Panel
		{
			public EtoPanel(PanelViewModel panelViewModel)
			{
				_panelViewModel = panelViewModel;
			}

			private PanelViewModel _panelViewModel { get; }
		}
}
