/*
 * Top-level panel that creates its own view model, binds its Content to the model's Content, and
 * then shows the first child panel.
 */
using System;
using System.Runtime.InteropServices;
using Eto.Forms;

namespace CSProjectTemplate
{
    [Guid("fc6c1169-4b00-4acf-ab86-78cfa8c108bd")]
    public class MainPanel : Panel
    {
        private readonly PanelViewModel _viewModel;

        public MainPanel(uint documentRuntimeSerialNumber)
        {
			_viewModel = new PanelViewModel(documentRuntimeSerialNumber);
			DataContext = _viewModel;

			this.Bind(c => c.Content, _viewModel, m => m.Content);

			// Index 0 is the BuildPanel, the only entry SetPanel creates.
			_viewModel.SetPanel(0);
		}
    }
}
