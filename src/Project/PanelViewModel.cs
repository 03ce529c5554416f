/*
 * Holds the child panels and exposes the one shown as Content. Change notification lets the bound
 * MainPanel swap its content.
 */
using System.Windows.Input;
using Eto.Forms;
using Rhino.UI;

namespace CSProjectTemplate
{
	public class PanelViewModel : ViewModel
	{
		private Control _content;

		public PanelViewModel(uint documentRuntimeSerialNumber)
		{
			BuildCommand = new RelayCommand<object>(obj => { BuildButtonCommand(); });
		}

		private void BuildButtonCommand()
		{
			Content = _panelList[0];
		}

		public ICommand BuildCommand { get; }

		private EtoPanel[] _panelList;

		public void SetPanel(int panel)
		{
			// Each call builds a new BuildPanel, which attaches its document handlers again.
			_panelList = new EtoPanel[]
			{
				new BuildPanel(this)
			};
			Content = _panelList[panel];
		}

		public Control Content
		{
			get { return _content; }
			set
			{
				// Assigning the same control returns early, so no change notification is raised.
				if (_content == value)
					return;

				_content = value;
				RaisePropertyChanged(nameof(Content));
			}
		}

	}
}
