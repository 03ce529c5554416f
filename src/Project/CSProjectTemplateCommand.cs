/*
 * Registers MainPanel with Rhino when the command object is created, and opens that panel each
 * time the command runs.
 */
using Rhino;
using Rhino.Commands;
using Rhino.UI;

namespace CSProjectTemplate
{
    public class CSProjectTemplateCommand : Command
    {
        public CSProjectTemplateCommand()
        {
            Instance = this;
            Panels.RegisterPanel(
                PlugIn, 
                typeof (MainPanel), 
                "Main Panel", 
                null);
        }

        public static CSProjectTemplateCommand Instance
        {
            get; private set;
        }

        public override string EnglishName => "CSProjectTemplateCommand";

        /// <summary>
        /// Neither doc nor mode is used, and the result is always Success.
        /// </summary>
        protected override Result RunCommand(RhinoDoc doc, RunMode mode)
        {
	        Panels.OpenPanel(typeof(MainPanel).GUID);
            return Result.Success;
        }
    }
}
