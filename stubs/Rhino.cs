// Stand-in for RhinoCommon, as Rhino can't run here: its documents, commands and panels, in memory.
using System.ComponentModel;
using Eto.Drawing;
using Eto.Forms;
using Rhino.Commands;
using Rhino.DocObjects;
using Rhino.DocObjects.Tables;
using Rhino.PlugIns;

namespace Rhino
{
	public class DocumentEventArgs : EventArgs
	{
	}

	public class RhinoDoc
	{
		public static RhinoDoc ActiveDoc { get; set; } = new();
		public static event EventHandler<DocumentEventArgs> CloseDocument;
		public static event EventHandler<DimStyleTableEventArgs> DimensionStyleTableEvent;
		public DimStyleTable DimStyles { get; } = new();
		/// <summary>
		/// Fixed at 1 for every document in this stub, unlike Rhino, where each open document has
		/// its own serial number.
		/// </summary>
		public uint RuntimeSerialNumber { get; } = 1;
		public void Close() => CloseDocument?.Invoke(this, new());
		internal static void Raise(DimStyleTableEventType type) => DimensionStyleTableEvent?.Invoke(ActiveDoc, new() { EventType = type });
	}

	public static class RhinoApp
	{
		/// <summary>
		/// This stub ignores echo and only runs a loaded command whose English name equals the
		/// whole script, unlike Rhino, which parses the script as macro text.
		/// </summary>
		public static bool RunScript(string script, bool echo) => Command.Loaded.FirstOrDefault(c => c.EnglishName == script)?.Run() == Result.Success;
	}
}

namespace Rhino.PlugIns
{
	public abstract class PlugIn
	{
	}
}

namespace Rhino.Commands
{
	public enum Result { Success }

	public enum RunMode { Interactive }

	public abstract class Command
	{
		internal static readonly List<Command> Loaded = [];
		protected Command() => Loaded.Add(this);
		public PlugIn PlugIn { get; }
		public abstract string EnglishName { get; }
		protected abstract Result RunCommand(RhinoDoc doc, RunMode mode);
		internal Result Run() => RunCommand(RhinoDoc.ActiveDoc, RunMode.Interactive);
	}
}

namespace Rhino.DocObjects
{
	public class DimensionStyle
	{
		public string Name { get; init; }
		public bool IsDeleted { get; set; }
	}
}

namespace Rhino.DocObjects.Tables
{
	public enum DimStyleTableEventType { Added, Deleted, Undeleted, Modified }

	public class DimStyleTableEventArgs : EventArgs
	{
		public DimStyleTableEventType EventType { get; init; }
	}

	public class DimStyleTable : List<DimensionStyle>
	{
		public DimensionStyle Current => this[0];

		public void Add(string name)
		{
			Add(new DimensionStyle { Name = name });
			RhinoDoc.Raise(DimStyleTableEventType.Added);
		}

		public void Delete(string name)
		{
			this.First(s => s.Name == name).IsDeleted = true;
			RhinoDoc.Raise(DimStyleTableEventType.Deleted);
		}
	}
}

namespace Rhino.UI
{
	public static class Panels
	{
		static readonly Dictionary<Guid, Type> _types = [];
		static readonly Dictionary<Guid, Panel> _open = [];
		public static void RegisterPanel(PlugIn plugIn, Type panelType, string caption, Icon icon) => _types[panelType.GUID] = panelType;

		public static void OpenPanel(Guid panelId)
		{
			if (!_open.ContainsKey(panelId))
				(_open[panelId] = (Panel)Activator.CreateInstance(_types[panelId], RhinoDoc.ActiveDoc.RuntimeSerialNumber)).Load();
		}

		public static void ClosePanel(Guid panelId) => _open.Remove(panelId);
		public static Panel GetPanel(Guid panelId) => _open.GetValueOrDefault(panelId);
	}

	public abstract class ViewModel : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;
		protected void RaisePropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new(propertyName));
	}
}
