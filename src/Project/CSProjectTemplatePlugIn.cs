/*
 * Plug-in class that records the instance created last in a static property.
 */
using Rhino.PlugIns;

namespace CSProjectTemplate
{
    public class CSProjectTemplatePlugIn : Rhino.PlugIns.PlugIn
    {
        public CSProjectTemplatePlugIn()
        {
            Instance = this;
        }

        public static CSProjectTemplatePlugIn Instance
        {
            get; private set;
        }
    }
}
