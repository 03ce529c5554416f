// Stand-in for Eto.Forms: its controls hold their contents and raise their events; nothing is drawn.
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Input;

namespace Eto.Drawing
{
	public class Icon
	{
	}
}

namespace Eto.Forms
{
	public enum BorderType { None }

	public class Control
	{
		public string ID { get; set; }
		public object DataContext { get; set; }
		public event EventHandler<EventArgs> LoadComplete;
		public IEnumerable<Control> Children => Controls.SelectMany(c => c.Children.Prepend(c));
		protected virtual IEnumerable<Control> Controls => [];

		/// <summary>
		/// Eto raises LoadComplete once the platform loads the control; here only Load, called from
		/// OpenPanel, raises it.
		/// </summary>
		internal void Load()
		{
			foreach (var control in Controls)
				control.Load();
			LoadComplete?.Invoke(this, EventArgs.Empty);
		}
	}

	public class Panel : Control
	{
		public Control Content { get; set; }
		protected override IEnumerable<Control> Controls => Content is null ? [] : [Content];
	}

	public class DropDown : Control
	{
		public List<string> Items { get; } = [];
		public string SelectedKey { get; set => field = Items.Contains(value) ? value : null; }
	}

	public class DynamicLayout : Control
	{
		readonly List<Control> _controls = [];
		protected override IEnumerable<Control> Controls => _controls;
		/// <summary>
		/// Both do nothing in this stub, unlike Eto, where rows added between them go into a
		/// scrollable area.
		/// </summary>
		public void BeginScrollable(BorderType border) { }
		public void EndScrollable() { }
		public void AddRow(params Control[] controls) => _controls.AddRange(controls);
	}

	public class TableLayout : Control
	{
		public List<TableRow> Rows { get; } = [];
		protected override IEnumerable<Control> Controls => Rows.SelectMany(r => r.Cells).Select(c => c.Control);
	}

	public class TableRow
	{
		public List<TableCell> Cells { get; } = [];
		public bool ScaleHeight { get; set; }
	}

	public class TableCell(Control control)
	{
		internal Control Control => control;
	}

	public class RelayCommand<T>(Action<T> execute) : ICommand
	{
		public event EventHandler CanExecuteChanged { add { } remove { } }
		public bool CanExecute(object parameter) => true;
		public void Execute(object parameter) => execute((T)parameter);
	}

	public static class BindableExtensions
	{
		public static void Bind<TControl, TSource, TValue>(this TControl control, Expression<Func<TControl, TValue>> controlProperty, TSource source, Expression<Func<TSource, TValue>> sourceProperty) where TSource : INotifyPropertyChanged
		{
			var property = (PropertyInfo)((MemberExpression)controlProperty.Body).Member;
			var get = sourceProperty.Compile();
			property.SetValue(control, get(source));
			source.PropertyChanged += (sender, e) => property.SetValue(control, get(source));
		}
	}
}
